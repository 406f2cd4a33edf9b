/*
 * Window message numbers, sent as the uint message argument of SendMessage; members are not in
 * numeric order, so add new ones by value, not position.
 */
namespace NorriVan.DirectWin32
{
    public enum Messages
    {
        WM_ACTIVATE = 6,
        WM_PAINT = 15,
        WM_CLOSE = 16,
        WM_QUERYENDSESSION = 17,
        WM_QUIT = 18,
        WM_ERASEBKGND = 20,
        WM_ACTIVATEAPP = 28,
        WM_GETICON = 127,
        WM_NCCREATE = 129,
        WM_NCCALCSIZE = 131,
        WM_NCHITTEST = 132,
        WM_NCLBUTTONDOWN = 161,
        WM_NCLBUTTONUP = 162,
        WM_CAPTURECHANGED = 533,
        WM_CHAR = 258,
        WM_KEYDOWN = 256,
        WM_KEYUP = 257,
        WM_SYSKEYDOWN = 260,
        WM_SYSKEYUP = 261,
        WM_COMMAND = 273,
        WM_SYSCOMMAND = 274,
        WM_LBUTTONDOWN = 513,
        WM_LBUTTONUP = 514,
        WM_LBUTTONDBLCLK = 515,
        WM_MOUSEMOVE = 512,
        WM_MOUSEWHEEL = 522,
        WM_RBUTTONDOWN = 516,
        WM_RBUTTONUP = 517,
        WM_MOUSELEAVE = 675,
        WM_DWMSENDICONICTHUMBNAIL = 803,
        /// <summary>
        /// SC_ values are not messages: they are passed as wParam of WM_SYSCOMMAND, as
        /// Window.Iconic and Maximized do.
        /// </summary>
        SC_RESTORE = 61728,
        SC_CLOSE = 61536,
        SC_MAXIMIZE = 61488,
        SC_MINIMIZE = 61472
    }
}
