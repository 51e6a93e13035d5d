/*
 * Starts the program through TestProgram, drives MainForm directly and checks the indicator
 * windows, the tray icon and the text the program writes to stderr.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.App_Code.Helpers;
using LayoutIndicator.Indicators;
using LayoutSettings = LayoutIndicator.App_Code.Helpers.LayoutSettings;
using MouseIndicator = LayoutIndicator.Indicators.MouseIndicator;
using Xunit;
using Settings = LayoutIndicator.Properties.Settings;

namespace LayoutIndicator.Tests
{
    public class IndicatorTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from reset settings.
        /// </summary>
        public IndicatorTests() => TestProgram.ResetSettings();

        /// <summary>
        /// The first rectangle form in MainForm's list, which most checks here read.
        /// </summary>
        private static ColorForm Rectangle => MainForm.screenRectangleColorFormList[0];

        [Fact]
        public void EachIndicatorShowsTheColourOfTheLayout()
        {
            var main = TestProgram.Start();
            // Index 1 takes layoutColor2 and index 0 takes layoutColor1, so layout indexes run one
            // below the colour setting numbers.
            foreach (var (index, colour) in new[] { (1u, Settings.Default.layoutColor2), (0u, Settings.Default.layoutColor1) })
            {
                // Auto-hide counts from this time, so marking the mouse as just moved keeps the
                // pointer form visible for its check.
                MouseIndicator.LastCoordinatesUpdate = DateTime.Now;
                main.showLayout(index);

                Assert.True(Rectangle.Visible);
                Assert.Equal(colour, Rectangle.BackColor);
                Assert.Equal(colour, MainForm.taskbarColorFormList[0].BackColor);
                Assert.Equal(colour, MainForm.mousePointerForm.BackColor);
                Assert.True(MainForm.mousePointerForm.Visible);
                // ARGB integers are compared because a colour read by GetPixel is not a named
                // colour and would not equal a named one with Color equality.
                Assert.Equal(colour.ToArgb(), SystrayIcon.IconBitmap.GetPixel(16, 16).ToArgb());
            }

            Settings.Default.isScreenLabel = true;
            // Layout 0 is already showing, so the flag is raised before showing it again with the
            // label option on, and the label form then replaces the rectangle.
            MainForm.isNeedCheckLayout = true;
            main.showLayout(0);
            Assert.True(MainForm.screenLableColorFormList[0].Visible);
            Assert.Equal(Settings.Default.layoutColor1, MainForm.screenLableColorFormList[0].labelColor);
            Assert.False(Rectangle.Visible);
        }

        [Fact]
        public void WithAeroTheTaskbarTakesTheLayoutColourAsItsAccent()
        {
            // Aero is set before Start, and the accent call is read back from stderr while the
            // plain taskbar form stays hidden.
            Settings.Default.isUseAero = true;
            var main = TestProgram.Start();

            var stderr = TestProgram.CaptureStderr(() => main.showLayout(1));

            Assert.Contains("SetWindowCompositionAttribute hwnd=0x10010 accent state=1 gradient color=0xffff0000", stderr);
            Assert.False(MainForm.taskbarColorFormList[0].Visible);
        }

        [Fact]
        public void AnExcludedForegroundProgramHidesTheIndicators()
        {
            var main = TestProgram.Start();
            Assert.True(Rectangle.Visible);

            // The test process's own name is excluded, so checkLayout hides the indicators;
            // clearing the list and checking again brings the rectangle back.
            Settings.Default.exclusionsList.Add(Process.GetCurrentProcess().ProcessName.ToUpper());
            main.checkLayout();
            Assert.False(Rectangle.Visible);
            Assert.False(MainForm.taskbarColorFormList[0].Visible);

            Settings.Default.exclusionsList.Clear();
            main.checkLayout();
            Assert.True(Rectangle.Visible);
        }

        [Fact]
        public void TrayClickPostsTheNextLayoutRequest()
        {
            TestProgram.Start();
            // OnClick is protected on NotifyIcon, so reflection is used to raise the click as a
            // user would.
            var click = typeof(NotifyIcon).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);

            var stderr = TestProgram.CaptureStderr(() => click.Invoke(SystemTrayMenu.systrayIcon, new object[] { EventArgs.Empty }));

            // The posted request is read from stderr, where its message and parameters are
            // printed.
            Assert.Contains("msg=0x50 wParam=2 lParam=1 (next layout requested)", stderr);
        }

        [Fact]
        public void TheActiveCommandOfTheLayoutRunsOnTheSwitch()
        {
            // A unique temp file keeps runs apart, and command0 writes another word to it, so
            // running the wrong command fails the equality check.
            var file = Path.Combine(Path.GetTempPath(), "layout-command-" + Guid.NewGuid());
            Settings.Default.command1 = $"echo switched > {file}";
            Settings.Default.command0 = $"echo wrong > {file}";
            var main = TestProgram.Start();
            // isCommand1Active is set after Start, so it only takes effect when showLayout runs.
            Settings.Default.isCommand1Active = true;

            main.showLayout(1);

            // The command runs in its own process, so the test waits for the file to exist and end
            // with the newline echo writes last; Trim drops the space before > and the line
            // ending.
            TestProgram.WaitFor(() => File.Exists(file) && File.ReadAllText(file).EndsWith("\n"));
            Assert.Equal("switched", File.ReadAllText(file).Trim());
        }
    }
}
