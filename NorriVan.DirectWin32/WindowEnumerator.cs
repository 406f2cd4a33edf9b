using System;
using System.Collections.Generic;

namespace NorriVan.DirectWin32
{
    /// <summary>
    /// Provides a list of all child windows with the specified parent. If no parent is specified,
    /// all top level windows are listed
    /// </summary>
    public class WindowEnumerator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowEnumerator"/> class.
        /// </summary>
        public WindowEnumerator()
        {
            // The list is filled synchronously during construction, in the order the system
            // enumerates windows.
            Windows = new List<Window>();
            Unmanaged.EnumWindows(EnumerationCallback, IntPtr.Zero);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowEnumerator"/> class starting at the specified parent window.
        /// </summary>
        /// <param name="parent">The parent.</param>
        public WindowEnumerator(nint parent)
        {
            Windows = new List<Window>();
            // The parent's descendants are collected here, not just its direct children, because
            // EnumChildWindows recurses.
            Unmanaged.EnumChildWindows(parent, EnumerationCallback, 0);
        }

        /// <summary>
        /// Gets or sets the windows.
        /// </summary>
        /// <value>The windows.</value>
        public List<Window> Windows { get; protected set; }

        /// <summary>
        /// Returning true keeps enumeration going, so every window is collected; lParam is unused.
        /// </summary>
        bool EnumerationCallback(nint hWnd, nint lParam)
        {
            Windows.Add(new Window(hWnd));
            return true;
        }
    }

    /// <summary>
    /// Theme part ids for button controls, numbered from 1.
    /// </summary>
    public enum ButtonParts
    {
        BP_PUSHBUTTON = 1,
        BP_RADIOBUTTON = 2,
        BP_CHECKBOX = 3,
        BP_GROUPBOX = 4,
        BP_USERBUTTON = 5,
    }
}
