using System;
using System.Drawing;
using System.Text;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Represents a window (hWnd) object and provides additional access objects to style,
    /// icon, etc.
    /// </summary>
    public class Window
    {
        /// <summary>
        /// The handle is fixed at construction; every property queries the live window through it,
        /// so values may change between reads.
        /// </summary>
        readonly nint handle = IntPtr.Zero;

        /// <summary>
        /// Initializes a new instance of the <see cref="Window"/> class.
        /// </summary>
        /// <param name="hWnd">The h WND.</param>
        public Window(nint hWnd)
        {
            handle = hWnd;
        }

        #region Properties

        /// <summary>
        /// Gets the handle.                                                    
        /// </summary>
        /// <value>The handle.</value>
        public nint Handle
        {
            get { return handle; }
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            get
            {
                // Capacity and maximum capacity are both 260, so titles longer than the buffer
                // come back truncated.
                var sbTitle = new StringBuilder(260, 260);
                Unmanaged.GetWindowText(handle, sbTitle, sbTitle.Capacity);
                return sbTitle.ToString();

            }
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        /// <value>The name of the class.</value>
        public string ClassName
        {
            get
            {
                // Class names are read into the same fixed 260-character buffer.
                var sbClassName = new StringBuilder(260, 260);
                Unmanaged.GetClassName(handle, sbClassName, sbClassName.Capacity);
                return(sbClassName.ToString());
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Window"/> is iconic.
        /// </summary>
        /// <value><c>true</c> if iconic; otherwise, <c>false</c>.</value>
        public bool Iconic
        {
            get
            {
                return Unmanaged.IsIconic(handle);
            }
            set
            {
                // Setting true sends SC_MINIMIZE and false SC_RESTORE; the call blocks until the
                // window handles the message.
                Unmanaged.SendMessage(handle, (uint)(Messages.WM_SYSCOMMAND), (nint)(value ? Messages.SC_MINIMIZE : Messages.SC_RESTORE), IntPtr.Zero);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Window"/> is maximized.
        /// </summary>
        /// <value><c>true</c> if maximized; otherwise, <c>false</c>.</value>
        public bool Maximized
        {
            get
            {
                return Unmanaged.IsZoomed(handle);
            }
            set
            {
                // Setting true sends SC_MAXIMIZE and false SC_RESTORE.
                Unmanaged.SendMessage(handle, (uint)(Messages.WM_SYSCOMMAND), (nint)(value ? Messages.SC_MAXIMIZE : Messages.SC_RESTORE), IntPtr.Zero);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this window is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public bool Visible
        {
            get
            {
                // The native call returns a nonzero integer for visible, which is folded into a
                // bool here.
                if (Unmanaged.IsWindowVisible(handle) != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Gets the process id.
        /// </summary>
        public uint ProcessId
        {
            get
            {
                // Only the process id is kept; the thread id returned by the call is discarded.
                int procId;
                Unmanaged.GetWindowThreadProcessId(Handle, out procId);
                return (uint)procId;
            }
        }

        /// <summary>
        /// Screen coordinates of the whole window, including its frame, as reported by
        /// GetWindowRect.
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                RECT rect = new RECT();
                Unmanaged.GetWindowRect(handle, ref rect);
                return rect.ToRectangle();
            }
        }

        /// <summary>
        /// Gets the location.
        /// </summary>
        /// <value>The location.</value>
        public Point Location
        {
            get
            {
                Rectangle rect = Rect;
                return new Point(rect.Left, rect.Top);
            }
        }

        /// <summary>
        /// Gets the size.
        /// </summary>
        /// <value>The size.</value>
        public Size Size
        {
            get
            {
                Rectangle rect = Rect;
                // Width and height are edge differences, e.g. Left 100 and Right 400 give a width
                // of 300.
                return new Size(rect.Right - rect.Left, rect.Bottom - rect.Top);
            }
        }

        /// <summary>
        /// Gets the window style.
        /// </summary>
        /// <returns></returns>
        public WindowStyleFlags WindowStyle
        {
            get
            {
                return (WindowStyleFlags)((long)Unmanaged.GetWindowLongPtr(handle, (int)WindowLongIndexFlags.GWL_STYLE) & uint.MaxValue);
            }
        }

        /// <summary>
        /// Gets the window extended style.
        /// </summary>
        /// <returns></returns>
        public ExtendedWindowStyleFlags ExtendedWindowStyle
        {
            get
            {
                // Unlike WindowStyle, this casts the pointer-sized value without masking it to 32
                // bits.
                return (ExtendedWindowStyleFlags)Unmanaged.GetWindowLongPtr(handle, (int)WindowLongIndexFlags.GWL_EXSTYLE);
            }
        }

        /// <summary>
        /// Gets the owner window object, if any.
        /// </summary>
        /// <value>The owner.</value>
        public nint Owner
        {
            get
            {
                // A zero handle means the window has no owner.
                return Unmanaged.GetWindow(handle, (uint)GetWindowCommands.GW_OWNER);
            }
        }

        /// <summary>
        /// Gets the parent window object, if any.
        /// </summary>
        /// <value>The parent.</value>
        public nint Parent
        {
            get
            {
                return Unmanaged.GetParent(handle);
            }
        }

        #endregion

        #region Methods

        public override int GetHashCode()
        {
            // The handle is truncated to 32 bits, so distinct handles on 64-bit systems may share
            // a hash code.
            return (int)handle;
        }

        /// <summary>
        /// Restores this window if minimized and brings it to top.
        /// </summary>
        public void Restore()
        {
            // SC_RESTORE is sent only when minimized, so a maximized window stays maximized.
            if (Iconic)
            {
                Unmanaged.SendMessage(handle, (uint)Messages.WM_SYSCOMMAND, (nint)Messages.SC_RESTORE, IntPtr.Zero);
            }
            // The window is raised in z-order first, then foreground activation is requested.
            Unmanaged.BringWindowToTop(handle);
            Unmanaged.SetForegroundWindow(handle);
        }

        #endregion
    }
}
