/*
 * Checks layout sounds and Corsair keyboard colours through the lines that the stubs on PATH print
 * to stderr, captured by TestProgram.CaptureStderr. Each sound test adds a second layout, playing
 * "Bell" at volume 40 on switch, to layoutSettingsList as XML before starting MainForm, then shows
 * layout 0. The tests then drive showLayout, MainForm.onKey and the SoundIndicator time checks.
 * Because sounds play on another thread, a capture is given a condition to wait for before it is
 * read.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using System.Windows.Forms;
using Xunit;
using LayoutSettings = LayoutIndicator.App_Code.Helpers.LayoutSettings;
using Settings = LayoutIndicator.Properties.Settings;
using SoundIndicator = LayoutIndicator.Indicators.SoundIndicator;

namespace LayoutIndicator.Tests
{
    public class SoundAndCorsairTests
    {
        public SoundAndCorsairTests() => TestProgram.ResetSettings();

        private static MainForm StartWithSecondLayout(LayoutSettings second)
        {
            second.isPlaySoundOnSwitch = true;
            second.soundSwitchFileKey = "Bell";
            second.switchVolume = 40;
            // The layout is stored before Start, so MainForm reads it when it starts.
            Settings.Default.layoutSettingsList.Add(second.xml());
            var main = TestProgram.Start();
            main.showLayout(0);
            return main;
        }

        /// <summary>
        /// The pattern is escaped so its dots and parentheses, as in "0.40 (100 ms)", match
        /// literally.
        /// </summary>
        private static int Count(string text, string pattern) => Regex.Matches(text, Regex.Escape(pattern)).Count;

        // the switch starts the typing-sound rules; its sound plays on another thread
        private static void SwitchToSecondLayout(MainForm main)
        {
            var switchTime = typeof(SoundIndicator).GetField("onSwitchDateTime", BindingFlags.NonPublic | BindingFlags.Static);
            var before = DateTime.Now;
            main.showLayout(1);
            // Waiting for onSwitchDateTime to reach the switch time makes sure the typing rules
            // have started before keys are sent.
            TestProgram.WaitFor(() => (DateTime)switchTime.GetValue(null) >= before);
        }

        [Fact]
        public void TheSwitchSoundPlaysOncePerSwitchAtItsVolume()
        {
            var main = StartWithSecondLayout(new LayoutSettings(1, "second"));
            // A volume of 40 is printed as 0.40.
            const string play = "irrKlang: play switch.Bell volume 0.40 (100 ms)";

            var stderr = TestProgram.CaptureStderr(() =>
            {
                // The sequence has two real switches to layout 1; showing layout 1 again while on
                // it plays nothing, so exactly two plays are expected.
                main.showLayout(1);
                main.showLayout(1);
                main.showLayout(0);
                main.showLayout(1);
            }, text => Count(text, play) >= 2);

            Assert.Equal(2, Count(stderr, play));
        }

        [Fact]
        public void TheTypingSoundStopsAfterItsKeysAndComesBackAfterSilence()
        {
            var main = StartWithSecondLayout(new LayoutSettings(1, "second")
            {
                isPlaySoundOnType = true, soundTypeFileKey = "Click", typeVolume = 30,
                isOffSoundAfterType = true, soundOffTypeCount = 1, isOnSoundAfterTime = true, soundOnSeconds = 1,
            });
            SwitchToSecondLayout(main);

            var stderr = TestProgram.CaptureStderr(() =>
            {
                // With soundOffTypeCount 1, four key presses give three typing sounds and leave
                // the sound off.
                for (int i = 0; i < 4; i++) MainForm.onKey(NativeConstants.WM_KEYDOWN, Keys.A);
            });
            Assert.Equal(3, Count(stderr, "irrKlang: play type.Click volume 0.30"));
            Assert.False(SoundIndicator.IsOn);

            // Straight after the keys the sound stays off; after more than soundOnSeconds (1 s) it
            // comes back on.
            SoundIndicator.checkOnByTime();
            Assert.False(SoundIndicator.IsOn);
            Thread.Sleep(1100);
            SoundIndicator.checkOnByTime();
            Assert.True(SoundIndicator.IsOn);
        }

        [Fact]
        public void TheTypingSoundStopsAfterItsSeconds()
        {
            var main = StartWithSecondLayout(new LayoutSettings(1, "second")
            {
                isPlaySoundOnType = true, isOffSoundAfterTime = true, soundOffSeconds = 1,
            });
            SwitchToSecondLayout(main);

            // Right after the switch the sound is still on; once soundOffSeconds (1 s) has passed,
            // the check turns it off.
            SoundIndicator.CheckOffByTime();
            Assert.True(SoundIndicator.IsOn);
            Thread.Sleep(1000);
            SoundIndicator.CheckOffByTime();
            Assert.False(SoundIndicator.IsOn);
        }

        [Fact]
        public void TheCorsairKeyboardTakesTheColourOfTheLayout()
        {
            Settings.Default.isCorsairSupport = true;

            const string red = "iCUESDK: set 104 LEDs: 104 x #FF0000", blue = "iCUESDK: set 104 LEDs: 104 x #0000FF";
            MainForm main = null;

            // main is assigned inside the capture so the start itself, where layout 0 sets the
            // LEDs red, is recorded.
            Assert.Contains(red, TestProgram.CaptureStderr(() => main = TestProgram.Start(), text => text.Contains(red)));
            Assert.Contains(blue, TestProgram.CaptureStderr(() => main.showLayout(1), text => text.Contains(blue)));
        }
    }
}
