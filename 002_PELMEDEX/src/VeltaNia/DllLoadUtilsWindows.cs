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
	public class DllLoadUtilsWindows : DllLoadUtils
	{
		/// <summary>
		/// A zero handle means loading failed; callers test for IntPtr.Zero rather than an
		/// exception.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "LoadLibrary", CallingConvention = CallingConvention.StdCall)]
		static extern IntPtr LoadLibrary(string fileName);

		[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CallingConvention = CallingConvention.StdCall)]
		static extern IntPtr GetProcAddress(IntPtr handle, string procedureName);

		/// <summary>
		/// Explicit implementation, because the extern statics already take the interface member
		/// names.
		/// </summary>
		IntPtr DllLoadUtils.GetProcAddress(IntPtr dllHandle, string name)
		{
			return GetProcAddress(dllHandle, name);
		}

		IntPtr DllLoadUtils.LoadLibrary(string fileName)
		{
			return LoadLibrary(fileName);
		}
	}
}
