/*
 * COM result codes as an unsigned enum, so failure codes with the high bit set fit without
 * overflow; S_OK and S_FALSE both mean success.
 */
namespace NorriVan.Core.Shell
{
    #region HRESULT Support
    public enum HRESULT : uint
    {
        S_FALSE = 0x0001,
        S_OK = 0x0000,
        E_INVALIDARG = 0x80070057,
        E_OUTOFMEMORY = 0x8007000E,
        E_NOINTERFACE = 0x80004002,
        E_FAIL = 0x80004005,
        E_ELEMENTNOTFOUND = 0x80070490,
        TYPE_E_ELEMENTNOTFOUND = 0x8002802B,
        NO_OBJECT = 0x800401E5,
        ERROR_CANCELLED = 0x000004C7,
        RESOURCE_IN_USE = 0x800700AA
    }
    #endregion
}
