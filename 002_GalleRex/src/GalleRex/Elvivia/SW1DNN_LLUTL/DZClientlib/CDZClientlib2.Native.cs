using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native helpers of the R/FX5 client library: native handle copy and release, and the global heap.
/// </summary>
internal static unsafe class Module1
{
    public static void hc(ATL.NativeHandle* lpTarget, ATL.NativeHandle* lpSource)
    {
        *lpTarget = *lpSource;
    }

    public static void hh(ATL.NativeHandle* lpTarget)
    {
        *lpTarget = default(ATL.NativeHandle);
    }

    public static void gp(void* lpMemory)
    {
        Marshal.FreeHGlobal((IntPtr)lpMemory);
    }
}

/// <summary>
/// Native update time (a SYSTEMTIME); only its address passes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct stUpdateTime
{
}

/// <summary>
/// Native list of CPU files (a count and the address of its entries); only its address passes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _STCPUFILELIST_WRAP
{
}

/// <summary>
/// Retained logging setting files: eleven 12-byte entries, each the data size and, 4 bytes in,
/// the address of the data.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 132)]
internal struct _STWLOGGINGPARAFILE
{
}
