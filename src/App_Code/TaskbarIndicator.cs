using System;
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

            policy.AccentState = NativeMethods.AccentState.ACCENT_DISABLED;

            foreach (Window winTaskbar in MainForm.taskbars) {

                int accentStructSize = Marshal.SizeOf(policy);
                IntPtr accentPtr = Marshal.AllocHGlobal(accentStructSize);
                Marshal.StructureToPtr(policy, accentPtr, false);


                NativeMethods.WinCompatTrData data = new NativeMethods.WinCompatTrData(NativeMethods.WindowCompositionAttribute.WCA_ACCENT_POLICY, accentPtr, accentStructSize);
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
    }
}
