/*
 * Hardware input record: a message number plus wParam split into two 16-bit halves.
 */
namespace NorriVan.DirectWin32
{
    public struct HardwareInput
    {
        readonly int uMsg;
        readonly short wParamL;
        readonly short wParamH;
    }
}
