using System.Linq;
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
            Settings.Default.layoutSettingsList.Add(second.xml());
            var main = TestProgram.Start();
            main.showLayout(0);
            return main;
        }

        private static int Count(string text, string pattern) => Regex.Matches(text, Regex.Escape(pattern)).Count;

        [Fact]
        public void TheSwitchSoundPlaysOncePerSwitchAtItsVolume()
        {
            var main = StartWithSecondLayout(new LayoutSettings(1, "second"));

            var stderr = TestProgram.CaptureStderr(() =>
            {
                main.showLayout(1);
                main.showLayout(1);
                main.showLayout(0);
                main.showLayout(1);
                Thread.Sleep(500);
            });

            Assert.Equal(2, Count(stderr, "irrKlang: play switch.Bell volume 0.40 (100 ms)"));
        }

        [Fact]
        public void TheTypingSoundStopsAfterItsKeysAndComesBackAfterSilence()
        {
            var main = StartWithSecondLayout(new LayoutSettings(1, "second")
            {
                isPlaySoundOnType = true, soundTypeFileKey = "Click", typeVolume = 30,
                isOffSoundAfterType = true, soundOffTypeCount = 1, isOnSoundAfterTime = true, soundOnSeconds = 1,
            });
            main.showLayout(1);
            Thread.Sleep(300);

            var stderr = TestProgram.CaptureStderr(() =>
            {
                for (int i = 0; i < 4; i++) MainForm.onKey(NativeConstants.WM_KEYDOWN, Keys.A);
            });
            Assert.Equal(3, Count(stderr, "irrKlang: play type.Click volume 0.30"));
            Assert.False(SoundIndicator.IsOn);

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
            main.showLayout(1);
            Thread.Sleep(300);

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

            var stderr = TestProgram.CaptureStderr(() =>
            {
                var main = TestProgram.Start();
                Thread.Sleep(1000);
                main.showLayout(1);
            });

            Assert.Contains("iCUESDK: set 104 LEDs: 104 x #FF0000", stderr);
            Assert.Contains("iCUESDK: set 104 LEDs: 104 x #0000FF", stderr);
        }
    }
}
