/*
 * Divides a window's DWM frame into regions for custom frame drawing. The constructor snapshots
 * the window info and runs CalculateSize. CalculateSize finds the border size, the frame bounds
 * and a window-relative client rectangle, then the inner rectangle, icon, caption buttons and
 * caption, and finally narrows the draw flags. The order is fixed: CalculateIcon reads the border
 * size, and CalculateCaption reads both the icon and the menu-adjusted client rectangle. Divisions
 * lazily yields top, bottom, left and right strips around InnerRectangle, and then InnerRectangle
 * itself as the client part.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using NorriVan.DirectWin32;

namespace NorriVan.Core.Aero {
    public class WindowPartitioner {
        /// <summary>
        /// Relative to the top-left of the frame bounds. It is widened to cover scroll bars and the
        /// menu bar.
        /// </summary>
        public Rectangle ClientRectangle;
        /// <summary>
        /// The client rectangle shrunk by the caller's AdjustedFrameRectangle margins. Every
        /// yielded strip is measured from its edges.
        /// </summary>
        public Rectangle InnerRectangle;
        /// <summary>
        /// Same size as boundsRectangle, placed at 0,0, so all other rectangles here share that
        /// origin.
        /// </summary>
        public Rectangle WindowRectangle;
        /// <summary>
        /// Taken from AdjustWindowRectEx, then clamped to at least 6 (height) and 8 (width).
        /// </summary>
        protected int borderHeight;
        protected int borderWidth;
        /// <summary>
        /// Screen coordinates of the DWM extended frame bounds. It is empty if the DWM query fails.
        /// </summary>
        protected Rectangle boundsRectangle;
        protected Rectangle buttonsRectangle;
        protected Rectangle captionRectangle;
        protected bool drawButtons;
        protected bool drawCaption;
        protected bool drawIcon;
        protected bool drawInnerRectangle;
        protected IntPtr handle;
        protected IntPtr iconHandle;
        protected Rectangle iconRectangle;
        protected WindowInfo windowInformation;

        /// <summary>
        /// All fields are null, so a null argument applies no margins and no flag overrides.
        /// </summary>
        private static readonly WindowPartitionerParameters emptyParameters = new WindowPartitionerParameters();

        public WindowPartitioner(IntPtr handle, WindowPartitionerParameters parameters) {
            this.handle = handle;
            windowInformation = Unmanaged.GetWindowInfo(handle);
            CalculateSize(parameters ?? emptyParameters);
        }

        /// <summary>
        /// Each enumeration reruns GetDivisions, so the title text is read again at that time.
        /// </summary>
        public IEnumerable<WindowDivision> Divisions {
            get { return GetDivisions(); }
        }

        public Size Size {
            get { return WindowRectangle.Size; }
        }

        protected void CalculateSize(WindowPartitionerParameters parameters) {
            CalculateBorderSize();
            CalculateWindowBounds();

            WindowRectangle = new Rectangle {
                X       = 0,
                Y       = 0,
                Width   = boundsRectangle.Width,
                Height  = boundsRectangle.Height,
            };

            ClientRectangle = new Rectangle {
                X       = windowInformation.rcClient.Left - boundsRectangle.Left,
                Y       = windowInformation.rcClient.Top - boundsRectangle.Top,
                Width   = windowInformation.rcClient.Width,
                Height  = windowInformation.rcClient.Height,
            };

            // rcClient excludes scroll bars. Adding their metric only grows width or height, so
            // the rectangle extends to the right and bottom to cover them.
            if ((windowInformation.dwStyle & (uint) WindowStyleFlags.WS_HSCROLL) > 0) {
                ClientRectangle.Height += Unmanaged.GetSystemMetrics(SystemMetric.SM_CYHSCROLL);
            }

            if ((windowInformation.dwStyle & (uint) WindowStyleFlags.WS_VSCROLL) > 0) {
                ClientRectangle.Width += Unmanaged.GetSystemMetrics(SystemMetric.SM_CXVSCROLL);
            }

            // The menu bar sits just above the client area, so moving Y up by its height folds it
            // in. Example: Y 50, height 300 and a 20-pixel bar give Y 30, height 320.
            if (Unmanaged.IsMenu(Unmanaged.GetMenu(handle))) {
                MENUBARINFO menubar         = new MENUBARINFO();
                // cbSize has to be set before GetMenuBarInfo is called.
                menubar.cbSize              = Marshal.SizeOf(typeof(MENUBARINFO));

                Unmanaged.GetMenuBarInfo(handle, (int) MenuBarInfo.OBJID_MENU, 0, ref menubar);
                int menuHeight              = menubar.rcBar.Height;
                ClientRectangle.Y           -= menuHeight;
                ClientRectangle.Height      += menuHeight;
            }

            InnerRectangle = ClientRectangle;

            // The rectangle is used as four margins: Left and Top are the left and top insets,
            // while Width and Height act as the right and bottom insets. Example: (8,30,8,8) on
            // client (0,0,800,600) gives inner (8,30,784,562).
            if (parameters.AdjustedFrameRectangle != null) {
                InnerRectangle.Y        += parameters.AdjustedFrameRectangle.Value.Top;
                InnerRectangle.Height   -= parameters.AdjustedFrameRectangle.Value.Top;
                InnerRectangle.Height   -= parameters.AdjustedFrameRectangle.Value.Height;
                InnerRectangle.X        += parameters.AdjustedFrameRectangle.Value.Left;
                InnerRectangle.Width    -= parameters.AdjustedFrameRectangle.Value.Left;
                InnerRectangle.Width    -= parameters.AdjustedFrameRectangle.Value.Width;
            }

            // Each of these three sets its own draw flag to true or false, so the narrowing below
            // must come after them.
            CalculateIcon();
            CalculateButtons();
            CalculateCaption();

            // Equal window and client sizes mean there is no frame around the client, so no frame
            // part is drawn.
            bool resizeable = WindowRectangle.Size != ClientRectangle.Size;
            drawCaption &= resizeable;
            drawButtons &= resizeable;
            drawIcon    &= resizeable;
            drawInnerRectangle = resizeable;

            // The parameters are combined with &=, so they can only switch drawing off, never on.
            if (parameters.DrawInnerRectangle != null) {
                drawInnerRectangle &= (bool) parameters.DrawInnerRectangle;
            }

            if (parameters.DrawSystemIcon != null) {
                drawIcon &= (bool) parameters.DrawSystemIcon;
            }

            if (parameters.DrawCaption != null) {
                drawCaption &= (bool) parameters.DrawCaption;
            }

            if (parameters.DrawButtons != null) {
                drawButtons &= (bool) parameters.DrawButtons;
            }
        }

        /// <summary>
        /// With an empty rectangle, AdjustWindowRectEx leaves the frame thickness in Right and
        /// Bottom (Left and Top go negative). Only Right and Bottom are kept.
        /// </summary>
        protected void CalculateBorderSize() {
            RECT rc = new RECT();

            long windowStyle    = (long) Unmanaged.GetWindowLongPtr(handle, (int) WindowLongIndexFlags.GWL_STYLE);
            long exStyle        = (long) Unmanaged.GetWindowLongPtr(handle, (int) WindowLongIndexFlags.GWL_EXSTYLE);

            Unmanaged.AdjustWindowRectEx(ref rc, (uint) windowStyle, false, (uint) exStyle);

            borderHeight        = rc.Bottom;
            borderWidth         = rc.Right;

            if (borderWidth < 8) {
                borderWidth = 8;
            }

            if (borderHeight < 6) {
                borderHeight = 6;
            }
        }

        protected void CalculateWindowBounds() {
            RECT rtBounds           = new RECT();
            // The buffer is freed in finally. If DwmGetWindowAttribute returns a nonzero HRESULT,
            // rtBounds stays zero and the window rectangle becomes empty.
            IntPtr extendedBounds   = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECT)));

            try {
                if (Unmanaged.DwmGetWindowAttribute(handle, (uint) DwmWindowAttribute.DWMWA_EXTENDED_FRAME_BOUNDS, extendedBounds, Marshal.SizeOf(typeof(RECT))) == 0) {
                    rtBounds        = (RECT) Marshal.PtrToStructure(extendedBounds, typeof(RECT));
                }
            } finally {
                Marshal.FreeHGlobal(extendedBounds);
            }

            boundsRectangle = rtBounds.ToRectangle();
        }

        protected void CalculateButtons() {
            RECT rtButtons = new RECT();
            IntPtr ptrOut = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECT)));

            try {
                // On failure the buttons get an empty rectangle and are not drawn.
                if (Unmanaged.DwmGetWindowAttribute(handle, (uint) DwmWindowAttribute.DWMWA_CAPTION_BUTTON_BOUNDS, ptrOut, Marshal.SizeOf(typeof(RECT))) != (int) Win32Error.NO_ERROR) {
                    rtButtons       = new RECT();
                    drawButtons     = false;
                } else {
                    rtButtons       = (RECT) Marshal.PtrToStructure(ptrOut, typeof(RECT));
                    drawButtons     = true;
                }
            } finally {
                Marshal.FreeHGlobal(ptrOut);
            }

            buttonsRectangle = rtButtons.ToRectangle();
        }

        protected void CalculateIcon() {
            // Fallback chain: ICON_SMALL2, ICON_SMALL, ICON_BIG, then the class small icon, then
            // the class icon. The first nonzero handle wins.
            iconHandle = Unmanaged.SendMessage(
                handle,
                (int) Messages.WM_GETICON,
                (IntPtr) (int) IconType.ICON_SMALL2,
                IntPtr.Zero
            );

            if (iconHandle == IntPtr.Zero) { iconHandle = Unmanaged.SendMessage(handle, (int) Messages.WM_GETICON, (IntPtr) (int) IconType.ICON_SMALL, IntPtr.Zero); }
            if (iconHandle == IntPtr.Zero) { iconHandle = Unmanaged.SendMessage(handle, (int) Messages.WM_GETICON, (IntPtr) (int) IconType.ICON_BIG, IntPtr.Zero); }
            if (iconHandle == IntPtr.Zero) { iconHandle = Unmanaged.GetClassLongPtr(handle, (int) GCLP.GCLP_HICONSM); }
            if (iconHandle == IntPtr.Zero) { iconHandle = Unmanaged.GetClassLongPtr(handle, (int) GCLP.GCLP_HICON); }

            // The icon sits at the border offset, at the system small-icon size. Without an icon
            // it has zero size, so the caption starts right after the border.
            if (iconHandle != IntPtr.Zero) {
                drawIcon        = true;
                iconRectangle   = new Rectangle {
                    X       = borderWidth,
                    Y       = borderHeight,
                    Width   = Unmanaged.GetSystemMetrics(SystemMetric.SM_CXSMICON),
                    Height  = Unmanaged.GetSystemMetrics(SystemMetric.SM_CYSMICON),
                };
            } else {
                drawIcon        = false;
                iconRectangle   = new Rectangle {
                    X       = borderWidth,
                    Y       = borderHeight,
                    Width   = 0,
                    Height  = 0,
                };
            }
        }

        protected void CalculateCaption() {
            // Example: borderWidth 8 and a 16-pixel icon give icon Right 24, so X is 24+8-3 = 29.
            // A client width of 800 gives Width 800-29-8-1 = 762. With borderHeight 6 and client Y
            // 31, Height is 31-4-6 = 21.
            captionRectangle.X          = iconRectangle.Right + borderWidth - 3;
            captionRectangle.Width      = ClientRectangle.Width - captionRectangle.X - borderWidth - 1;
            captionRectangle.Y          = iconRectangle.Y;
            captionRectangle.Height     = ClientRectangle.Y - 4 - captionRectangle.Y;

            drawCaption = true;
        }

        protected IEnumerable<WindowDivision> GetDivisions() {
            // The buffer holds 255 characters, so longer titles are cut. The title is read when
            // enumeration starts, not at construction.
            StringBuilder text = new StringBuilder(255);
            Unmanaged.InternalGetWindowText(handle, text, 255);

            // Spans the full width from the window top to the inner top. It alone carries the
            // title-bar data: caption, icon and buttons.
            yield return new WindowDivision {
                Type                = WindowDivisionType.Top,
                Rectangle           = new Rectangle {
                    Location        = new Point(0, 0),
                    Size            = new Size(WindowRectangle.Width, InnerRectangle.Top),
                },
                DrawCaption         = drawCaption,
                CaptionRectangle    = captionRectangle,
                CaptionText         = text.ToString(),
                DrawIcon            = drawIcon,
                IconHandle          = iconHandle,
                IconRectangle       = iconRectangle,
                DrawButtons         = drawButtons,
                ButtonsRectangle    = buttonsRectangle,
                DrawInnerRectangle  = drawInnerRectangle,
                InnerRectangle      = InnerRectangle,
            };

            // Spans the full width from the inner bottom to the window bottom.
            yield return new WindowDivision {
                Type                = WindowDivisionType.Bottom,
                Rectangle           = new Rectangle {
                    Location        = new Point(0, InnerRectangle.Bottom),
                    Size            = new Size(WindowRectangle.Width, WindowRectangle.Bottom - InnerRectangle.Bottom),
                },
                DrawInnerRectangle  = drawInnerRectangle,
                InnerRectangle      = InnerRectangle,
            };

            // The side strips only cover the inner height, so the corners belong to the top and
            // bottom strips and no two strips overlap.
            yield return new WindowDivision {
                Type                = WindowDivisionType.Left,
                Rectangle           = new Rectangle {
                    Location        = new Point(0, InnerRectangle.Top),
                    Size            = new Size(InnerRectangle.Left, InnerRectangle.Height),
                },
                DrawInnerRectangle  = drawInnerRectangle,
                InnerRectangle      = InnerRectangle,
            };

            yield return new WindowDivision {
                Type                = WindowDivisionType.Right,
                Rectangle           = new Rectangle {
                    Location        = new Point(InnerRectangle.Right, InnerRectangle.Top),
                    Size            = new Size(WindowRectangle.Right - InnerRectangle.Right, InnerRectangle.Height),
                },
                DrawInnerRectangle  = drawInnerRectangle,
                InnerRectangle      = InnerRectangle,
            };

            // Only the rectangle is set here, so every draw flag keeps its default.
            yield return new WindowDivision {
                Type        = WindowDivisionType.Client,
                Rectangle   = InnerRectangle,
            };
        }
    }

}
