/*
 * Tracks whether typing sounds are enabled and plays a sound on layout change. Depending on the
 * current layout's settings, sound turns off after a number of typed characters or seconds since
 * the last switch, and turns back on after a pause in typing. TouchLastTypingTime counts
 * keystrokes, while CheckOffByTime and checkOnByTime act only when called. PlaySwitchSoundIfNeeded
 * plays only for a layout not already recorded in State, and then restarts the off-timer and
 * count. CopyDllToAppDir extracts the sound library and its runtime DLLs from embedded resources
 * next to the executable.
 */
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.App_Code.Helpers;
using LayoutIndicator.Helpers;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using static LayoutIndicator.App_Code.Forms.MainForm;

namespace LayoutIndicator.Indicators
{
    public static class SoundIndicator
    {
        public static bool IsOn { get; private set; } = true;
        public static void On() {
            IsOn = true;
        }

        public static void touchOnSwitchTime()
        {
            onSwitchDateTime = DateTime.Now;
            IsOn = true;
            // The keystroke count is reset only when that limit is enabled.
            if (currentLayoutSettings.isOffSoundAfterType) typingCount = 0;
        }

        private static readonly Action<string> Log = (text) => MainForm.Log(text, typeof(SoundIndicator).Name);

        private static ulong typingCount = 0;

        public static readonly IndicatorState State = new IndicatorState();

        private static DateTime onSwitchDateTime;
        private static DateTime lastTypingDateTimeOnSoundOn;
        private static DateTime lastTypingDateTime;
        public static void TouchLastTypingTime()
        {
            lastTypingDateTime = DateTime.Now;
            var settings = MainForm.currentLayoutSettings;
            if (settings.isOffSoundAfterType && IsOn) {
                // The post-increment compares the old count. With soundOffTypeCount 3, sound goes
                // off on the fifth keystroke (old count 4 > 3), and the log then shows 5.
                if (typingCount++ > (ulong)settings.soundOffTypeCount)
                {
                    IsOn = false;
                    Log($"Погасили звук по количеству набранных символов: {typingCount} > {settings.soundOffTypeCount}");
                }
            }
        }

        public static void CheckOffByTime()
        {
            var settings = MainForm.currentLayoutSettings;
            if (!settings.isPlaySoundOnType) return;
            if (!settings.isOffSoundAfterTime) return;
            if (!IsOn) return;

            // If nothing has been typed since sound came back on after a pause, the off-timer
            // restarts, so silence alone never turns the sound off in that case.
            if (settings.isOnSoundAfterTime && lastTypingDateTimeOnSoundOn == lastTypingDateTime)
            {
                onSwitchDateTime = DateTime.Now;
                return;
            }
            
            var difference = DateTime.Now.Subtract(onSwitchDateTime);
            if (difference.TotalDays > 1)
            {
                Log($"Погасили звук про превышению времени (> 1 дня)");
                IsOn = false;
                return;
            }

            // Counts whole seconds, truncated, so 59.9 s counts as 59. A switch time in the future
            // counts as 0.
            var secondsDifference = (ulong)Math.Max(0, (DateTime.Now - onSwitchDateTime).TotalMilliseconds) / 1000;
            if (secondsDifference >= (ulong)settings.soundOffSeconds)
            {
                Log($"Погасили звук про превышению времени ({DateTime.Now} - {onSwitchDateTime} = {secondsDifference}, >= {settings.soundOffSeconds})");
                IsOn = false;
            }
        }

        public static void checkOnByTime()
        {
            var settings = currentLayoutSettings;
            if (!settings.isPlaySoundOnType) return;
            if (!settings.isOnSoundAfterTime) return;
            if (IsOn) return;

            // Turning sound back on restarts the off-timer, clears the keystroke count and records
            // the last typing time, so CheckOffByTime can tell whether typing has happened since.
            var on = new Action(() => { IsOn = true; onSwitchDateTime = DateTime.Now; lastTypingDateTimeOnSoundOn = lastTypingDateTime; typingCount = 0; });
            var difference = DateTime.Now.Subtract(lastTypingDateTime);

            if (difference.TotalDays > 1)
            {
                Log($"Включаем звук про прошествую времени бездействия (> 1 дня)");
                on();
                return;
            }

            var secondsDifference = (ulong)Math.Max(0, (DateTime.Now - lastTypingDateTime).TotalMilliseconds) / 1000;
            // For example, with soundOnSeconds at 30 and the last key 31.5 s ago, the count is 31,
            // which is at least 30, so sound turns on.
            if (secondsDifference >= (ulong)settings.soundOnSeconds)
            {
                Log($"Включаем звук про превышению времени ({DateTime.Now} - {lastTypingDateTime} = {secondsDifference}, >= {settings.soundOnSeconds})");
                on();
            }
        }


        internal static void CopyDllToAppDir()
        {
            var resources = new string[]
            {
                "irrKlang.NET4.dll",
                "msvcp140.dll",
                "vcruntime140.dll",
                "vcruntime140_1.dll"
            };

            // The DLLs go into the running executable's directory. Files already there are left as
            // they are, even if they differ.
            var path = Process.GetCurrentProcess().MainModule.FileName;
            for (int i = 0; i < resources.Length; i++)
            {
                var dllFileName = resources[i];

                var fullPathToCopyDll = Path.Combine(Path.GetDirectoryName(path), dllFileName);
                // The resource name is the fixed namespace prefix plus the file name.
                var resourceName = "LayoutIndicator.DllForIrrKlang." + dllFileName;

                if (!File.Exists(fullPathToCopyDll))
                {
                    using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
                    using (FileStream fileStream = new FileStream(fullPathToCopyDll, FileMode.Create))
                    {
                        stream.CopyTo(fileStream);
                    }
                }
            }
        }

        public static void PlaySwitchSoundIfNeeded(uint layoutIndex)
        {
            // Nothing plays, and the timers are not restarted, when the layout is the one already
            // recorded.
            if (State.IsLayoutShowed(layoutIndex)) return;

            // Recorded before the settings check, so a layout with switch sound turned off still
            // counts as shown.
            State.ShowedLayoutIndex = (int)layoutIndex;

            var layoutSettings = MainForm.layoutSettingsStorage.GetByIndex(layoutIndex);
            // With switch sound off for this layout, the early return also skips
            // touchOnSwitchTime.
            if (!layoutSettings.isPlaySoundOnSwitch) return;

            // Playback runs on the thread pool, so touchOnSwitchTime runs without waiting for the
            // sound.
            Task.Run(() =>
            {
                PlaySourceSound(layoutSoundSourceByName(layoutSettings.soundSwitchFileKey, true), layoutSettings.switchVolume);
            });
            touchOnSwitchTime();
        }
    }
}
