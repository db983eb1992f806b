using System;
using System.Runtime.InteropServices;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using _LOGGINGSETTINGDATASTRUCT_VER2 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2;
using _FTPDATA = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5._FTPDATA;
using _LOGGINGFORWARDSETTING = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5._LOGGINGFORWARDSETTING;
using UnitVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;

/// <summary>
/// Managed forms of the native helpers the converters call: memory, C string functions and the
/// fixed-length text fields, plus the short names under which the converters call each other.
/// </summary>
internal unsafe partial class Module1
{
    [DllImport("libc", EntryPoint = "mmap")]
    private static extern IntPtr MapMemory(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int UnmapMemory(IntPtr addr, UIntPtr length);

    // The converters keep block addresses in 32-bit fields, so on a 64-bit Unix process blocks
    // are mapped below 2 GB at addresses asked for in turn; elsewhere the process is expected
    // to be 32-bit.
    private static readonly bool s_bLowMapping = IntPtr.Size == 8 && Environment.OSVersion.Platform == PlatformID.Unix;
    private static long s_lNextAddress = 0x10000000;
    private static readonly object s_lock = new object();

    /// <summary>operator new: a zero-filled block, its length kept in the 8 bytes before it.</summary>
    internal static void* @new(uint size)
    {
        long total = size + 8L;
        byte* block = null;
        if (s_bLowMapping)
        {
            // Whole 64 KB pages; PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS.
            total = (total + 0xFFFF) & ~0xFFFFL;
            lock (s_lock)
            {
                for (int retry = 0; retry < 64 && block == null; retry++)
                {
                    IntPtr addr = MapMemory(new IntPtr(s_lNextAddress), (UIntPtr)(ulong)total, 0x3, 0x22, -1, IntPtr.Zero);
                    if (addr == new IntPtr(-1))
                    {
                        return null;
                    }
                    if ((long)addr + total <= int.MaxValue)
                    {
                        block = (byte*)addr;
                        s_lNextAddress = (long)addr + total;
                    }
                    else
                    {
                        // The address asked for was taken; try further on, wrapping below 2 GB.
                        UnmapMemory(addr, (UIntPtr)(ulong)total);
                        s_lNextAddress += 0x1000000;
                        if (s_lNextAddress + total > int.MaxValue)
                        {
                            s_lNextAddress = 0x10000000;
                        }
                    }
                }
            }
            if (block == null)
            {
                return null;
            }
        }
        else
        {
            block = (byte*)Marshal.AllocHGlobal(new IntPtr(total));
            for (long i = 0; i < total; i++)
            {
                block[i] = 0;
            }
        }
        *(long*)block = total;
        return block + 8;
    }

    /// <summary>operator delete for blocks from @new; null is ignored.</summary>
    internal static void delete(void* p)
    {
        if (p == null)
        {
            return;
        }
        byte* block = (byte*)p - 8;
        if (s_bLowMapping)
        {
            UnmapMemory((IntPtr)block, (UIntPtr)(ulong)(*(long*)block));
        }
        else
        {
            Marshal.FreeHGlobal((IntPtr)block);
        }
    }

    /// <summary>Length of s up to its NUL, at most max.</summary>
    internal static uint strnlen(sbyte* s, uint max)
    {
        uint len = 0;
        while (len < max && s[len] != 0)
        {
            len++;
        }
        return len;
    }

    /// <summary>Copies src with its NUL into dest of size bytes; 0 on success, 34 (ERANGE) and an empty dest when it does not fit.</summary>
    internal static int strcpy_s(sbyte* dest, uint size, sbyte* src)
    {
        uint len = strnlen(src, size);
        if (len >= size)
        {
            if (size > 0)
            {
                dest[0] = 0;
            }
            return 34;
        }
        for (uint i = 0; i <= len; i++)
        {
            dest[i] = src[i];
        }
        return 0;
    }

    /// <summary>File version of a unit file (data version at offset 64).</summary>
    internal static ushort im(byte[] src)
    {
        return BitConverter.ToUInt16(src, 64);
    }

    /// <summary>File type of a unit file (0 common file, 1 logging setting file).</summary>
    internal static int ij(byte[] src)
    {
        return BitConverter.ToUInt16(src, 0);
    }

    /// <summary>Writes text into a field of size bytes in the unit code page, NUL-padded.</summary>
    internal static void ik(string value, sbyte* dest, int size)
    {
        byte[] bytes = Encoding.GetEncoding(CSettingBinary.m_iUnitCodePage).GetBytes(value ?? "");
        for (int i = 0; i < size; i++)
        {
            dest[i] = (sbyte)(i < bytes.Length ? bytes[i] : 0);
        }
    }

    /// <summary>Reads text from a field of size bytes in the unit code page, up to its NUL.</summary>
    private static string GetFixedText(sbyte* src, int size)
    {
        return new string(src, 0, (int)strnlen(src, (uint)size), Encoding.GetEncoding(CSettingBinary.m_iUnitCodePage));
    }

    internal static void hl(k* t, string src)
    {
        ik(src, (sbyte*)t, 16);
    }

    internal static string hm(k* t)
    {
        return GetFixedText((sbyte*)t, 16);
    }

    internal static void hn(l* t, string src)
    {
        ik(src, (sbyte*)t, 32);
    }

    internal static string ho(l* t)
    {
        return GetFixedText((sbyte*)t, 32);
    }

    internal static void hp(m* t, string src)
    {
        ik(src, (sbyte*)t, 7);
    }

    internal static string hq(m* t)
    {
        return GetFixedText((sbyte*)t, 7);
    }

    internal static void hr(n* t, string src)
    {
        ik(src, (sbyte*)t, 8);
    }

    internal static string hs(n* t)
    {
        return GetFixedText((sbyte*)t, 8);
    }

    internal static void ht(o* t, string src)
    {
        ik(src, (sbyte*)t, 514);
    }

    internal static string hu(o* t)
    {
        return GetFixedText((sbyte*)t, 514);
    }

    internal static void hv(p* t, string src)
    {
        ik(src, (sbyte*)t, 64);
    }

    internal static string hw(p* t)
    {
        return GetFixedText((sbyte*)t, 64);
    }

    internal static void SetFixedLenString(FixedLenString* t, string src)
    {
        ik(src, (sbyte*)t, 32);
    }

    internal static string GetFixedLenString(FixedLenString* t)
    {
        return GetFixedText((sbyte*)t, 32);
    }

    internal static void SetFixedStringToBinString(FixedBinString* t, string src)
    {
        ik(src, (sbyte*)t, 64);
    }

    internal static string GetFixedStringFromBinString(FixedBinString* t)
    {
        return GetFixedText((sbyte*)t, 64);
    }

    // The converters call one another under these names as well.
    internal static _OUTPUTTYPEDATASTRUCT* fx(_OUTPUTTYPEDATASTRUCT* t, OutputTypeData src)
    {
        return SetOutputTypeData(t, src);
    }

    internal static _OUTPUTTYPEDATASTRUCT* SetBinOutputTypeData(_OUTPUTTYPEDATASTRUCT* t, OutputTypeData src)
    {
        return SetOutputTypeData(t, src);
    }

    internal static _DEVICEDATASTRUCT* fz(_DEVICEDATASTRUCT* t, DeviceData src)
    {
        return SetDeviceData(t, src);
    }

    internal static DeviceData ga(_DEVICEDATASTRUCT* t)
    {
        return GetDeviceData(t);
    }

    internal static DeviceData GetBinDeviceData(_DEVICEDATASTRUCT* t)
    {
        return GetDeviceData(t);
    }

    internal static _LOGGINGINTERVALDATASTRUCT* gd(_LOGGINGINTERVALDATASTRUCT* t, LoggingIntervalData src)
    {
        return SetLoggingIntervalData(t, src);
    }

    internal static _LOGGINGINTERVALDATASTRUCT* SetBinLoggingInterval(_LOGGINGINTERVALDATASTRUCT* t, LoggingIntervalData src)
    {
        return SetLoggingIntervalData(t, src);
    }

    internal static LoggingIntervalData ge(_LOGGINGINTERVALDATASTRUCT* t)
    {
        return GetLoggingIntervalData(t);
    }

    internal static LoggingIntervalData GetBinLoggingInterval(_LOGGINGINTERVALDATASTRUCT* t)
    {
        return GetLoggingIntervalData(t);
    }

    internal static _LOGGINGTRIGGERDATASTRUCT* gf(_LOGGINGTRIGGERDATASTRUCT* t, LoggingTriggerData src)
    {
        return SetLoggingTriggerData(t, src);
    }

    internal static _LOGGINGTRIGGERDATASTRUCT* SetBinLoggingTrigger(_LOGGINGTRIGGERDATASTRUCT* t, LoggingTriggerData src)
    {
        return SetLoggingTriggerData(t, src);
    }

    internal static LoggingTriggerData gg(_LOGGINGTRIGGERDATASTRUCT* t)
    {
        return GetLoggingTriggerData(t);
    }

    internal static LoggingTriggerData GetBinLoggingTrigger(_LOGGINGTRIGGERDATASTRUCT* t)
    {
        return GetLoggingTriggerData(t);
    }

    internal static _LOGGINGCSVDATASTRUCT* SetBinLoggingCsv(_LOGGINGCSVDATASTRUCT* t, LoggingCsvData src)
    {
        return gj(t, src);
    }

    internal static LoggingCsvData GetBinLoggingCsv(_LOGGINGCSVDATASTRUCT* t)
    {
        return gk(t);
    }

    internal static _LOGGINGSAVEDATASTRUCT* SetBinLoggingSave(_LOGGINGSAVEDATASTRUCT* t, LoggingSaveData src)
    {
        return gl(t, src);
    }

    internal static LoggingSaveData GetBinLoggingSave(_LOGGINGSAVEDATASTRUCT* t)
    {
        return gm(t);
    }

    internal static _LOGGINGSETTINGDATASTRUCT_VER2* SetBinLogSetting(_LOGGINGSETTINGDATASTRUCT_VER2* t, LoggingSettingData src)
    {
        return gp(t, src);
    }

    internal static FtpData gs(_FTPDATA* t)
    {
        return GetBinFtpData(t);
    }

    internal static _LOGGINGFORWARDSETTING* gt(_LOGGINGFORWARDSETTING* t, LoggingForwardSetting src)
    {
        return SetBinLoggingForwardSetting(t, src);
    }

    /// <summary>Writes the CSV output block of a unit file; the mirror of GetLoggingCsvData.</summary>
    internal static UnitVer1.tagLoggingOutSettiong* SetLoggingCsvData(UnitVer1.tagLoggingOutSettiong* t, LoggingCsvData src)
    {
        t->wOutputFlag = (ushort)((src.BDateOutput ? 0x01 : 0) | (src.BDataCollectionIntervalOutput ? 0x02 : 0)
            | (src.BStepNoOutput ? 0x04 : 0) | (src.BProgramNameOutput ? 0x08 : 0) | (src.BTriggerOutput ? 0x10 : 0)
            | (src.BIndexOutput ? 0x20 : 0) | (src.BDeviceCommentOutput ? 0x40 : 0) | (src.BFileCommentOutput ? 0x80 : 0));
        ik(src.StrFileComment, t->szFileComment, 514);
        // The date format is read back in the system code page.
        byte[] format = Encoding.Default.GetBytes(src.StrDateFormat ?? "");
        for (int i = 0; i < 170; i++)
        {
            t->szDateFormat[i] = (sbyte)(i < format.Length ? format[i] : 0);
        }
        ik(src.StrTriggerOccurrence, t->szTriggerOccurrence, 34);
        switch (src.DeviceCommentDriveNo)
        {
            case DeviceCommentDriveNo.Drive2:
                t->wDriveNo = 2;
                break;
            case DeviceCommentDriveNo.Drive4:
                t->wDriveNo = 4;
                break;
            default:
                t->wDriveNo = 0;
                break;
        }
        // The 8-character comment file name is padded with blanks, which the reader trims.
        ik((src.StrDeviceCommentFileName ?? "").PadRight(8), t->szDeviceCommentFile, 14);
        t->szDeviceCommentFile[8] = 0;
        return t;
    }

    /// <summary>Reads one device record of a unit file; the mirror of it (the name is kept apart).</summary>
    internal static DeviceData GetDeviceData(UnitVer1.tagDeviceDataStruct* t)
    {
        DeviceData ret = new DeviceData();
        ret.DataType = (DataType)(t->wDataType + 1);
        // The writer stores the byte length of the fixed-length types 0 to 6 there, not a size.
        ret.ISize = t->wDataType <= 6 ? 1 : t->wSize;
        if (0 < t->wDataType && t->wDataType < 7)
        {
            OutputTypeData output = new OutputTypeData();
            output.NumberCsvOutputType = (NumberCsvOutputType)(t->wOutputType & 0xFF);
            output.IDigit = t->wOutputType >> 8;
            ret.OutputTypeData = output;
        }
        return ret;
    }
}
