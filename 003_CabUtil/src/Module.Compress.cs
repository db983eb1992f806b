internal partial class Module
{
    public unsafe static void* fci_mem_alloc(uint cb)
    {
        return malloc(cb);
    }

    public unsafe static void fci_mem_free(void* memory)
    {
        free(memory);
    }

    /// <summary>
    /// Scales both values down by 8 until done is at most 10,000,000, so done * 100 cannot overflow
    /// a uint. For example, 20,000,000 of 40,000,000 becomes 2,500,000 of 5,000,000 and yields 50.
    /// A total that is or becomes zero yields 0.
    /// </summary>
    public static int get_percentage(uint done, uint total)
    {
        while (done > 10000000u)
        {
            done >>= 3;
            total >>= 3;
        }
        return (total == 0u) ? 0 : (int)((done * 100u) / total);
    }

    /// <summary>
    /// Returns 1 whatever it is given and leaves *pccab unchanged.
    /// </summary>
    public unsafe static int get_next_cabinet(CCAB* pccab, uint cbPrevCab, void* pv)
    {
        return 1;
    }

    /// <summary>
    /// Returns 0 for every file and ignores its arguments.
    /// </summary>
    public unsafe static int file_placed(CCAB* pccab, sbyte* pszFile, int cbFile, int fContinuation, void* pv)
    {
        return 0;
    }

    /// <summary>
    /// Stores the file name in the string at offset 4 of the object and the path name in the one at
    /// offset 8.
    /// </summary>
    public unsafe static void SetFileSource(GCCabUtilCompress* compress, sbyte* szFileName, sbyte* szPathName)
    {
        Assign((ATL.CStringT*)((byte*)compress + 4), szFileName);
        Assign((ATL.CStringT*)((byte*)compress + 8), szPathName);
    }

    /// <summary>
    /// Clears the int at offset 40 before each run, then returns CompressWithCab's result.
    /// </summary>
    public unsafe static int Compress(GCCabUtilCompress* compress)
    {
        *(int*)((byte*)compress + 40) = 0;
        return CompressWithCab(compress);
    }

    public unsafe static void CompressFileName(GCCabUtilCompress* compress, sbyte* lpcFileName, sbyte* lpcStrippedName)
    {
        // _mbsrchr steps over double-byte characters, so a trail byte equal to a backslash is not
        // taken as a separator; C:\dir\a.txt gives a.txt.
        byte* lpcChSep = _mbsrchr((byte*)lpcFileName, '\\');

        // without a separator the whole name is copied, otherwise only what follows it
        sbyte* source = (lpcChSep == null) ? lpcFileName : (sbyte*)(lpcChSep + 1);
        sbyte* target = lpcStrippedName;
        // Copies up to and including the terminating zero, so lpcStrippedName needs room for it.
        sbyte current;
        do
        {
            current = *source;
            *target = current;
            source++;
            target++;
        } while (current != 0);
    }

    public unsafe static void GetExactFileSize(GCCabUtilCompress* compress, sbyte* szFileName, uint dwSizeLow)
    {
    }
}
