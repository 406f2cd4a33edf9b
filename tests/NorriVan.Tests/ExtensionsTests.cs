/*
 * Exercises the core extension helpers one group per test: collection combinators, argument
 * guards, key=value dictionary files, route patterns and email checks, rectangle mapping, bitmap
 * byte order, colour packing, mouse message coordinates, a native struct layout, and small int and
 * type helpers. The exact expected values record each convention, such as byte order and rounding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NorriVan.Core.Extensions;
using NorriVan.Core.Presentation;
using NorriVan.DirectWin32;
using Xunit;

namespace NorriVan.Tests
{
    public class ExtensionsTests
    {
        [Fact]
        public void Collections_CombineProductIndexSwapAndNotNull()
        {
            var letters = new[] { "a", "b", "c" };
            // Combine(2) over three letters gives combinations with repetition in nondecreasing
            // order, so ab appears but ba does not.
            Assert.Equal(new[] { "aa", "ab", "ac", "bb", "bc", "cc" }, letters.Combine(2).Select(x => string.Concat(x)));
            // Sizes k = 1 to 5 give C(k + 2, k) results for three letters, e.g. k = 2 gives C(4,
            // 2) = 6 and k = 5 gives C(7, 5) = 21.
            Assert.Equal(new[] { 3, 6, 10, 15, 21 }, new[] { 1, 2, 3, 4, 5 }.Select(k => letters.Combine(k).Count()));
            Assert.All(letters.Combine(5), x => Assert.Equal(x.OrderBy(s => s), x));
            Assert.Throws<NotSupportedException>(() => letters.Combine(6));

            var product = new[] { new[] { "1", "2" }, new[] { "a", "b" } }.CartesianProduct().Select(x => string.Concat(x));
            Assert.Equal(new[] { "1a", "1b", "2a", "2b" }, product);
            // One empty inner sequence makes the whole product empty.
            Assert.Empty(new[] { new[] { "1" }, new string[0] }.CartesianProduct());

            var seen = new List<string>();
            letters.ToList().ForEach((x, i) => seen.Add(x + i));
            letters.ForEach((x, i) => seen.Add(x + i));
            Assert.Equal(new[] { "a0", "b1", "c2", "a0", "b1", "c2" }, seen);

            Assert.Equal(new[] { "c", "b", "a" }, new List<string>(letters).Swap(0, 2));
            Assert.Equal(new[] { "a", "c" }, new[] { "a", null, "c" }.WhereNotNull());
        }

        [Fact]
        public void Asserts_ThrowOnNullOrEmpty()
        {
            Assert.Equal("object", Assert.Throws<ArgumentNullException>(() => AssertExtensions.ThrowOnFirstNull("x", null, 1)).ParamName);
            AssertExtensions.ThrowOnFirstNull("x", 1);
            Assert.Equal("name", Assert.Throws<ArgumentNullException>(() => "".ThrowIfNullOrEmpty("name")).ParamName);
            Assert.Throws<ArgumentNullException>(() => ((ICollection)null).ThrowIfNullOrEmpty());
            // The message starts with the parameter name followed by is empty.
            Assert.StartsWith("list is empty", Assert.Throws<ArgumentException>(() => new ArrayList().ThrowIfNullOrEmpty("list")).Message);
            Assert.Throws<ArgumentException>(() => new HashSet<int>().ThrowIfNullOrEmpty());
            new HashSet<int> { 1 }.ThrowIfNullOrEmpty();
        }

        [Fact]
        public void Dictionary_SavesAndLoadsKeyValueLines()
        {
            var file = Path.GetTempFileName();
            try
            {
                new Dictionary<string, object> { { "width", 3 }, { "url", "a=b" } }.SaveToFile(file);
                // Lines without a separator or with an empty key are skipped on load, so only the
                // two saved entries come back.
                File.AppendAllLines(file, new[] { "no separator", "=empty key" });
                var loaded = new Dictionary<string, object>();
                loaded.LoadFromFile(file);
                Assert.Equal(2, loaded.Count);
                // Values come back as strings, and splitting stops at the first separator, so a=b
                // survives as the value.
                Assert.Equal("3", loaded["width"]);
                Assert.Equal("a=b", loaded["url"]);
                Assert.Null(loaded.TryGetValue("missing"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Strings_RouteExpressionsAndEmails()
        {
            // :id: becomes a named group and * matches the rest of the path, slashes included.
            var match = "users/:id:/files/*".ToRegularExpression().Match("users/42/files/a/b.txt");
            Assert.True(match.Success);
            Assert.Equal("42", match.Groups["id"].Value);
            Assert.Equal("7", ":page:/view".ToRegularExpression().Match("7/view").Groups["page"].Value);
            Assert.Throws<ArgumentNullException>(() => "".ToRegularExpression());

            Assert.True("first.last@example.com".IsValidEmail());
            Assert.True("x@[10.0.0.1]".IsValidEmail());
            // A bracketed address literal passes but a host without a dot fails.
            Assert.False("user@localhost".IsValidEmail());
            Assert.False(((string)null).IsValidEmail());
        }

        [Fact]
        public void Rectangles_MapShrinksOnlyAndTruncate()
        {
            // Each axis scales by target size over frame size, capped at 1: x gives 100 / 200 =
            // 0.5, so 40 * 0.5 + 5 = 25 and width 10; y gives 200 / 100 = 2, capped to 1, so 10 +
            // 5 = 15 and height 20.
            var mapped = new RectangleF(40, 10, 20, 20).Map(new RectangleF(0, 0, 200, 100), new RectangleF(5, 5, 100, 200));
            Assert.Equal(new RectangleF(25, 15, 10, 20), mapped);
            // Each value is truncated toward zero, so -1.5 becomes -1, not -2.
            Assert.Equal(new Rectangle(1, -1, 3, 2), new RectangleF(1.9f, -1.5f, 3.7f, 2.2f).ToRectangle());
        }

        [Fact]
        public void BitmapsAndColours_KeepByteOrder()
        {
            var bytes = new byte[] { 10, 20, 30, 255, 1, 2, 3, 255 };
            using (var bitmap = bytes.ToBitmap(new Size(2, 1)))
            {
                // The bytes are taken as blue, green, red, alpha per pixel, so 10, 20, 30, 255
                // becomes red 30, green 20, blue 10.
                Assert.Equal(Color.FromArgb(255, 30, 20, 10), bitmap.GetPixel(0, 0));
                Assert.Same(bitmap, bitmap.SwapChannels());
                // SwapChannels works in place and exchanges the first and third byte of each
                // pixel.
                Assert.True(ReadBytes(bitmap).AreEqual(new byte[] { 30, 20, 10, 255, 3, 2, 1, 255 }));
            }
            // Two nulls are equal; null against an array, a different length or same-length
            // different content are not.
            Assert.True(((byte[])null).AreEqual(null));
            Assert.False(bytes.AreEqual(null));
            Assert.False(bytes.AreEqual(new byte[7]));
            Assert.False(bytes.AreEqual(new byte[8]));

            // The packed value holds alpha in the top byte, then blue, green and red.
            Assert.Equal(0x11443322u, Color.FromArgb(0x11, 0x22, 0x33, 0x44).ToDirectXColor());
        }

        private static byte[] ReadBytes(Bitmap bitmap)
        {
            // At 32 bits per pixel each row holds exactly width * 4 bytes, so one copy of that
            // many bytes takes the whole image.
            var data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var result = new byte[bitmap.Width * bitmap.Height * 4];
            Marshal.Copy(data.Scan0, result, 0, result.Length);
            bitmap.UnlockBits(data);
            return result;
        }

        private class MouseForm : BaseForm
        {
            public void Send(Message message) { WndProc(ref message); }
        }

        [Fact]
        public void MouseMessages_ReadNegativeCoordinates()
        {
            // The low word holds x and the high word y, each a 16 bit two's complement value that
            // Point must sign-extend.
            var lParam = (IntPtr)((-7 << 16) | (-5 & 0xFFFF));
            var message = Message.Create(IntPtr.Zero, (int)Messages.WM_LBUTTONDOWN, IntPtr.Zero, lParam);
            Assert.Equal(new Point(-5, -7), message.Point());

            var seen = new List<int>();
            new MouseForm { OnMouseDown = (button, x, y) => seen.AddRange(new[] { button, x, y }) }.Send(message);
            Assert.Equal(new[] { 1, -5, -7 }, seen);
        }

        [Fact]
        public void FlashInfo_HasTheNativeLayout()
        {
            Assert.Equal(IntPtr.Size, (int)Marshal.OffsetOf(typeof(FLASHWINFO), "hwnd"));
            // The handle follows one four byte field, so it sits at offset 4 on 32 bit and 8 on 64
            // bit; the 32 byte size on 64 bit includes that padding and trailing padding.
            Assert.Equal(IntPtr.Size == 8 ? 32 : 20, Marshal.SizeOf(typeof(FLASHWINFO)));
        }

        [Fact]
        public void IntsAndTypes()
        {
            Assert.Equal(new[] { 0, 1, 2 }, 3.Times());
            Assert.Empty((-1).Times());
            Assert.Equal(new[] { 0, 1, 4 }, 3.Times(i => i * i));
            // AsKilobytes divides by 1024 and drops the remainder.
            Assert.Equal(1, 1500.AsKilobytes());
            Assert.Equal(0, 1023.AsKilobytes());

            Assert.True(typeof(int?).IsNullable());
            Assert.False(typeof(List<int>).IsNullable());
            Assert.Equal(typeof(int), typeof(int?).GetGenericType());
            Assert.Equal(typeof(string), typeof(string).GetGenericType());
        }
    }
}
