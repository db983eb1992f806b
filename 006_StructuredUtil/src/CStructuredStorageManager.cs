using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Native manager of structured-storage (compound) files. A root path names the compound file;
/// an entry path names a storage or stream inside it, its levels separated by backslashes.
/// Every call returns the HRESULT of the storage call that ended it (0 on success).
/// </summary>
internal struct CStructuredStorageManager
{
    private const uint STGM_READ = 0x00000000u;
    private const uint STGM_READWRITE = 0x00000002u;
    private const uint STGM_SHARE_EXCLUSIVE = 0x00000010u;
    private const uint STGM_SHARE_DENY_WRITE = 0x00000020u;
    private const uint STGM_CREATE = 0x00001000u;
    private const uint STGC_DEFAULT = 0u;

    /// <summary>
    /// Removes the storage or stream at lpszFilePath from the compound file lpszRootPath.
    /// </summary>
    public unsafe int Remove(ushort* lpszRootPath, ushort* lpszFilePath)
    {
        List<IStorage> opened = new List<IStorage>();
        string name;
        int hr = OpenParent(lpszRootPath, lpszFilePath, opened, out name);
        if (hr == 0)
        {
            hr = opened[opened.Count - 1].DestroyElement(name);
        }
        return Close(opened, hr);
    }

    /// <summary>
    /// Gives the storage or stream at lpszOldFilePath the name lpszNewFileName in the same storage.
    /// </summary>
    public unsafe int Rename(ushort* lpszRootPath, ushort* lpszOldFilePath, ushort* lpszNewFileName)
    {
        List<IStorage> opened = new List<IStorage>();
        string name;
        int hr = OpenParent(lpszRootPath, lpszOldFilePath, opened, out name);
        if (hr == 0)
        {
            hr = opened[opened.Count - 1].RenameElement(name, new string((char*)lpszNewFileName));
        }
        return Close(opened, hr);
    }

    /// <summary>
    /// Copies the whole compound file lpszSrcRootPath into a new compound file lpszDestRootPath,
    /// replacing a file already there.
    /// </summary>
    public unsafe int CopyTo(ushort* lpszSrcRootPath, ushort* lpszDestRootPath)
    {
        IStorage source;
        IStorage destination;
        int hr = StgOpenStorage(new string((char*)lpszSrcRootPath), null, STGM_READ | STGM_SHARE_DENY_WRITE, IntPtr.Zero, 0u, out source);
        if (hr != 0)
        {
            return hr;
        }
        hr = StgCreateDocfile(new string((char*)lpszDestRootPath), STGM_READWRITE | STGM_SHARE_EXCLUSIVE | STGM_CREATE, 0u, out destination);
        if (hr == 0)
        {
            hr = source.CopyTo(0u, IntPtr.Zero, IntPtr.Zero, destination);
            if (hr == 0)
            {
                hr = destination.Commit(STGC_DEFAULT);
            }
            Marshal.ReleaseComObject(destination);
        }
        Marshal.ReleaseComObject(source);
        return hr;
    }

    /// <summary>
    /// Opens the compound file and each storage on the way to the entry's parent, in order, and
    /// hands back the entry's own name.
    /// </summary>
    private unsafe static int OpenParent(ushort* lpszRootPath, ushort* lpszFilePath, List<IStorage> opened, out string name)
    {
        string[] levels = new string((char*)lpszFilePath).Split(new char[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
        name = (levels.Length == 0) ? "" : levels[levels.Length - 1];
        IStorage storage;
        int hr = StgOpenStorage(new string((char*)lpszRootPath), null, STGM_READWRITE | STGM_SHARE_EXCLUSIVE, IntPtr.Zero, 0u, out storage);
        for (int i = 0; hr == 0; i++)
        {
            opened.Add(storage);
            if (i >= levels.Length - 1)
            {
                break;
            }
            hr = storage.OpenStorage(levels[i], null, STGM_READWRITE | STGM_SHARE_EXCLUSIVE, IntPtr.Zero, 0u, out storage);
        }
        return hr;
    }

    /// <summary>
    /// After a successful change commits each opened storage from the innermost out, then
    /// releases them all.
    /// </summary>
    private static int Close(List<IStorage> opened, int hr)
    {
        for (int i = opened.Count - 1; i >= 0; i--)
        {
            if (hr == 0)
            {
                hr = opened[i].Commit(STGC_DEFAULT);
            }
            Marshal.ReleaseComObject(opened[i]);
        }
        return hr;
    }

    [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
    private static extern int StgOpenStorage(string pwcsName, IStorage pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved, out IStorage ppstgOpen);

    [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
    private static extern int StgCreateDocfile(string pwcsName, uint grfMode, uint reserved, out IStorage ppstgOpen);

    /// <summary>
    /// COM storage interface, declared up to the last method used so the table order holds.
    /// </summary>
    [ComImport]
    [Guid("0000000b-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    private interface IStorage
    {
        [PreserveSig]
        int CreateStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IntPtr ppstm);
        [PreserveSig]
        int OpenStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr reserved1, uint grfMode, uint reserved2, out IntPtr ppstm);
        [PreserveSig]
        int CreateStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, uint grfMode, uint reserved1, uint reserved2, out IStorage ppstg);
        [PreserveSig]
        int OpenStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IStorage pstgPriority, uint grfMode, IntPtr snbExclude, uint reserved, out IStorage ppstg);
        [PreserveSig]
        int CopyTo(uint ciidExclude, IntPtr rgiidExclude, IntPtr snbExclude, IStorage pstgDest);
        [PreserveSig]
        int MoveElementTo([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IStorage pstgDest, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, uint grfFlags);
        [PreserveSig]
        int Commit(uint grfCommitFlags);
        [PreserveSig]
        int Revert();
        [PreserveSig]
        int EnumElements(uint reserved1, IntPtr reserved2, uint reserved3, out IntPtr ppenum);
        [PreserveSig]
        int DestroyElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
        [PreserveSig]
        int RenameElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
    }
}
