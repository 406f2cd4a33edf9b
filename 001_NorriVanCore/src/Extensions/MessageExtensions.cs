using System.Drawing;
using System.Windows.Forms;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Extensions {
    public static class MessageExtensions {
        /// <summary>
        /// X comes from Unmanaged.LowWord and Y from Unmanaged.HighWord of LParam.
        /// </summary>
        public static Point Point(this Message message) {
            return new Point {
                X = Unmanaged.LowWord((int)message.LParam),
                Y = Unmanaged.HighWord((int)message.LParam)
            };
        }
    }
}
