/*
 * Gives a layout's flag: its code comes from the stored layout settings, or else from the system
 * language's two letters when its culture name has a region part, and its picture comes from the
 * embedded PNG named after that code.
 */
using System.Drawing;
using System.Reflection;
using LayoutIndicator.App_Code.Forms;

namespace LayoutIndicator.App_Code.Helpers
{
    // флаг раскладки: его код и картинка
    public class FlagUnion
    {
        public string code = "";
        public Image bitmap;

        // код флага берется из настроек раскладки, иначе - регион ее культуры
        public static FlagUnion GetFlagByLangIndex(uint langIndex)
        {
            var code = MainForm.layoutSettingsStorage.getByIndex(langIndex).flagCode;
            if (string.IsNullOrEmpty(code) && LayoutIndicator.Helpers.SystemLanguage.ByIndex(langIndex)?.Culture.Name.Contains("-") == true)
            {
                code = LayoutIndicator.Helpers.SystemLanguage.TwoLettersByIndex(langIndex);
            }

            var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream($"LayoutIndicator.Flags.{code}.png");
            if (stream == null)
            {
                // When no resource has that name, the result has an empty code and a null bitmap.
                return new FlagUnion();
            }
            return new FlagUnion { code = code, bitmap = new Bitmap(stream) };
        }
    }
}
