/*
 * Wraps the Windows cabinet library so that a native extractor object can unpack a whole cabinet
 * into a folder, and a native builder object can pack one file into a new cabinet. Both entry
 * points read their inputs from fixed byte offsets of the native object, build the library's
 * callback table from managed delegates, then create, run and destroy a library context. Any error
 * code is written back into the object. During extraction, fdi_notify takes the same object back
 * as its user pointer to build each output path and append each created name to the object's list.
 * Every delegate is kept alive until its context is destroyed, because the library holds only raw
 * function pointers to them.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
    /// <summary>
    /// C runtime _open flags and permission bits, used when this code opens the cabinet and the
    /// extracted files itself.
    /// </summary>
    private const int _O_RDONLY = 0x0000;
    private const int _O_WRONLY = 0x0001;
    private const int _O_CREAT = 0x0100;
    private const int _O_TRUNC = 0x0200;
    private const int _O_BINARY = 0x8000;
    private const int _S_IREAD = 0x0100;
    private const int _S_IWRITE = 0x0080;
    /// <summary>
    /// Win32 access, disposition and flag values for CreateFileA, used to stamp times on extracted
    /// files and to read file information before packing.
    /// </summary>
    private const uint GENERIC_READ = 0x80000000u;
    private const uint GENERIC_WRITE = 0x40000000u;
    private const uint OPEN_EXISTING = 3u;
    private const uint FILE_ATTRIBUTE_NORMAL = 0x80u;
    private const uint FILE_FLAG_SEQUENTIAL_SCAN = 0x08000000u;
    // read-only, hidden, system and archive: the attributes a cabinet keeps for a file
    private const uint CAB_ATTRIBUTES = 0x27u;
    /// <summary>
    /// Cabinet-library values: no particular CPU for the extractor, MSZIP compression for added
    /// files, the not-a-cabinet error code, the two notifications fdi_notify acts on, and the
    /// status type that progress answers with a size.
    /// </summary>
    private const int cpuUNKNOWN = -1;
    private const int tcompTYPE_MSZIP = 1;
    private const int FDIERROR_NOT_A_CABINET = 3;
    private const int fdintCOPY_FILE = 2;
    private const int fdintCLOSE_FILE_INFO = 3;
    private const uint statusCabinet = 2u;

    /// <summary>
    /// Bit 0 set once the Windows version has been checked by ResolveThunk.
    /// </summary>
    private static uint thunkVersionFlags;

    private static bool isWin9x;

    /// <summary>
    /// C runtime open from msvcrt, called by fci_open; it returns -1 on failure, which every caller
    /// here checks.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
    public unsafe static extern int _open(sbyte* fileName, int oflag, int pmode);

    /// <summary>
    /// Creates an extraction context from the allocation and file-I/O callbacks; it returns null on
    /// failure, with the error code in perf.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("cabinet.dll", CallingConvention = CallingConvention.Cdecl)]
    public unsafe static extern void* FDICreate(IntPtr pfnalloc, IntPtr pfnfree, IntPtr pfnopen, IntPtr pfnread, IntPtr pfnwrite, IntPtr pfnclose, IntPtr pfnseek, int cpuType, ERF* perf);

    /// <summary>
    /// Walks every entry of cabinetName inside the folder cabinetPath, calling pfnNotify for each;
    /// user comes back as pv in every notification, and 0 means failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("cabinet.dll", CallingConvention = CallingConvention.Cdecl)]
    public unsafe static extern int FDICopy(void* context, sbyte* cabinetName, sbyte* cabinetPath, int flags, IntPtr pfnNotify, IntPtr pfnDecrypt, void* user);

    /// <summary>
    /// Creates a building context; pccab gives the cabinet's limits, name and folder, and user is
    /// passed to the builder's callbacks as pv.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("cabinet.dll", CallingConvention = CallingConvention.Cdecl)]
    public unsafe static extern void* FCICreate(ERF* perf, IntPtr pfnFilePlaced, IntPtr pfnalloc, IntPtr pfnfree, IntPtr pfnopen, IntPtr pfnread, IntPtr pfnwrite, IntPtr pfnclose, IntPtr pfnseek, IntPtr pfndelete, IntPtr pfnGetTempFile, CCAB* pccab, void* user);

    /// <summary>
    /// Adds sourceFile to the cabinet under the name fileName, calling pfnGetOpenInfo to open it; 0
    /// means failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("cabinet.dll", CallingConvention = CallingConvention.Cdecl)]
    public unsafe static extern int FCIAddFile(void* context, sbyte* sourceFile, sbyte* fileName, int fExecute, IntPtr pfnGetNextCabinet, IntPtr pfnStatus, IntPtr pfnGetOpenInfo, int typeCompress);

    /// <summary>
    /// Writes out the cabinet being built; with fGetNextCab 0 no further cabinet is started.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("cabinet.dll", CallingConvention = CallingConvention.Cdecl)]
    public unsafe static extern int FCIFlushCabinet(void* context, int fGetNextCab, IntPtr pfnGetNextCabinet, IntPtr pfnStatus);

    /// <summary>
    /// Managed shapes of the library's cdecl callbacks: the Fdi ones follow the extractor's
    /// signatures, while the Fci ones add an error slot and the user pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate void* AllocCallback(uint cb);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate void FreeCallback(void* memory);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int FdiOpenCallback(sbyte* fileName, int oflag, int pmode);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate uint FdiReadWriteCallback(int hf, void* pv, uint cb);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate int FdiCloseCallback(int hf);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private delegate int FdiSeekCallback(int hf, int dist, int seektype);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int FdiNotifyCallback(int fdint, FDINOTIFICATION* pfdin);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int FilePlacedCallback(CCAB* pccab, sbyte* pszFile, int cbFile, int fContinuation, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int FciOpenCallback(sbyte* pszFile, int oflag, int pmode, int* err, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate uint FciReadWriteCallback(int hf, void* memory, uint cb, int* err, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int FciCloseCallback(int hf, int* err, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int FciSeekCallback(int hf, int dist, int seektype, int* err, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int FciDeleteCallback(sbyte* pszFile, int* err, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int GetTempFileCallback(sbyte* pszTempName, int cbTempName, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int GetNextCabinetCallback(CCAB* pccab, uint cbPrevCab, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int StatusCallback(uint typeStatus, uint cb1, uint cb2, void* pv);
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    private unsafe delegate int GetOpenInfoCallback(sbyte* pszName, ushort* pdate, ushort* ptime, ushort* pattribs, int* err, void* pv);

    /// <summary>
    /// Extracts every file of the cabinet named at offset 4 into the folder at offset 8 and lists
    /// the extracted names at offset 12; returns 0, or the extractor's error code, which is also
    /// kept at offset 32.
    /// </summary>
    public unsafe static int DecompressWithCab(GCCabUtilDecompress* decompress)
    {
        // Each callback is held in a local so its delegate cannot be collected while the library
        // still holds the pointer made from it.
        AllocCallback alloc = fdi_mem_alloc;
        FreeCallback release = fdi_mem_free;
        FdiOpenCallback open = file_open;
        FdiReadWriteCallback read = file_read;
        FdiReadWriteCallback write = file_write;
        FdiCloseCallback close = file_close;
        FdiSeekCallback seek = file_seek;
        FdiNotifyCallback notify = fdi_notify;
        ERF erf;
        FDICABINETINFO info;
        // Offset 4 holds the cabinet's full path.
        sbyte* cabinet = GetString((ATL.CSimpleStringT*)((byte*)decompress + 4));
        void* context = FDICreate(Marshal.GetFunctionPointerForDelegate(alloc), Marshal.GetFunctionPointerForDelegate(release), Marshal.GetFunctionPointerForDelegate(open), Marshal.GetFunctionPointerForDelegate(read), Marshal.GetFunctionPointerForDelegate(write), Marshal.GetFunctionPointerForDelegate(close), Marshal.GetFunctionPointerForDelegate(seek), cpuUNKNOWN, &erf);
        if (context == null)
        {
            // The first int of the error record, the operation error code, is stored at offset 32
            // and returned.
            return *(int*)((byte*)decompress + 32) = *(int*)&erf;
        }
        // The cabinet is opened once through the same open callback so FDIIsCabinet can check it;
        // a file that cannot be opened counts as not a cabinet.
        int hf = file_open(cabinet, _O_BINARY | _O_RDONLY, 0);
        int isCabinet = (hf == -1) ? 0 : FDIIsCabinet(context, hf, &info);
        if (hf != -1)
        {
            file_close(hf);
        }
        // A missing file and a file that is not a cabinet both give FDIERROR_NOT_A_CABINET.
        if (isCabinet == 0)
        {
            FDIDestroy(context);
            return *(int*)((byte*)decompress + 32) = FDIERROR_NOT_A_CABINET;
        }
        // The extractor takes the cabinet's folder (with its trailing backslash) and name apart.
        sbyte* folder = stackalloc sbyte[520];
        // For C:\cab\a.cab the last backslash splits the path: name points at a.cab and folder
        // receives the 7 characters C:\cab\. With no backslash, name is the whole string and
        // folder is empty.
        sbyte* separator = strrchr(cabinet, '\\');
        sbyte* name = (separator == null) ? cabinet : separator + 1;
        strncpy(folder, cabinet, (uint)(name - cabinet));
        // strncpy copies exactly name - cabinet characters without a terminator, so one is written
        // here.
        folder[name - cabinet] = 0;
        // The decompress pointer is the user value, so fdi_notify gets the same object back
        // through pfdin->pv; on failure the error code goes to offset 32.
        if (FDICopy(context, name, folder, 0, Marshal.GetFunctionPointerForDelegate(notify), IntPtr.Zero, decompress) == 0)
        {
            *(int*)((byte*)decompress + 32) = *(int*)&erf;
        }
        // The context is destroyed before the KeepAlive calls, so every delegate outlives the
        // library's last possible callback.
        FDIDestroy(context);
        GC.KeepAlive(alloc);
        GC.KeepAlive(release);
        GC.KeepAlive(open);
        GC.KeepAlive(read);
        GC.KeepAlive(write);
        GC.KeepAlive(close);
        GC.KeepAlive(seek);
        GC.KeepAlive(notify);
        return *(int*)((byte*)decompress + 32);
    }

    /// <summary>
    /// Writes the output folder at offset 8, a backslash and the entry name into path.
    /// </summary>
    public unsafe static void MakeOutputPath(GCCabUtilDecompress* decompress, sbyte* name, sbyte* path)
    {
        // One-character string that strcat can append.
        sbyte* backslash = stackalloc sbyte[2];
        backslash[0] = (sbyte)'\\';
        backslash[1] = 0;
        *path = 0;
        strcat(path, GetString((ATL.CSimpleStringT*)((byte*)decompress + 8)));
        // A separator is added only when the folder is non-empty and lacks one. The folders C:\out
        // and C:\out\ both give C:\out\a.txt, and an empty folder gives the bare entry name.
        uint length = strlen(path);
        if (length != 0 && path[length - 1] != '\\')
        {
            strcat(path, backslash);
        }
        strcat(path, name);
    }

    /// <summary>
    /// Extractor notifications: each file is created in the output folder and listed; when it is
    /// written its date, time and attributes are restored. Other notifications let it go on.
    /// </summary>
    public unsafe static int fdi_notify(int fdint, FDINOTIFICATION* pfdin)
    {
        // pv is the decompress object that DecompressWithCab handed to FDICopy.
        GCCabUtilDecompress* decompress = (GCCabUtilDecompress*)pfdin->pv;
        sbyte* path = stackalloc sbyte[780];
        // For COPY_FILE the returned handle is where the library writes the entry's data; -1 from
        // a failed open makes the library abort the copy.
        if (fdint == fdintCOPY_FILE)
        {
            MakeOutputPath(decompress, pfdin->psz1, path);
            // Existing files are truncated and replaced. The name is listed only after the open
            // succeeds, so the list at offset 12 holds only files that were created.
            int hf = file_open(path, _O_BINARY | _O_CREAT | _O_WRONLY | _O_TRUNC, _S_IREAD | _S_IWRITE);
            if (hf != -1)
            {
                // The entry name is wrapped in a temporary native string, appended to the array at
                // offset 12, and the temporary is destroyed.
                ATL.CStringT entry;
                ConstructString(&entry);
                Assign(&entry, pfdin->psz1);
                Add((CStringArray*)((byte*)decompress + 12), &entry);
                DestroyString(&entry);
            }
            return hf;
        }
        // CLOSE_FILE_INFO arrives once an entry's data is written; its handle is closed first so
        // the file can be reopened by name to set its times.
        if (fdint == fdintCLOSE_FILE_INFO)
        {
            file_close(pfdin->hf);
            MakeOutputPath(decompress, pfdin->psz1, path);
            _FILETIME localTime;
            _FILETIME fileTime;
            // The cabinet stores local DOS date and time; both conversions must succeed before the
            // file is touched, otherwise the times are left as written.
            if (DosDateTimeToFileTime(pfdin->date, pfdin->time, &localTime) != 0 && LocalFileTimeToFileTime(&localTime, &fileTime) != 0)
            {
                void* handle = CreateFileA(path, GENERIC_WRITE, 0u, null, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL, null);
                if (handle != (void*)-1)
                {
                    // Creation and last-write times both get the stored time; last access is left
                    // unchanged.
                    SetFileTime(handle, &fileTime, null, &fileTime);
                    CloseHandle(handle);
                }
            }
            // Attributes are set after the times, because a file that has become read-only could
            // no longer be opened for writing.
            SetFileAttributesA(path, pfdin->attribs & CAB_ATTRIBUTES);
            // 1 tells the library the entry was handled.
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Packs the file named at offset 4 (stored under its name without folders) into the cabinet
    /// whose full path is at offset 8; returns 0, or the builder's error code, which is also kept
    /// at offset 40.
    /// </summary>
    public unsafe static int CompressWithCab(GCCabUtilCompress* compress)
    {
        // As in DecompressWithCab, each callback lives in a local that is kept alive until after
        // FCIDestroy.
        FilePlacedCallback placed = file_placed;
        AllocCallback alloc = fci_mem_alloc;
        FreeCallback release = fci_mem_free;
        FciOpenCallback open = fci_open;
        FciReadWriteCallback read = fci_read;
        FciReadWriteCallback write = fci_write;
        FciCloseCallback close = fci_close;
        FciSeekCallback seek = fci_seek;
        FciDeleteCallback deleteFile = fci_delete;
        GetTempFileCallback tempFile = get_temp_file;
        GetNextCabinetCallback nextCabinet = get_next_cabinet;
        StatusCallback status = progress;
        GetOpenInfoCallback openInfo = get_open_info;
        ERF erf;
        CCAB ccab;
        byte* settings = (byte*)&ccab;
        // The whole CCAB is zeroed first, so every field not set below starts at 0 and the name
        // strings copied into it stay terminated.
        for (int i = 0; i < sizeof(CCAB); i++)
        {
            settings[i] = 0;
        }
        // One cabinet with no size limit: cb and cbFolderThresh at offsets 0 and 4, iCab at 20.
        *(uint*)settings = 0x7FFFFFFFu;
        *(uint*)(settings + 4) = 0x7FFFFFFFu;
        *(int*)(settings + 20) = 1;
        // szCab at offset 290 takes the cabinet name, szCabPath at 546 its folder with the backslash.
        sbyte* source = GetString((ATL.CSimpleStringT*)((byte*)compress + 4));
        sbyte* cabinet = GetString((ATL.CSimpleStringT*)((byte*)compress + 8));
        // Same split as in extraction: for D:\out\x.cab, szCab gets x.cab and szCabPath the 7
        // characters D:\out\, each capped at 255.
        sbyte* separator = strrchr(cabinet, '\\');
        sbyte* name = (separator == null) ? cabinet : separator + 1;
        strncpy((sbyte*)(settings + 290), name, 255u);
        strncpy((sbyte*)(settings + 546), cabinet, (uint)Math.Min(name - cabinet, 255));
        // compress is the user pointer the builder passes back to its callbacks as pv.
        void* context = FCICreate(&erf, Marshal.GetFunctionPointerForDelegate(placed), Marshal.GetFunctionPointerForDelegate(alloc), Marshal.GetFunctionPointerForDelegate(release), Marshal.GetFunctionPointerForDelegate(open), Marshal.GetFunctionPointerForDelegate(read), Marshal.GetFunctionPointerForDelegate(write), Marshal.GetFunctionPointerForDelegate(close), Marshal.GetFunctionPointerForDelegate(seek), Marshal.GetFunctionPointerForDelegate(deleteFile), Marshal.GetFunctionPointerForDelegate(tempFile), &ccab, compress);
        if (context == null)
        {
            return *(int*)((byte*)compress + 40) = *(int*)&erf;
        }
        // The buffer for the stored name is sized from the source path plus its terminator.
        sbyte* stored = stackalloc sbyte[(int)strlen(source) + 1];
        CompressFileName(compress, source, stored);
        // The file is added with MSZIP compression and not marked for execution. The || stops at
        // the first failure, so a failed add skips the flush, and either failure stores the error
        // code at offset 40.
        if (FCIAddFile(context, source, stored, 0, Marshal.GetFunctionPointerForDelegate(nextCabinet), Marshal.GetFunctionPointerForDelegate(status), Marshal.GetFunctionPointerForDelegate(openInfo), tcompTYPE_MSZIP) == 0
            || FCIFlushCabinet(context, 0, Marshal.GetFunctionPointerForDelegate(nextCabinet), Marshal.GetFunctionPointerForDelegate(status)) == 0)
        {
            *(int*)((byte*)compress + 40) = *(int*)&erf;
        }
        FCIDestroy(context);
        GC.KeepAlive(placed);
        GC.KeepAlive(alloc);
        GC.KeepAlive(release);
        GC.KeepAlive(open);
        GC.KeepAlive(read);
        GC.KeepAlive(write);
        GC.KeepAlive(close);
        GC.KeepAlive(seek);
        GC.KeepAlive(deleteFile);
        GC.KeepAlive(tempFile);
        GC.KeepAlive(nextCabinet);
        GC.KeepAlive(status);
        GC.KeepAlive(openInfo);
        return *(int*)((byte*)compress + 40);
    }

    /// <summary>
    /// The builder's file callbacks wrap the C runtime calls and, on failure, copy errno into the
    /// library's err slot; pv is not used.
    /// </summary>
    public unsafe static int fci_open(sbyte* pszFile, int oflag, int pmode, int* err, void* pv)
    {
        int hf = _open(pszFile, oflag, pmode);
        if (hf == -1)
        {
            *err = *_errno();
        }
        return hf;
    }

    public unsafe static uint fci_read(int hf, void* memory, uint cb, int* err, void* pv)
    {
        int result = _read(hf, memory, cb);
        // Any count other than cb, whether short or -1, copies errno; the raw result is returned
        // either way, with -1 becoming 0xFFFFFFFF.
        if (result != (int)cb)
        {
            *err = *_errno();
        }
        return (uint)result;
    }

    public unsafe static uint fci_write(int hf, void* memory, uint cb, int* err, void* pv)
    {
        int result = _write(hf, memory, cb);
        if (result != (int)cb)
        {
            *err = *_errno();
        }
        return (uint)result;
    }

    public unsafe static int fci_close(int hf, int* err, void* pv)
    {
        int result = _close(hf);
        if (result != 0)
        {
            *err = *_errno();
        }
        return result;
    }

    public unsafe static int fci_seek(int hf, int dist, int seektype, int* err, void* pv)
    {
        // _lseek returns the new position, or -1 on failure.
        int result = _lseek(hf, dist, seektype);
        if (result == -1)
        {
            *err = *_errno();
        }
        return result;
    }

    public unsafe static int fci_delete(sbyte* pszFile, int* err, void* pv)
    {
        // remove deletes the builder's temporary files by name; any nonzero result is a failure.
        int result = remove(pszFile);
        if (result != 0)
        {
            *err = *_errno();
        }
        return result;
    }

    /// <summary>
    /// Gives the builder a fresh temporary file name; fails when it does not fit the buffer.
    /// </summary>
    public unsafe static int get_temp_file(sbyte* pszTempName, int cbTempName, void* pv)
    {
        sbyte* prefix = stackalloc sbyte[4];
        prefix[0] = (sbyte)'c';
        prefix[1] = (sbyte)'a';
        prefix[2] = (sbyte)'b';
        prefix[3] = 0;
        // With no directory given, _tempnam picks the temporary folder itself; the name gets the
        // "cab" prefix.
        sbyte* name = _tempnam(null, prefix);
        if (name == null)
        {
            return 0;
        }
        // The name fits only with room for its terminator: a 10-character name needs cbTempName of
        // at least 11.
        int fits = (strlen(name) < (uint)cbTempName) ? 1 : 0;
        if (fits != 0)
        {
            strncpy(pszTempName, name, (uint)cbTempName);
        }
        // _tempnam allocates the name, so it is freed whether or not it was copied.
        free(name);
        return fits;
    }

    /// <summary>
    /// Progress report of the builder: it goes on with every step and keeps the cabinet size it
    /// proposes.
    /// </summary>
    public unsafe static int progress(uint typeStatus, uint cb1, uint cb2, void* pv)
    {
        return (typeStatus == statusCabinet) ? (int)cb2 : 0;
    }

    /// <summary>
    /// Opens a file to pack and reports its local date and time (DOS format) and the attributes
    /// a cabinet keeps.
    /// </summary>
    public unsafe static int get_open_info(sbyte* pszName, ushort* pdate, ushort* ptime, ushort* pattribs, int* err, void* pv)
    {
        _BY_HANDLE_FILE_INFORMATION information;
        _FILETIME localTime;
        // Share mode 1 lets others keep reading the file while it is open here.
        void* handle = CreateFileA(pszName, GENERIC_READ, 1u, null, OPEN_EXISTING, FILE_ATTRIBUTE_NORMAL | FILE_FLAG_SEQUENTIAL_SCAN, null);
        if (handle == (void*)-1)
        {
            return -1;
        }
        // ftLastWriteTime sits at offset 20 of the file information.
        if (GetFileInformationByHandle(handle, &information) == 0)
        {
            CloseHandle(handle);
            return -1;
        }
        // The last-write time is turned into local DOS date and time, the reverse of what
        // fdi_notify does on extraction.
        FileTimeToLocalFileTime((_FILETIME*)((byte*)&information + 20), &localTime);
        FileTimeToDosDateTime(&localTime, pdate, ptime);
        CloseHandle(handle);
        // Attributes are read by name; INVALID_FILE_ATTRIBUTES gives 0, otherwise only the kept
        // bits are reported.
        uint attributes = GetFileAttributesA(pszName);
        *pattribs = (attributes == 0xFFFFFFFFu) ? (ushort)0 : (ushort)(attributes & CAB_ATTRIBUTES);
        // The builder reads the file's data through this handle; if the open fails, fci_open fills
        // err.
        return fci_open(pszName, _O_RDONLY | _O_BINARY, 0, err, pv);
    }
}
