/*
 * Taskbar progress states for SetProgressState; TBPF_NOPROGRESS is zero, meaning no flag bit is
 * set.
 */
using System;
using System.Windows.Forms;

namespace NorriVan.Core.Shell
{
    #region TBPFLAG Support
    [Flags]
    internal enum TBPFLAG
    {
        TBPF_NOPROGRESS = 0,
        TBPF_INDETERMINATE = 0x1,
        TBPF_NORMAL = 0x2,
        TBPF_ERROR = 0x4,
        TBPF_PAUSED = 0x8
    }
    #endregion
}
