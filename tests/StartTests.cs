/*
 * Runs MainForm on its own STA thread with a message loop, reads the names of the tray menu items,
 * and has a timer click Exit after 200 ms. The test then checks that the loop ended within 30
 * seconds and that the tray icon was hidden. The assembly attribute turns off parallel runs for
 * all tests, which share static forms, settings and stderr.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LayoutIndicator.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartGivesTrayMenuAndExitEndsTheProgram()
        {
            TestProgram.ResetSettings();
            // This MainForm is built directly rather than through TestProgram.Start, so the static
            // screen form lists are cleared here.
            MainForm.screenLableColorFormList.Clear();
            MainForm.screenRectangleColorFormList.Clear();
            string[] menu = null;
            bool iconVisibleAfterExit = true;
            var thread = new Thread(() =>
            {
                var form = new MainForm(new string[0]);
                menu = SystemTrayMenu.systemTrayMenu.Items.OfType<ToolStripMenuItem>().Select(i => i.Name).ToArray();
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                // The timer ticks on the loop's own thread and stops first, so Exit is clicked
                // only once.
                timer.Tick += (s, e) => { timer.Stop(); MainForm.trayMenu.MenuItemExit.PerformClick(); };
                timer.Start();
                Application.Run(form);
                iconVisibleAfterExit = SystemTrayMenu.systrayIcon.Visible;
            });
            // WinForms needs a single-threaded apartment for its message loop.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "Exit did not end the message loop");
            Assert.Equal(new[] { "miSettings", "miAutoStart", "miCheckUpdate", "miDonate", "miSendToFriend", "miRegister", "miExit" }, menu);
            Assert.False(iconVisibleAfterExit);
        }
    }
}
