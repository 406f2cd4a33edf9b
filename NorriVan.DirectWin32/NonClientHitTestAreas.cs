/*
 * Codes a WM_NCHITTEST handler returns to say whether a point is client area, caption, or a
 * resizing edge or corner.
 */
namespace NorriVan.DirectWin32
{
    /// <summary>
    /// WM_NCHITTEST results.
    /// </summary>
    public enum NonClientHitTestAreas
    {
        HTNOWHERE = 0,
        HTCLIENT = 1,
        HTCAPTION = 2,
        HTLEFT = 10,
        HTRIGHT = 11,
        HTTOP = 12,
        HTTOPLEFT = 13,
        HTTOPRIGHT = 14,
        HTBOTTOM = 15,
        HTBOTTOMLEFT = 16,
        HTBOTTOMRIGHT = 17,
    }
}
