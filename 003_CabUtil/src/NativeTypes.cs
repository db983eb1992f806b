using System.Runtime.InteropServices;

// Native MFC, ATL, Win32 and cabinet-library types used by Module. Only pointers to them pass
// through the managed code, so each is an opaque block of its 32-bit native size; the code reads
// and writes their fields at fixed byte offsets.

/// <summary>
/// MFC string array: vtable, element pointer at offset 4, count at 8, capacity, grow-by.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct CStringArray
{
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct CArchive
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CDumpContext
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagVARIANT
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _FILETIME
{
}

[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct _BY_HANDLE_FILE_INFORMATION
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct _SECURITY_ATTRIBUTES
{
}

[StructLayout(LayoutKind.Sequential, Size = 148)]
internal struct _OSVERSIONINFOA
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct _iobuf
{
}

/// <summary>
/// Cabinet-library description of the cabinet being built (sizes, numbers, disk, name and path).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 804)]
internal struct CCAB
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct FDICABINETINFO
{
}

namespace ATL
{
    /// <summary>
    /// ATL/MFC string: one pointer to the character data.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CStringT
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CSimpleStringT
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct CFileTimeSpan
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CComBSTR
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CComVariant
    {
    }

    /// <summary>
    /// Buffer pointer followed by 128 bytes of inline storage at offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 132)]
    internal struct CTempBuffer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 132)]
    internal struct CW2AEX
    {
    }

    namespace _ATL_SAFE_ALLOCA_IMPL
    {
        /// <summary>
        /// Head of the list of heap blocks; each node has an 8-byte header before its data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        internal struct CAtlSafeAllocBufferManager
        {
            [StructLayout(LayoutKind.Sequential, Size = 8)]
            internal struct CAtlSafeAllocBufferNode
            {
            }
        }
    }
}

/// <summary>
/// Native cabinet extractor: vtable, cabinet file name (offset 4), output folder (offset 8),
/// list of extracted files (offset 12), error code of the last run (offset 32).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct GCCabUtilDecompress
{
}

/// <summary>
/// Native cabinet builder: vtable, source file name (offset 4), path name (offset 8), the
/// cabinet settings, error code of the last run (offset 40).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct GCCabUtilCompress
{
}

/// <summary>
/// Cabinet-library error record: operation error code at offset 0, then its C runtime error and
/// the failure flag.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct ERF
{
}

/// <summary>
/// What the extractor reports to its notification callback for each cabinet entry.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal unsafe struct FDINOTIFICATION
{
    public int cb;
    public sbyte* psz1;
    public sbyte* psz2;
    public sbyte* psz3;
    public void* pv;
    public int hf;
    public ushort date;
    public ushort time;
    public ushort attribs;
    public ushort setID;
    public ushort iCabinet;
    public ushort iFolder;
    public int fdie;
}
