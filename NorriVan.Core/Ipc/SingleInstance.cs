/*
 * Uses a named message-only window to detect another running instance and to pass messages to it.
 * Reading IsRunning either finds the existing window or creates this process's own, and in both
 * cases it stores the handle that SendMessage posts to. Incoming messages carrying the registered
 * MessageCode go to OnReceiveMessageDefaultAction, and other codes go to handlers added with
 * RegisterAdditionalMessageHandler. ProductName feeds both the window name and the message name,
 * so it must be set before either is first used.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Ipc {

	public static class SingleInstance {

		public static string ProductName = "CubeDesktop";

		/// <summary>
		/// Zero means the message is not yet registered; MessageCode fills it on its first read.
		/// </summary>
		private static uint internalIpcMessageCode;
		private static MessageHandler messageHandler;
		private static readonly Dictionary<uint, Action<IntPtr, IntPtr>> messageHandlers = new Dictionary<uint, Action<IntPtr, IntPtr>>();

		private class MessageHandler : NativeWindow {

			/// <summary>
			/// Parent HWND_MESSAGE makes this a message-only window, invisible and not enumerated.
			/// </summary>
			private static readonly IntPtr HwndMessage = (IntPtr) SpecialWindowHandles.HWND_MESSAGE;

			public MessageHandler() {

				var cp = new CreateParams {
					Caption = MessageHandlerWindowName,
					Parent = HwndMessage
				};

				CreateHandle(cp);
			}

			protected override void WndProc(ref Message message) {

				if ((uint) message.Msg == MessageCode) {

					OnReceiveMessageDefaultAction?.Invoke(message.WParam, message.LParam);

				} else if (messageHandlers.TryGetValue((uint) message.Msg, out var handler)) {

					handler(message.WParam, message.LParam);
				}

				base.WndProc(ref message);
			}
		}

		private static string MessageHandlerWindowName => $"NorriVan.{ProductName}.MessageHandler";

		public static uint MessageCode {
			get {
				if (internalIpcMessageCode == 0) {
					internalIpcMessageCode = Unmanaged.RegisterWindowMessage($"NorriVan.{ProductName}.IPCMessage");
				}

				return internalIpcMessageCode;
			}
			set {
				internalIpcMessageCode = value;
			}
		}

		public static bool IsRunning {
			get {

				if (FindMessageHandler()) {
					return true;
				}

				// Once this window exists, a second read in the same process finds it and returns
				// true.
				messageHandler = new MessageHandler();
				MessageHandlerHandle = messageHandler.Handle;

				return false;
			}
		}

		public static IntPtr MessageHandlerHandle { get; private set; }

		public static void SendMessage(IntPtr wParam, IntPtr lParam) {

			// Until IsRunning has been read, no handle is stored and sending throws.
			if (MessageHandlerHandle == IntPtr.Zero) {
				throw new Exception("There is no message window available");
			}

			Unmanaged.PostMessage(MessageHandlerHandle, MessageCode, wParam, lParam);
		}

		public static Action<IntPtr, IntPtr> OnReceiveMessageDefaultAction { get; set; }

		public static void RegisterAdditionalMessageHandler(uint messageCode, Action<IntPtr, IntPtr> handlerAction) {
			// Dictionary.Add throws if the code is already registered.
			messageHandlers.Add(messageCode, handlerAction);
		}

		private static bool FindMessageHandler() {
			MessageHandlerHandle = Unmanaged.FindMessageWindow(MessageHandlerWindowName);
			return MessageHandlerHandle != IntPtr.Zero;
		}
	}
}
