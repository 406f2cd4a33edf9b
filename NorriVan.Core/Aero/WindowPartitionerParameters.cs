/*
 * Optional overrides for WindowPartitioner. A null field means no margin and leaves that draw flag
 * unchanged.
 */
using System.Drawing;

namespace NorriVan.Core.Aero {
    public class WindowPartitionerParameters {
        public Rectangle? AdjustedFrameRectangle;
        public bool? DrawInnerRectangle;
        public bool? DrawButtons;
        public bool? DrawCaption;
        public bool? DrawSystemIcon;
    }

}
