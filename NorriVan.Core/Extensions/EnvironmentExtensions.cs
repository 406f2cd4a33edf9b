/*
 * Returns the executable's directory, taken from the first command-line argument, ending in a
 * backslash so a file name can be appended.
 */
using System;
using System.IO;

namespace NorriVan.Core.Extensions {
    public static class EnvironmentExtensions {
        public static string ApplicationPath {
            get {
                var path = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
                if (!path.EndsWith(@"\")) {
                    path += @"\";
                }
                return path;
            }
        }
    }
}
