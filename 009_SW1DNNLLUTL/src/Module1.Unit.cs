/*
 * Converts the logging setting record between the managed LoggingSettingData and a native record
 * whose interval, device, trigger, CSV and save settings sit in separate blocks that the record
 * points to with 32-bit addresses, and turns that record into a unit file image and back. eh
 * builds the native record and ei reads it back. Both set the shared static
 * CSettingBinary2.m_iUnitCodePage, so whichever ran last decides the code page later conversions
 * see. lh gives the packed size, and SettingDataToUnitFile copies the blocks after the record,
 * replacing each address with an offset. UnitFileToSettingData reverses that by giving every block
 * a fresh allocation, which FreeSettingData releases.
 */
using System;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer9;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer10;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer6;

/// <summary>
/// The logging setting record of unit setting files. A unit file holds the file head, the record
/// with each block's offset in place of its address, the blocks, the extension (version 6) and
/// the foot.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Block sizes shared by eh, lh, PutBlock and GetBlock, so changing one here moves every later
    /// offset in the unit file layout.
    /// </summary>
    private const int IntervalBlockSize = 211;
    private const int TriggerBlockSize = 191;
    private const int CsvBlockSize = 1224;
    // The version 9 save block, the format setting flag and the 512-byte save file format.
    private const int SaveBlockSize = 268 + 1 + 512;
    // A device entry of 24 bytes and its address record of 16 bytes.
    private const int DeviceBlockSize = 24 + 16;

    /// <summary>
    /// Reads the first 16-bit word of a head image, giving 0 when the array is null or shorter than
    /// 2 bytes.
    /// </summary>
    internal static ushort ka(byte[] src)
    {
        return (src == null || src.Length < 2) ? (ushort)0 : BitConverter.ToUInt16(src, 0);
    }

    /// <summary>
    /// Returns the word at byte 4, widened to int, so that -1 can mean "shorter than 6 bytes or
    /// null" apart from any stored value, including 0.
    /// </summary>
    internal static int js(byte[] src)
    {
        return (src == null || src.Length < 6) ? -1 : BitConverter.ToUInt16(src, 4);
    }

    /// <summary>
    /// True only when at least 8 bytes exist and the word at byte 6 equals the FX5CPU series
    /// number; jy tests the same word, so at most one of the two is true.
    /// </summary>
    internal static bool jx(byte[] src)
    {
        return src != null && src.Length >= 8 && BitConverter.ToUInt16(src, 6) == (ushort)ProjectPLCSeriesNo.ePLCSeries_FX5CPU;
    }

    /// <summary>
    /// Same word as jx, compared against the RCPU series number.
    /// </summary>
    internal static bool jy(byte[] src)
    {
        return src != null && src.Length >= 8 && BitConverter.ToUInt16(src, 6) == (ushort)ProjectPLCSeriesNo.ePLCSeries_RCPU;
    }

    /// <summary>
    /// Writes the version 1 record: the type and name in place, the interval, devices, trigger,
    /// CSV and save settings in blocks of their own.
    /// </summary>
    internal static tagLoggingSettingDataStruct* eh(tagLoggingSettingDataStruct* s, LoggingSettingData src)
    {
        // A code page of 0 in the managed data falls back to the code page of Encoding.Default, so
        // the record never stores 0.
        s->iCodePage = (src.ICodePage == 0) ? Encoding.Default.CodePage : src.ICodePage;
        CSettingBinary2.m_iUnitCodePage = s->iCodePage;

        tagLoggingTypeDataStruct* type = &s->TypeData;
        type->wSize = (ushort)sizeof(tagLoggingTypeDataStruct);
        // Stored one lower than the enum, as kc reads it.
        type->wLoggingType = (ushort)((int)src.LoggingTypeData.LoggingType - 1);
        type->wFileType = (ushort)src.LoggingTypeData.FileType;
        type->wMemoryType = (ushort)src.LoggingTypeData.MemoryType;
        // At most 31 characters are copied and the rest of the 32 slots are zero, so the name is
        // always terminated: a 40-character name keeps its first 31 characters, and slot 31 holds
        // '\0'.
        string name = src.StrLoggingName ?? "";
        for (int i = 0; i < 32; i++)
        {
            type->szName[i] = (i < Math.Min(name.Length, 31)) ? name[i] : '\0';
        }

        kd(&s->IntervalData);
        s->IntervalData.wSize = IntervalBlockSize;
        s->IntervalData.pInterval = (uint)hn((_LOGGINGINTERVALDATASTRUCT_10*)@new(IntervalBlockSize), src.LoggingIntervalData);

        // Non-null devices are counted first because the entries and their address records share
        // one allocation: count 24-byte entries, then count 16-byte address records. With 3
        // devices, 120 bytes are allocated and the addresses start at byte 72.
        int count = 0;
        foreach (DeviceData device in src.DeviceDataArray)
        {
            if (device != null)
            {
                count++;
            }
        }
        s->DeviceData.wSize = (ushort)sizeof(tagDeviceDataConStruct);
        s->DeviceData.wDeviceCount = (ushort)count;
        byte* entry = (byte*)@new((uint)(count * DeviceBlockSize));
        s->DeviceData.pDevice = (uint)entry;
        // The address records begin right after the last entry, and null devices are skipped in
        // both loops, so the count and the layout agree.
        byte* address = entry + count * 24;
        foreach (DeviceData device in src.DeviceDataArray)
        {
            if (device == null)
            {
                continue;
            }
            // kh fills the 24-byte entry. In the test that follows, subtracting 1 from the stored
            // type at byte 6 in ushort arithmetic turns 0 into 65535, so a single comparison
            // admits only the types 1 to 6.
            kh((tagDeviceDataStruct*)entry, device);
            // Format and digits at 10 and 12, read back by LoadDeviceData for stored types 1 to 6.
            if ((ushort)(*(ushort*)(entry + 6) - 1) <= 5)
            {
                // Binary files keep only the code from BinaryOutputCode at byte 10. CSV files keep
                // the format at byte 10 and the digit count at byte 12.
                if (src.LoggingTypeData.FileType == FileType.Binary)
                {
                    *(ushort*)(entry + 10) = BinaryOutputCode(device.OutputTypeData.NumberBinOutputType);
                }
                else
                {
                    *(ushort*)(entry + 10) = (ushort)device.OutputTypeData.NumberCsvOutputType;
                    *(ushort*)(entry + 12) = (ushort)device.OutputTypeData.IDigit;
                }
            }
            // The start device string is turned into the code structure, whose fields are packed
            // into the 16-byte address record: codes at 0 and 1, numbers at 2 and 6, modifiers at
            // 10 and 12, extension modifiers at 14 and 15.
            EDeviceName2 name2 = new EDeviceName2();
            DataManager.GetInstance().ConvertToEDevCodeFromString(device.StrDeviceStart, ref name2);
            address[0] = name2.cDevCode;
            address[1] = name2.cExtCode;
            *(uint*)(address + 2) = name2.wDevNo;
            *(uint*)(address + 6) = name2.wExtNo;
            *(ushort*)(address + 10) = name2.wDevMod;
            *(ushort*)(address + 12) = name2.wDevModInfo;
            address[14] = name2.wExtMod;
            address[15] = name2.wExtModInfo;
            // Both cursors advance together, so the i-th entry stays paired with the i-th address
            // record.
            entry += 24;
            address += 16;
        }

        // The before and after line counts live in the record itself; only the trigger settings go
        // into a separate block.
        InitTriggerData(&s->TriggerData);
        s->TriggerData.wSize = TriggerBlockSize;
        s->TriggerData.iBeforeTriggerLine = src.LoggingLineData.IBeforeTriggerRecordLineValue;
        s->TriggerData.iAfterTriggerLine = src.LoggingLineData.IAfterTriggerRecordLineValue;
        s->TriggerData.pTrigger = (uint)hp((_LOGGINGTRIGGERDATASTRUCT_10*)@new(TriggerBlockSize), src.LoggingTriggerData);

        InitOutSetting(&s->OutSetting);
        SetAdditionalInfoNone(&s->OutSetting.Info);
        // The CSV block is built after its additional information in the record is set to none.
        s->OutSetting.pOutSetting = (uint)hb((_LOGGINGCSVDATASTRUCT_9*)@new(CsvBlockSize), src.LoggingCsvData);

        InitLoggingSave(&s->SaveData);
        s->SaveData.wSize = SaveBlockSize;
        // hd fills the first 268 bytes, then the flag goes to byte 268 and the 512-byte format to
        // 269, giving 781 bytes = SaveBlockSize.
        byte* save = (byte*)@new(SaveBlockSize);
        hd((_LOGGINGSAVEDATASTRUCT_9*)save, src.LoggingSaveData);
        save[268] = (byte)src.LoggingSaveData.BFormatSettingEnable;
        jc((y*)(save + 269), src.LoggingSaveData.strSaveFileFormat);
        s->SaveData.pSave = (uint)save;
        return s;
    }

    /// <summary>
    /// Maps the six binary data types to the codes 1 to 6 stored at byte 10 of a device entry;
    /// every other type gives 0.
    /// </summary>
    private static ushort BinaryOutputCode(DataType type)
    {
        switch (type)
        {
            case DataType.WordUnsigned: return 1;
            case DataType.WordSigned: return 2;
            case DataType.DoubleWordUnsigned: return 3;
            case DataType.DoubleWordSigned: return 4;
            case DataType.FloatSingle: return 5;
            case DataType.FloatDouble: return 6;
            default: return 0;
        }
    }

    /// <summary>Reads the version 1 record written by eh.</summary>
    internal static LoggingSettingData ei(tagLoggingSettingDataStruct* s)
    {
        // Each block is read only when its address is non-zero, so a missing block leaves that
        // property as new LoggingSettingData sets it. The line data is always rebuilt from the
        // record's trigger fields, even without a trigger block.
        LoggingSettingData ret = new LoggingSettingData();
        ret.ICodePage = s->iCodePage;
        CSettingBinary2.m_iUnitCodePage = s->iCodePage;
        kc(&s->TypeData, ret);
        LoadDeviceData(&s->DeviceData, ret);
        if (s->IntervalData.pInterval != 0)
        {
            ret.LoggingIntervalData = ho((_LOGGINGINTERVALDATASTRUCT_10*)s->IntervalData.pInterval);
        }
        if (s->TriggerData.pTrigger != 0)
        {
            ret.LoggingTriggerData = hq((_LOGGINGTRIGGERDATASTRUCT_10*)s->TriggerData.pTrigger);
        }
        ret.LoggingLineData = new LoggingLineData();
        ret.LoggingLineData.IBeforeTriggerRecordLineValue = s->TriggerData.iBeforeTriggerLine;
        ret.LoggingLineData.IAfterTriggerRecordLineValue = s->TriggerData.iAfterTriggerLine;
        if (s->OutSetting.pOutSetting != 0)
        {
            ret.LoggingCsvData = hc((_LOGGINGCSVDATASTRUCT_9*)s->OutSetting.pOutSetting);
        }
        if (s->SaveData.pSave != 0)
        {
            byte* save = (byte*)s->SaveData.pSave;
            ret.LoggingSaveData = he((_LOGGINGSAVEDATASTRUCT_9*)save);
            // The byte is read through sbyte, so 0xFF becomes -1 rather than 255 before the enum
            // cast.
            ret.LoggingSaveData.BFormatSettingEnable = (SaveFileSettingType)(sbyte)save[268];
            ret.LoggingSaveData.strSaveFileFormat = jd((y*)(save + 269));
        }
        return ret;
    }

    /// <summary>Size of the version 1 record with its blocks, as a file holds it.</summary>
    internal static uint lh(tagLoggingSettingDataStruct* s)
    {
        // The size is the record plus each block that is present, with the device block at 40
        // bytes per device. With every block and 3 devices it is sizeof(record) + 211 + 120 + 191
        // + 1224 + 781 = sizeof(record) + 2527. UnitFileToSettingData uses the same sum as the
        // offset where the extension begins.
        uint size = (uint)sizeof(tagLoggingSettingDataStruct);
        size += (s->IntervalData.pInterval != 0) ? (uint)IntervalBlockSize : 0u;
        size += (s->DeviceData.pDevice != 0) ? (uint)(s->DeviceData.wDeviceCount * DeviceBlockSize) : 0u;
        size += (s->TriggerData.pTrigger != 0) ? (uint)TriggerBlockSize : 0u;
        size += (s->OutSetting.pOutSetting != 0) ? (uint)CsvBlockSize : 0u;
        size += (s->SaveData.pSave != 0) ? (uint)SaveBlockSize : 0u;
        return size;
    }

    /// <summary>
    /// The transfer entry: a forward setting block whose four texts (server, user, password,
    /// directory, UTF-16) are blocks of their own; the entry keeps the whole length.
    /// </summary>
    internal static tagIndividualClass* el(tagIndividualClass* s, LoggingForwardSetting src)
    {
        // A null FtpSetting is replaced by a new FtpData, so the port, modes and texts come from
        // its defaults.
        tagLoggingForwardSetting* f = (tagLoggingForwardSetting*)@new((uint)sizeof(tagLoggingForwardSetting));
        FtpData ftp = src.FtpSetting ?? new FtpData();
        f->wSize = (ushort)sizeof(tagLoggingForwardSetting);
        f->iTimeOut = src.ITimeOut;
        f->iRetryTime = src.IRetryTime;
        f->iPortNumber = ftp.IPortNumber;
        f->bTransferEnable = (byte)(src.BTransferEnable ? 1 : 0);
        f->bFtpModeType = (byte)ftp.FtpModeType;
        f->bFtpServerType = (byte)ftp.FtpServerType;
        f->bMatchDirectory = (byte)(src.BMatchDirectoryConfigurationEnable ? 1 : 0);
        f->bDeleteFile = (byte)(src.BDeleteFileEnable ? 1 : 0);
        f->bExtendForwardSetting = src.BExtendForwardSetting;
        // Each text gets its own buffer of one character more than its length. The length kept in
        // Function is the forward block plus every such buffer, for example texts of 5, 4, 0 and 3
        // characters add 12 + 10 + 2 + 8 = 32 bytes. That is the byte count SettingDataToUnitFile
        // writes for this entry.
        string[] texts = { ftp.StrFtpServerName, ftp.StrLoginUserName, ftp.StrLoginPassword, ftp.StrDirectry };
        int length = sizeof(tagLoggingForwardSetting);
        for (int i = 0; i < 4; i++)
        {
            string text = texts[i] ?? "";
            char* c = (char*)@new((uint)((text.Length + 1) * 2));
            for (int j = 0; j < text.Length; j++)
            {
                c[j] = text[j];
            }
            f->pText[i] = (uint)c;
            length += (text.Length + 1) * 2;
        }
        s->Function = (ushort)length;
        s->IRealSize = (uint)f;
        return s;
    }

    /// <summary>The file type entry: the format setting flag and the save file format.</summary>
    internal static tagIndividualClass* el(tagIndividualClass* s, LoggingSettingData src)
    {
        // The block is 513 bytes, the flag byte followed by the 512-byte format, and Function
        // holds that length for the file writer.
        byte* block = (byte*)@new(1 + 512);
        block[0] = (byte)src.LoggingSaveData.BFormatSettingEnable;
        jc((y*)(block + 1), src.LoggingSaveData.strSaveFileFormat);
        s->Function = 1 + 512;
        s->IRealSize = (uint)block;
        return s;
    }

    /// <summary>Reads the forward setting block at the given address.</summary>
    internal static LoggingForwardSetting ll(uint s)
    {
        // The four text fields must hold memory addresses, as el and UnitFileToSettingData leave
        // them, not file offsets; each string is read up to its first zero character.
        tagLoggingForwardSetting* f = (tagLoggingForwardSetting*)s;
        LoggingForwardSetting ret = new LoggingForwardSetting();
        ret.BTransferEnable = f->bTransferEnable != 0;
        ret.ITimeOut = f->iTimeOut;
        ret.IRetryTime = f->iRetryTime;
        ret.BMatchDirectoryConfigurationEnable = f->bMatchDirectory != 0;
        ret.BDeleteFileEnable = f->bDeleteFile != 0;
        ret.BExtendForwardSetting = f->bExtendForwardSetting;
        FtpData ftp = new FtpData();
        ftp.IPortNumber = f->iPortNumber;
        ftp.FtpModeType = (FtpModeType)f->bFtpModeType;
        ftp.FtpServerType = (FtpServerType)f->bFtpServerType;
        ftp.StrFtpServerName = new string((char*)f->pText[0]);
        ftp.StrLoginUserName = new string((char*)f->pText[1]);
        ftp.StrLoginPassword = new string((char*)f->pText[2]);
        ftp.StrDirectry = new string((char*)f->pText[3]);
        ret.FtpSetting = ftp;
        return ret;
    }

    /// <summary>Releases the blocks of a record and of its extension, then the record.</summary>
    internal static void FreeSettingData(tagLoggingSettingDataStructVer6* s)
    {
        // The blocks are released before the record because their addresses are read from it, and
        // the record itself is deleted last.
        ke(&s->Base.IntervalData);
        delete((void*)s->Base.DeviceData.pDevice);
        FreeTriggerData(&s->Base.TriggerData);
        delete((void*)s->Base.OutSetting.pOutSetting);
        ClearOutSetting(&s->Base.OutSetting);
        FreeLoggingSave(&s->Base.SaveData);
        FreeExtendFunction(&s->ExtendFunctionDatePtr);
        delete(s);
    }

    /// <summary>
    /// Makes a unit logging file: head, record with block offsets, blocks, the extension when
    /// asked (flag word, then per set bit the length and the block), and the foot.
    /// </summary>
    internal static byte[] SettingDataToUnitFile(tagLoggingSettingDataStructVer6* s, bool extend, ushort version, ProjectPLCSeriesNo series)
    {
        // The output array is the head, then the record with its blocks (plus the extension when
        // extend is set, sized by GetSettingDataSizeVer6), then the foot.
        int headSize = sizeof(_tagUnitFileInfo);
        int recordSize = extend ? (int)GetSettingDataSizeVer6(s) : (int)lh(&s->Base);
        byte[] ret = new byte[headSize + recordSize + sizeof(_tagCommonFooter)];
        fixed (byte* b = ret)
        {
            // jz prepares the head, after which the version, file type 1 and series are set.
            _tagUnitFileInfo* info = jz((_tagUnitFileInfo*)b);
            info->wDataVer = version;
            info->wFileType = 1;
            info->wPCType = (ushort)series;
            byte* rec = b + headSize;
            // The record is copied into the output and only the copy's address slots are
            // rewritten, so s keeps its memory addresses. PutBlock runs in a fixed order, and the
            // reader finds the extension at lh, which assumes the blocks are packed back to back
            // in this order.
            tagLoggingSettingDataStruct* copy = (tagLoggingSettingDataStruct*)rec;
            *copy = s->Base;
            int pos = sizeof(tagLoggingSettingDataStruct);
            PutBlock(rec, &copy->IntervalData.pInterval, IntervalBlockSize, ref pos);
            PutBlock(rec, &copy->DeviceData.pDevice, copy->DeviceData.wDeviceCount * DeviceBlockSize, ref pos);
            PutBlock(rec, &copy->TriggerData.pTrigger, TriggerBlockSize, ref pos);
            PutBlock(rec, &copy->OutSetting.pOutSetting, CsvBlockSize, ref pos);
            PutBlock(rec, &copy->SaveData.pSave, SaveBlockSize, ref pos);
            tagExtendFunction* ext = &s->ExtendFunctionDatePtr;
            // The extension is written only when asked for and at least one flag bit is set: the
            // flag word, then for each set bit a length word and its entry.
            if (extend && ext->Flag != 0)
            {
                *(short*)(rec + pos) = ext->Flag;
                pos += 2;
                if ((ext->Flag & (int)ExtendFunction.Transfer) != 0)
                {
                    *(ushort*)(rec + pos) = ext->Individualclass.Function;
                    pos += 2;
                    // The texts follow the forward block; their fields keep offsets from its start.
                    int start = pos;
                    tagLoggingForwardSetting* f = (tagLoggingForwardSetting*)(rec + pos);
                    *f = *(tagLoggingForwardSetting*)ext->Individualclass.IRealSize;
                    pos += sizeof(tagLoggingForwardSetting);
                    for (int i = 0; i < 4; i++)
                    {
                        // The text must be read from its memory address before the next line
                        // overwrites the field with its offset. With a forward block of size F,
                        // the first text lands at offset F and the second at F plus twice the
                        // first text's length plus 2.
                        string text = new string((char*)f->pText[i]);
                        f->pText[i] = (uint)(pos - start);
                        fixed (char* c = text)
                        {
                            // Only the characters are copied into space that is 2 bytes longer;
                            // the array was created zeroed, so those 2 bytes stay as the
                            // terminator.
                            Buffer.MemoryCopy(c, rec + pos, (text.Length + 1) * 2, text.Length * 2);
                        }
                        pos += (text.Length + 1) * 2;
                    }
                }
                if ((ext->Flag & (int)ExtendFunction.FileType) != 0)
                {
                    *(ushort*)(rec + pos) = ext->Individualclass2.Function;
                    pos += 2;
                    // The file type entry is copied raw, its length taken from Function.
                    Buffer.MemoryCopy((void*)ext->Individualclass2.IRealSize, rec + pos, ext->Individualclass2.Function, ext->Individualclass2.Function);
                    pos += ext->Individualclass2.Function;
                }
            }
            // jw receives the foot position and the file start, with everything written so far
            // lying between them.
            jw((_tagCommonFooter*)(rec + pos), (sbyte*)b, (sbyte*)(rec + pos));
        }
        return ret;
    }

    /// <summary>
    /// An absent block (slot 0) writes nothing and leaves pos unchanged. Otherwise the slot becomes
    /// the offset from the record start, which is never 0 because the record precedes every block,
    /// so 0 still means absent after the rewrite.
    /// </summary>
    private static void PutBlock(byte* rec, uint* slot, int size, ref int pos)
    {
        if (*slot != 0)
        {
            Buffer.MemoryCopy((void*)*slot, rec + pos, size, size);
            *slot = (uint)pos;
            pos += size;
        }
    }

    /// <summary>
    /// Rebuilds the record of a unit logging file in memory, each block at an address of its own;
    /// null when the file is too short to hold it. FreeSettingData releases it.
    /// </summary>
    internal static tagLoggingSettingDataStructVer6* UnitFileToSettingData(byte[] src, bool extend)
    {
        // end is where the foot starts; a file that cannot hold the head and the whole record
        // before it gives null.
        int headSize = sizeof(_tagUnitFileInfo);
        int end = src.Length - sizeof(_tagCommonFooter);
        if (end < headSize + sizeof(tagLoggingSettingDataStruct))
        {
            return null;
        }
        tagLoggingSettingDataStructVer6* s = (tagLoggingSettingDataStructVer6*)@new((uint)sizeof(tagLoggingSettingDataStructVer6));
        fixed (byte* b = src)
        {
            byte* rec = b + headSize;
            // The record is copied, and GetBlock then turns each non-zero offset, taken from the
            // record start, into a new block.
            s->Base = *(tagLoggingSettingDataStruct*)rec;
            GetBlock(rec, &s->Base.IntervalData.pInterval, IntervalBlockSize);
            GetBlock(rec, &s->Base.DeviceData.pDevice, s->Base.DeviceData.wDeviceCount * DeviceBlockSize);
            GetBlock(rec, &s->Base.TriggerData.pTrigger, TriggerBlockSize);
            GetBlock(rec, &s->Base.OutSetting.pOutSetting, CsvBlockSize);
            GetBlock(rec, &s->Base.SaveData.pSave, SaveBlockSize);
            // The extension is expected right after the last block, at the packed size that lh
            // gives.
            int pos = (int)lh(&s->Base);
            tagExtendFunction* ext = &s->ExtendFunctionDatePtr;
            // ew prepares the extension before anything is read, so it keeps that state when
            // extend is false or fewer than 2 bytes remain before the foot.
            ew(ext);
            if (extend && headSize + pos + 2 <= end)
            {
                ext->Flag = *(short*)(rec + pos);
                pos += 2;
                if ((ext->Flag & (int)ExtendFunction.Transfer) != 0)
                {
                    // The transfer entry is copied into a temporary block, and its text fields,
                    // which are offsets from the block start, are resolved inside that copy.
                    ushort length = *(ushort*)(rec + pos);
                    byte* block = (byte*)@new(length);
                    Buffer.MemoryCopy(rec + pos + 2, block, length, length);
                    tagLoggingForwardSetting* f = (tagLoggingForwardSetting*)block;
                    for (int i = 0; i < 4; i++)
                    {
                        string text = new string((char*)(block + f->pText[i]));
                        char* c = (char*)@new((uint)((text.Length + 1) * 2));
                        fixed (char* t = text)
                        {
                            Buffer.MemoryCopy(t, c, text.Length * 2, text.Length * 2);
                        }
                        // Each field now holds the address of a new buffer, which ll can read.
                        f->pText[i] = (uint)c;
                    }
                    // Only the forward block stays; its texts now have blocks of their own.
                    f = (tagLoggingForwardSetting*)@new((uint)sizeof(tagLoggingForwardSetting));
                    *f = *(tagLoggingForwardSetting*)block;
                    // Only the temporary copy is deleted; the text buffers stay owned by the
                    // forward block copied above.
                    delete(block);
                    ext->Individualclass.Function = length;
                    ext->Individualclass.IRealSize = (uint)f;
                    // pos moves past the length word and the entry, so the file type entry is read
                    // from the next position.
                    pos += 2 + length;
                }
                if ((ext->Flag & (int)ExtendFunction.FileType) != 0)
                {
                    // The file type entry is kept as one raw block with its length in Function,
                    // the same form the el overload for LoggingSettingData builds.
                    ushort length = *(ushort*)(rec + pos);
                    byte* block = (byte*)@new(length);
                    Buffer.MemoryCopy(rec + pos + 2, block, length, length);
                    ext->Individualclass2.Function = length;
                    ext->Individualclass2.IRealSize = (uint)block;
                }
            }
        }
        return s;
    }

    /// <summary>
    /// A slot of 0 means the block is absent and stays 0; otherwise the offset from the record
    /// start is replaced by a new block's address.
    /// </summary>
    private static void GetBlock(byte* rec, uint* slot, int size)
    {
        if (*slot != 0)
        {
            byte* block = (byte*)@new((uint)size);
            Buffer.MemoryCopy(rec + *slot, block, size, size);
            *slot = (uint)block;
        }
    }
}
