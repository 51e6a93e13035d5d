/*
 * Colors every taskbar window listed in MainForm.taskbars in one of two ways. When isUseAero is
 * on, it sets an accent policy on each taskbar; otherwise it stretches the matching ColorForm from
 * MainForm.taskbarColorFormList over each taskbar. The off, hide and close methods undo either
 * path, and a stored transparency value lets returnOldTransparency reset all taskbars.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using DColor = System.Drawing.Color;
using LayoutIndicator.Properties;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.App_Code.Common;

namespace LayoutIndicator.App_Code.Helpers
{
    public class TaskbarIndicator
    {
        static int oldColor;
        static int oldTransparency;

        // инициализация цвета перед включением Aero
        public static void initOldColor()
        {
            oldColor = WindowsAccentColor.ABGR();
        }

        // установка Transparency делаем метод для скрытия и показа таскбара
        public static void initOldTransparency(int transparency)
        {
            oldTransparency = transparency;
        }

        // восстановить старый Transparency
        public static void returnOldTransparency(int newTransparency = -1)
        {
            foreach (Window taskbar in MainForm.taskbars)
            {
                // -1 means use the value saved by initOldTransparency, and any other value is
                // applied as given; setZeroTransparency passes 0.
                taskbar.SetTrancparency(newTransparency == -1 ? oldTransparency : newTransparency);
            }
        }

        // сделать нулевую Transparency
        public static void setZeroTransparency()
        {
            returnOldTransparency(0);
        }

        // выключаем Aero. это для бордюра специально, чтобы заменить свойство WindowBrush в AccentPolicy
        public static void turnOffAero()
        {            
            // настройки
            NativeMethods.AccentPolicy policy = MainForm.accentPolicy;

            // Disabling the accent state drops the gradient color that paintTaskbarList set.
            policy.AccentState = NativeMethods.AccentState.ACCENT_DISABLED;

            applyAccentPolicy(policy);
        }

        // выставить AccentPolicy всем таскбарам
        private static void applyAccentPolicy(NativeMethods.AccentPolicy policy)
        {
            foreach (Window winTaskbar in MainForm.taskbars) {

                int accentStructSize = Marshal.SizeOf(policy);
                // Each taskbar gets its own unmanaged copy of the policy, which is freed right
                // after SetWindowCompositionAttribute returns.
                IntPtr accentPtr = Marshal.AllocHGlobal(accentStructSize);
                Marshal.StructureToPtr(policy, accentPtr, false);


                NativeMethods.WindowCompositionAttributeData data = new NativeMethods.WindowCompositionAttributeData(NativeMethods.WindowCompositionAttribute.WCA_ACCENT_POLICY, accentPtr, accentStructSize);
                NativeMethods.SetWindowCompositionAttribute(winTaskbar.Handle, ref data);

                Marshal.FreeHGlobal(accentPtr);
            }
        }

        // выключить OFF
        public static void off()
        {
            turnOffAero();
            setZeroTransparency();
        }

        // скрыть все формы которые находятся внутри таскбара
        public static void hideColorForm()
        {
            foreach (ColorForm form in MainForm.taskbarColorFormList)
            {
                form.Hide();
            }
        }

        // покрасить все таскбары: через Aero или формами поверх таскбаров
        public static void paintTaskbarList(DColor color)
        {
            if (Settings.Default.isUseAero)
            {
                // Overlay forms are hidden so that only the accent color remains on the taskbars.
                hideColorForm();
                NativeMethods.AccentPolicy policy = MainForm.accentPolicy;
                policy.AccentState = NativeMethods.AccentState.ACCENT_ENABLE_GRADIENT;
                // Packs the color as ABGR: alpha 255, red 0x10, green 0x20 and blue 0x30 give
                // 0xFF302010.
                policy.GradientColor = (color.A << 24) | (color.B << 16) | (color.G << 8) | color.R;
                applyAccentPolicy(policy);
                return;
            }

            var taskbarList = MainForm.taskbars.ToList();
            // Forms and taskbars are paired by position, up to the shorter list; extra forms or
            // taskbars are left as they are.
            for (int i = 0; i < MainForm.taskbarColorFormList.Count && i < taskbarList.Count; i++)
            {
                ColorForm form = MainForm.taskbarColorFormList[i];
                Rectangle bounds = taskbarList[i].Bounds;
                form.BackColor = color;
                // flyTrancparency is a percent, so 25 gives Opacity 0.75.
                form.Opacity = 1 - (double)Settings.Default.flyTrancparency / 100;
                MainForm.setPosition(form, bounds.Left, bounds.Top, bounds.Width, bounds.Height, true);
                form.Show();
            }
        }

        public static void hideAll()
        {
            hideColorForm();
            // The accent policy is reset only in Aero mode, while the forms are hidden in both
            // modes.
            if (Settings.Default.isUseAero)
            {
                turnOffAero();
            }
        }

        public static void closeAll()
        {
            hideAll();
            // Forms are closed but stay in taskbarColorFormList.
            foreach (ColorForm form in MainForm.taskbarColorFormList)
            {
                form.Close();
            }
        }
    }
}
