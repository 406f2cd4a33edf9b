/*
 * Wraps a native window with properties and methods that call Win32 directly, and turns its window
 * messages into callbacks that the owner sets. WndProc decodes mouse coordinates, wheel delta, key
 * codes, command ids and activation data from the message parameters before invoking the matching
 * callback. It passes every message on to the default procedure except a vetoed close, a WM_PAINT
 * handled by OnPaint and a WM_GETICON answered from Icon. Every member acts on Handle, so a window
 * handle must be created or assigned first.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Presentation {
	using WPARAM = UIntPtr;

	public class BaseForm : NativeWindow {

		public static bool ExtendedDwmSupport { get; set; }

		public bool InputCaptured { get; set; }
		public bool InputTracked { get; set; }

		public bool ShowInAltTab { get; set; }
		public bool KeyPreview { get; set; }

		public Icon Icon;

		public delegate bool CloseWindowEventDelegate();
		public delegate void GenericWindowEventDelegate();
		public delegate void KeyboardEventDelegate(char key);
		public delegate void ActivationDelegate(IntPtr previousHandle, int activationMethod);
		public delegate void CommandDelegate(int commandCode);
		public delegate void MouseEventDelegate(int button, int x, int y);

		public BaseForm() {
			ShowInAltTab = true;
		}

		public Size Size {
			get {
				var rect = new RECT();
				Unmanaged.GetWindowRect(Handle, ref rect);
				// The size is taken from the outer window rectangle, e.g. Left 10 and Right 310
				// give Width 300.
				return new Size(rect.Right - rect.Left, rect.Bottom - rect.Top);
			}
			set {
				// Only the size changes: SWP_NOMOVE and SWP_NOZORDER make the position and
				// HWND_TOP arguments ignored, and the window is not activated.
				Unmanaged.SetWindowPos(Handle, (IntPtr)SpecialWindowHandles.HWND_TOP, 0, 0, value.Width, value.Height, SetWindowPosFlags.SWP_FRAMECHANGED | SetWindowPosFlags.SWP_NOACTIVATE | SetWindowPosFlags.SWP_NOMOVE | SetWindowPosFlags.SWP_NOZORDER | SetWindowPosFlags.SWP_NOSENDCHANGING | SetWindowPosFlags.SWP_DEFERERASE);
			}
		}

		public Point Position {
			get {
				var rect = new RECT();
				Unmanaged.GetWindowRect(Handle, ref rect);
				return new Point(rect.Left, rect.Top);
			}
			set {
				Unmanaged.SetWindowPos(Handle, (IntPtr)SpecialWindowHandles.HWND_TOP, value.X, value.Y, 0, 0, SetWindowPosFlags.SWP_FRAMECHANGED | SetWindowPosFlags.SWP_NOACTIVATE | SetWindowPosFlags.SWP_NOSIZE | SetWindowPosFlags.SWP_NOZORDER | SetWindowPosFlags.SWP_NOSENDCHANGING | SetWindowPosFlags.SWP_DEFERERASE);
			}
		}

		public Func<bool> OnClose { get; set; }
		public Action OnWindowsShutDown { get; set; }
		public Action<int, int, int> OnMouseDown { get; set; }
		public Action<int, int, int> OnMouseUp { get; set; }
		public Action<int, int, int> OnMouseDoubleClick { get; set; }
		public Action<int, int, int> OnMouseMove { get; set; }
		public Action OnMouseEnter { get; set; }
		public Action OnMouseLeave { get; set; }
		public Action<Graphics> OnPaint { get; set; }
		public Action<int, int, int> OnMouseWheel { get; set; }
		public KeyboardEventDelegate OnKeyPress { get; set; }
		public ActivationDelegate OnActivate { get; set; }
		public CommandDelegate OnCommand { get; set; }

		public bool IncludeInPeek {
			set {
				if (ExtendedDwmSupport) {
					// The attribute excludes the window from peek when TRUE; the call is made only
					// when ExtendedDwmSupport is set.
					var policy = value ? 0 : 1;
					Unmanaged.DwmSetWindowAttribute(Handle, (uint) DwmWindowAttribute.DWMWA_EXCLUDED_FROM_PEEK, ref policy, 4);
				}
			}
		}

		public bool AllowPeek {
			set {
				if (ExtendedDwmSupport) {
					// TRUE disallows peek, so value true sends 0 and false sends 1; the 4 is the
					// byte size of the int.
					var policy = value ? 0 : 1;
					Unmanaged.DwmSetWindowAttribute(Handle, (uint) DwmWindowAttribute.DWMWA_DISALLOW_PEEK, ref policy, 4);
				}
			}
		}

		public int Alpha {
			set {

				// Clamped to a byte: 300 becomes 255, and -5 becomes 0.
				if (value > 255) {
					value = 255;
				} else if (value < 0) {
					value = 0;
				}
	
				// SetLayeredWindowAttributes needs WS_EX_LAYERED, so the flag is added on every
				// set; alpha 0 is fully transparent.
				AddExtendedStyleFlags(ExtendedWindowStyleFlags.WS_EX_LAYERED);
				Unmanaged.SetLayeredWindowAttributes(Handle, 0, (byte) value, (uint)LayeredWindowFlags.Alpha);
			}
		}

		public void Show(bool activate = true) {
			Unmanaged.ShowWindow(Handle, activate ? ShowWindowCommands.SW_SHOW : ShowWindowCommands.SW_SHOWNOACTIVATE);
		}

		public void Hide() {
			Unmanaged.ShowWindow(Handle, ShowWindowCommands.SW_HIDE);
		}

		public void MoveInsideVisibleArea() {
			Position = new Point(0, 0);
		}

		public void MoveOutsideVisibleArea() {
			// Moves the top-left corner to -4000,-4000, away from the usual visible area, while
			// leaving the window shown.
			Position = new Point(-4000, -4000);
		}

		public void Maximize() {
			Unmanaged.ShowWindow(Handle, ShowWindowCommands.SW_MAXIMIZE);
		}

		public void Minimize() {
			Unmanaged.ShowWindow(Handle, ShowWindowCommands.SW_MINIMIZE);
		}

		public void Restore() {
			Unmanaged.ShowWindow(Handle, ShowWindowCommands.SW_RESTORE);
		}

		public void AddExtendedStyleFlags(ExtendedWindowStyleFlags flags) {
			// Reads the extended style, adds the flags and writes it back, so flags already set
			// are kept.
			var style = (ExtendedWindowStyleFlags) Unmanaged.GetWindowLongPtr(Handle, (int) WindowLongIndexFlags.GWL_EXSTYLE);
			style |= flags;
			Unmanaged.SetWindowLongPtr(Handle, (int) WindowLongIndexFlags.GWL_EXSTYLE, (IntPtr) style);
		}

		public void RemoveExtendedStyleFlags(ExtendedWindowStyleFlags flags) {
			var style = (ExtendedWindowStyleFlags) Unmanaged.GetWindowLongPtr(Handle, (int) WindowLongIndexFlags.GWL_EXSTYLE);
			style &= ~flags;
			Unmanaged.SetWindowLongPtr(Handle, (int) WindowLongIndexFlags.GWL_EXSTYLE, (IntPtr) style);
		}

		private static int LowWord(IntPtr value) {
			// Read as signed 16 bits, so negative coordinates on multi-monitor setups stay negative:
			// 65535 gives -1.
			return (short) ((int) (long) value & 0xFFFF);
		}

		private static int HighWord(IntPtr value) {
			// Bits 16 to 31 are read as signed 16 bits: for a wheel wParam of 0xFF880000 this
			// gives -120.
			return (short) (((int) (long) value >> 16) & 0xFFFF);
		}

		[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
		protected override void WndProc(ref Message m) {
			switch ((Messages) m.Msg) {

				case Messages.WM_ACTIVATEAPP: {
						// Clearing ShowInAltTab takes effect here, adding WS_EX_TOOLWINDOW
						// whenever the application is activated or deactivated.
						if (!ShowInAltTab) {
							var exStyle = (int) Unmanaged.GetWindowLongPtr(Handle, (int) WindowLongIndexFlags.GWL_EXSTYLE);
							exStyle |= (int) ExtendedWindowStyleFlags.WS_EX_TOOLWINDOW;
							Unmanaged.SetWindowLongPtr(Handle, (int) WindowLongIndexFlags.GWL_EXSTYLE, (IntPtr) exStyle);
						}
						break;
					}
				case Messages.WM_QUERYENDSESSION: {
						OnWindowsShutDown?.Invoke();
						break;
					}
				case Messages.WM_ACTIVATE: {
						// For WM_ACTIVATE, lParam is the other window involved in the activation
						// change and wParam carries the activation state; they are passed as
						// previousHandle and activationMethod.
						OnActivate?.Invoke(m.LParam, (int) m.WParam);
						break;
					}

				case Messages.WM_CLOSE: {
						// Returning skips the default procedure, which would destroy the window,
						// so an OnClose that returns false vetoes the close. With no handler, the
						// close goes ahead.
						if (OnClose != null && !OnClose())
							return;
						break;
					}
				case Messages.WM_LBUTTONDOWN: {
						// Button 1 means the left button; the client-relative x and y come from
						// the low and high words of lParam.
						OnMouseDown?.Invoke(1, LowWord(m.LParam), HighWord(m.LParam));
						break;
					}
				case Messages.WM_LBUTTONUP: {
						OnMouseUp?.Invoke(1, LowWord(m.LParam), HighWord(m.LParam));
						break;
					}
				case Messages.WM_LBUTTONDBLCLK: {
						OnMouseDoubleClick?.Invoke(1, LowWord(m.LParam), HighWord(m.LParam));
						break;
					}
				case Messages.WM_MOUSELEAVE: {
						InputTracked = false;
						OnMouseLeave?.Invoke();
						break;
					}
				case Messages.WM_MOUSEMOVE: {
						// The first move after the mouse enters requests WM_MOUSELEAVE and raises
						// OnMouseEnter. WM_MOUSELEAVE clears InputTracked, so the next move
						// re-arms it.
						if (!InputTracked) {
							TrackInput();
							OnMouseEnter?.Invoke();
						}
						OnMouseMove?.Invoke(0, LowWord(m.LParam), HighWord(m.LParam));
						break;
					}
				case Messages.WM_MOUSEWHEEL: {
						// The wheel delta is in the high word of wParam, usually ±120 per notch,
						// and positive means away from the user; x and y are sent as 0.
						OnMouseWheel?.Invoke(HighWord(m.WParam), 0, 0);
						break;
					}
				case Messages.WM_KEYDOWN: {
						if (KeyPreview) {
							// wParam is the virtual-key code cast straight to char, so letters
							// arrive upper-case whatever the shift state, e.g. 'A' for 0x41.
							OnKeyPress?.Invoke((char) (int) m.WParam);
						}
						break;
					}
				case Messages.WM_PAINT: {

						// BeginPaint and EndPaint validate the update region, so the default
						// procedure is skipped afterwards. With no OnPaint, the message falls
						// through to the default procedure instead.
						if (OnPaint != null) {
							var paintStruct = new PAINTSTRUCT();
							var deviceContext = Unmanaged.BeginPaint(Handle, out paintStruct);

							try {
								if (deviceContext != IntPtr.Zero) {

									// The Graphics is disposed before EndPaint, which runs even if
									// OnPaint throws.
									using (var graphics = Graphics.FromHdcInternal(deviceContext)) {
										OnPaint(graphics);
									}
								}
							} finally {
								Unmanaged.EndPaint(Handle, ref paintStruct);
							}

							return;
						}

						break;
					}
				case Messages.WM_COMMAND: {
						// The command id is the low word of wParam; the high word is dropped.
						OnCommand?.Invoke(Unmanaged.LowWord((int) m.WParam));
						break;
					}
				case Messages.WM_GETICON: {
						if (Icon != null) {
							// Answers with Icon's handle and returns, so the default procedure
							// never replies.
							m.Result = Icon.Handle;
							return;
						}
						break;
					}
			}

			base.WndProc(ref m);
		}

		public void Update() {
			// Invalidates the whole client area without erasing it; the painting itself happens
			// later through WM_PAINT.
			Unmanaged.InvalidateRect(Handle, IntPtr.Zero, false);
		}

		public void Redraw() {
			// Unlike Update, this also erases the background and invalidates the frame and the
			// child windows.
			Unmanaged.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero,
				RedrawWindowFlags.RDW_INVALIDATE | RedrawWindowFlags.RDW_ERASE | RedrawWindowFlags.RDW_ALLCHILDREN | RedrawWindowFlags.RDW_FRAME);
		}

		public void Close() {
			// SendMessage is synchronous, so WM_CLOSE and any OnClose veto run before Close
			// returns.
			Unmanaged.SendMessage(Handle, (int) Messages.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
		}

		public void Quit() {
			// Posts WM_QUIT with exit code 0 to the calling thread's queue, ending its message
			// loop.
			Unmanaged.PostQuitMessage(0);
		}

		public void CaptureMouseInput() {
			if (!InputCaptured) {
				Unmanaged.SetCapture(Handle);
				InputCaptured = true;
			}
		}

		public void ReleaseMouseInput() {
			if (InputCaptured) {
				Unmanaged.ReleaseCapture();
				InputCaptured = false;
			}
		}

		public void TrackInput() {
			// TME_LEAVE asks for a single WM_MOUSELEAVE, so it must be requested again after each
			// leave; WndProc does this on the next WM_MOUSEMOVE.
			var track = new TRACKMOUSEEVENT(TMEFlags.TME_LEAVE, Handle, 0);
			Unmanaged.TrackMouseEvent(ref track);
			InputTracked = true;
		}

		public void SetFocus() {
			Unmanaged.SetForegroundWindow(Handle);
		}

		public void BringToFrontAndClick(Point position) {
			// Topmost, so the window stays above non-topmost windows after this call.
			Unmanaged.SetWindowPos(Handle, (IntPtr) SpecialWindowHandles.HWND_TOPMOST, position.X, position.Y, 0, 0, SetWindowPosFlags.SWP_NOSIZE);
			Unmanaged.SetForegroundWindowInternal(Handle);

			//	Give the window a chance to Process the messages
			Thread.Sleep(0);
			// The click below gives no move flag or coordinates, so it lands at the current cursor
			// location; position only places the window's top-left corner.
			Unmanaged.MessagePeek();

			//	Now perform the click - down and then up
			Unmanaged.mouse_event((uint) (MouseEventFlags.LEFTDOWN | MouseEventFlags.LEFTUP), 0, 0, 0, WPARAM.Zero);

			//	Give the window a chance to Process the messages
			Thread.Sleep(0);
			Unmanaged.MessagePeek();
		}
	}
}
