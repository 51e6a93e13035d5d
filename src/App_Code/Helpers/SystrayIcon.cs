/*
 * Shows the current keyboard layout in the tray icon, either by recolouring a template bitmap or
 * by showing a flag image. SetLayoutView is the entry point: it returns early when State reports
 * the layout as already shown. It picks flag mode when the isShowFlags setting is on and
 * IsMonoLanguage returns false, and records the layout index only after drawing succeeds. Both
 * drawing paths need SystemTrayMenu's systrayIcon to exist and return false without it. They share
 * _locker, so a recolour and a flag swap never interleave on the icon. The template bitmap loads
 * once, from an embedded resource, when the type initialises, and each recolour changes it in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

using static LayoutIndicator.App_Code.Common.NativeMethods;
using static LayoutIndicator.App_Code.Common.SystemTrayMenu;
using LayoutIndicator.App_Code.Forms;
using LayoutIndicator.Helpers;

namespace LayoutIndicator.App_Code.Helpers
{
    public static class SystrayIcon
    {
        public static Action<string> log = (string text) =>
         {
             MainForm.Log(text, "SystrayIcon");
         };
        /// <summary>
        /// Serialises all changes to IconBitmap and systrayIcon.Icon between ChangeColor and
        /// ChangeFlag.
        /// </summary>
        static readonly object _locker = new object();

        public static readonly IndicatorState State = new IndicatorState();

        public static readonly Assembly CurrentAssembly = Assembly.GetExecutingAssembly();
        /// <summary>
        /// Holds "x-y" keys for pixels that were white in the template. After the first recolour
        /// those pixels are no longer white, so later recolours find them through this set instead
        /// of by colour.
        /// </summary>
        public static readonly HashSet<string> WhitePixelList = new HashSet<string>();
        public static readonly Stream IconBitmapStream = CurrentAssembly.GetManifestResourceStream("LayoutIndicator.LayoutIndicatorIcoTemplate.bmp");
        public static readonly Bitmap IconBitmap = new Bitmap(IconBitmapStream);
        public static readonly int IconWidth = IconBitmap.Width;
        public static readonly int IconHeight = IconBitmap.Height;

        /// <summary>
        /// Returns false only when the tray icon does not exist yet. Otherwise it repaints the
        /// template pixels and installs the result as the tray icon.
        /// </summary>
        public static bool ChangeColor(Color color)
        {
            log($"changeSystrayIconColor. color = {color.ToString()}");
            if (systrayIcon == null)
            {
                log("SystemTrayMenu.systrayIcon is null, return");
                return false;
            }

            log("Начали перекраску пикселей");
            lock (_locker)
            {
                for (int x = 0; x < IconWidth; x++)
                {
                    for (int y = 0; y < IconHeight; y++)
                    {
                        String pixelCoord = String.Format("{0}-{1}", x, y);
                        if (WhitePixelList.Contains(pixelCoord))
                        {
                            IconBitmap.SetPixel(x, y, color);
                        }
                        else
                        {
                            Color pixelColor = IconBitmap.GetPixel(x, y);
                            // For a colour that is not a named colour, Color.Name is its ARGB hex,
                            // so "ffffffff" matches only opaque white. When the target colour is
                            // white itself, the pixel is neither recorded nor changed, so a later
                            // non-white call picks it up. Example: a red call turns white pixel
                            // 3,5 red and stores "3-5"; a blue call then finds "3-5" in the set
                            // and paints it blue.
                            if (pixelColor.Name == "ffffffff" && pixelColor.ToArgb() != color.ToArgb())
                            {
                                WhitePixelList.Add(pixelCoord);
                                IconBitmap.SetPixel(x, y, color);
                            }
                        }
                    }
                }
                log("Закончили перекраску пикселей");
                // GetHicon builds a native icon from the repainted bitmap, and Icon.FromHandle
                // wraps that handle for assignment to the tray icon.
                var newIcon = Icon.FromHandle(IconBitmap.GetHicon());

                using (newIcon)
                {
                    systrayIcon.Icon = newIcon;
                    DestroyIcon(newIcon.Handle);
                }
            }
            return true;
        }
        
        public static bool ChangeFlag(uint langIndex)
        {
            log("changeFlag");

            if (systrayIcon == null)
            {
                log("SystemTrayMenu.systrayIcon ещё не инициализирована, выходим");
                return false;
            }
            var flag = FlagUnion.GetFlagByLangIndex(langIndex);
            // An empty code means no flag matched this language index. Returning false keeps
            // SetLayoutView from marking the layout as shown.
            if (flag.code.Length == 0)
            {
                log("Не удалось найти флаг по индексу языка, выходим");
                return false;
            }
            log($"SystemTrayMenu.systrayIcon: {systrayIcon}; flag.bitmap: {flag.bitmap}");

            lock (_locker)
            {
                IntPtr hicon = ((Bitmap)flag.bitmap).GetHicon();
                // The icon is replaced only when the new handle differs from the one the tray icon
                // already holds.
                if (systrayIcon.Icon.Handle != hicon)
                {
                    using (var flagIcon = Icon.FromHandle(hicon))
                    {
                        systrayIcon.Icon = flagIcon;
                        DestroyIcon(flagIcon.Handle);
                    }
                }
            }

            log("Установили иконку-флаг");
            return true;
        }
        public static void SetLayoutView(uint layoutIndex, Color langColor)
        {
            // Skips the redraw when this layout index is already on screen.
            if (State.IsLayoutShowed(layoutIndex)) return;

            bool isShowed;
            if (Properties.Settings.Default.isShowFlags && !LayoutIndicator.Helpers.SystemLanguage.IsMonoLanguage())
                isShowed = ChangeFlag(layoutIndex);
            else
                isShowed = ChangeColor(langColor);
            // The index is stored only on success, so a failed draw, for example before the tray
            // icon exists, is tried again on the next call.
            if (isShowed) State.ShowedLayoutIndex = (int)layoutIndex;
        }

        public static void setText(String text)
        {
            systrayIcon.Text = text;
        }
    }


}
