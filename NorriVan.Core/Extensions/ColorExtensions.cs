/*
 * Packs alpha highest and red lowest, e.g. ARGB(255,1,2,3) gives 0xFF030201.
 */
using System.Drawing;

namespace NorriVan.Core.Extensions {
    public static class ColorExtensions {
        public static uint ToDirectXColor(this Color color) {
            unchecked {
                return ((uint)color.A)<<24|((uint)color.B)<<16|((uint)color.G)<<8|((uint)color.R);
            }
        }
    }
}
