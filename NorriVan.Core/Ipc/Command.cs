/*
 * A code and value pair that Send posts through SingleInstance as wParam and lParam; the
 * one-argument constructor leaves Value at 0.
 */
using System;

namespace NorriVan.Core.Ipc {

	public class Command {

		public int Code { get; set; }
		public int Value { get; set; }

		public Command(int code, int value) {
			Code = code;
			Value = value;
		}

		public Command(int code) {
			Code = code;
		}

		public void Send() {
			SingleInstance.SendMessage((IntPtr) Code, (IntPtr) Value);
		}
	}
}
