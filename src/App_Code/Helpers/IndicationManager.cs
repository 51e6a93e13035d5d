/*
 * Groups the screen, taskbar, mouse and caret indicators so callers can hide, close or redraw them
 * in one call. The two show methods do nothing when their settings switch is off.
 */
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Properties;

namespace LayoutIndicator.App_Code.Helpers
{
    public class IndicationManager
    {
        public static void hideAll()
        {
            ScreenIndicator.hideAll();
            TaskbarIndicator.hideAll();
            Indicators.MouseIndicator.Hide();
            CaretIndicator.hide();
        }

        public static void closeAll()
        {
            ScreenIndicator.closeAll();
            TaskbarIndicator.closeAll();
            Indicators.MouseIndicator.Close();
            CaretIndicator.close();
        }
        /// <summary>
        /// Unlike hideAll, this leaves the taskbar indicator as it is.
        /// </summary>
        public static void hideMouseCaretScreen()
        {
            Indicators.MouseIndicator.Hide();
            CaretIndicator.hide();
            ScreenIndicator.hideAll();
        }

        internal static void showScreen()
        {
            if (!Settings.Default.isShowFly)
            {
                return;
            }
            ScreenIndicator.showLabelOrRectangleFormList(isLangChange: true);
        }

        internal static void showTaskbar()
        {
            if (!Settings.Default.isPaintTaskbar)
            {
                return;
            }
            TaskbarIndicator.paintTaskbarList(MainForm.currentColor());
        }

        public static bool isAlternativeValuesOnAndTextIsEmpty()
        {
            // True only when the current layout is set to use its alternative text and that text
            // is empty. MouseIndicator.toggle uses it to hide the mouse indicator instead of
            // showing it.
            return MainForm.layoutSettingsStorage.getByIndex((uint)MainForm.currentIndex).isUseAlternativeText && MainForm.layoutSettingsStorage.flyTextByIndex(MainForm.currentIndex).Length == 0;
        }
    }
}
