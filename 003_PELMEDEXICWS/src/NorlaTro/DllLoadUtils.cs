/*
 * Declares a contract for loading a native library and resolving exported symbol addresses from
 * its handle.
 */
using System;

namespace NorlaTro
{
	interface DllLoadUtils
	{
		IntPtr LoadLibrary(string fileName);
		IntPtr GetProcAddress(IntPtr dllHandle, string name);
	}
}
