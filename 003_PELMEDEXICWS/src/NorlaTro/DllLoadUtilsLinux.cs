/*
 * Loads native libraries and resolves their exported symbols through libdl, for the module
 * registration code to call on Unix-like systems.
 */
using System;
using System.Runtime.InteropServices;
namespace NorlaTro{
internal class DllLoadUtilsLinux : DllLoadUtils
{
    private const Int32 RTLD_NOW = 2;

    [DllImport("libdl.so", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr dlopen(String fileName, Int32 flags);

    [DllImport("libdl.so", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr dlsym(IntPtr handle, String symbol);

    [DllImport("libdl.so", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr dlerror();

    public IntPtr LoadLibrary(string fileName)
    {
        // RTLD_NOW makes dlopen resolve every undefined symbol at load time. A failure returns a
        // zero handle rather than throwing.
        return dlopen(fileName, RTLD_NOW);
    }

    public IntPtr GetProcAddress(IntPtr dllHandle, String name)
    {
        // clear previous errors if any
        dlerror();

        // dlsym can return zero even for a symbol that exists, so failure is detected by a
        // non-null dlerror after the call. This only works because the call above cleared any
        // stale error first.
        IntPtr res = dlsym(dllHandle, name);
        IntPtr errPtr = dlerror();

        if (errPtr != IntPtr.Zero)
        {
            return new IntPtr(0);
        }

        return res;
    }
}
}
