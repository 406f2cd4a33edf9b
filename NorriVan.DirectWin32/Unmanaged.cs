/*
 * Declares P/Invoke entry points in three groups: user32 for window geometry, styles, painting,
 * messages, input, focus and enumeration; dwmapi for frame and peek control; kernel32 for timing,
 * resources and INI files. The externs hand back the native BOOL, handle, count or HRESULT as is,
 * so callers check results themselves. The helpers are built on these. MessagePeek drains the
 * queue with PeekMessage, TranslateMessage and DispatchMessage. SetForegroundWindowInternal wraps
 * SetForegroundWindow in an AttachThreadInput attach and detach. GetWindowInfo sets cbSize before
 * calling the private extern.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// The user32, dwmapi and kernel32 entry points the libraries call, and a few helpers built on
    /// them.
    /// </summary>
    public static class Unmanaged
    {
        /// <summary>
        /// Called once per window by EnumWindows and EnumChildWindows; returning false stops it.
        /// </summary>
        public delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        #region user32

        /// <summary>
        /// Fills lpRect with the window's bounds in screen coordinates, including the non-client
        /// frame.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        /// <summary>
        /// SWP_NOMOVE ignores X and Y, SWP_NOSIZE ignores cx and cy, and SWP_NOZORDER ignores
        /// hWndInsertAfter.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, SetWindowPosFlags uFlags);

        /// <summary>
        /// Applies only to windows carrying WS_EX_LAYERED; dwFlags selects whether crKey, bAlpha or
        /// both take effect.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetLayeredWindowAttributes(IntPtr hwnd, uint crKey, byte bAlpha, uint dwFlags);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, ShowWindowCommands nCmdShow);

        /// <summary>
        /// nIndex takes a WindowLongIndexFlags offset cast to int: GWL_STYLE gives WindowStyleFlags
        /// bits and GWL_EXSTYLE gives ExtendedWindowStyleFlags bits.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowLongPtr(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Returns the previous value. After frame-related style bits change, SetWindowPos with
        /// SWP_FRAMECHANGED makes Windows recompute the frame.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

        /// <summary>
        /// nIndex takes a GCLP offset such as GCLP_HICON or GCLP_HICONSM, and the call returns the
        /// class icon handle or zero.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetClassLongPtr(IntPtr hWnd, int nIndex);

        /// <summary>
        /// Valid only while handling WM_PAINT, and must be paired with EndPaint on the same
        /// PAINTSTRUCT.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr BeginPaint(IntPtr hwnd, out PAINTSTRUCT lpPaint);

        [DllImport("user32.dll")]
        public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT lpPaint);

        [DllImport("user32.dll")]
        public static extern bool InvalidateRect(IntPtr hWnd, IntPtr lpRect, bool bErase);

        /// <summary>
        /// Null update rectangle and region mean the whole window; adding RDW_FRAME to
        /// RDW_INVALIDATE also repaints the non-client area.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

        /// <summary>
        /// SendMessage blocks until the target window handles the message. The int and uint
        /// overloads let callers pass a constant or an id from RegisterWindowMessage.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Queues the message and returns at once, unlike SendMessage.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern void PostQuitMessage(int nExitCode);

        /// <summary>
        /// wRemoveMsg 1 removes the message it returns, and the call returns false once no message
        /// matches.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool PeekMessage(out MSG lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg);

        [DllImport("user32.dll")]
        public static extern bool TranslateMessage(ref MSG lpMsg);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr DispatchMessage(ref MSG lpMsg);

        /// <summary>
        /// The same string yields the same id in every process in the session; zero means failure.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern uint RegisterWindowMessage(string lpString);

        [DllImport("user32.dll")]
        public static extern IntPtr SetCapture(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// The native call requires cbSize, which the TRACKMOUSEEVENT constructor sets.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool TrackMouseEvent(ref TRACKMOUSEEVENT lpEventTrack);

        /// <summary>
        /// dwFlags takes MouseEventFlags bits, such as LEFTDOWN followed by LEFTUP for a click at
        /// the current cursor position.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void mouse_event(uint dwFlags, int dx, int dy, int dwData, UIntPtr dwExtraInfo);

        /// <summary>
        /// Converts the point in place from client to screen coordinates; System.Drawing.Point has
        /// the native POINT's two-int layout.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ClientToScreen(IntPtr hWnd, ref Point lpPoint);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr hWnd);

        /// <summary>
        /// Links or unlinks the input state of two threads; SetForegroundWindowInternal makes each
        /// attach with it and detaches after use.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(SystemMetric smIndex);

        [DllImport("user32.dll")]
        public static extern IntPtr GetMenu(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsMenu(IntPtr hMenu);

        /// <summary>
        /// idObject takes a MenuBarInfo value such as OBJID_MENU, and the native call requires
        /// cbSize in pmbi before it is passed.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetMenuBarInfo(IntPtr hwnd, int idObject, int idItem, ref MENUBARINFO pmbi);

        /// <summary>
        /// Grows a client rectangle in place into the window rectangle that holds it for the given
        /// styles and menu flag.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool AdjustWindowRectEx(ref RECT lpRect, uint dwStyle, bool bMenu, uint dwExStyle);

        /// <summary>
        /// Private so that calls go through the GetWindowInfo helper, which sets cbSize first.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool GetWindowInfo(IntPtr hwnd, ref WindowInfo pwi);

        /// <summary>
        /// Reads the stored title without sending WM_GETTEXT, unlike GetWindowText; both return the
        /// number of characters copied.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int InternalGetWindowText(IntPtr hWnd, StringBuilder pString, int cchMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// With HWND_MESSAGE as parent, the search covers message-only windows, as
        /// FindMessageWindow uses it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool IsZoomed(IntPtr hWnd);

        /// <summary>
        /// Returns the native BOOL as an int, where nonzero means visible.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int IsWindowVisible(IntPtr hWnd);

        /// <summary>
        /// Returns the id of the thread that created the window and gives the process id through
        /// the out parameter.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// uCmd takes GetWindowCommands values, such as GW_OWNER for the owner window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        /// <summary>
        /// lParam is passed unchanged to every EnumWindowsProc call.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool EnumChildWindows(IntPtr hWndParent, EnumWindowsProc lpEnumFunc, nint lParam);

        #endregion

        #region dwmapi

        /// <summary>
        /// Returns an HRESULT, zero on success; cbAttribute is the byte size of pvAttribute, 4 for
        /// the int here.
        /// </summary>
        [DllImport("dwmapi.dll")]
        public static extern int DwmSetWindowAttribute(IntPtr hwnd, uint dwAttribute, ref int pvAttribute, int cbAttribute);

        /// <summary>
        /// pvAttribute points to a caller-allocated buffer whose byte size goes in cbAttribute,
        /// such as a RECT for DWMWA_EXTENDED_FRAME_BOUNDS.
        /// </summary>
        [DllImport("dwmapi.dll")]
        public static extern int DwmGetWindowAttribute(IntPtr hwnd, uint dwAttribute, IntPtr pvAttribute, int cbAttribute);

        /// <summary>
        /// Returns nonzero when DWM handled the message itself, with the result in plResult; this
        /// matters for caption buttons drawn in a frame extended into the client area.
        /// </summary>
        [DllImport("dwmapi.dll")]
        public static extern int DwmDefWindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref IntPtr plResult);

        /// <summary>
        /// Negative margins, such as all -1, extend the frame over the entire client area.
        /// </summary>
        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);

        #endregion

        #region kernel32

        // "kernel32", not "kernel32.dll": Mono's global config maps kernel32.dll into the runtime
        // itself. Windows resolves both names alike.

        [DllImport("kernel32")]
        public static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        /// <summary>
        /// Counts per second, fixed after boot, for turning QueryPerformanceCounter differences
        /// into time.
        /// </summary>
        [DllImport("kernel32")]
        public static extern bool QueryPerformanceFrequency(out long lpFrequency);

        [DllImport("kernel32")]
        public static extern uint GetCurrentThreadId();

        [DllImport("kernel32", CharSet = CharSet.Auto)]
        public static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, LoadLibraryFlags dwFlags);

        /// <summary>
        /// lpType can be a predefined id such as ResourceType.RT_RCDATA cast to IntPtr; the result
        /// is zero when no match exists.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        public static extern IntPtr FindResource(IntPtr hModule, string lpName, IntPtr lpType);

        [DllImport("kernel32")]
        public static extern IntPtr LoadResource(IntPtr hModule, IntPtr hResInfo);

        /// <summary>
        /// Gives a pointer to the data that FindResource located and LoadResource loaded;
        /// SizeofResource gives its length in bytes.
        /// </summary>
        [DllImport("kernel32")]
        public static extern IntPtr LockResource(IntPtr hResData);

        [DllImport("kernel32")]
        public static extern uint SizeofResource(IntPtr hModule, IntPtr hResInfo);

        [DllImport("kernel32", CharSet = CharSet.Auto)]
        public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        /// <summary>
        /// Copies lpDefault when the key is missing, and returns the number of characters copied,
        /// excluding the terminator.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Auto)]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        #endregion

        #region Helpers

        /// <summary>
        /// Low 16 bits of a packed value: an lParam holding x 100 and y 200 is 0x00C80064, giving
        /// 100.
        /// </summary>
        public static int LowWord(int value)
        {
            return value & 0xFFFF;
        }

        public static int HighWord(int value)
        {
            // For 0x00C80064 the shift gives 0xC8, which is 200. The mask removes the sign bits
            // that an arithmetic shift copies in, so a negative packed value still yields
            // 0..65535.
            return (value >> 16) & 0xFFFF;
        }

        /// <summary>
        /// Dispatches every message waiting in this thread's queue.
        /// </summary>
        public static void MessagePeek()
        {
            MSG msg;
            // Filter 0,0 accepts any message, and remove flag 1 takes each message off the queue,
            // so the loop ends when the queue is empty.
            while (PeekMessage(out msg, IntPtr.Zero, 0, 0, 1))
            {
                TranslateMessage(ref msg);
                DispatchMessage(ref msg);
            }
        }

        /// <summary>
        /// Finds a message-only window by its name.
        /// </summary>
        public static IntPtr FindMessageWindow(string name)
        {
            // A null class matches any class, so only the window name decides the match.
            return FindWindowEx((IntPtr)SpecialWindowHandles.HWND_MESSAGE, IntPtr.Zero, null, name);
        }

        /// <summary>
        /// Attaches to the foreground thread's input so the foreground can be taken from it.
        /// </summary>
        public static void SetForegroundWindowInternal(IntPtr handle)
        {
            // The thread that owns the current foreground window; the process id is discarded.
            var foregroundThread = GetWindowThreadProcessId(GetForegroundWindow(), out _);
            var currentThread = GetCurrentThreadId();
            // With shared input state, Windows treats this thread as part of the foreground thread
            // and lets it change the foreground window.
            AttachThreadInput(currentThread, foregroundThread, true);
            SetForegroundWindow(handle);
            // Detaches again so the two threads' input queues don't stay joined.
            AttachThreadInput(currentThread, foregroundThread, false);
        }

        public static WindowInfo GetWindowInfo(IntPtr handle)
        {
            var info = new WindowInfo();
            // The native call reads cbSize to know which struct version to fill.
            info.cbSize = (uint)Marshal.SizeOf(typeof(WindowInfo));
            GetWindowInfo(handle, ref info);
            return info;
        }

        #endregion
    }
}
