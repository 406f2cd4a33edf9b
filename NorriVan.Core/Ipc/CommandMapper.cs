/*
 * Maps command codes to actions. ProcessMessage rebuilds a Command from the two message parameters
 * and runs the action for its code, or nothing when the lookup yields null.
 */
using System;
using System.Collections.Generic;
using NorriVan.Core.Extensions;

namespace NorriVan.Core.Ipc {

	public class CommandMapper : Dictionary<int, Action<Command>> {

		public void ProcessMessage(IntPtr wParam, IntPtr lParam) {

			var command = new Command((int) wParam, (int) lParam);
			var action = this.TryGetValue(command.Code);

			action?.Invoke(command);
		}
	}
}
