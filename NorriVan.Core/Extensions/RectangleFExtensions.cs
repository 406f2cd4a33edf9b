/*
 * Geometry helpers for RectangleF: ratios, conversions to and from Rectangle, and mapping a
 * rectangle from one bounding area into another.
 */
using System.Drawing;

namespace NorriVan.Core.Extensions {
    public static class RectangleFExtensions {
        public static float GetAspectRatio(this RectangleF rectangle){
            // Float division, so a zero height gives infinity or NaN rather than an exception.
            return rectangle.Width/rectangle.Height;
        }

        public static float GetArea(this RectangleF rectangle) {
            return rectangle.Width * rectangle.Height;
        }

        public static Rectangle ToRectangle(this RectangleF source) {
            // Casts truncate toward zero, e.g. 1.9 becomes 1 and -1.5 becomes -1.
            return new Rectangle {
                X = (int)source.X,
                Y = (int)source.Y,
                Width = (int)source.Width,
                Height = (int)source.Height
            };
        }

        public static RectangleF ToRectangleF(this Rectangle source) {
            return new RectangleF {
                X = source.X,
                Y = source.Y,
                Width = source.Width,
                Height = source.Height
            };
        }

        public static RectangleF Map(this RectangleF source, RectangleF sourceBounds, RectangleF destinationBounds) {
            var scaleX = destinationBounds.Width/sourceBounds.Width;
            var scaleY = destinationBounds.Height/sourceBounds.Height;

            // Clamping each axis to 1 lets the mapping shrink but never enlarge, and the two axes
            // scale independently. With source bounds 200x100 and destination bounds 100x100 at
            // the origin, (50,20,40,10) maps to (25,20,20,10).
            if (scaleX > 1) {
                scaleX = 1;
            }
            if (scaleY > 1) {
                scaleY = 1;
            }

            return new RectangleF {
                X = (source.X - sourceBounds.X) * scaleX + destinationBounds.X,
                Y = (source.Y - sourceBounds.Y) * scaleY + destinationBounds.Y,
                Width = source.Width * scaleX,
                Height = source.Height * scaleY
            };
        }
    }
}
