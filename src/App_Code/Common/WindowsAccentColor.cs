/*
 * Reads the Windows accent color from the current user's DWM registry key.
 */
using Microsoft.Win32;

namespace LayoutIndicator.App_Code.Common
{
    public static class WindowsAccentColor
    {
        // цвет акцента Windows в формате ABGR
        public static int ABGR()
        {
            using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\DWM"))
            {
                // Returns 0 when the key or value is missing or the value is not a DWORD.
                return key?.GetValue("AccentColor") is int color ? color : 0;
            }
        }
    }
}
