/*
 * Maps the loader interface onto the kernel32 LoadLibrary and GetProcAddress functions, which
 * return a zero pointer on failure.
 */
using System;
using System.Runtime.InteropServices;
namespace NorlaTro{
public class DllLoadUtilsWindows : DllLoadUtils
{
    [DllImport("kernel32", CallingConvention = CallingConvention.StdCall)]
    static extern IntPtr LoadLibrary(string fileName);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
    static extern IntPtr GetProcAddress(IntPtr handle, string procedureName);

    /// <summary>
    /// These members are implemented explicitly because the static externs have the same names and
    /// parameters and would otherwise clash with them.
    /// </summary>
    IntPtr DllLoadUtils.GetProcAddress(IntPtr dllHandle, String name)
    {
        return GetProcAddress(dllHandle, name);
    }

    IntPtr DllLoadUtils.LoadLibrary(string fileName)
    {
        return LoadLibrary(fileName);
    }
}
}
