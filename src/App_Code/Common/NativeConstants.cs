/*
 * Win32 message, hook, event, window-object and layered-window values passed to native calls, plus
 * the window class names that identify taskbars.
 */
namespace LayoutIndicator.App_Code.Common
{
    public static class NativeConstants
    {
        public const uint WM_INPUTLANGCHANGEREQUEST = 0x50;

        public const int WH_KEYBOARD_LL = 13;
        public const int WM_KEYDOWN = 0x100;
        public const int WM_KEYUP = 0x101;
        public const int WM_SYSKEYDOWN = 0x104;
        public const int WM_SYSKEYUP = 0x105;

        public const uint EVENT_SYSTEM_FOREGROUND = 3;
        public const uint WINEVENT_OUTOFCONTEXT = 0;

        public const uint OBJID_WINDOW = 0x00000000;
        public const uint LWA_ALPHA = 0x2;

        /// <summary>
        /// Class names of the main taskbar and of the taskbars on other monitors.
        /// </summary>
        public static readonly string[] TASKBAR_CLASSES = { "Shell_TrayWnd", "Shell_SecondaryTrayWnd" };
    }
}
