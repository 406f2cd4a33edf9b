/*
 * Reads and writes key values in one INI file through the Win32 private profile functions.
 */
using System.Text;
using NorriVan.DirectWin32;

namespace NorriVan.Core.Legacy {

	public class IniFile {

		public string Path;

		public IniFile(string path) {
			Path = path;
		}

		public void WriteValue(string Section, string Key, string Value) {
			Unmanaged.WritePrivateProfileString(Section, Key, Value, this.Path);
		}

		public string ReadValue(string Section, string Key) {
			// Values longer than the 255-character buffer come back cut short, and a missing key
			// yields an empty string.
			var value = new StringBuilder(255);

			Unmanaged.GetPrivateProfileString(Section, Key, "", value, 255, Path);

			return value.ToString();
		}
	}
}
