using System;
using System.IO;
using System.Xml.Linq;

namespace NorriVan.Core.Configuration
{
	/// <summary>
	/// An XML settings file, loaded when it exists and written on Dispose when saveOnDispose is set.
	/// </summary>
	public class XmlConfiguration : IDisposable
	{
		private readonly string fileName;
		private readonly bool saveOnDispose;
		private readonly XDocument document;

		public XmlConfiguration(string fileName, bool saveOnDispose)
		{
			this.fileName = fileName;
			this.saveOnDispose = saveOnDispose;
			document = File.Exists(fileName) ? XDocument.Load(fileName) : new XDocument(new XElement("Configuration"));
			Settings = new XmlSetting(document.Root);
		}

		public XmlSetting Settings { get; private set; }

		public void Dispose()
		{
			if (!saveOnDispose) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
			document.Save(fileName);
		}
	}
}
