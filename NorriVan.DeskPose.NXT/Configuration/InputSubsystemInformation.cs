/*
 * Holds the input settings (a corner sensitivity, an activation timeout, a list of hotkeys and a
 * list of active corners) and moves them to and from an XmlSetting tree. Save writes the two
 * numbers as strings, then writes each list under its own node as a Count child followed by Item0,
 * Item1 and so on, with each entry saving itself. Load reads the same layout back, so the node
 * names in both methods must stay in step. FromDefaults builds a preset value instead of reading
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorriVan.Core.Configuration;
using NorriVan.Core.Extensions;
namespace NorriVan.DeskPose.NXT.Configuration
{
	public struct InputSubsystemInformation
	{
		private const int DefaultCornerSensibility = 5;
		private const int DefaultActivationTimeout = 0;

		internal void Save(XmlSetting node)
		{
			node["CornerSensibility"].Value = CornerSensibility.ToString();
			node["ActivationTimeout"].Value = ActivationTimeout.ToString();

			XmlSetting subnode = node["Hotkeys"];
			// Count is written before the items so that Load knows how many Item nodes to read;
			// three hotkeys write 3, then Item0 to Item2.
			subnode["Count"].Value = Hotkeys.Count().ToString();
			Hotkeys.ForEach((hotkey, i) =>
				hotkey.Save(subnode["Item" + i])
			);

			subnode = node["ActiveCorners"];
			subnode["Count"].Value = ActiveCorners.Count().ToString();
			ActiveCorners.ForEach((corner, i) =>
				corner.Save(subnode["Item" + i])
			);
		}

		internal static InputSubsystemInformation Load(XmlSetting node)
		{
			XmlSetting hotkeysNode = node["Hotkeys"];
			// Count is read with a default of 0, and Enumerable.Range(0, n) then yields the
			// indices 0 to n-1, which match the Item names Save wrote.
			int hotkeysCount = hotkeysNode["Count"].AsInteger(0);

			XmlSetting activeCornersNode = node["ActiveCorners"];
			int activeCornersCount = activeCornersNode["Count"].AsInteger(0);

			return new InputSubsystemInformation()
			{
				CornerSensibility = node["CornerSensibility"].AsInteger(DefaultCornerSensibility, 0, 100),
				ActivationTimeout = node["ActivationTimeout"].AsInteger(DefaultActivationTimeout),

				Hotkeys = Enumerable.Range(0, hotkeysCount)
					.Select(i => HotkeyInformation.Load(hotkeysNode["Item" + i])).ToList(),
				ActiveCorners = Enumerable.Range(0, activeCornersCount)
					.Select(i => ActiveCornerInformation.Load(activeCornersNode["Item" + i])).ToList()
			};
		}

		public int CornerSensibility { get; set; }
		public int ActivationTimeout { get; set; }
		/// <summary>
		/// The setter is private, so only the initializers in Load and FromDefaults assign these
		/// lists.
		/// </summary>
		public List<HotkeyInformation> Hotkeys { get; private set; }
		public List<ActiveCornerInformation> ActiveCorners { get; private set; }

		internal static InputSubsystemInformation FromDefaults()
		{
			// ActivationTimeout is left unset, which gives 0, the same value as
			// DefaultActivationTimeout. The ten hotkeys map Control with the digits 1 to 9 and
			// then 0 to layouts 0 to 9.
			return new InputSubsystemInformation()
			{
				CornerSensibility = DefaultCornerSensibility,
				ActiveCorners = new List<ActiveCornerInformation>()
				{
					new ActiveCornerInformation()
					{
						Corner="TopLeft",
						ActivationCommand="launcheffect expose"
					}
				},
				Hotkeys = new List<HotkeyInformation>()
				{
					new HotkeyInformation(){ Key="D1", Modifiers="Control", ActivationCommand="applylayout 0"},
					new HotkeyInformation(){ Key="D2", Modifiers="Control", ActivationCommand="applylayout 1"},
					new HotkeyInformation(){ Key="D3", Modifiers="Control", ActivationCommand="applylayout 2"},
					new HotkeyInformation(){ Key="D4", Modifiers="Control", ActivationCommand="applylayout 3"},
					new HotkeyInformation(){ Key="D5", Modifiers="Control", ActivationCommand="applylayout 4"},
					new HotkeyInformation(){ Key="D6", Modifiers="Control", ActivationCommand="applylayout 5"},
					new HotkeyInformation(){ Key="D7", Modifiers="Control", ActivationCommand="applylayout 6"},
					new HotkeyInformation(){ Key="D8", Modifiers="Control", ActivationCommand="applylayout 7"},
					new HotkeyInformation(){ Key="D9", Modifiers="Control", ActivationCommand="applylayout 8"},
					new HotkeyInformation(){ Key="D0", Modifiers="Control", ActivationCommand="applylayout 9"},
				}
			};
		}
	}
}
