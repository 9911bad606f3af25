/*
 * Registers this assembly with a native module registry the first time its assembly-level
 * attribute type is initialized. The static constructor chooses a loader and a library file by OS
 * and pointer size, then loads the library and looks up its registration export. It passes the
 * module name and the embedded XML as NUL-terminated UTF-8 buffers on the unmanaged heap. A
 * missing library or export ends the constructor silently, and a zero result prints a
 * duplicate-load warning to standard error.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

using System.Runtime.CompilerServices;

[assembly: NorlaTro.PELMEDEXModuleRegistration]

namespace NorlaTro {
    [AttributeUsage(
        AttributeTargets.Assembly,
        AllowMultiple = false)]
    class PELMEDEXModuleRegistration : Attribute {
        /// <summary>
        /// Only the text from the first '&lt;' onward is sent, so the marker line before it never
        /// reaches the registry.
        /// </summary>
        const string sg_moduleInfo = @"***PELMEDEX*MODULE*INFO*F70397B5E6FEBE4447157E5A1C9D5E64***
<ModuleInfo name=""PELMEDEX.ICWS.Managed.Preview"" type=""dll"" tool=""csc"" build=""release"" arch=""anycpu"">
  <FileInfo>
    <Item name=""CompanyName"">Selrebex</Item>
    <Item name=""FileVersion"">21.4.0.16</Item>
    <Item name=""InternalName"">PELMEDEX.ICWS.Managed.Preview</Item>
    <Item name=""OriginalFilename"">PELMEDEX.ICWS.Managed.Preview.dll</Item>
    <Item name=""LegalCopyright"">Copyright (c) 2004-2021 Selrebex</Item>
    <Item name=""PELMEDEXBuildMachine"">build-host.example</Item>
    <Item name=""PELMEDEXBuildName"">icws_2021r4_p00</Item>
    <Item name=""PELMEDEXBuildChangelist"">2487946</Item>
    <Item name=""PELMEDEXBuildNum"">1</Item>
    <Item name=""PELMEDEXBuildTimestamp"">2021-10-08 19:26</Item>
  </FileInfo>
</ModuleInfo>
";
        /// <summary>
        /// Cdecl signature that the export address is bound to; both arguments point to
        /// NUL-terminated strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int i3moduleregistry_add_module_info(IntPtr module, IntPtr data);

        private static bool IsLinux()
        {
            // Values 4 and 6 are PlatformID.Unix and PlatformID.MacOSX, and 128 is the value older
            // Mono runtimes reported for Unix. As a result, macOS also takes the Linux branch
            // here.
            int p = (int)Environment.OSVersion.Platform;
            return (p == 4) || (p == 6) || (p == 128);
        }

        /// <summary>
        /// A static constructor runs at most once per AppDomain, on first use of the type, for
        /// example when the assembly's custom attributes are instantiated.
        /// </summary>
        static PELMEDEXModuleRegistration() {
            DllLoadUtils dllLoadUtils = IsLinux() == false ? (DllLoadUtils)new DllLoadUtilsWindows() : new DllLoadUtilsLinux();

            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one. So a 64-bit Windows
            // process loads the w64 DLL and a 32-bit Linux process loads the l32 .so.
            String dllNamne = IsLinux() ? (((IntPtr.Size == 8) ? "i3moduleregistry-l64.so" : "i3moduleregistry-l32.so"))
                                        : (((IntPtr.Size == 8) ? "i3moduleregistry-w64.dll" : "i3moduleregistry-w32.dll"));

            IntPtr i3moduleregistryHandle = dllLoadUtils.LoadLibrary(dllNamne);
            // A zero handle means the library was not found or failed to load, and registration is
            // skipped without any message.
            if (i3moduleregistryHandle.ToInt64() == 0)
            {
                return;
            }

            IntPtr i3moduleregistry_add_module_info_ptr = dllLoadUtils.GetProcAddress(i3moduleregistryHandle, "i3moduleregistry_add_module_info");
            if (i3moduleregistry_add_module_info_ptr.ToInt64() == 0)
            {
                return;
            }
            
            i3moduleregistry_add_module_info i3moduleregistry_add_module_info = (i3moduleregistry_add_module_info)Marshal.GetDelegateForFunctionPointer(
                i3moduleregistry_add_module_info_ptr, typeof(i3moduleregistry_add_module_info));
            String moduleName = "PELMEDEX.ICWS.Managed.Preview";
            String moduleData = sg_moduleInfo.Substring(sg_moduleInfo.IndexOf('<')); // Cut off comments, if there are any

            IntPtr moduleNameAlloced = IntPtr.Zero;
            IntPtr moduleDataAlloced = IntPtr.Zero;
            
            byte[] encodedModuleName = System.Text.Encoding.UTF8.GetBytes(moduleName);
            // The extra byte holds the NUL terminator. For example, the 29-byte name gets a
            // 30-byte buffer with byte 29 set to zero.
            moduleNameAlloced = Marshal.AllocHGlobal(encodedModuleName.Length + 1);
            Marshal.Copy(encodedModuleName, 0, moduleNameAlloced, encodedModuleName.Length);
            Marshal.WriteByte(moduleNameAlloced, encodedModuleName.Length, 0);

            // The buffer is sized from the UTF-8 byte count, which can exceed the character count,
            // rather than from the string length.
            byte[] encodedModuleData = System.Text.Encoding.UTF8.GetBytes(moduleData);
            moduleDataAlloced = Marshal.AllocHGlobal(encodedModuleData.Length + 1);
            Marshal.Copy(encodedModuleData, 0, moduleDataAlloced, encodedModuleData.Length);
            Marshal.WriteByte(moduleDataAlloced, encodedModuleData.Length, 0);

            // A zero result means the name is already registered in this process. The warning is
            // printed, but the constructor still finishes normally.
            if (i3moduleregistry_add_module_info(moduleNameAlloced, moduleDataAlloced) == 0) {
                System.Console.Error.WriteLine("ModuleRegistry: Module PELMEDEX.ICWS.Managed.Preview is already loaded into this process!");
                System.Console.Error.WriteLine("This is typically caused by a version or debug/release mismatch between libraries "
                    + "referenced by this process.");
            }

            // Both buffers are freed right after the call, so any pointer the native side kept to
            // them would no longer be valid.
            Marshal.FreeHGlobal(moduleNameAlloced);
            Marshal.FreeHGlobal(moduleDataAlloced);
        }
    }
}
