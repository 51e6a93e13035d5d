/*
 * Decides whether an indicator has gone unrefreshed past a limit in seconds since its last update,
 * and logs why when the answer is yes.
 */
using System;
using LayoutIndicator.App_Code.Forms;

namespace LayoutIndicator.App_Code.Helpers
{
    class AutoHide
    {
        public static bool check(DateTime lastUpdate, int autoHideSeconds)
        {
            var dFrom = DateTime.Now.Subtract(lastUpdate);
            if (dFrom.TotalDays > 1)
            {
                log($"Прошло больше 1 дня {dFrom.TotalDays}");
                return true;
            }

            // Negative gaps clamp to 0 and the fraction is cut off, so with a limit of 5 a 5.9 s
            // gap becomes 5 and still returns false.
            var secondsDifference =(ulong) Math.Max(0, dFrom.TotalSeconds);

            if (secondsDifference > (ulong)autoHideSeconds)
            {
                log($"secondsDifference: {secondsDifference}");
                return true;
            }
            return false;
        }


        static public Action<string> log = (string text) => MainForm.writeLog(text, "AutoHide");
    }
}
