using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.App_Code.Helpers;

namespace LayoutIndicator.Tests
{
    // The program started as Program.Main starts it, from default settings, with stubs/win32 on PATH.
    static class TestProgram
    {
        /// <summary>
        /// The path goes four levels up from the test output directory to the stubs folder.
        /// </summary>
        public static readonly string StubsPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/win32"));

        public static void ResetSettings()
        {
            // Mono resets only the values already loaded, and reading one loads them all
            _ = Properties.Settings.Default.isShowFly;
            Properties.Settings.Default.Reset();
            IndicatorBlocker.isByAppClose = false;
            IndicatorBlocker.isBySystemKeyDown = false;
            // The stubs are prepended only once, so repeated resets do not grow PATH, and they
            // come first in lookup.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(StubsPath))
            {
                Environment.SetEnvironmentVariable("PATH", StubsPath + ":" + Environment.GetEnvironmentVariable("PATH"));
            }
        }

        public static MainForm Start()
        {
            // The forms are copied first because disposing a form removes it from OpenForms during
            // the loop.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            MainForm.mainForm()?.Dispose();
            MainForm.screenLableColorFormList.Clear();
            MainForm.screenRectangleColorFormList.Clear();
            MainForm.isNeedCheckLayout = true;
            return new MainForm(new string[0]);
        }

        /// <summary>
        /// Descriptor 2 itself is redirected, so the capture also holds native writes that
        /// Console.SetError would miss.
        /// </summary>
        [DllImport("libc")] private static extern int dup(int fd);
        [DllImport("libc")] private static extern int dup2(int fd, int fd2);
        [DllImport("libc")] private static extern int open(string path, int flags, int mode);
        [DllImport("libc")] private static extern int close(int fd);

        // polls for what the program does on another thread, up to a generous limit
        public static void WaitFor(Func<bool> outcome)
        {
            // The wait gives up silently after ten seconds, and the caller's assert reports the
            // failure.
            for (var limit = DateTime.Now.AddSeconds(10); !outcome() && DateTime.Now < limit;) Thread.Sleep(50);
        }

        // what the stand-ins print to stderr while the action runs, and until it holds what is awaited
        public static string CaptureStderr(Action action, Func<string, bool> until = null)
        {
            var file = Path.GetTempFileName();
            // The original stderr is duplicated so it can be put back afterwards.
            int saved = dup(2), fd = open(file, 0x241 /* O_WRONLY|O_CREAT|O_TRUNC */, 0x1b6);
            dup2(fd, 2);
            try
            {
                action();
                // The file is re-read on each poll while writers still append to it.
                if (until != null) WaitFor(() => until(File.ReadAllText(file)));
            }
            finally
            {
                // This runs in finally, so a failing action never leaves stderr pointing at the
                // temporary file.
                dup2(saved, 2);
                close(fd);
                close(saved);
            }
            return File.ReadAllText(file);
        }
    }
}
