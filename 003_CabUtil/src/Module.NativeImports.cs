/*
 * Declares the native entry points the module calls directly: C runtime memory, low-level file I/O
 * and string routines, MFC string and array members, Win32 file, time, locale and code-page
 * functions, cabinet context teardown, and OLE string and variant copies. Every declaration
 * combines PreserveSig with MethodImplOptions.Unmanaged, so each body is native code and its
 * return value comes back exactly as the native function gives it, with no HRESULT-to-exception
 * translation. SuppressUnmanagedCodeSecurity skips the code-access security stack walk on each
 * call. Members that act on an object, such as SetSize, Assign and SetAtGrow, take that object as
 * an explicit first pointer.
 */
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module
{
    /// <summary>
    /// Returns null when the block cannot be allocated; CrtAllocate and the fci and fdi allocators
    /// pass that null on, while Allocate, AllocateHeap and InitConversion test for it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void* malloc(uint size);

    /// <summary>
    /// Accepts null as a no-op, which lets DestroyTempBuffer reach it with a buffer that was never
    /// allocated.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void free(void* memory);

    /// <summary>
    /// Returns the address of the calling thread's errno, which the CRT I/O routines set when they
    /// fail.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int* _errno();

    /// <summary>
    /// Returns the number of bytes read, 0 at end of file, or -1 on error.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int _read(int handle, void* buffer, uint count);

    /// <summary>
    /// Returns the number of bytes written or -1 on error; a count below the one requested can mean
    /// the disk is full.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int _write(int handle, void* buffer, uint count);

    /// <summary>
    /// Returns 0 on success and -1 when the handle is not open.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern int _close(int handle);

    /// <summary>
    /// Moves relative to origin (SEEK_SET, SEEK_CUR or SEEK_END) and returns the new position, or
    /// -1 on error.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern int _lseek(int handle, int offset, int origin);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int remove(sbyte* path);

    /// <summary>
    /// Counts bytes before the terminating zero, not characters of a multibyte string.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern uint strlen(sbyte* text);

    /// <summary>
    /// Returns a unique name in a block from malloc that the caller must release with free, or null
    /// on failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* _tempnam(sbyte* directory, sbyte* prefix);

    /// <summary>
    /// Each Construct and Destroy pair builds and tears down an object in memory the caller already
    /// owns; every constructed object needs its Destroy call before that memory is freed.
    /// </summary>
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern CStringArray* ConstructStringArray(CStringArray* array);

    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern ATL.CStringT* ConstructString(ATL.CStringT* text);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void DestroyString(ATL.CStringT* text);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void DestroyStringArray(CStringArray* array);

    /// <summary>
    /// Copies a zero-terminated string into an existing string object and returns that object.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern ATL.CStringT* Assign(ATL.CStringT* target, sbyte* source);

    /// <summary>
    /// Finds the last occurrence of a character, respecting double-byte characters of the current
    /// multibyte code page; returns null when it is absent.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern byte* _mbsrchr(byte* text, uint character);

    /// <summary>
    /// Raises an MFC exception; ElementAt calls it for an index out of range.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern void AfxThrowInvalidArgException();

    /// <summary>
    /// Stores a copy of element at index, first growing the array when index is at or past the
    /// current size; Add relies on this to append.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void SetAtGrow(CStringArray* array, int index, ATL.CStringT* element);

    /// <summary>
    /// Writes out a stream's buffered data; a null stream flushes every open output stream.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int fflush(_iobuf* stream);

    /// <summary>
    /// Returns INVALID_FILE_ATTRIBUTES on failure, with the reason in GetLastError.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern uint GetFileAttributesA(sbyte* fileName);

    /// <summary>
    /// FAT times store seconds in two-second steps, so an odd second is lost here and
    /// DosDateTimeToFileTime cannot bring it back.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int FileTimeToDosDateTime(_FILETIME* fileTime, ushort* fatDate, ushort* fatTime);

    /// <summary>
    /// Shifts a UTC file time by the current time-zone offset; LocalFileTimeToFileTime is the
    /// reverse step.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int FileTimeToLocalFileTime(_FILETIME* fileTime, _FILETIME* localFileTime);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int CloseHandle(void* handle);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int GetFileInformationByHandle(void* file, _BY_HANDLE_FILE_INFORMATION* information);

    /// <summary>
    /// Returns INVALID_HANDLE_VALUE, not null, on failure; a handle it does return must be closed
    /// with CloseHandle.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void* CreateFileA(sbyte* fileName, uint desiredAccess, uint shareMode, _SECURITY_ATTRIBUTES* securityAttributes, uint creationDisposition, uint flagsAndAttributes, void* templateFile);

    /// <summary>
    /// Releases memory from native operator new; DeleteArray is the counterpart for new[], and the
    /// two are not interchangeable with each other or with free.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void delete(void* memory);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void DeleteArray(void* memory);

    /// <summary>
    /// Appends source after destination's terminator, so destination must have room for both
    /// strings and one zero.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* strcat(sbyte* destination, sbyte* source);

    /// <summary>
    /// Returns the string object's own buffer, which is valid only until that string is changed or
    /// destroyed.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* GetString(ATL.CSimpleStringT* text);

    /// <summary>
    /// Releases a compression context and returns nonzero on success; FDIDestroy does the same for
    /// a decompression context.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int FCIDestroy(void* context);

    /// <summary>
    /// Copies another string object into target and returns target.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern ATL.CStringT* Assign(ATL.CStringT* target, ATL.CStringT* source);

    /// <summary>
    /// A newSize of 0 empties the array and destroys its strings, and a growBy of -1 keeps the
    /// current growth step; Decompress, GetFileList and RemoveAll use exactly this form.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void SetSize(CStringArray* array, int newSize, int growBy);

    /// <summary>
    /// Replaces target's elements with copies of source's, resizing target to match.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern void Copy(CStringArray* target, CStringArray* source);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int SetFileAttributesA(sbyte* fileName, uint attributes);

    /// <summary>
    /// A null time pointer leaves that time on the file unchanged.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int SetFileTime(void* file, _FILETIME* creationTime, _FILETIME* lastAccessTime, _FILETIME* lastWriteTime);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int LocalFileTimeToFileTime(_FILETIME* localFileTime, _FILETIME* fileTime);

    /// <summary>
    /// The result stays in the time zone of the FAT values, so LocalFileTimeToFileTime is needed
    /// when they hold local time.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int DosDateTimeToFileTime(ushort fatDate, ushort fatTime, _FILETIME* fileTime);

    /// <summary>
    /// Adds no terminating zero when source is count bytes or longer, and pads with zeros when it
    /// is shorter.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* strncpy(sbyte* destination, sbyte* source, uint count);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* strrchr(sbyte* text, int character);

    /// <summary>
    /// Returns nonzero and fills cabinetInfo when the open file is a cabinet.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int FDIIsCabinet(void* context, int file, FDICABINETINFO* cabinetInfo);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int FDIDestroy(void* context);

    /// <summary>
    /// Restores the stack guard page after a stack overflow has been handled; returns 0 on failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern int _resetstkoflw();

    /// <summary>
    /// Atomically stores value and returns what was there before; ResolveThunk and
    /// InterlockedExchangePointer build on it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int InterlockedExchange(int* target, int value);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern uint GetACP();

    /// <summary>
    /// With size 0 it returns the buffer size needed, terminator included; 0 means failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int GetLocaleInfoA(uint locale, uint type, sbyte* data, int size);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern uint GetThreadLocale();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int GetVersionExA(_OSVERSIONINFOA* versionInfo);

    /// <summary>
    /// A multiByteCount of -1 reads through the terminator, and a wideCharCount of 0 returns the
    /// size needed instead of converting; 0 means failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int MultiByteToWideChar(uint codePage, uint flags, sbyte* multiByte, int multiByteCount, ushort* wideChar, int wideCharCount);

    /// <summary>
    /// Returns the number of bytes written, or 0 on failure with the reason in GetLastError, which
    /// InitConversion turns into an exception.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int WideCharToMultiByte(uint codePage, uint flags, ushort* wideChar, int wideCharCount, sbyte* multiByte, int multiByteCount, sbyte* defaultChar, int* usedDefaultChar);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern void AfxThrowOleException(int hr);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern void AfxThrowMemoryException();

    /// <summary>
    /// Reads the calling thread's last Win32 error, so it must run before any other call can
    /// overwrite it, as in AtlThrowLastWin32.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern uint GetLastError();

    /// <summary>
    /// The high bit of the result is set on the Windows 9x family and clear on NT, which is the bit
    /// ResolveThunk tests.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern uint GetVersion();

    /// <summary>
    /// Compares without regard to case and returns a negative, zero or positive value.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int lstrcmpiA(sbyte* string1, sbyte* string2);

    /// <summary>
    /// Counts UTF-16 units before the terminator, so InitConversion adds 1 to include it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int lstrlenW(ushort* text);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern ushort* wcscpy(ushort* destination, ushort* source);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int lstrlenA(sbyte* text);

    /// <summary>
    /// CharLowerA and CharUpperA convert the string in place and return the same pointer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* CharLowerA(sbyte* text);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern sbyte* CharUpperA(sbyte* text);

    /// <summary>
    /// Returns the stored byte length, which may include embedded zeros; SysAllocStringByteLen
    /// copies exactly that many bytes and adds a terminator, so together they make an exact copy.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern uint SysStringByteLen(ushort* bstr);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern ushort* SysAllocStringByteLen(sbyte* source, uint length);

    /// <summary>
    /// Clears its destination before copying, so the destination must already hold a valid variant
    /// or VT_EMPTY; a failure comes back as a negative HRESULT.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int VariantCopy(tagVARIANT* destination, tagVARIANT* source);

    /// <summary>
    /// Returns CSTR_LESS_THAN, CSTR_EQUAL or CSTR_GREATER_THAN, or 0 on failure, rather than a
    /// signed difference.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int CompareStringA(uint locale, uint flags, sbyte* string1, int count1, sbyte* string2, int count2);

    /// <summary>
    /// When the buffer is too small it returns the size needed including the terminator; 0 means
    /// the variable is absent or the call failed.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern uint GetEnvironmentVariableA(sbyte* name, sbyte* buffer, uint size);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public unsafe static extern int GetStringTypeExA(uint locale, uint infoType, sbyte* source, int count, ushort* charType);
}
