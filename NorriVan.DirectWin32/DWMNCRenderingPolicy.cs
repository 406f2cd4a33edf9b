using System;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Values which represent options for desktop window manager window rendering.
    /// </summary>
    [Flags]
    public enum DWMNCRenderingPolicy
    {
        /// <summary>
        /// Use rendering as set by the window style.
        /// </summary>
        UseWindowStyle,
        /// <summary>
        /// Disable non-client area rendering.
        /// </summary>
        Disabled,
        /// <summary>
        /// Enable non-client area rendering.
        /// </summary>
        Enabled,
        /// <summary>
        /// Identify the last value of the enumeration.
        /// </summary>
        Last
    }
}
