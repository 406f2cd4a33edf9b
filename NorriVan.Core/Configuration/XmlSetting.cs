using System;
using System.Globalization;
using System.Xml.Linq;

namespace NorriVan.Core.Configuration
{
	/// <summary>
	/// One element of an XmlConfiguration; a missing element is only created when its Value is
	/// written, and reading it gives the default.
	/// </summary>
	public class XmlSetting
	{
		private readonly XElement root;
		private readonly XmlSetting parent;
		private readonly string name;

		internal XmlSetting(XElement root)
		{
			this.root = root;
		}

		private XmlSetting(XmlSetting parent, string name)
		{
			this.parent = parent;
			this.name = name;
		}

		private XElement Element
		{
			get { return parent == null ? root : parent.Element?.Element(name); }
		}

		private XElement Create()
		{
			XElement element = Element;
			if (element == null) parent.Create().Add(element = new XElement(name));
			return element;
		}

		public XmlSetting this[string name]
		{
			get { return new XmlSetting(this, name); }
		}

		/// <summary>
		/// The element's text, null when it is missing; writing null removes the element.
		/// </summary>
		public string Value
		{
			get { return Element?.Value; }
			set
			{
				if (value == null) Element?.Remove();
				else Create().Value = value;
			}
		}

		public string AsString(string def)
		{
			return Value ?? def;
		}

		public int AsInteger(int def)
		{
			return int.TryParse(Value, out int result) ? result : def;
		}

		public int AsInteger(int def, int min, int max)
		{
			return Math.Min(Math.Max(AsInteger(def), min), max);
		}

		public bool AsBoolean(bool def)
		{
			return bool.TryParse(Value, out bool result) ? result : def;
		}

		public float AsFloat(float def, float min, float max)
		{
			float value = float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float result) ? result : def;
			return Math.Min(Math.Max(value, min), max);
		}
	}
}
