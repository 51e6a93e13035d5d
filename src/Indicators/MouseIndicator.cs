/*
 * Shows the current layout in a small form next to the mouse cursor. The form is hidden when the
 * setting is off, when the cursor is hidden, or when LastCoordinatesUpdate is older than the
 * configured number of seconds. Init must be given the form before any other member is used, since
 * every method here works on it. SetLayoutView redraws the form only when the layout differs from
 * the one last recorded in State, but moves it to the cursor on every visible call.
 */
using LayoutIndicator.App_Code.Common;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Helpers;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static LayoutIndicator.App_Code.Common.NativeMethods;
using static LayoutIndicator.App_Code.Forms.MainForm;
using Settings = LayoutIndicator.Properties.Settings;

namespace LayoutIndicator.Indicators
{
    public static class MouseIndicator
    {
        private static ColorForm form;
        public static void Init(ColorForm formItem)
        {
            form = formItem;
        }

        public static ColorForm Form()
        {
            return form;
        }

        public static void ShowOnCursor()
        {
            MainForm.ShowFormNearCursor(form);
        }

        public static void Update(uint layoutIndex)
        {
            form.Update(layoutIndex, null);
        }

        public static void Hide()
        {
            form.Hide();
        }


        public static readonly IndicatorState State = new IndicatorState();

        public static void SetLayoutView(uint layoutIndex)
        {
            var isAlternativeValuesOnAndTextIsEmpty = App_Code.Helpers.IndicationManager.isAlternativeValuesOnAndTextIsEmpty();
            // The indicator is also hidden when alternative values are on and their text is empty.
            var isClientFlyVisible = Settings.Default.isShowMPFly && !isAlternativeValuesOnAndTextIsEmpty;

            if (isClientFlyVisible && !IsMouseCursorHide() && !IsAutoHide())
            {
                try
                {
                    // Only a new layout is redrawn; a repeated layout just moves the form to the
                    // cursor.
                    if (!State.IsLayoutShowed(layoutIndex)) {
                        Update(layoutIndex);
                        State.ShowedLayoutIndex = (int)layoutIndex;
                    }
                    ShowOnCursor();
                }
                catch (Exception e)
                {
                    Log($"{"Ошибка при показе мышиного индикатора"}: {e.Message}; {e.InnerException?.Message}; {e.StackTrace}");
                }
            }
            else
            {
                Hide();
                Log("Скрыли мышиный индикатор");
            }
        }

        private static bool IsAutoHide()
        {
            // A value of -1 in cursorAutoHideSeconds turns auto-hide off.
            return Settings.Default.cursorAutoHideSeconds != -1 && AutoHide.Check(MouseIndicator.LastCoordinatesUpdate, Settings.Default.cursorAutoHideSeconds);
        }

        /// <summary>
        /// Hides the form once the cursor has been still for too long. Unlike IsAutoHide, it does
        /// nothing while the form is already hidden.
        /// </summary>
        internal static void AutoHideCheck()
        {
            if (!form.Visible) return;
            if (Settings.Default.cursorAutoHideSeconds == -1) return;

            var hide = AutoHide.Check(LastCoordinatesUpdate, Settings.Default.cursorAutoHideSeconds);
            if (hide)
            {
                form.Hide(); ;
            }
        }

        internal static void Close()
        {
            form.Close();
        }

        private static readonly Action<string> Log = (text) => MainForm.Log(text, typeof(MouseIndicator).Name);

        private static CURSORINFO GetMouseCursorInfo()
        {
            var pci = new CURSORINFO();
            pci.cbSize = Marshal.SizeOf(typeof(CURSORINFO));
            NativeMethods.GetCursorInfo(out pci);
            return pci;
        }

        // main mouse cursor hide check function
        public static bool IsMouseCursorHide()
        {
            // The non-short-circuit | makes both checks run, and each one queries the cursor
            // again.
            return isMouseCursorHiddenByBrowser() | isMouseCursorHiddenBySystem();
        }
  
        public static bool isMouseCursorHiddenBySystem()
        {
            // A flags value of 0 means the system reports the cursor as not showing.
            return GetMouseCursorInfo().flags == 0 || System.Windows.Forms.Cursor.Current == null;
        }

        public static bool isMouseCursorHiddenByBrowser()
        {
            var pci = GetMouseCursorInfo();
            // Treats a cursor handle whose absolute value exceeds 10,000,000 as hidden.
            return Math.Abs(pci.hCursor.ToInt64()) > 10000000L;
        }
        
        /// <summary>
        /// Starts at class initialisation, so auto-hide counts from then until the first update.
        /// </summary>
        public static DateTime LastCoordinatesUpdate = DateTime.Now;
    }
}
