/*
 * Byte array helpers: element-wise equality and a raw copy into a new 32-bit ARGB bitmap.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace NorriVan.Core.Extensions {
    public static class ByteArrayExtensions {
        public static bool AreEqual(this byte[] b1, byte[] b2) {
            // The same reference, including both being null, counts as equal; if only one is null
            // they are not.
            if (b1 == b2) {
                return true;
            }
            if (b1 == null || b2 == null) {
                return false;
            }
            if (b1.Length != b2.Length) {
                return false;
            }
            for (var i = 0; i < b1.Length; i++) {
                if (b1[i] != b2[i]) {
                    return false;
                }
            }
            return true;
        }

        public static Bitmap ToBitmap(this byte[] buffer, Size size) {
            var result = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            var data = result.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, result.PixelFormat);
            try {
                // Copies buffer.Length bytes with no size check, so the buffer must hold
                // width*height*4 bytes in row order, e.g. 16 for a 2x2 image.
                Marshal.Copy(buffer, 0, data.Scan0, buffer.Length);
            } finally {
                result.UnlockBits(data);
            }
            return result;
        }
    }
}
