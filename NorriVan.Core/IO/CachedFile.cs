/*
 * Remembers one existing file's name and last write time, so that polling HasChanged reports when
 * the file is edited or when a different file is asked for.
 */
using System;
using System.IO;

namespace NorriVan.Core.IO {

	public class CachedFile {

		protected DateTime lastWriteTime;
		protected string fileName = string.Empty;

		public CachedFile(string fileName) {
			Initialize(fileName);
		}

		//	this method will return true if the file has changed, or false otherwise
		public bool HasChanged(string fileName) {
			if (this.fileName != fileName) {
				Initialize(fileName);
				return true;
			}

			// A deleted file keeps the stored time and so reads as unchanged. A name whose file is
			// missing is never stored, so asking for it again returns true.
			var newLastWriteTime = File.Exists(this.fileName) ? new FileInfo(this.fileName).LastWriteTime : lastWriteTime;

			if (newLastWriteTime != lastWriteTime) {
				lastWriteTime = newLastWriteTime;
				return true;
			}

			return false;
		}

		protected void Initialize(string fileName) {
			if (File.Exists(fileName)) {
				this.fileName = fileName;
				lastWriteTime = new FileInfo(fileName).LastWriteTime;
			}
		}
	}
}
