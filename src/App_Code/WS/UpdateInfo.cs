/*
 * Downloads the JSON update description from the given address as UTF-8 and copies its version and
 * whatsNew fields.
 */
using System.Json;
using System.Net;
using System.Text;

namespace LayoutIndicator.App_Code.WS
{
    // сведения об обновлении с сайта программы: версия и что нового
    public class UpdateInfo
    {
        public string version;
        public string whatsNew;

        public static UpdateInfo Load(string url)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Network and parse failures are not caught here and reach the caller.
                var json = (JsonObject)JsonValue.Parse(client.DownloadString(url));
                return new UpdateInfo { version = json["version"], whatsNew = json["whatsNew"] };
            }
        }
    }
}
