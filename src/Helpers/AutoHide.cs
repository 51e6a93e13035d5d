/*
 * Decides whether an indicator should hide itself by comparing the time since its last update with
 * a limit in seconds, and logs the reason each time it answers true.
 */
using System;
using LayoutIndicator.App_Code.Forms;
using static LayoutIndicator.App_Code.Forms.MainForm;

namespace LayoutIndicator.Helpers
{
    abstract class AutoHide
{
        private static readonly Action<string> Log = (text) => MainForm.Log(text, typeof(AutoHide).Name);

        public static bool Check(DateTime lastUpdate, int autoHideSeconds)
        {
            var difference = DateTime.Now.Subtract(lastUpdate);
            if (difference.TotalDays > 1)
            {
                Log($"{"Прошло больше 1 дня"} {difference.TotalDays}");
                return true;
            }

            // A last update in the future clamps to zero seconds and never hides. For example,
            // 90.7 seconds elapsed becomes 90, and with a limit of 60 the method returns true.
            var secondsDifference = (ulong)Math.Max(0, difference.TotalSeconds);
            if (secondsDifference <= (ulong)autoHideSeconds) return false;

            Log($"{"secondsDifference"}: {secondsDifference}");
            return true;
        }
    }
}
