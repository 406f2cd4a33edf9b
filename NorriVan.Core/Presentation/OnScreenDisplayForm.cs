/*
 * Builds a borderless, layered tool popup at a fixed 480 by 96 size, created far off screen, that
 * paints the message as centred, wrapped white text on black. Setting Message stores the text that
 * the paint handler reads and calls Update. Releasing a mouse button on it runs the
 * OnScreenDisplay singleton's ExecuteAction. MakeTopMost lifts it above other windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Presentation {
	/// <summary>
	/// The layered popup OnScreenDisplay shows; a click runs the shown message's action.
	/// </summary>
	public class OnScreenDisplayForm : BaseForm {

		private readonly Font font = new Font("Segoe UI", 16f);
		private string message;

		public int Width { get; } = 480;
		public int Height { get; } = 96;

		public string Message {
			get { return message; }
			set {
				message = value;
				Update();
			}
		}

		public OnScreenDisplayForm() {
			// Width and Height already hold their initial values here, so the window is created at
			// 480 by 96.
			CreateHandle(new CreateParams {
				Style = unchecked((int) WindowStyleFlags.WS_POPUP),
				ExStyle = (int) (ExtendedWindowStyleFlags.WS_EX_LAYERED | ExtendedWindowStyleFlags.WS_EX_TOOLWINDOW),
				Caption = string.Empty, X = -25000, Y = -25000, Width = Width, Height = Height
			});
			// Layered, so it stays unseen until Alpha is set.
			Show(false);
			OnPaint = graphics => {
				graphics.Clear(Color.Black);
				TextRenderer.DrawText(graphics, message, font, new Rectangle(0, 0, Width, Height), Color.White,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
			};
			// The button and position are ignored, so any mouse-up runs the action.
			OnMouseUp = (button, x, y) => OnScreenDisplay.Instance.ExecuteAction();
		}

		public void MakeTopMost() {
			// SWP_NOMOVE and SWP_NOSIZE make the zero position and size arguments unused, and
			// SWP_NOACTIVATE keeps the focus where it was.
			Unmanaged.SetWindowPos(Handle, (IntPtr) SpecialWindowHandles.HWND_TOPMOST, 0, 0, 0, 0, SetWindowPosFlags.SWP_NOMOVE | SetWindowPosFlags.SWP_NOSIZE | SetWindowPosFlags.SWP_NOACTIVATE);
		}
	}
}
