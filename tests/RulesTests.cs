/*
 * Covers when and whether indicators show: key events in each check mode, a held system key, the
 * layout chosen by key state, mouse auto-hide timing and an empty alternative text. Most tests
 * reset settings, start the program and call MainForm's static handlers directly.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.App_Code.Helpers;
using LayoutIndicator.Indicators;
using LayoutSettings = LayoutIndicator.App_Code.Helpers.LayoutSettings;
using MouseIndicator = LayoutIndicator.Indicators.MouseIndicator;
using Xunit;
using AutoHide = LayoutIndicator.Helpers.AutoHide;
using Settings = LayoutIndicator.Properties.Settings;

namespace LayoutIndicator.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Settings are reset before each test, since xUnit builds a new instance for every test.
        /// </summary>
        public RulesTests() => TestProgram.ResetSettings();

        private static ColorForm Rectangle => MainForm.screenRectangleColorFormList[0];

        [Fact]
        public void KeyUpChecksTheLayoutOnlyInTheKeyAndEventModes()
        {
            var main = TestProgram.Start();
            // The process is excluded first, so any key-up that runs a check hides the rectangle.
            Settings.Default.exclusionsList.Add(Process.GetCurrentProcess().ProcessName);

            // With the settings as reset, a key-up runs no check and the rectangle stays visible;
            // after switching from timer to event checks, the same key-up checks and hides it.
            MainForm.onKey(NativeConstants.WM_KEYUP, Keys.A);
            Assert.True(Rectangle.Visible);

            Settings.Default.isCheckByTimer = false;
            Settings.Default.isCheckByEvents = true;
            MainForm.onKey(NativeConstants.WM_KEYUP, Keys.A);
            Assert.False(Rectangle.Visible);
        }

        [Fact]
        public void AHeldSystemKeyHidesTheIndicatorsUntilItIsReleased()
        {
            var main = TestProgram.Start();

            // Keys.Menu is the Alt key: while it is held down, the next check hides the indicators
            // and clears isShowIndicators, and after it is released the next check shows them
            // again.
            MainForm.onKey(NativeConstants.WM_SYSKEYDOWN, Keys.Menu);
            main.checkLayout();
            Assert.False(Rectangle.Visible);
            Assert.False(MainForm.isShowIndicators);

            MainForm.onKey(NativeConstants.WM_SYSKEYUP, Keys.Menu);
            main.checkLayout();
            Assert.True(Rectangle.Visible);
        }

        [Fact]
        public void KeyStateGivesTheSecondLayoutWhenAChosenKeyIsOn()
        {
            // With only the Caps option on, a true first argument gives 1 and true second and
            // third arguments do not; once the Num option is also on, a true second argument gives
            // 1.
            Settings.Default.isByCapsState = true;
            Assert.Equal(1, MainForm.keyStateIndex(true, false, false));
            Assert.Equal(0, MainForm.keyStateIndex(false, true, true));

            Settings.Default.isByNumState = true;
            Assert.Equal(1, MainForm.keyStateIndex(false, true, false));
        }

        [Fact]
        public void AutoHideHidesTheMouseFlyAfterItsSecondsWithoutMovement()
        {
            // Check compares the time since the given moment with the limit in seconds: 2 s
            // against 5 is false and 6 s against 5 is true.
            Assert.False(AutoHide.Check(DateTime.Now.AddSeconds(-2), 5));
            Assert.True(AutoHide.Check(DateTime.Now.AddSeconds(-6), 5));
            Assert.True(AutoHide.Check(DateTime.Now.AddDays(-2), 1000000));

            TestProgram.Start();
            MainForm.mousePointerForm.Show();
            // The last movement is set 6 s back: a negative cursorAutoHideSeconds keeps the
            // pointer form shown, while 5 hides it on the next AutoHideCheck.
            MouseIndicator.LastCoordinatesUpdate = DateTime.Now.AddSeconds(-6);
            Settings.Default.cursorAutoHideSeconds = -1;
            MouseIndicator.AutoHideCheck();
            Assert.True(MainForm.mousePointerForm.Visible);

            Settings.Default.cursorAutoHideSeconds = 5;
            MouseIndicator.AutoHideCheck();
            Assert.False(MainForm.mousePointerForm.Visible);
        }

        [Fact]
        public void AnEmptyAlternativeTextHidesTheFlyAndTheLabel()
        {
            // Layout 0 is stored with alternative text on while MPLabelText1 stays empty, and the
            // mouse counts as just moved, so auto-hide is not why the fly and the label stay
            // hidden.
            Settings.Default.layoutSettingsList.Add(new LayoutSettings(0, "US") { isUseAlternativeText = true }.xml());
            Settings.Default.isScreenLabel = true;
            MouseIndicator.LastCoordinatesUpdate = DateTime.Now;
            TestProgram.Start();

            Assert.True(IndicationManager.isAlternativeValuesOnAndTextIsEmpty());
            Assert.False(MainForm.mousePointerForm.Visible);
            Assert.False(MainForm.screenLableColorFormList[0].Visible);

            // Filling MPLabelText1 and raising isNeedCheckLayout makes the next check show the
            // label with that text.
            Settings.Default.MPLabelText1 = "EN";
            MainForm.isNeedCheckLayout = true;
            MainForm.mainForm().checkLayout();
            Assert.False(IndicationManager.isAlternativeValuesOnAndTextIsEmpty());
            Assert.True(MainForm.screenLableColorFormList[0].Visible);
            Assert.Equal("EN", MainForm.screenLableColorFormList[0].screenLabelText);
        }
    }
}
