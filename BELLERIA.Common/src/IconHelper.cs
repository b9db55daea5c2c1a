using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace BELLERIA.Common
{
    /// <summary>
    /// Draws one icon over another, as the workplaces mark a journal's or document's icon with a
    /// status or type icon.
    /// </summary>
    public static class IconHelper
    {
        /// <summary>
        /// The base icon at the given size with the overlay drawn over it at the given opacity
        /// (0..255); a null overlay gives the base icon back.
        /// </summary>
        public static Icon CombineIcons(Size size, Icon baseIcon, Icon overlay, int alpha)
        {
            if (overlay == null || baseIcon == null)
                return baseIcon ?? overlay;

            using (var bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Bitmap under = baseIcon.ToBitmap())
                using (Bitmap over = overlay.ToBitmap())
                using (var attributes = new ImageAttributes())
                {
                    var matrix = new ColorMatrix { Matrix33 = alpha / 255f };
                    attributes.SetColorMatrix(matrix);
                    var area = new Rectangle(Point.Empty, size);
                    g.DrawImage(under, area);
                    g.DrawImage(over, area, 0, 0, over.Width, over.Height, GraphicsUnit.Pixel, attributes);
                }
                return IconFromBitmap(bitmap);
            }
        }

        /// <summary>
        /// The bitmap as an Icon that is a copy with its own handle; the handle GetHicon made is
        /// destroyed (on Windows only, as Mono's GetHicon makes no user32 icon).
        /// </summary>
        internal static Icon IconFromBitmap(Bitmap bitmap)
        {
            IntPtr handle = bitmap.GetHicon();
            Icon icon = (Icon)Icon.FromHandle(handle).Clone();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                DestroyIcon(handle);
            return icon;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);
    }
}
