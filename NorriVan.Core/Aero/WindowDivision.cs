using System;
using System.Drawing;

namespace NorriVan.Core.Aero {
    /// <summary>
    /// One part of a window from WindowPartitioner; only the top part carries caption, icon and buttons.
    /// </summary>
    public class WindowDivision {
        public WindowDivisionType Type;
        public Rectangle Rectangle;
        public bool DrawCaption;
        public Rectangle CaptionRectangle;
        public string CaptionText;
        public bool DrawIcon;
        public IntPtr IconHandle;
        public Rectangle IconRectangle;
        public bool DrawButtons;
        public Rectangle ButtonsRectangle;
        public bool DrawInnerRectangle;
        public Rectangle InnerRectangle;
    }

}
