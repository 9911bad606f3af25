using System;
using System.Runtime.InteropServices;

namespace VeltaNia
{
	/// <summary>
	/// DLL loading compatibility between Windows and Linux is not automatic.
	/// On Windows the file extension is optional, but on Linux it is required.
	/// A file extension distinguishes between Windows and Linux and between 
	/// 32-bit and 64-bit executables.
	/// </summary>
	internal class DllLoadUtilsLinux : DllLoadUtils
	{
		/// <summary>
		/// Resolves every symbol at load time, so missing dependencies fail in dlopen, not later.
		/// </summary>
		const int RTLD_NOW = 2;

		[DllImport("libdl.so", EntryPoint = "dlopen", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr dlopen(String fileName, int flags);

		[DllImport("libdl.so", EntryPoint = "dlsym", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr dlsym(IntPtr handle, String symbol);

		[DllImport("libdl.so", EntryPoint = "dlerror", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr dlerror();

		public IntPtr LoadLibrary(string fileName)
		{
			return dlopen(fileName, RTLD_NOW);
		}

		public IntPtr GetProcAddress(IntPtr dllHandle, string name)
		{
			//Clear the error
			dlerror();
			var procAddress						= dlsym(dllHandle, name);
			var err								= dlerror();
			//check for error
			if (err != IntPtr.Zero)
			{
				return new IntPtr(0);
			}
			return procAddress;
		}
	}
}
