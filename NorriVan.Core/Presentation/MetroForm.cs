using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Presentation
{
    /// <summary>
    /// Base form that drops the standard frame and does its own hit testing, moving and resizing,
    /// drawing the DWM frame only inside the margins set below.
    /// </summary>
    public class MetroForm : Form
    {
        #region Constructor, Destructor

        /// <summary>
        /// Constructor. Default style, that all Form's have, is applied.
        /// </summary>
        public MetroForm()
        {
            if (!this.DesignMode)
            {
                this.MouseMove += new MouseEventHandler(this.internalMouseMove);
                this.MouseDown += new MouseEventHandler(this.internalMouseDown);
                this.Activated += new System.EventHandler(this.internalFormActivated);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.DoubleBuffered = true;
            }
            this.InitializeComponent();
        }

        #endregion

        #region Overridden function

        /// <summary>
        /// Overides the function to create new border of the Form.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (!this.DesignMode)
            {
                IntPtr result = IntPtr.Zero;
                // DWM gets the first look at every message. When it returns 1 its result is used
                // and base.WndProc is not called for that message.
                int dwmHandledResult = Unmanaged.DwmDefWindowProc(m.HWnd, m.Msg, m.WParam, m.LParam, ref result);

                // check if the result was handled by certain Desktop Window API
                // otherwise we will create own custom border
                if (dwmHandledResult == 1)
                {
                    m.Result = result;
                }
                else if (m.Msg == (int)Messages.WM_NCCALCSIZE && m.WParam == new IntPtr(1))
                {
                    // remove the standard border from the form
                    NCCALCSIZE_PARAMS newLocation = (NCCALCSIZE_PARAMS)Marshal.PtrToStructure(m.LParam, typeof(NCCALCSIZE_PARAMS));
                    newLocation.rect0.Top += 0;
                    newLocation.rect0.Bottom -= 0;
                    newLocation.rect0.Left += 0;
                    newLocation.rect0.Right -= 0;

                    // if margins not calculated before, do it now
                    if (!(this.marginsCalculated))
                    {
                        // put the margin outside the client area
                        // so your control still paints standard behind the transparency
                        this.margins.cyTopHeight = 0;
                        this.margins.cxLeftWidth = 0;
                        // Margins are set once, on the first WM_NCCALCSIZE. With BorderWidth 6 the
                        // bottom margin is 3 pixels and the others stay 0.
                        this.margins.cyBottomHeight = BorderWidth / 2;
                        this.margins.cxRightWidth = 0;

                        this.marginsCalculated = true;
                    }

                    // With wParam 1, writing rect0 back unchanged and returning 0 makes the client
                    // area fill the whole window, so no standard border is drawn. false skips
                    // freeing the old contents at LParam before the copy.
                    Marshal.StructureToPtr(newLocation, m.LParam, false);
                    m.Result = IntPtr.Zero;
                }
                else if (m.Msg == (int)Messages.WM_NCHITTEST && m.Result == IntPtr.Zero)
                {
                    // Width and Height are window sizes, yet they are mapped with
                    // RectangleToScreen as client coordinates. They line up only because
                    // WM_NCCALCSIZE above made the client area equal the window.
                    m.Result = (IntPtr)(int)internalCalculateNonClientTestArea(m.HWnd, m.WParam, m.LParam);
                }
                else
                {
                    base.WndProc(ref m);
                }
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        #endregion

        #region Helper function(s)

        /// <summary>
        /// Helper function to define where the mouse is clicked or touched.
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="wparam"></param>
        /// <param name="lparam"></param>
        /// <returns>NonClientHitTestAreas Type</returns>
        private NonClientHitTestAreas internalCalculateNonClientTestArea(IntPtr hwnd, IntPtr wparam, IntPtr lparam)
        {
            // The point comes in screen coordinates, so each zone below is converted with
            // RectangleToScreen before the test.
            Point point = new Point((short)Unmanaged.LowWord((int)(long)lparam), (short)Unmanaged.HighWord((int)(long)lparam));

            // Top-Left
            Rectangle topLeftCorner = RectangleToScreen(new Rectangle(0, 0, this.margins.cxLeftWidth, this.margins.cxLeftWidth));
            // The first match wins, so corners are tested before the edge strips that overlap
            // them. With the current margins only the bottom 3-pixel strip gives a result other
            // than HTCLIENT.
            if (topLeftCorner.Contains(point))
                return NonClientHitTestAreas.HTTOPLEFT;

            // Top-Right
            Rectangle topRightCorner = RectangleToScreen(new Rectangle(Width - this.margins.cxRightWidth, 0, this.margins.cxRightWidth, this.margins.cxRightWidth));
            if (topRightCorner.Contains(point))
                return NonClientHitTestAreas.HTTOPRIGHT;

            // Bottom left
            Rectangle bottomLeftCorner = RectangleToScreen(new Rectangle(0, Height - this.margins.cyBottomHeight, this.margins.cxLeftWidth, this.margins.cyBottomHeight));
            if (bottomLeftCorner.Contains(point))
                return NonClientHitTestAreas.HTBOTTOMLEFT;

            // Bottom right
            Rectangle bottomRightCorner = RectangleToScreen(new Rectangle(Width - this.margins.cxRightWidth, Height - this.margins.cyBottomHeight, this.margins.cxRightWidth, this.margins.cyBottomHeight));
            if (bottomRightCorner.Contains(point))
                return NonClientHitTestAreas.HTBOTTOMRIGHT;

            // top border
            Rectangle topBorder = RectangleToScreen(new Rectangle(0, 0, Width, this.margins.cxLeftWidth));
            // The top strip is tested before the caption, so a press there resizes the window
            // instead of dragging it.
            if (topBorder.Contains(point))
                return NonClientHitTestAreas.HTTOP;

            // caption
            Rectangle caption = RectangleToScreen(new Rectangle(0, this.margins.cxLeftWidth, Width, this.margins.cyTopHeight - this.margins.cxLeftWidth));
            if (caption.Contains(point))
                return NonClientHitTestAreas.HTCAPTION;

            // Left border
            Rectangle leftBorder = RectangleToScreen(new Rectangle(0, 0, this.margins.cxLeftWidth, Height));
            if (leftBorder.Contains(point))
                return NonClientHitTestAreas.HTLEFT;

            // Right border
            Rectangle rightBorder = RectangleToScreen(new Rectangle(Width - this.margins.cxRightWidth, 0, this.margins.cxRightWidth, Height));
            if (rightBorder.Contains(point))
                return NonClientHitTestAreas.HTRIGHT;

            // Bottom border
            Rectangle bottomBorder = RectangleToScreen(new Rectangle(0, Height - this.margins.cyBottomHeight, Width, this.margins.cyBottomHeight));
            if (bottomBorder.Contains(point))
                return NonClientHitTestAreas.HTBOTTOM;

            // not any of above
            return NonClientHitTestAreas.HTCLIENT;
        }

        #endregion

        #region Event Handler Function

        /// <summary>
        /// Extends the glass effect from the default form border.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void internalFormActivated(object sender, EventArgs e)
        {
            // This runs on every activation and uses whatever margins hold at the time; before the
            // first WM_NCCALCSIZE they are all zero.
            Unmanaged.DwmExtendFrameIntoClientArea(this.Handle, ref this.margins);
        }

        /// <summary>
        /// Handles the cursor when user press the LEFT MOUSE BUTTON or when a finger tip is tapped
        /// on the Form for devices with tourchscreen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void internalMouseDown(object sender, MouseEventArgs e)
        {
            // Left presses more than BorderWidth (6 px) in from the left, right and top edges drag
            // the form. Other presses resize it toward the direction stored by the last MouseMove.
            if (e.Button == MouseButtons.Left)
            {
                // handle move the form
                if ((this.Width - MetroForm.BorderWidth) > e.Location.X && ((e.Location.X > MetroForm.BorderWidth) && (e.Location.Y > MetroForm.BorderWidth)))
                    this.internalMoveControl(this.Handle);
                else
                {
                    // handle the resize
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        // A maximized form is not resized; HTNOWHERE also does nothing further
                        // down.
                        this.internalResizeForm(this.resizeDirection);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the cursor when it is on the outside border of the Form or in other words
        /// changes cursor icon style for certain period of time this moves across until get off
        /// the border of the Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void internalMouseMove(object sender, MouseEventArgs e)
        {
            // Corners are tested before single edges because a corner point also passes the edge
            // tests. For example, with Width 580 the point (578, 2) gives HTTOPRIGHT, not HTRIGHT.
            if ((e.Location.X < MetroForm.BorderWidth) && (e.Location.Y < MetroForm.BorderWidth))
            {
                this.resizeDirection = NonClientHitTestAreas.HTTOPLEFT; return;
            }

            if ((e.Location.X < MetroForm.BorderWidth) && (e.Location.Y > Height - MetroForm.BorderWidth))
            {
                this.resizeDirection = NonClientHitTestAreas.HTBOTTOMLEFT; return;
            }

            if ((e.Location.X > Width - MetroForm.BorderWidth) && (e.Location.Y > Height - MetroForm.BorderWidth))
            {
                this.resizeDirection = NonClientHitTestAreas.HTBOTTOMRIGHT; return;
            }

            if ((e.Location.X > Width - MetroForm.BorderWidth) && (e.Location.Y < MetroForm.BorderWidth))
            {
                this.resizeDirection = NonClientHitTestAreas.HTTOPRIGHT; return;
            }

            if (e.Location.X < MetroForm.BorderWidth)
            {
                this.resizeDirection = NonClientHitTestAreas.HTLEFT; return;
            }

            if (e.Location.X > Width - MetroForm.BorderWidth)
            {
                this.resizeDirection = NonClientHitTestAreas.HTRIGHT; return;
            }

            if (e.Location.Y < MetroForm.BorderWidth)
            {
                this.resizeDirection = NonClientHitTestAreas.HTTOP; return;
            }

            if (e.Location.Y > Height - MetroForm.BorderWidth)
            {
                this.resizeDirection = NonClientHitTestAreas.HTBOTTOM; return;
            }

            // Inside the body there is no direction, so a following press starts no resize.
            this.resizeDirection = NonClientHitTestAreas.HTNOWHERE;
        }

        #endregion

        #region Helper function(s)

        /// <summary>
        /// Helper function to move the Form's position when is doing his internal clicking
        /// that actuall use WM_NCLBUTTONDOWN on the caption to press down and move it across into certain position.
        /// </summary>
        /// <param name="windowHandle"></param>
        private void internalMoveControl(IntPtr windowHandle)
        {
            // The mouse capture taken on MouseDown is released so the sent WM_NCLBUTTONDOWN can
            // start the system's modal move loop as if the caption were pressed. SendMessage
            // returns only when that loop ends.
            Unmanaged.ReleaseCapture();
            Unmanaged.SendMessage(windowHandle, (int)Messages.WM_NCLBUTTONDOWN, new IntPtr((int)NonClientHitTestAreas.HTCAPTION), IntPtr.Zero);
        }

        /// <summary>
        /// Helper function to resize the Form's in terms of it's position whether the Form is
        /// resize to Top, Top, Left, Right and even Bottom Right corner positionx respectively.
        /// </summary>
        /// <param name="direction"></param>
        private void internalResizeForm(NonClientHitTestAreas direction)
        {
            // Only the eight edge and corner codes start a system resize; any other value is
            // ignored.
            switch (direction)
            {
                case (NonClientHitTestAreas.HTTOPLEFT):
                case (NonClientHitTestAreas.HTTOP):
                case (NonClientHitTestAreas.HTTOPRIGHT):
                case (NonClientHitTestAreas.HTRIGHT):
                case (NonClientHitTestAreas.HTBOTTOMRIGHT):
                case (NonClientHitTestAreas.HTBOTTOM):
                case (NonClientHitTestAreas.HTBOTTOMLEFT):
                case (NonClientHitTestAreas.HTLEFT):
                    Unmanaged.ReleaseCapture();
                    Unmanaged.SendMessage(this.Handle, (int)Messages.WM_NCLBUTTONDOWN, new IntPtr((int)direction), IntPtr.Zero);
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The flags keep position and size, so the zeros are ignored.
        /// Assigning false does nothing, so once set the form stays topmost.
        /// </summary>
        public bool AlwaysOnTop { set { if (value) { Unmanaged.SetWindowPos(this.Handle, (IntPtr)SpecialWindowHandles.HWND_TOPMOST, 0, 0, 0, 0, SetWindowPosFlags.SWP_NOSIZE | SetWindowPosFlags.SWP_NOMOVE); } } }

        /// <summary>
        /// Privare properties to check the resize position of the Form and looks the cursor.
        /// </summary>
        private NonClientHitTestAreas resizeDirection
        {
            get
            {
                return this.internalResizeDirection;
            }

            set
            {
                this.internalResizeDirection = value;
                // Each assignment shows the resize cursor of the edge or corner, or the arrow
                // elsewhere; MouseMove assigns this on every move.
                switch (value)
                {
                    case NonClientHitTestAreas.HTTOPLEFT: case NonClientHitTestAreas.HTBOTTOMRIGHT: this.Cursor = Cursors.SizeNWSE; break;
                    case NonClientHitTestAreas.HTTOPRIGHT: case NonClientHitTestAreas.HTBOTTOMLEFT: this.Cursor = Cursors.SizeNESW; break;
                    case NonClientHitTestAreas.HTLEFT: case NonClientHitTestAreas.HTRIGHT: this.Cursor = Cursors.SizeWE; break;
                    case NonClientHitTestAreas.HTTOP: case NonClientHitTestAreas.HTBOTTOM: this.Cursor = Cursors.SizeNS; break;
                    default: this.Cursor = Cursors.Default; break;
                }
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Width in pixels of the edge band that the mouse handlers treat as resize zones.
        /// </summary>
        private const int BorderWidth = 6;
        private MARGINS margins;
        private bool marginsCalculated;
        private NonClientHitTestAreas internalResizeDirection;

        private System.Windows.Forms.ImageList borderIcons;
        protected System.Windows.Forms.Label labelMinimize;
        protected System.Windows.Forms.Label labelMaximize;
        protected System.Windows.Forms.Label labelClose;
        protected System.Windows.Forms.Label laResizer;
        private System.Drawing.Point lastPoint;
        private bool resizing;

        #endregion

        private void labelClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void laResizer_MouseDown(object sender, MouseEventArgs e)
        {
            // Capture keeps MouseMove coming after the pointer leaves the 21x20 grip during a fast
            // drag.
            Unmanaged.SetCapture(laResizer.Handle);
            lastPoint = new Point(e.X, e.Y);
            // The grip is anchored bottom-right and moves as the form grows, so positions are kept
            // in screen coordinates. Client coordinates would shift under the pointer.
            Unmanaged.ClientToScreen(laResizer.Handle, ref lastPoint);
            resizing = true;
        }

        private void laResizer_MouseMove(object sender, MouseEventArgs e)
        {
            if (resizing)
            {
                Point p = new Point(e.X, e.Y);
                Unmanaged.ClientToScreen(laResizer.Handle, ref p);
                // The pointer change is added to the form size. Moving from (900, 700) to (910,
                // 695) adds 10 to Width and removes 5 from Height.
                this.Size = new Size(this.Width + (p.X - lastPoint.X), this.Height + (p.Y - lastPoint.Y));
                // Deltas are incremental, measured from the previous move and not from the press.
                lastPoint = p;
            }
        }

        private void laResizer_MouseUp(object sender, MouseEventArgs e)
        {
            if (resizing)
            {
                // Capture is released only if a grip drag was started.
                Unmanaged.ReleaseCapture();
                resizing = false;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MetroForm));
            this.borderIcons = new System.Windows.Forms.ImageList(this.components);
            this.labelMinimize = new System.Windows.Forms.Label();
            this.labelMaximize = new System.Windows.Forms.Label();
            this.labelClose = new System.Windows.Forms.Label();
            this.laResizer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // borderIcons
            // 
            this.borderIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("borderIcons.ImageStream")));
            this.borderIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.borderIcons.Images.SetKeyName(0, "close.png");
            this.borderIcons.Images.SetKeyName(1, "maximize.png");
            this.borderIcons.Images.SetKeyName(2, "minimize.png");
            // 
            // labelMinimize
            // 
            this.labelMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelMinimize.ImageIndex = 2;
            this.labelMinimize.ImageList = this.borderIcons;
            this.labelMinimize.Location = new System.Drawing.Point(508, 9);
            this.labelMinimize.Name = "labelMinimize";
            this.labelMinimize.Size = new System.Drawing.Size(16, 16);
            this.labelMinimize.TabIndex = 0;
            // 
            // labelMaximize
            // 
            this.labelMaximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMaximize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelMaximize.ImageIndex = 1;
            this.labelMaximize.ImageList = this.borderIcons;
            this.labelMaximize.Location = new System.Drawing.Point(530, 9);
            this.labelMaximize.Name = "labelMaximize";
            this.labelMaximize.Size = new System.Drawing.Size(16, 16);
            this.labelMaximize.TabIndex = 1;
            // 
            // labelClose
            // 
            this.labelClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelClose.ImageIndex = 0;
            this.labelClose.ImageList = this.borderIcons;
            this.labelClose.Location = new System.Drawing.Point(552, 9);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(16, 16);
            this.labelClose.TabIndex = 2;
            this.labelClose.Click += new System.EventHandler(this.labelClose_Click);
            // 
            // laResizer
            // 
            this.laResizer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.laResizer.BackColor = System.Drawing.Color.Transparent;
            this.laResizer.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.laResizer.Font = new System.Drawing.Font("Marlett", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.laResizer.Location = new System.Drawing.Point(562, 352);
            this.laResizer.Name = "laResizer";
            this.laResizer.Size = new System.Drawing.Size(21, 20);
            this.laResizer.TabIndex = 32;
            this.laResizer.Tag = "1";
            this.laResizer.Text = "p";
            this.laResizer.UseCompatibleTextRendering = true;
            this.laResizer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.laResizer_MouseDown);
            this.laResizer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.laResizer_MouseMove);
            this.laResizer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.laResizer_MouseUp);
            // 
            // MetroForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(580, 369);
            this.Controls.Add(this.laResizer);
            this.Controls.Add(this.labelClose);
            this.Controls.Add(this.labelMaximize);
            this.Controls.Add(this.labelMinimize);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "MetroForm";
            this.Text = "MetroForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
