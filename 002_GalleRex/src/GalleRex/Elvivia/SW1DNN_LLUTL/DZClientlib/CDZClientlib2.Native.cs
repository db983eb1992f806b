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
/// Native update time (a SYSTEMTIME).
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct stUpdateTime
{
    public ushort wYear;
    public ushort wMonth;
    public ushort wDayOfWeek;
    public ushort wDay;
    public ushort wHour;
    public ushort wMinute;
    public ushort wSecond;
    public ushort wMilliseconds;
}

/// <summary>
/// Native list of CPU files: a count and the address of its entries.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct _STCPUFILELIST_WRAP
{
    public int lCount;
    public IntPtr lpFileList;
}

/// <summary>
/// Retained logging setting files: eleven 12-byte entries, each the data size and, 4 bytes in,
/// the address of the data.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 132)]
internal struct _STWLOGGINGPARAFILE
{
}
