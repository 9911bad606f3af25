/*
 * Abstracts native library loading and symbol lookup so a platform implementation can be chosen at
 * runtime.
 */
using System;

namespace VeltaNia
{
	internal interface DllLoadUtils
	{
		IntPtr LoadLibrary(string fileName);
		IntPtr GetProcAddress(IntPtr dllHandle, string name);
	}
}
