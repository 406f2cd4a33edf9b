/*
 * Opens a file with LoadLibraryEx as a data file, then reads its RT_RCDATA resources by name. Each
 * resource is found, loaded and locked in turn, and its bytes are copied into a managed array or a
 * read-only MemoryStream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using NorriVan.DirectWin32;

namespace NorriVan.Core.IO {

	public class NativeResourceFile {

		private readonly IntPtr moduleHandle;

		public NativeResourceFile(string filename) {

			if (!File.Exists(filename)) {
				throw new FileNotFoundException(filename);
			}

			moduleHandle = 
				Unmanaged.LoadLibraryEx(filename, IntPtr.Zero, LoadLibraryFlags.LOAD_LIBRARY_AS_DATAFILE);
		}

		public Stream GetResourceStream(string resourceName) {
			// The stream is read-only and wraps a fresh copy of the resource bytes.
			return new MemoryStream(GetResourceBytes(resourceName), false);
		}

		public byte[] GetResourceBytes(string resourceName) {

			// The name is upper-cased before the lookup, so "logo" and "LOGO" find the same
			// resource.
			var resourceHandle = 
				Unmanaged.FindResource(moduleHandle, resourceName.ToUpper(), (IntPtr) ResourceType.RT_RCDATA);

			if (resourceHandle == IntPtr.Zero) {
				throw new Exception($"Resource {resourceName} not found");
			}

			var resourceDataHandle = Unmanaged.LoadResource(moduleHandle, resourceHandle);

			if (resourceDataHandle == IntPtr.Zero) {
				throw new Exception($"Error loading resource {resourceName}");
			}

			var resourcePtr = Unmanaged.LockResource(resourceDataHandle);

			if (resourcePtr == IntPtr.Zero) {
				throw new Exception($"Error locking resource {resourceName}");
			}

			// SizeofResource gives the byte count, and Marshal.Copy copies that many bytes from
			// the locked pointer.
			var resourceDataBytes = new byte[Unmanaged.SizeofResource(moduleHandle, resourceHandle)];

			Marshal.Copy(resourcePtr, resourceDataBytes, 0, resourceDataBytes.Length);

			return resourceDataBytes;
		}
	}
}
