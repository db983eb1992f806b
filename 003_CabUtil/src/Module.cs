/*
 * Implements array, error, BSTR, variant, buffer and string-conversion helpers as static methods
 * over raw object pointers, reading fields at fixed byte offsets that assume 4-byte pointers. A
 * CStringArray keeps its element pointer at offset 4 and its count at offset 8; ElementAt, GetSize
 * and Add read these directly and leave growing and shrinking to the native SetAtGrow and SetSize.
 * CTempBuffer and CW2AEX keep a pointer at offset 0 that leads either to their own storage at
 * offset 4 or to a malloc block, and their destroy methods free only the latter. Failures become
 * exceptions through AtlThrow, and ResolveThunk caches a single version check in static state.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module
{
    /// <summary>
    /// The one HRESULT that AtlThrow maps to an MFC memory exception instead of an OLE one.
    /// </summary>
    private const int E_OUTOFMEMORY = -2147024882;
    /// <summary>
    /// Variant type written when a copy fails; the failing HRESULT then sits at offset 8.
    /// </summary>
    private const short VT_ERROR = 10;

    /// <summary>
    /// Valid indexes run from 0 to count - 1, and element n sits at data + n * 4, so index 2 is 8
    /// bytes in. Out-of-range indexes go to AfxThrowInvalidArgException; the null return is reached
    /// only if that call returns.
    /// </summary>
    public unsafe static ATL.CStringT* ElementAt(CStringArray* array, int nIndex)
    {
        if (nIndex >= 0 && nIndex < *(int*)((byte*)array + 8))
        {
            return (ATL.CStringT*)(*(byte**)((byte*)array + 4) + nIndex * 4);
        }
        AfxThrowInvalidArgException();
        return null;
    }

    public unsafe static int GetSize(CStringArray* array)
    {
        return *(int*)((byte*)array + 8);
    }

    /// <summary>
    /// Appends at the current count, so an empty array gets index 0 and SetAtGrow extends it by
    /// one.
    /// </summary>
    public unsafe static int Add(CStringArray* array, ATL.CStringT* newElement)
    {
        int index = *(int*)((byte*)array + 8);
        SetAtGrow(array, index, newElement);
        return index;
    }

    public unsafe static void RemoveAll(CStringArray* array)
    {
        SetSize(array, 0, -1);
    }

    public unsafe static void* CrtAllocate(uint nBytes)
    {
        return malloc(nBytes);
    }

    public unsafe static void CrtFree(void* p)
    {
        free(p);
    }

    /// <summary>
    /// Passes the pointers through int, so it holds only where pointers are 4 bytes; returns the
    /// previous pointer.
    /// </summary>
    public unsafe static void* InterlockedExchangePointer(void** pp, void* pNew)
    {
        return (void*)InterlockedExchange((int*)pp, (int)pNew);
    }

    public static uint GetConversionACP()
    {
        return 3u;
    }

    /// <summary>
    /// E_OUTOFMEMORY becomes an MFC memory exception; any other HRESULT becomes an OLE exception
    /// carrying hr.
    /// </summary>
    public static void AtlThrow(int hr)
    {
        if (hr == E_OUTOFMEMORY)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    public static void AtlThrowLastWin32()
    {
        uint dwErr = GetLastError();

        // convert a Win32 error (from GetLastError) into a FACILITY_WIN32 failed hr
        uint hr;
        // Zero and codes with the top bit set pass through unchanged; a positive code keeps its
        // low 16 bits, so error 5 becomes 0x80070005.
        if ((int)dwErr <= 0)
        {
            hr = dwErr;
        }
        else
        {
            hr = (dwErr & 0x0000FFFFu) | 0x80070000u;
        }
        AtlThrow((int)hr);
    }

    /// <summary>
    /// The low bit of thunkVersionFlags marks that isWin9x is filled in, so GetVersion is queried
    /// once and later calls reuse the answer; the chosen function is then stored atomically in
    /// *ppThunk.
    /// </summary>
    public unsafe static void ResolveThunk(void** ppThunk, void* pfnWin9x, void* pfnNT)
    {
        if ((thunkVersionFlags & 1u) == 0u)
        {
            thunkVersionFlags |= 1u;
            isWin9x = ((GetVersion() >> 31) & 1u) != 0u;
        }
        void* function = isWin9x ? pfnWin9x : pfnNT;
        InterlockedExchange((int*)ppThunk, (int)function);
    }

    /// <summary>
    /// Copies the single 64-bit span value.
    /// </summary>
    [SpecialName]
    public unsafe static ATL.CFileTimeSpan* Assign(ATL.CFileTimeSpan* target, ATL.CFileTimeSpan* span)
    {
        *(long*)target = *(long*)span;
        return target;
    }

    [SpecialName]
    public unsafe static CArchive* Assign(CArchive* target, CArchive* arSrc)
    {
        ConstructString((ATL.CStringT*)((byte*)target + 20));
        return target;
    }

    [SpecialName]
    public unsafe static CDumpContext* Assign(CDumpContext* target, CDumpContext* dcSrc)
    {
        return target;
    }

    /// <summary>
    /// Copies by byte length, so embedded zeros and odd byte counts survive, and a null source
    /// gives a null target. If a non-null source yields no copy, target is already null when
    /// AtlThrow raises out of memory.
    /// </summary>
    [SpecialName]
    public unsafe static ATL.CComBSTR* Assign(ATL.CComBSTR* target, ATL.CComBSTR* src)
    {
        ushort* source = *(ushort**)src;
        ushort* copy;
        if (source == null)
        {
            copy = null;
        }
        else
        {
            copy = SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
        }
        *(ushort**)target = copy;
        if (*(ushort**)src != null && copy == null)
        {
            AtlThrow(E_OUTOFMEMORY);
        }
        return target;
    }

    /// <summary>
    /// Returns a new BSTR that the caller owns and must free; a null BSTR gives null.
    /// </summary>
    public unsafe static ushort* Copy(ATL.CComBSTR* bstr)
    {
        ushort* source = *(ushort**)bstr;
        if (source == null)
        {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)source, SysStringByteLen(source));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe static bool IsEmpty(ATL.CComBSTR* bstr)
    {
        return *(ushort**)bstr == null;
    }

    /// <summary>
    /// The type field is zeroed first so VariantCopy, which clears its destination, finds nothing
    /// to release. On failure no exception is thrown; target becomes VT_ERROR with the HRESULT at
    /// offset 8.
    /// </summary>
    [SpecialName]
    public unsafe static ATL.CComVariant* Assign(ATL.CComVariant* target, ATL.CComVariant* varSrc)
    {
        *(short*)target = 0;
        int hr = VariantCopy((tagVARIANT*)target, (tagVARIANT*)varSrc);
        if (hr < 0)
        {
            *(short*)target = VT_ERROR;
            *(int*)((byte*)target + 8) = hr;
        }
        return target;
    }

    /// <summary>
    /// Returns VariantCopy's HRESULT unchanged and, unlike InternalCopy, does not mark target as
    /// VT_ERROR.
    /// </summary>
    public unsafe static int Copy(ATL.CComVariant* target, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)target, pSrc);
    }

    /// <summary>
    /// Unlike the Assign overload it does not reset target first, so target must already hold a
    /// valid variant.
    /// </summary>
    public unsafe static void InternalCopy(ATL.CComVariant* target, tagVARIANT* pSrc)
    {
        int hr = VariantCopy((tagVARIANT*)target, pSrc);
        if (hr < 0)
        {
            *(short*)target = VT_ERROR;
            *(int*)((byte*)target + 8) = hr;
        }
    }

    /// <summary>
    /// A null head marks an empty list of heap nodes.
    /// </summary>
    [SpecialName]
    public unsafe static ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* ConstructBufferManager(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* manager)
    {
        *(void**)manager = null;
        return manager;
    }

    /// <summary>
    /// Each block carries an 8-byte header whose first pointer links to the previous head; 100
    /// requested bytes take a 108-byte block, and the caller gets node + 8, the same address
    /// GetData returns. On failure null comes back and the list is untouched.
    /// </summary>
    public unsafe static void* Allocate(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager* manager, uint nRequestedSize)
    {
        ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* node = (ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode*)malloc(nRequestedSize + 8u);
        if (node == null)
        {
            return null;
        }
        *(void**)node = *(void**)manager;
        *(void**)manager = node;
        return (byte*)node + 8;
    }

    public unsafe static void* GetData(ATL._ATL_SAFE_ALLOCA_IMPL.CAtlSafeAllocBufferManager.CAtlSafeAllocBufferNode* node)
    {
        return (byte*)node + 8;
    }

    [SpecialName]
    public unsafe static ATL.CTempBuffer* ConstructTempBuffer(ATL.CTempBuffer* buffer)
    {
        *(void**)buffer = null;
        return buffer;
    }

    /// <summary>
    /// Frees only when the pointer is not the inline storage at offset 4; a pointer left null by
    /// ConstructTempBuffer reaches free(null), which does nothing.
    /// </summary>
    public unsafe static void DestroyTempBuffer(ATL.CTempBuffer* buffer)
    {
        if (*(byte**)buffer != (byte*)buffer + 4)
        {
            FreeHeap(buffer);
        }
    }

    public unsafe static sbyte* GetBuffer(ATL.CTempBuffer* buffer)
    {
        return *(sbyte**)buffer;
    }

    /// <summary>
    /// Up to 128 elements use the inline storage at offset 4 and more go to the heap: 128 stays
    /// inline, while 129 allocates 129 bytes. Elements are single bytes, so this matches
    /// AllocateBytes.
    /// </summary>
    public unsafe static sbyte* Allocate(ATL.CTempBuffer* buffer, uint nElements)
    {
        if (nElements > 128u)
        {
            AllocateHeap(buffer, nElements);
        }
        else
        {
            *(sbyte**)buffer = (sbyte*)((byte*)buffer + 4);
        }
        return *(sbyte**)buffer;
    }

    public unsafe static sbyte* AllocateBytes(ATL.CTempBuffer* buffer, uint nBytes)
    {
        if (nBytes > 128u)
        {
            AllocateHeap(buffer, nBytes);
        }
        else
        {
            *(sbyte**)buffer = (sbyte*)((byte*)buffer + 4);
        }
        return *(sbyte**)buffer;
    }

    public unsafe static void FreeHeap(ATL.CTempBuffer* buffer)
    {
        free(*(void**)buffer);
    }

    /// <summary>
    /// Throws before storing, so on failure the buffer keeps its previous pointer.
    /// </summary>
    public unsafe static void AllocateHeap(ATL.CTempBuffer* buffer, uint nBytes)
    {
        sbyte* memory = (sbyte*)malloc(nBytes);
        if (memory == null)
        {
            AtlThrow(E_OUTOFMEMORY);
        }
        *(sbyte**)buffer = memory;
    }

    /// <summary>
    /// Frees the converted text only when it is not the inline buffer at offset 4.
    /// </summary>
    public unsafe static void DestroyConversion(ATL.CW2AEX* conversion)
    {
        byte* text = *(byte**)conversion;
        if (text != (byte*)conversion + 4)
        {
            free(text);
        }
    }

    public unsafe static sbyte* GetString(ATL.CW2AEX* conversion)
    {
        return *(sbyte**)conversion;
    }

    public unsafe static void InitConversion(ATL.CW2AEX* conversion, ushort* psz, uint nCodePage)
    {
        if (psz == null)
        {
            *(sbyte**)conversion = null;
        }
        else
        {
            // Adding 1 counts the terminator, and doubling leaves room for a double-byte character
            // per UTF-16 unit: "abc" gives 4 and 8. At 64 or more characters the total exceeds 128
            // bytes and a malloc block is used.
            int nLengthW = lstrlenW(psz) + 1;
            int nLengthA = nLengthW << 1;
            if (nLengthA > 128)
            {
                sbyte* memory = (sbyte*)malloc((uint)nLengthA);
                *(sbyte**)conversion = memory;
                if (memory == null)
                {
                    AtlThrow(E_OUTOFMEMORY);
                }
            }
            // The terminator is converted too because nLengthW includes it; a 0 result is turned
            // into an exception built from GetLastError.
            if (WideCharToMultiByte(nCodePage, 0u, psz, nLengthW, *(sbyte**)conversion, nLengthA, null, null) == 0)
            {
                AtlThrowLastWin32();
            }
        }
    }
}
