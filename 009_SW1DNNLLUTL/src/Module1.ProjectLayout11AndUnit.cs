/*
 * Converts logging settings between a LoggingSettingData object and a raw byte layout addressed by
 * fixed offsets: hz writes the layout and ia reads it back. The two mirror the same offsets, so a
 * change to one needs the same change in the other. Both copy the stored code page into the shared
 * static CSettingBinary2.m_iUnitCodePage before they handle the name and format strings. The
 * remaining methods work on older unit-file records: they free buffers, size an extension block,
 * stamp a checksum footer and header, and fill device and logging-type records.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Security;
using Microsoft.VisualC;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL;

internal partial class Module1 {
    /// <summary>
    /// Number of device slots copied in each direction. Device i sits at byte i*42 and its index
    /// int at 5590 + i*4, so slot 127 uses bytes 5334 and 6098, just before the trigger block at
    /// 6102.
    /// </summary>
    private const int LoggingDeviceCount = 128;

    /// <summary>
    /// Fills the layout from src and returns the same pointer. A code page of zero in src is
    /// replaced by the system default before it is stored and copied to the shared static.
    /// </summary>
    internal static unsafe ProjectFileVer11._LOGGINGSETTINGDATASTRUCT_VER11* hz(ProjectFileVer11._LOGGINGSETTINGDATASTRUCT_VER11* s, LoggingSettingData src) {
        byte* p = (byte*)s;
        int* codePage = (int*)(p + 7857);
        *codePage = src.ICodePage == 0 ? Encoding.Default.CodePage : src.ICodePage;
        CSettingBinary2.m_iUnitCodePage = *codePage;

        // Start from the default settings, then apply the given ones.
        WriteLoggingSettingFields(p, new LoggingSettingData(), true);
        // The trigger block and line counts keep the defaults unless src uses trigger logging,
        // because this second pass passes writeTrigger false otherwise.
        WriteLoggingSettingFields(p, src, src.LoggingTypeData.LoggingType == LoggingType.TriggerLogging);

        *(p + 8646) = (byte)src.LoggingSaveData.BFormatSettingEnable;
        // The format flag above, this format string and the forward byte below sit past the common
        // block. Only hz writes them, and ia reads them after its own sub-structures.
        jc((y*)(p + 8647), src.LoggingSaveData.strSaveFileFormat);
        *(p + 9159) = src.LoggingForwardSetting.BExtendForwardSetting;
        return s;
    }

    /// <summary>
    /// Writes the fields that hz stores twice: the name, 128 devices with their indexes, the type
    /// bytes, the interval, optionally the trigger block and line counts, then the CSV, save and
    /// forward blocks.
    /// </summary>
    private static unsafe void WriteLoggingSettingFields(byte* p, LoggingSettingData data, bool writeTrigger) {
        ja((x*)(p + 7793), data.StrLoggingName);
        for (int i = 0; i < LoggingDeviceCount; i++) {
            hj((ProjectFileVer9._DEVICEDATASTRUCT_9*)(p + i * 42), data.DeviceDataArray[i]);
            *(int*)(p + 5590 + i * 4) = data.IDeviceDataIndexArray[i];
        }

        LoggingTypeData typeData = data.LoggingTypeData;
        *(sbyte*)(p + 5376) = (sbyte)typeData.LoggingType;
        *(sbyte*)(p + 5377) = (sbyte)typeData.FileType;
        *(sbyte*)(p + 5378) = (sbyte)typeData.MemoryType;
        hn((ProjectFileVer10._LOGGINGINTERVALDATASTRUCT_10*)(p + 5379), data.LoggingIntervalData);

        if (writeTrigger) {
            hp((ProjectFileVer10._LOGGINGTRIGGERDATASTRUCT_10*)(p + 6102), data.LoggingTriggerData);
            LoggingLineData lineData = data.LoggingLineData;
            *(int*)(p + 6293) = lineData.IBeforeTriggerRecordLineValue;
            *(int*)(p + 6297) = lineData.IAfterTriggerRecordLineValue;
        }

        hb((ProjectFileVer9._LOGGINGCSVDATASTRUCT_9*)(p + 6301), data.LoggingCsvData);
        hd((ProjectFileVer9._LOGGINGSAVEDATASTRUCT_9*)(p + 7525), data.LoggingSaveData);
        hv((ProjectFileVer11._LOGGINGFORWARDSETTING_11*)(p + 7861), data.LoggingForwardSetting);
    }

    /// <summary>
    /// Reads the same offsets hz writes into a new object. A stored code page of zero is rewritten
    /// into the buffer itself, so the source memory changes.
    /// </summary>
    internal static unsafe LoggingSettingData ia(ProjectFileVer11._LOGGINGSETTINGDATASTRUCT_VER11* s) {
        byte* p = (byte*)s;
        LoggingSettingData result = new LoggingSettingData();

        int* codePage = (int*)(p + 7857);
        if (*codePage == 0) {
            // Shift_JIS
            *codePage = 932;
        }
        result.ICodePage = *codePage;
        CSettingBinary2.m_iUnitCodePage = *codePage;

        result.StrLoggingName = jb((x*)(p + 7793));
        for (int i = 0; i < LoggingDeviceCount; i++) {
            result.DeviceDataArray[i] = hk((ProjectFileVer9._DEVICEDATASTRUCT_9*)(p + i * 42));
            result.IDeviceDataIndexArray[i] = *(int*)(p + 5590 + i * 4);
        }

        LoggingTypeData typeData = new LoggingTypeData();
        typeData.LoggingType = (LoggingType)(*(sbyte*)(p + 5376));
        typeData.FileType = (FileType)(*(sbyte*)(p + 5377));
        typeData.MemoryType = (MemoryType)(*(sbyte*)(p + 5378));
        result.LoggingTypeData = typeData;

        result.LoggingIntervalData = ho((ProjectFileVer10._LOGGINGINTERVALDATASTRUCT_10*)(p + 5379));
        // Unlike hz, this always reads the trigger block and line counts, whatever the logging
        // type.
        result.LoggingTriggerData = hq((ProjectFileVer10._LOGGINGTRIGGERDATASTRUCT_10*)(p + 6102));

        LoggingLineData lineData = new LoggingLineData();
        lineData.IBeforeTriggerRecordLineValue = *(int*)(p + 6293);
        lineData.IAfterTriggerRecordLineValue = *(int*)(p + 6297);
        result.LoggingLineData = lineData;

        result.LoggingCsvData = hc((ProjectFileVer9._LOGGINGCSVDATASTRUCT_9*)(p + 6301));
        result.LoggingSaveData = he((ProjectFileVer9._LOGGINGSAVEDATASTRUCT_9*)(p + 7525));
        result.LoggingForwardSetting = hw((ProjectFileVer11._LOGGINGFORWARDSETTING_11*)(p + 7861));
        // These three lines overwrite fields of the save and forward objects built from 7525 and
        // 7861, so they must come after those reads.
        result.LoggingSaveData.BFormatSettingEnable = (SaveFileSettingType)(sbyte)(*(p + 8646));
        result.LoggingSaveData.strSaveFileFormat = jd((y*)(p + 8647));
        result.LoggingForwardSetting.BExtendForwardSetting = *(p + 9159);
        return result;
    }

    /// <summary>
    /// Frees the 32-bit pointers stored at offsets 22, 26, 30 and 34, skipping any that are zero.
    /// The slots are not cleared afterwards.
    /// </summary>
    internal static unsafe void jk(UnitFileVer6.tagLoggingForwardSetting* s) {
        byte* p = (byte*)s;
        for (int offset = 22; offset <= 34; offset += 4) {
            uint buffer = *(uint*)(p + offset);
            if (buffer != 0u) {
                delete((void*)buffer);
            }
        }
    }

    /// <summary>
    /// Returns a byte count from the flag word and the lengths at offsets 2 and 8. It is zero when
    /// no flag is set. Flags 1 gives len@2 + 4, flags 2 gives len@8 + 4, and flags 3 gives len@2 +
    /// len@8 + 6. Once the second length is added, the next pass breaks out.
    /// </summary>
    internal static unsafe uint jl(UnitFileVer6.tagExtendFunction* s) {
        byte* p = (byte*)s;
        uint size = 0u;
        ushort flags = *(ushort*)p;
        if (flags != 0) {
            size = 2u;
            int level = 0;
            for (int bit = 0; bit < 16; bit++) {
                if (level < 1 && ((1 << bit) & flags) != 0) {
                    size = *(ushort*)(p + 2) + size + 2u;
                    level = 1;
                } else if (level >= 2) {
                    break;
                }
                if (((2 << bit) & flags) != 0) {
                    size = *(ushort*)(p + 8) + size + 2u;
                    level = 2;
                }
            }
        }
        return size;
    }

    /// <summary>
    /// Computes a checksum over the bytes from startAddr up to endAddr and stores it in the footer.
    /// Null or reversed pointers leave the footer untouched.
    /// </summary>
    internal static unsafe void jw(UnitFileVer1._tagCommonFooter* s, sbyte* startAddr, sbyte* endAddr) {
        if (startAddr == null || endAddr == null || (nuint)startAddr > (nuint)endAddr) {
            return;
        }

        const uint polynomial = 0x04C11DB7u;
        uint[] table = new uint[256];
        // Builds a 256-entry table, MSB first: each entry shifts the byte through eight steps and
        // XORs in the polynomial when the top bit falls out. The table is rebuilt on every call.
        for (uint i = 0u; i < 256u; i++) {
            uint entry = i << 24;
            for (int j = 0; j < 8; j++) {
                uint mask = (entry & 0x80000000u) == 0u ? 0u : polynomial;
                entry = (entry << 1) ^ mask;
            }
            table[i] = entry;
        }

        // The running value starts as all ones. Each step indexes the table with its top byte XOR
        // the next data byte. No final inversion is applied.
        uint crc = uint.MaxValue;
        uint length = (uint)(endAddr - startAddr);
        byte* data = (byte*)startAddr;
        for (uint i = 0u; i < length; i++) {
            crc = table[((crc >> 24) ^ data[i]) & 0xFFu] ^ (crc << 8);
        }

        // Reverses the 32 bits, so bit 0 of crc becomes bit 31 of the stored value.
        uint reflected = 0u;
        for (int i = 0; i < 32; i++) {
            reflected |= ((crc >> i) & 1u) << (31 - i);
        }

        byte* p = (byte*)s;
        *(uint*)(p + 4) = reflected;
        // Sets the high bit of byte 2 and stores its complement in byte 3. For example, a byte 2
        // of 0x01 becomes 0x81, and byte 3 becomes 0x7E.
        byte footerFlags = (byte)(p[2] | 0x80);
        p[2] = footerFlags;
        p[3] = (byte)~footerFlags;
    }

    /// <summary>
    /// Stamps the current unit-file version into the header, followed by the system default code
    /// page narrowed to 16 bits.
    /// </summary>
    internal static unsafe UnitFileVer1._tagUnitFileInfo* jz(UnitFileVer1._tagUnitFileInfo* s) {
        byte* p = (byte*)s;
        *(ushort*)p = DataManager.UnitFileVersion;
        *(short*)(p + 2) = (short)Encoding.Default.CodePage;
        return s;
    }

    /// <summary>
    /// Reads an old logging-type record into src. The stored logging type is zero-based, so a
    /// stored 0 becomes LoggingType value 1. The name at offset 10 is read as a zero-terminated
    /// UTF-16 string, and src keeps its existing name when the first byte is zero.
    /// </summary>
    internal static unsafe void kc(UnitFileVer1.tagLoggingTypeDataStruct* s, LoggingSettingData src) {
        byte* p = (byte*)s;
        LoggingTypeData typeData = new LoggingTypeData();
        typeData.LoggingType = (LoggingType)(sbyte)(*(ushort*)(p + 4) + 1);
        typeData.FileType = (FileType)(sbyte)(*(ushort*)(p + 6));
        typeData.MemoryType = (MemoryType)(sbyte)(*(ushort*)(p + 8));
        src.LoggingTypeData = typeData;

        byte* name = p + 10;
        if (*name != 0) {
            src.StrLoggingName = new string((char*)name);
        }
    }

    /// <summary>
    /// Clears the buffer pointer at offset 10, so a later ke call finds nothing to free.
    /// </summary>
    internal static unsafe UnitFileVer1.tagLoggingIntervalDataStruct* kd(UnitFileVer1.tagLoggingIntervalDataStruct* s) {
        *(int*)((byte*)s + 10) = 0;
        return s;
    }

    /// <summary>
    /// Frees that buffer and zeroes the slot, so a second call does nothing.
    /// </summary>
    internal static unsafe void ke(UnitFileVer1.tagLoggingIntervalDataStruct* s) {
        uint* buffer = (uint*)((byte*)s + 10);
        if (*buffer != 0u) {
            delete((void*)*buffer);
            *buffer = 0u;
        }
    }

    /// <summary>
    /// Does nothing when src is null. Otherwise it stores the zero-based data type and a byte size
    /// chosen from it.
    /// </summary>
    internal static unsafe UnitFileVer1.tagDeviceDataStruct* kh(UnitFileVer1.tagDeviceDataStruct* s, DeviceData src) {
        if (src != null) {
            byte* p = (byte*)s;
            *(short*)p = 0;
            *(short*)(p + 2) = 0;
            // The type is stored one lower, so DataType 3 becomes 2 and gets size 4. DataType 0
            // wraps to 65535 and falls to the default case, which uses src.ISize.
            ushort dataType = (ushort)((ushort)src.DataType - 1u);
            *(ushort*)(p + 6) = dataType;
            switch (dataType) {
            case 0:
            case 1:
            case 3:
                *(short*)(p + 8) = 2;
                break;
            case 2:
            case 4:
            case 5:
            case 9:
                *(short*)(p + 8) = 4;
                break;
            case 6:
                *(short*)(p + 8) = 8;
                break;
            default:
                *(short*)(p + 8) = (short)src.ISize;
                break;
            }
            *(short*)(p + 14) = 0;
            *(short*)(p + 16) = 0;
            *(short*)(p + 18) = 0;
            *(short*)(p + 20) = 0;
            *(short*)(p + 22) = 0;
        }
        return s;
    }
}
