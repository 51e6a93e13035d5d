/*
 * Covers registration, the trial end, the update check and autostart: each test starts the program
 * with prepared settings, then reads the log file, the open forms, the tray menu, an answer from a
 * local HTTP server or the registry Run key.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.App_Code.Helpers;
using Microsoft.Win32;
using Xunit;
using Settings = LayoutIndicator.Properties.Settings;

namespace LayoutIndicator.Tests
{
    public class LicenceAndUpdateTests
    {
        public LicenceAndUpdateTests() => TestProgram.ResetSettings();

        /// <summary>
        /// Returns only the log text written by the action: it records the file length first (0
        /// when there is no file yet) and reads from that offset; if the file still does not exist
        /// afterwards, OpenRead throws.
        /// </summary>
        private static string LogAfter(Action action)
        {
            var start = File.Exists(MainForm.logFileName) ? new FileInfo(MainForm.logFileName).Length : 0;
            action();
            using (var stream = File.OpenRead(MainForm.logFileName))
            {
                stream.Position = start;
                return new StreamReader(stream).ReadToEnd();
            }
        }

        [Fact]
        public void AWrongCodeOrAnEmptyFieldLeavesTheProgramUnregistered()
        {
            TestProgram.Start();

            // A code that does not match and an empty code each return false and log their own
            // message.
            var log = LogAfter(() => Assert.False(Crypto.registerApplication("user@mail.example", "0123456789abcdef0123456789abcdef", true)));
            Assert.Contains("Не совпали регистрационные ключи", log);

            log = LogAfter(() => Assert.False(Crypto.registerApplication("user@mail.example", "", true)));
            Assert.Contains("Не переданы значения почты и кода регистрации", log);

            // Neither attempt sets isRegister, and the miRegister item stays in the tray menu.
            Assert.False(Settings.Default.isRegister);
            Assert.Contains(SystemTrayMenu.systemTrayMenu.Items.Cast<ToolStripItem>(), item => item.Name == "miRegister");
        }

        [Fact]
        public void TheEndOfTheTrialShowsEndTrialFormAndClosingItEndsTheProgram()
        {
            // The start date is stored as a round-trip string 31 days back, before Start, so
            // startup reads a trial that has ended.
            Settings.Default.startDate = DateTime.Now.AddDays(-31).ToString("o");
            TestProgram.Start();

            var form = Application.OpenForms.OfType<EndTrialForm>().Single();
            form.Close();

            // A hidden tray icon is taken here as the program having ended.
            Assert.False(SystemTrayMenu.systrayIcon.Visible);
        }

        [Fact]
        public void ARegistrationWithoutItsCheckValueShowsAntiCrackFormAndDoesNotCount()
        {
            // isRegister and a mail are set with nothing else, so startup opens AntiCrackForm, and
            // once it is disposed isRegister is false again.
            Settings.Default.isRegister = true;
            Settings.Default.ownerMail = "user@mail.example";
            TestProgram.Start();

            var form = Application.OpenForms.OfType<AntiCrackForm>().Single();
            form.Dispose();
            Assert.False(Settings.Default.isRegister);
        }

        /// <summary>
        /// Joins the texts of the current_version and whats_new controls with |, so an empty
        /// version gives a string that starts with |; Find searches nested controls, and [0] needs
        /// both names to exist.
        /// </summary>
        private static string ShowUpdateForm()
        {
            var form = new CheckUpdateForm();
            form.Show();
            var texts = string.Join("|", new[] { "current_version", "whats_new" }.Select(name => form.Controls.Find(name, true)[0].Text));
            form.Close();
            return texts;
        }

        [Fact]
        public void TheUpdateFormShowsTheServedVersionOrSaysTheServerCannotBeRead()
        {
            // Binding to port 0 lets the system pick a free port, and stopping the listener at
            // once leaves nothing answering there for the first check.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Settings.Default.updateUrl = $"http://127.0.0.1:{port}/update.json";
            TestProgram.Start();

            // With no server, the version is empty and whats_new holds the checkUpdateErrorMessage
            // resource string.
            Assert.Equal("|" + MainForm.stringsResourceManager.GetString("checkUpdateErrorMessage"), ShowUpdateForm());

            // python3's http.server serves the update-server folder beside the stubs path on that
            // port, so python3 must be on PATH.
            var server = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory {TestProgram.StubsPath}/../update-server") { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // The server needs time to start, so the form is reopened until the version is no
                // longer empty.
                TestProgram.WaitFor(() => !ShowUpdateForm().StartsWith("|"));
                Assert.Equal("1.1.0|1.1.0: the layout colour on Corsair keyboards; the settings export keeps fonts.", ShowUpdateForm());
            }
            finally
            {
                // Killing the server in finally stops it even when an assertion fails.
                server.Kill();
            }
        }

        [Fact]
        public void TheAutostartItemTogglesTheRunValue()
        {
            TestProgram.Start();
            var item = MainForm.trayMenu.MenuItemAutoStart;
            // Reads the value named after the assembly title under the current user's Run key;
            // null means that autostart is off or that the key is missing.
            Func<object> runValue = () => Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run")?.GetValue(AssemblyUtility.AssemblyTitle);
            var wasOn = item.Checked;

            // Each click flips Checked and the Run value together, and the second click brings the
            // Run value back to its starting state.
            item.PerformClick();
            Assert.Equal(!wasOn, item.Checked);
            Assert.Equal(!wasOn, runValue() != null);

            item.PerformClick();
            Assert.Equal(wasOn, runValue() != null);
        }
    }
}
