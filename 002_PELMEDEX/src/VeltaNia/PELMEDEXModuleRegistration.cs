/*
 * Registers module metadata with an optional native module registry. The static constructor picks
 * a platform loader, loads a registry library named for the OS and pointer size, and looks up its
 * add-module function. It then passes that function the module name and the embedded XML as
 * NUL-terminated UTF-8. If the library or the function is absent, registration is silently
 * skipped. A zero return from the native call is reported on standard error.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

[assembly: VeltaNia.PELMEDEXModuleRegistration]

namespace VeltaNia
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	class PELMEDEXModuleRegistration : Attribute
	{
		private const string sg_moduleInfo =
@"***PELMEDEX*MODULE*INFO*F70397B5E6FEBE4447157E5A1C9D5E64***
<ModuleInfo name=""PELMEDEX.WebServices.Core"" type=""dll"" tool=""csc"" build=""release"" arch=""anycpu"">
  <FileInfo>
    <Item name=""CompanyName"">Selrebex</Item>
    <Item name=""FileVersion"">19.1.0.130</Item>
    <Item name=""InternalName"">PELMEDEX.WebServices.Core</Item>
    <Item name=""OriginalFilename"">PELMEDEX.WebServices.Core.dll</Item>
    <Item name=""LegalCopyright"">Copyright (c) 2004-2019 Selrebex</Item>
    <Item name=""PELMEDEXBuildMachine"">buildhost01.example</Item>
    <Item name=""PELMEDEXBuildName"">icws_2019r1_p00</Item>
    <Item name=""PELMEDEXBuildChangelist"">2111922</Item>
    <Item name=""PELMEDEXBuildNum"">1</Item>
    <Item name=""PELMEDEXBuildTimestamp"">2019-01-18 20:54</Item>
  </FileInfo>
</ModuleInfo>
";

		static bool IsLinux()
		{
			// Platform values 4, 6 and 128 count as Linux; any other value selects the Windows
			// loader and Windows library names.
			var platform							= (int)Environment.OSVersion.Platform;
			return (platform == 4) || (platform == 6) || (platform == 128);
		}

		static PELMEDEXModuleRegistration()
		{
			DllLoadUtils dllLoadUtils				= !IsLinux() ? (DllLoadUtils)new DllLoadUtilsWindows() : new DllLoadUtilsLinux();

			// An IntPtr.Size of 8 means a 64-bit process, which picks the 64-bit library; any
			// other size picks the 32-bit one.
			string libName							= IsLinux()
														? (IntPtr.Size == 8) ? "i3moduleregistry-l64.so" : "i3moduleregistry-l32.so"
														: (IntPtr.Size == 8) ? "i3moduleregistry-w64.dll" : "i3moduleregistry-w32.dll";

			var handle								= dllLoadUtils.LoadLibrary(libName);
			if(handle.ToInt64() == 0)
				return;

			var funcAddress							= dllLoadUtils.GetProcAddress(handle, "i3moduleregistry_add_module_info");
			if(funcAddress.ToInt64() == 0)
				return;

			var funcPtr								= (i3moduleregistry_add_module_info)Marshal.GetDelegateForFunctionPointer(funcAddress, typeof(i3moduleregistry_add_module_info));

			string module							= "PELMEDEX.WebServices.Core";
			// Drops the marker line, so the native side receives only the text from the first '<'
			// onward.
			string moduleInfo						= sg_moduleInfo.Substring(sg_moduleInfo.IndexOf('<'));

			//Marshall C# strings to UTF8 strings
			IntPtr moduleUtf8						= IntPtr.Zero;
			IntPtr moduleInfoUtf8					= IntPtr.Zero;

			//Setup module string
			Byte[] strbuf							= Encoding.UTF8.GetBytes(module);
			// The extra byte holds the terminating zero that native string functions expect.
			moduleUtf8								= Marshal.AllocHGlobal(strbuf.Length + 1);
			Marshal.Copy(strbuf, 0, moduleUtf8, strbuf.Length);
			Marshal.WriteByte(moduleUtf8, strbuf.Length, (Byte)0);

			//Setup module info string
			strbuf									= Encoding.UTF8.GetBytes(moduleInfo);
			moduleInfoUtf8							= Marshal.AllocHGlobal(strbuf.Length + 1);
			Marshal.Copy(strbuf, 0, moduleInfoUtf8, strbuf.Length);
			Marshal.WriteByte(moduleInfoUtf8, strbuf.Length, (Byte)0);

			if(funcPtr(moduleUtf8, moduleInfoUtf8) == 0)
			{
				Console.Error.WriteLine("ModuleRegistry: Module " + module + " is already loaded into this process!");
				Console.Error.WriteLine("This is typically caused by a version or debug/release mismatch between libraries referenced by this process.");
			}

			// The unmanaged buffers are freed right after the call, whatever it returned.
			Marshal.FreeHGlobal(moduleUtf8);
			Marshal.FreeHGlobal(moduleInfoUtf8);
		}

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		internal delegate int i3moduleregistry_add_module_info(IntPtr module, IntPtr data);
	}
}
