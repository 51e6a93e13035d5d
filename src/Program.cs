/*
 * Starts the app: quits at once if a check on the current process succeeds, otherwise sets up
 * Windows Forms and runs the main form.
 */
using System;
using System.Windows.Forms;

using LayoutIndicator.App_Code.Common.Extensions;
using LayoutIndicator.App_Code.Forms;

namespace LayoutIndicator
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (System.Diagnostics.Process.GetCurrentProcess().ExistProcessWithSameNameAndDesktop())
            {
                return;
            }
            // Both settings must be made before any window is created; the rendering call throws
            // once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                Application.Run(new MainForm(args));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Application.Run " + ex.Message);
                // Errors escaping the message loop are logged, not rethrown, so Main returns
                // normally.
                MainForm.writeLog("Application.Run " + ex.Message);
            }
        }
    }
}
