/*
 * Builds paths under the user's application data folder and can create the folder. NorriVanFolder
 * checks for its folder on every read and creates it if absent.
 */
using System;
using System.IO;

namespace NorriVan.Core.IO {

	public static class Utilities {

		public static string GetApplicationDataFolder(string additionalPath, bool forceCreation) {
			var path = $"{Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)}\\{additionalPath}";

			if (forceCreation && !Directory.Exists(path)) {
				Directory.CreateDirectory(path);
			}

			return path;
		}

		public static string NorriVanFolder => GetApplicationDataFolder(@"NorriVan", true);
	}
}
