/*
 * Pixel helpers for GDI+ bitmaps: an in-place swap of the first and third byte of every pixel, and
 * a static icon cache keyed per Bitmap.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace NorriVan.Core.Extensions {
    public static class BitmapExtensions {
        public static Bitmap SwapChannels(this Bitmap bitmap) {
            var data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            try {
                for (var y = 0; y < data.Height; y++) {
                    var position = data.Stride*y;
                    for (var x = 0; x < data.Width; x++) {
                        var r = Marshal.ReadByte(data.Scan0, position++);
                        var g = Marshal.ReadByte(data.Scan0, position++);
                        var b = Marshal.ReadByte(data.Scan0, position++);
                        var a = Marshal.ReadByte(data.Scan0, position++);
                        // Reads four bytes per pixel, so the bitmap must use a 32-bit format. On a
                        // little-endian machine the write puts b first, so bytes 10,20,30,40
                        // become 30,20,10,40 with alpha kept.
                        var value = (b|(g << 8)|(r << 16)|(a << 24));
                        Marshal.WriteInt32(data.Scan0, position - 4, value);
                    }
                }
            } finally {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        /// <summary>
        /// Keyed by Bitmap reference, so a second call with the same object returns the same Icon,
        /// while an equal copy gets its own entry.
        /// </summary>
        private static readonly Dictionary<Bitmap, Icon> iconCache = new Dictionary<Bitmap, Icon>();

        public static Icon ToCachedIcon(this Bitmap bitmap) {
            var icon = iconCache.TryGetValue(bitmap);
            if (icon == null) {
                icon = Icon.FromHandle(bitmap.GetHicon());
                iconCache[bitmap] = icon;
            }
            return icon;
        }
    }
}
