/*
 * Moves text between .NET strings and fixed-size byte fields in the unit code page, gives
 * converters second names, and hands out zeroed memory blocks whose addresses fit in 32 bits.
 * SetText and GetText both take their encoding from CSettingBinary2.m_iUnitCodePage at call time,
 * so a field must be read under the same code page setting it was written with. The many small
 * wrappers only fix the byte width of each field. @new and delete share s_blocks and s_nextAddress
 * under one lock: @new records each block's rounded length, and delete looks that length up to
 * release the block the same way it was obtained.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer6;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer9;

/// <summary>
/// The native helpers the converters call: fixed text fields, the converters known under a second
/// name, and the memory of the unit file records.
/// </summary>
internal unsafe partial class Module1
{
    //=====================================================
    // Fixed text fields: text in the unit code page, ended by a zero character, the rest zero filled
    //=====================================================

    internal static void SetText(sbyte* dst, int size, string src)
    {
        // A two-byte code page (Unicode) ends its text with a zero unit of two bytes.
        int unit = UnitEncoding().GetByteCount("\0");
        // A null src is handled like an empty text, so the whole field ends up zero.
        byte[] bytes = UnitEncoding().GetBytes(src ?? "");
        // Text is cut to size minus one unit, rounded down to whole units, so a zero unit always
        // follows it: size 11 with a two-byte unit allows (11-2)/2*2 = 8 bytes, and size 32 with a
        // one-byte unit allows 31.
        int count = Math.Min(bytes.Length, (size - unit) / unit * unit);
        // All size bytes are written, so bytes past the text are cleared rather than left from
        // earlier contents.
        for (int i = 0; i < size; i++)
        {
            dst[i] = (sbyte)(i < count ? bytes[i] : 0);
        }
    }

    internal static string GetText(sbyte* src, int size)
    {
        int unit = UnitEncoding().GetByteCount("\0");
        int count = 0;
        // Steps one unit at a time and stops at a unit whose first and last bytes are both zero,
        // or when no whole unit is left: bytes 41 00 42 00 00 00 with a two-byte unit give count
        // 4, and an unterminated field of size 11 reads 10 bytes.
        while (count + unit <= size && (src[count] != 0 || src[count + unit - 1] != 0))
        {
            count += unit;
        }
        return UnitEncoding().GetString((byte*)src, count);
    }

    private static Encoding UnitEncoding()
    {
        // Code page 0 selects Encoding.Default; any other value goes to Encoding.GetEncoding.
        return CSettingBinary2.m_iUnitCodePage == 0 ? Encoding.Default : Encoding.GetEncoding(CSettingBinary2.m_iUnitCodePage);
    }

    /// <summary>
    /// Each pair passes one field's full byte width, terminator included, to SetText or GetText;
    /// the pointer is only reinterpreted as bytes, so the width must match the field it addresses.
    /// </summary>
    internal static void ib(k* s, string t) { SetText((sbyte*)s, 16, t); }
    internal static string ic(k* s) { return GetText((sbyte*)s, 16); }
    internal static void id(l* s, string t) { SetText((sbyte*)s, 32, t); }
    internal static string ie(l* s) { return GetText((sbyte*)s, 32); }
    internal static void ig(m* s, string t) { SetText((sbyte*)s, 11, t); }
    internal static string ih(m* s) { return GetText((sbyte*)s, 11); }
    internal static void ii(n* s, string t) { SetText((sbyte*)s, 120, t); }
    internal static string ij(n* s) { return GetText((sbyte*)s, 120); }
    internal static void ik(o* s, string t) { SetText((sbyte*)s, 512, t); }
    internal static string il(o* s) { return GetText((sbyte*)s, 512); }
    internal static void im(p* s, string t) { SetText((sbyte*)s, 514, t); }
    internal static string io(p* s) { return GetText((sbyte*)s, 514); }
    internal static void ip(q* s, string t) { SetText((sbyte*)s, 64, t); }
    internal static string iq(q* s) { return GetText((sbyte*)s, 64); }
    internal static void ir(r* s, string t) { SetText((sbyte*)s, 128, t); }
    internal static string it(r* s) { return GetText((sbyte*)s, 128); }
    internal static void iu(u* s, string t) { SetText((sbyte*)s, 32, t); }
    internal static string iv(u* s) { return GetText((sbyte*)s, 32); }
    internal static void iy(w* s, string t) { SetText((sbyte*)s, 120, t); }
    internal static string iz(w* s) { return GetText((sbyte*)s, 120); }
    internal static void ja(x* s, string t) { SetText((sbyte*)s, 64, t); }
    internal static string jb(x* s) { return GetText((sbyte*)s, 64); }
    internal static void jc(y* s, string t) { SetText((sbyte*)s, 512, t); }
    internal static string jd(y* s) { return GetText((sbyte*)s, 512); }
    internal static void je(z* s, string t) { SetText((sbyte*)s, 514, t); }
    internal static string jf(z* s) { return GetText((sbyte*)s, 514); }
    internal static void jg(aa* s, string t) { SetText((sbyte*)s, 128, t); }
    internal static string jh(aa* s) { return GetText((sbyte*)s, 128); }
    internal static void ji(ab* s, string t) { SetText((sbyte*)s, 22, t); }
    internal static string jj(ab* s) { return GetText((sbyte*)s, 22); }

    /// <summary>A 32-byte text field (names, user, password).</summary>
    internal static void Printable(char* s, string t) { SetText((sbyte*)s, 32, t); }
    /// <summary>
    /// The char pointer is treated as bytes, so 32 counts bytes: up to 31 bytes of text with a
    /// one-byte unit, or 15 UTF-16 units with a two-byte one.
    /// </summary>
    internal static string Printable(char* s) { return GetText((sbyte*)s, 32); }

    /// <summary>A 64-byte text field (server name, directory).</summary>
    internal static void PrintableLong(char* s, string t) { SetText((sbyte*)s, 64, t); }
    /// <summary>
    /// The same with 64 bytes: up to 63 bytes of text, or 31 UTF-16 units.
    /// </summary>
    internal static string PrintableLong(char* s) { return GetText((sbyte*)s, 64); }

    //=====================================================
    // Converters the layouts share under a second name
    //=====================================================

    internal static _DEVICEDATASTRUCT* ConvertDeviceData(_DEVICEDATASTRUCT* s, DeviceData src) { return ff(s, src); }
    /// <summary>
    /// Each second name forwards its arguments and returns the wrapped converter's result
    /// unchanged, so both names stay interchangeable.
    /// </summary>
    internal static DeviceData ConvertDeviceData(_DEVICEDATASTRUCT* s) { return fg(s); }
    internal static _OUTPUTTYPEDATASTRUCT* ConvertOutputTypeData(_OUTPUTTYPEDATASTRUCT* s, OutputTypeData src) { return fd(s, src); }
    internal static _LOGGINGINTERVALDATASTRUCT* ConvertLoggingIntervalData(_LOGGINGINTERVALDATASTRUCT* s, LoggingIntervalData src) { return fj(s, src); }
    internal static LoggingIntervalData ConvertLoggingIntervalData(_LOGGINGINTERVALDATASTRUCT* s) { return fk(s); }
    internal static _LOGGINGTRIGGERDATASTRUCT* ConvertLoggingTriggerData(_LOGGINGTRIGGERDATASTRUCT* s, LoggingTriggerData src) { return fl(s, src); }
    internal static LoggingTriggerData ConvertLoggingTriggerData(_LOGGINGTRIGGERDATASTRUCT* s) { return fm(s); }
    internal static _LOGGINGCSVDATASTRUCT* ConvertLoggingCsvData(_LOGGINGCSVDATASTRUCT* s, LoggingCsvData src) { return fp(s, src); }
    internal static LoggingCsvData ConvertLoggingCsvData(_LOGGINGCSVDATASTRUCT* s) { return fq(s); }
    internal static _LOGGINGSAVEDATASTRUCT* ConvertLoggingSaveData(_LOGGINGSAVEDATASTRUCT* s, LoggingSaveData src) { return fr(s, src); }
    internal static LoggingSaveData ConvertLoggingSaveData(_LOGGINGSAVEDATASTRUCT* s) { return fs(s); }
    internal static _DEVICEDATASTRUCT_6* gd(_DEVICEDATASTRUCT_6* s, DeviceData src) { return ConvertDeviceData(s, src); }
    internal static DeviceData ge(_DEVICEDATASTRUCT_6* s) { return ConvertDeviceData(s); }
    internal static FtpData fy(_FTPDATA* s) { return ConvertFtpData(s); }
    internal static _LOGGINGFORWARDSETTING* fz(_LOGGINGFORWARDSETTING* s, LoggingForwardSetting src) { return ConvertLoggingForwardSetting(s, src); }
    /// <summary>
    /// The full name is needed: inside this global Module1 a bare Module1 would bind to this class,
    /// not to the namespaced one holding the version 9 converters.
    /// </summary>
    internal static _FTPDATA_9* gr(_FTPDATA_9* s, FtpData src) { return GalleRex.Elvivia.SW1DNN_LLUTL.Module1.SetFtpDataV9(s, src); }
    internal static FtpData gs(_FTPDATA_9* s) { return GalleRex.Elvivia.SW1DNN_LLUTL.Module1.GetFtpDataV9(s); }
    internal static _LOGGINGINTERVALDATASTRUCT_9* gv(_LOGGINGINTERVALDATASTRUCT_9* s, LoggingIntervalData src) { return GalleRex.Elvivia.SW1DNN_LLUTL.Module1.SetLoggingIntervalDataV9(s, src); }
    internal static LoggingIntervalData gw(_LOGGINGINTERVALDATASTRUCT_9* s) { return GalleRex.Elvivia.SW1DNN_LLUTL.Module1.GetLoggingIntervalDataV9(s); }
    internal static _LOGGINGTRIGGERDATASTRUCT_9* gx(_LOGGINGTRIGGERDATASTRUCT_9* s, LoggingTriggerData src) { return GalleRex.Elvivia.SW1DNN_LLUTL.Module1.SetLoggingTriggerDataV9(s, src); }
    internal static LoggingTriggerData gy(_LOGGINGTRIGGERDATASTRUCT_9* s) { return GalleRex.Elvivia.SW1DNN_LLUTL.Module1.GetLoggingTriggerDataV9(s); }

    //=====================================================
    // operator new / delete. The unit file records keep block addresses in 32-bit fields, so a
    // 64-bit process maps its blocks below 4 GB.
    //=====================================================

    private static readonly Dictionary<ulong, ulong> s_blocks = new Dictionary<ulong, ulong>();
    /// <summary>
    /// The address asked for next; blocks are sought between 0x10000000 and 0xF0000000 so their
    /// addresses fit the 32-bit fields of the records.
    /// </summary>
    private static ulong s_nextAddress = 0x10000000UL;

    [DllImport("libc", EntryPoint = "mmap")]
    private static extern IntPtr Mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int Munmap(IntPtr addr, UIntPtr length);

    [DllImport("kernel32.dll")]
    private static extern IntPtr VirtualAlloc(IntPtr address, UIntPtr size, uint type, uint protect);

    [DllImport("kernel32.dll")]
    private static extern bool VirtualFree(IntPtr address, UIntPtr size, uint type);

    /// <summary>
    /// Returns size zeroed bytes at an address below 4 GB, or throws OutOfMemoryException; the
    /// block is released with delete.
    /// </summary>
    internal static void* @new(uint size)
    {
        // The same lock in delete guards both s_blocks and s_nextAddress.
        lock (s_blocks)
        {
            // A request for no bytes (a setting without data rows) still gets a block of its own, as from operator new.
            ulong length = (Math.Max(size, 1u) + 0xFFFFUL) & ~0xFFFFUL;
            IntPtr block;
            // Lengths are rounded to 64 KB: size 538 gives 0x10000 and size 0x10001 gives 0x20000;
            // a block that would pass 0xF0000000 sends the hint back to the bottom.
            if (s_nextAddress + length > 0xF0000000UL)
            {
                // Freed ranges at the bottom are handed out again.
                s_nextAddress = 0x10000000UL;
            }
            // In a 32-bit process every address fits, so a plain heap block of the requested size
            // is taken.
            if (IntPtr.Size == 4)
            {
                block = Marshal.AllocHGlobal((int)size);
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS, with a low address as the hint;
                // where that address is taken the block lands elsewhere, and further ones are tried.
                block = Mmap((IntPtr)(long)s_nextAddress, (UIntPtr)length, 3, 0x22, -1, IntPtr.Zero);
                // While a mapping succeeds but lands above 4 GB, it is dropped and the hint moved
                // up 16 MB, wrapping to 0x10000000 before it would pass 0xF0000000, for at most 64
                // more tries; a failed mmap (-1) ends the loop at once.
                for (int retry = 0; retry < 64 && block != (IntPtr)(-1) && (ulong)(long)block > uint.MaxValue; retry++)
                {
                    Munmap(block, (UIntPtr)length);
                    s_nextAddress = s_nextAddress + 0x1000000UL + length > 0xF0000000UL ? 0x10000000UL : s_nextAddress + 0x1000000UL;
                    block = Mmap((IntPtr)(long)s_nextAddress, (UIntPtr)length, 3, 0x22, -1, IntPtr.Zero);
                }
            }
            else
            {
                // MEM_COMMIT | MEM_RESERVE, PAGE_READWRITE
                block = VirtualAlloc((IntPtr)(long)s_nextAddress, (UIntPtr)length, 0x3000, 4);
            }
            // Zero, -1 (mmap's failure value) and any address above 4 GB all count as failure;
            // VirtualAlloc given an address returns zero when that range cannot be had, and no
            // other address is tried there.
            if (block == IntPtr.Zero || block == (IntPtr)(-1) || (ulong)(long)block > uint.MaxValue)
            {
                // A Unix mapping that succeeded but still lies too high is unmapped before
                // throwing.
                if (IntPtr.Size == 8 && Environment.OSVersion.Platform == PlatformID.Unix && block != (IntPtr)(-1))
                {
                    Munmap(block, (UIntPtr)length);
                }
                throw new OutOfMemoryException();
            }
            // The next request is hinted just past this block.
            s_nextAddress = (ulong)(long)block + length;
            // delete finds the block by this address and takes the rounded length from here.
            s_blocks[(ulong)(long)block] = length;
            byte* p = (byte*)block;
            // Only the requested bytes are cleared; AllocHGlobal memory is not zeroed on its own,
            // so this gives zeroed records on each path.
            for (uint i = 0; i < size; i++)
            {
                p[i] = 0;
            }
            return p;
        }
    }

    internal static void delete(void* s)
    {
        lock (s_blocks)
        {
            ulong length;
            if (s == null || !s_blocks.TryGetValue((ulong)s, out length))
            {
                return;
            }
            s_blocks.Remove((ulong)s);
            // Each block is released by the means that obtained it, chosen by the same tests as in
            // @new; VirtualFree with MEM_RELEASE takes a size of zero and frees the whole
            // reservation.
            if (IntPtr.Size == 4)
            {
                Marshal.FreeHGlobal((IntPtr)s);
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // munmap is given the rounded length recorded by @new, not the requested size.
                Munmap((IntPtr)s, (UIntPtr)length);
            }
            else
            {
                // MEM_RELEASE
                VirtualFree((IntPtr)s, UIntPtr.Zero, 0x8000);
            }
        }
    }
}
