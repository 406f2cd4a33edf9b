/*
 * Measures screens: the union of all their bounds, and one screen's width-to-height ratio.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NorriVan.Core.Extensions {
    public static class ScreenExtensions {
        public static Rectangle GetBounds(this IEnumerable<Screen> screens){
            var result = default(Rectangle);
            screens.ForEach((screen, index) => {
                // The first screen seeds the union so the empty default rectangle at the origin is
                // not included. No screens return that default.
                result = index == 0 ? screen.Bounds : Rectangle.Union(result, screen.Bounds);
            });
            return result;
        }

        public static float GetAspectRatio(this Screen screen) {
            return (float)screen.Bounds.Width / screen.Bounds.Height;
        }
    }
}
