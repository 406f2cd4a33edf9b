using System.Drawing;
using System.Windows.Forms;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Extensions {
    public static class MessageExtensions {
        /// <summary>
        /// X comes from Unmanaged.LowWord and Y from Unmanaged.HighWord of LParam, read as signed 16 bits.
        /// </summary>
        public static Point Point(this Message message) {
            return new Point {
                X = (short)Unmanaged.LowWord((int)(long)message.LParam),
                Y = (short)Unmanaged.HighWord((int)(long)message.LParam)
            };
        }
    }
}
