/*
 * Holds one colour form that follows the mouse cursor and decides, from settings and the cursor's
 * state, whether to show it. init must be called with the form before any other method, because
 * every method uses the stored form directly. toggle either refreshes the form and places it
 * beside the cursor or hides it. autoHideCheck hides the form once lastCoordinatesUpdate is older
 * than the configured limit. Cursor visibility is read through the Win32 GetCursorInfo call.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Properties;

namespace LayoutIndicator.App_Code.Helpers
{
    public class MouseIndicator
    {
        private static ColorForm form = null;
        /// <summary>
        /// Nothing here updates this after class load; autoHideCheck compares it against the
        /// auto-hide limit.
        /// </summary>
        public static DateTime lastCoordinatesUpdate = DateTime.Now;

        public static void init(ColorForm _form)
        {
            form = _form;
        }

        public static ColorForm getForm()
        {
            return form;
        }

        public static void showOnCursor()
        {
            MainForm.showFormNearCursor(form);
        }

        public static void update()
        {
            form.update(null);
        }

        public static void hide()
        {
            form.Hide();
        }

        public static void toggle()
        {
            var isNotShowCaretByText = IndicationManager.isAlternativeValuesOnAndTextIsEmpty();
            // The form is shown only when the mouse indicator is enabled, the layout does not ask
            // for an empty alternative text, and the cursor is not hidden. If any of these fails,
            // the form is hidden.
            if (Settings.Default.isShowMPFly && !isNotShowCaretByText && !isMouseCursorHide())
            {
                // Errors from updating or placing the form are logged and leave the form as it
                // was.
                try
                {
                    update();
                    showOnCursor();
                    log("Обновили и показали форму возле курсора, чтобы не дожидаться движения мыши");
                }
                catch (Exception ex)
                {
                    log("Ошибка при показе мышиного индикатора: " + ex.Message.ToString() + " " + ex.StackTrace);
                }
            }
            else
            {
                hide();
                log("Скрыли мышиный индикатор");
            }
        }

        internal static void autoHideCheck()
        {
            if (!form.Visible)
            {
                return;
            }
            // A value of -1 turns auto-hide off entirely; any other value goes to AutoHide.check
            // as seconds.
            if (Settings.Default.cursorAutoHideSeconds == -1)
            {
                return;
            }
            if (AutoHide.check(MouseIndicator.lastCoordinatesUpdate, Settings.Default.cursorAutoHideSeconds))
            {
                form.Hide();
            }
        }

        internal static void close()
        {
            form.Close();
        }

        static NativeMethods.CURSORINFO GetMouseCursorInfo()
        {
            var pci = new NativeMethods.CURSORINFO();
            // The Win32 API requires cbSize to be set to the struct's size before GetCursorInfo
            // fills the struct in.
            pci.cbSize = Marshal.SizeOf(typeof(NativeMethods.CURSORINFO));
            NativeMethods.GetCursorInfo(out pci);
            return pci;
        }

        public static bool isMouseCursorHide()
        {
            var byBrowser = isMouseCursorHiddenByBrowser();
            var bySystem = isMouseCursorHiddenBySystem();
            log.Invoke($"isMouseCursorHide. isHideByBrowser: {byBrowser}; isHideBySystem: {bySystem}");
            return byBrowser || bySystem;
        }

        public static bool isMouseCursorHiddenBySystem()
        {
            var pci = MouseIndicator.GetMouseCursorInfo();
            // A flags value of 0 means Windows reports the cursor as not showing.
            return pci.flags == 0 || Cursor.Current == null;
        }

        public static bool isMouseCursorHiddenByBrowser()
        {
            var pci = MouseIndicator.GetMouseCursorInfo();

            return Math.Abs(pci.hCursor.ToInt64()) > 10000000;
        }

        static public Action<string> log = (string text) => MainForm.writeLog(text, "MouseIndicator");
    }
}
