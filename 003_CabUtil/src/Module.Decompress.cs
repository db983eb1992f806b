internal partial class Module
{
    public unsafe static void* fdi_mem_alloc(uint cb)
    {
        return malloc(cb);
    }

    public unsafe static void fdi_mem_free(void* pv)
    {
        free(pv);
    }

    public unsafe static int file_open(sbyte* pszFile, int oflag, int pmode)
    {
        return _open(pszFile, oflag, pmode);
    }

    /// <summary>
    /// Returns _read's byte count; its -1 error value arrives as uint.MaxValue.
    /// </summary>
    public unsafe static uint file_read(int hf, void* pv, uint cb)
    {
        return (uint)_read(hf, pv, cb);
    }

    public unsafe static uint file_write(int hf, void* pv, uint cb)
    {
        return (uint)_write(hf, pv, cb);
    }

    public static int file_close(int hf)
    {
        return _close(hf);
    }

    /// <summary>
    /// dist and the result are 32-bit, so positions stay within _lseek's int range.
    /// </summary>
    public static int file_seek(int hf, int dist, int seektype)
    {
        return _lseek(hf, dist, seektype);
    }

    /// <summary>
    /// Stores szFileName in the string at offset 4; SetPathName fills the one at offset 8.
    /// </summary>
    public unsafe static void SetFileSource(GCCabUtilDecompress* decompress, sbyte* szFileName)
    {
        Assign((ATL.CStringT*)((byte*)decompress + 4), szFileName);
    }

    public unsafe static void SetPathName(GCCabUtilDecompress* decompress, sbyte* szPathName)
    {
        Assign((ATL.CStringT*)((byte*)decompress + 8), szPathName);
    }

    /// <summary>
    /// Empties the array at offset 12 and clears the int at offset 32, so a repeated call starts
    /// from an empty list, then returns DecompressWithCab's result.
    /// </summary>
    public unsafe static int Decompress(GCCabUtilDecompress* decompress)
    {
        SetSize((CStringArray*)((byte*)decompress + 12), 0, -1);
        *(int*)((byte*)decompress + 32) = 0;
        return DecompressWithCab(decompress);
    }

    /// <summary>
    /// Replaces the caller's list with a copy of the array at offset 12 and returns the int at
    /// offset 8 of szFileList, which GetSize reads as the element count.
    /// </summary>
    public unsafe static int GetFileList(GCCabUtilDecompress* decompress, CStringArray* szFileList)
    {
        SetSize(szFileList, 0, -1);
        Copy(szFileList, (CStringArray*)((byte*)decompress + 12));
        return *(int*)((byte*)szFileList + 8);
    }
}
