/*
 * Tracks whether the typing sound is currently allowed, following the current layout's settings.
 * It mutes the sound after a number of keystrokes or after a time since the last layout switch,
 * and unmutes it after a quiet period without typing. State lives in static fields:
 * touchOnSwitchTime and touchLastTypingTime record events, while checkOffByTime and checkOnByTime
 * compare elapsed time against the limits and flip isSoundOn. It also extracts the bundled
 * irrKlang library next to the executable.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using LayoutIndicator.App_Code.Forms;

namespace LayoutIndicator.App_Code.Helpers
{
    public class SoundIndicator
    {
        static bool isSoundOn = true;
        private static ulong typingCount = 0;
        /// <summary>
        /// Start of the current mute countdown. It is set by a layout switch and by turning the
        /// sound back on, and it is moved forward while nothing has been typed since unmuting.
        /// </summary>
        private static DateTime onSwitchDateTime;
        /// <summary>
        /// Copy of lastTypingDateTime taken when the sound was turned back on; while the two are
        /// equal, no key has been typed since.
        /// </summary>
        private static DateTime lastTypingDateTimeOnSoundOn;
        private static DateTime lastTypingDateTime;

        public static bool isOn
        {
            get {
                return isSoundOn;
            }
        }

        public static void on()
        {
            isSoundOn = true;
        }


        public static void touchOnSwitchTime()
        {
            onSwitchDateTime = DateTime.Now;
            isSoundOn = true;
            if (MainForm.currentLayoutSettings.isOffSoundAfterType)
            {
                typingCount = 0;
            }
        }

        public static void touchLastTypingTime()
        {
            lastTypingDateTime = DateTime.Now;
            var ls = MainForm.currentLayoutSettings;
            if (ls.isOffSoundAfterType && isSoundOn)
            {
                // The post-increment compares the old count: with soundOffTypeCount 3, counts 0 to
                // 3 pass and the fifth keystroke (old value 4) mutes the sound.
                if (typingCount++ > (ulong)ls.soundOffTypeCount) { 
                    isSoundOn = false;
                    log($"Погасили звук по количеству набранных символов: {typingCount} > {ls.soundOffTypeCount}");
                }
            }
        }

        public static void checkOffByTime()
        {
            var ls = MainForm.currentLayoutSettings;
            if (!(ls.isPlaySoundOnType && ls.isOffSoundAfterTime && isSoundOn))
            {
                return;
            }

            // After an idle unmute, the countdown start keeps moving to now until a key is typed,
            // so muting by time cannot begin before typing resumes.
            if (ls.isOnSoundAfterTime && lastTypingDateTimeOnSoundOn == lastTypingDateTime)
            {
                onSwitchDateTime = DateTime.Now;
                return;
            }
            var dFrom = DateTime.Now.Subtract(onSwitchDateTime);
            if (dFrom.TotalDays > 1)
            {
                log("Погасили звук про превышению времени (> 1 дня)");
                isSoundOn = false;
                return;
            }

            // The milliseconds are cast to ulong and then integer-divided, so 2999 ms counts as 2
            // s; negative gaps clamp to 0.
            var secondsDifference = (ulong)Math.Max(0, (DateTime.Now - onSwitchDateTime).TotalMilliseconds) / 1000;

            if (secondsDifference >= (ulong)ls.soundOffSeconds)
            {
                log($"Погасили звук про превышению времени ({DateTime.Now} - {onSwitchDateTime} = {secondsDifference}, >= {ls.soundOffSeconds})");
                isSoundOn = false;
            }
        }

        public static void checkOnByTime()
        {
            var ls = MainForm.currentLayoutSettings;
            if (!(ls.isPlaySoundOnType && ls.isOnSoundAfterTime && !isSoundOn))
            {
                return;
            }

            // Also resets the mute countdown, the keystroke counter and the no-typing marker that
            // checkOffByTime tests.
            Action turnSoundOn = () => {
                isSoundOn = true;
                onSwitchDateTime = DateTime.Now;
                lastTypingDateTimeOnSoundOn = lastTypingDateTime;
                typingCount = 0;
            };

            var dFrom = DateTime.Now.Subtract(lastTypingDateTime);
            // A gap of more than a day unmutes at once, without the seconds comparison.
            if (dFrom.TotalDays > 1)
            {
                log("Включаем звук про прошествую времени бездействия (> 1 дня)");
                turnSoundOn();
                return;
            }

            var secondsDifference = (ulong)Math.Max(0, (DateTime.Now - lastTypingDateTime).TotalMilliseconds) / 1000;

            if (secondsDifference >= (ulong)ls.soundOnSeconds)
            {
                log($"Включаем звук про превышению времени ({DateTime.Now} - {lastTypingDateTime} = {secondsDifference}, >= {ls.soundOnSeconds})");
                turnSoundOn();
            }
        }

        internal static void copyDllToAppDir()
        {
            var fileName = "irrKlang.NET4.dll";
            // The resource name is the root namespace followed by the file name.
            var resourceName = $"LayoutIndicator.{fileName}";
            var libraryPath = Path.Combine(Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName), fileName);
            // An existing file is kept as it is, even if it differs from the embedded copy.
            if (File.Exists(libraryPath)) return;
            using (var ourLibraryStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using (var fileStream = new FileStream(libraryPath, FileMode.Create)) ourLibraryStream.CopyTo(fileStream);
        }

        static public Action<string> log = (string text) => MainForm.writeLog(text, "SoundIndicator");
    }
}
