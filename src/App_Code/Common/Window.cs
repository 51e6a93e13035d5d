/*
 * Wraps a native window handle, reads its screen rectangle on demand and sets the opacity of the
 * whole window.
 */
using System;
using System.Drawing;

namespace LayoutIndicator.App_Code.Common
{
    public class Window
    {
        public IntPtr Handle { get; }

        public Window(IntPtr handle)
        {
            Handle = handle;
        }

        public Rectangle Bounds
        {
            get
            {
                // The rectangle is queried again on each access, so Bounds and Size follow the
                // window's current position.
                NativeMethods.GetWindowRect(Handle, out NativeMethods.RECT r);
                return Rectangle.FromLTRB(r.Left, r.Top, r.Right, r.Bottom);
            }
        }

        public Size Size => Bounds.Size;

        // прозрачность окна в процентах
        public void SetTrancparency(int transparency)
        {
            // Percent maps to alpha with integer math: 30 gives 255*70/100 = 178, and 0 gives
            // fully opaque 255.
            NativeMethods.SetLayeredWindowAttributes(Handle, 0, (byte)(255 * (100 - transparency) / 100), NativeConstants.LWA_ALPHA);
        }
    }
}
