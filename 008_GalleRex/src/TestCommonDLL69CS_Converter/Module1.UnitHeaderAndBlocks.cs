/*
 * Converts unit logging settings between LoggingSettingData and the native version 1 block, and
 * reads and writes the forward and extended save blocks that later versions reach through 32-bit
 * addresses. The writers put each variable part (the device records with their names, and each FTP
 * text) into a block from @new and store that block's address as an int. The readers cast those
 * ints back through uint to pointers, so a block must stay allocated until it has been read. ed
 * and ee mirror each other over the device block. SetForwardBlock and GetForwardBlock serve the
 * version 4, 7 and 8 forward layouts alike, because versions 7 and 8 wrap the version 4 block in
 * their forward member.
 */
using System.Collections.Generic;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using Ver4 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer4;
using Ver7 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer7;
using Ver8 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer8;
using ProjectVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using ProjectVer7 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer7;
using Ver1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;

namespace TestCommonDLL69CS_Converter
{
    /// <summary>
    /// Unit setting file converters: the version 1 logging block, the forward and extended save
    /// blocks that the extension entries point to, and the header.
    /// </summary>
    internal partial class Module1
    {
        /// <summary>
        /// Goes to the global allocator, whose zero-filled blocks keep their length in the 8 bytes
        /// before the returned pointer; only delete reads that prefix back.
        /// </summary>
        internal unsafe static void* @new(uint size)
        {
            return global::Module1.@new(size);
        }

        internal unsafe static void delete(void* p)
        {
            global::Module1.delete(p);
        }

        /// <summary>Clears the 64-byte header and stores the CRC (0 where none is computed).</summary>
        internal unsafe static Ver1._tagCommonHedder* ii(Ver1._tagCommonHedder* t, ushort crc)
        {
            byte* p = (byte*)t;
            // sizeof covers the whole header, so every byte becomes 0; wCrc is set after the loop,
            // which would otherwise wipe it.
            for (int i = 0; i < sizeof(Ver1._tagCommonHedder); i++)
            {
                p[i] = 0;
            }
            t->wCrc = crc;
            return t;
        }

        /// <summary>
        /// Writes the version 1 part of a logging setting file. The devices in use go to a new
        /// block at UDSetDataAddr: one 8-byte record each, then their names, NUL-separated, in
        /// 10-byte units. Text is written in CSettingBinary.m_iUnitCodePage.
        /// </summary>
        internal unsafe static Ver1.tagLoggingSettingDataStruct* ed(Ver1.tagLoggingSettingDataStruct* t, LoggingSettingData src)
        {
            global::Module1.io(&t->loggingType, src);
            global::Module1.hb(&t->loggingInterval, src.LoggingIntervalData);
            global::Module1.gf(&t->loggingTrigger, src.LoggingTriggerData);
            t->loggingLine.iBeforeTriggerRecordLineValue = src.LoggingLineData.IBeforeTriggerRecordLineValue;
            t->loggingLine.iAfterTriggerRecordLineValue = src.LoggingLineData.IAfterTriggerRecordLineValue;
            global::Module1.SetLoggingCsvData(&t->loggingOut, src.LoggingCsvData);
            global::Module1.SetLoggingSave(&t->loggingSave, src);

            Encoding enc = Encoding.GetEncoding(CSettingBinary.m_iUnitCodePage);
            List<int> slots = new List<int>();
            List<byte> names = new List<byte>();
            // Only non-null entries are stored, and each record keeps its array index in wSlotNo,
            // so gaps in DeviceDataArray come back in place through ee; a null StrDeviceStart
            // still takes its NUL byte.
            for (int i = 0; i < src.DeviceDataArray.Length; i++)
            {
                if (src.DeviceDataArray[i] != null)
                {
                    slots.Add(i);
                    names.AddRange(enc.GetBytes(src.DeviceDataArray[i].StrDeviceStart ?? ""));
                    names.Add(0);
                }
            }
            // Names are stored in whole 10-byte units, rounded up. Example: devices at slots 0 and
            // 3 named D0 and M10 in a one-byte code page give D0, NUL, M10, NUL, which is 7 bytes.
            // nameCount is then (7 + 9) / 10 = 1 and the block holds 2 * 8 + 10 = 26 bytes:
            // records at 0 and 8, names from 16 to 22, and zeros up to 25.
            int nameCount = (names.Count + 9) / 10;
            // The allocator zero-fills, so the bytes after the last name read as NUL without
            // further writes.
            byte* data = (byte*)@new((uint)(slots.Count * 8 + nameCount * 10));
            for (int j = 0; j < slots.Count; j++)
            {
                Ver1.tagDeviceDataStruct* rec = (Ver1.tagDeviceDataStruct*)(data + j * 8);
                global::Module1.it(rec, src.DeviceDataArray[slots[j]]);
                rec->wSlotNo = (ushort)slots[j];
            }
            for (int j = 0; j < names.Count; j++)
            {
                // Names start right after the last record, at slots.Count * 8, with no padding,
                // which is where ee looks for them.
                data[slots.Count * 8 + j] = names[j];
            }
            t->deviceDataCon.wDeviceCount = (ushort)slots.Count;
            t->deviceDataCon.wNameCount = (ushort)nameCount;
            // The pointer is kept as a 32-bit int, so it holds the whole address only when the
            // block lies below 2 GB, which is where the global allocator places it on 64-bit Unix.
            t->deviceDataCon.UDSetDataAddr = (int)data;
            return t;
        }

        /// <summary>Reads the version 1 part of a logging setting file; the devices come from UDGetDataAddr, one row each in stored order.</summary>
        internal unsafe static LoggingSettingData ee(Ver1.tagLoggingSettingDataStruct* t)
        {
            LoggingSettingData ret = new LoggingSettingData();
            ret.ICodePage = CSettingBinary.m_iUnitCodePage;
            global::Module1.ip(&t->loggingType, ret);
            ret.LoggingIntervalData = global::Module1.hc(&t->loggingInterval);
            ret.LoggingTriggerData = global::Module1.gg(&t->loggingTrigger);
            LoggingLineData line = new LoggingLineData();
            line.IBeforeTriggerRecordLineValue = t->loggingLine.iBeforeTriggerRecordLineValue;
            line.IAfterTriggerRecordLineValue = t->loggingLine.iAfterTriggerRecordLineValue;
            ret.LoggingLineData = line;
            ret.LoggingCsvData = global::Module1.GetLoggingCsvData(&t->loggingOut);
            ret.LoggingSaveData = global::Module1.GetLoggingSaveData(&t->loggingSave, ret);

            // The stored int goes through uint, so on a 64-bit process it is zero-extended rather
            // than sign-extended.
            byte* data = (byte*)(uint)t->deviceDataCon.UDGetDataAddr;
            int count = t->deviceDataCon.wDeviceCount;
            // Names start after count 8-byte records, as ed lays them out; nameEnd caps every
            // strnlen at the end of the name area, so a last name without a NUL stops there.
            sbyte* name = (sbyte*)(data + count * 8);
            sbyte* nameEnd = name + t->deviceDataCon.wNameCount * 10;
            for (int j = 0; j < count; j++)
            {
                Ver1.tagDeviceDataStruct* rec = (Ver1.tagDeviceDataStruct*)(data + j * 8);
                DeviceData device = global::Module1.GetDeviceData(rec);
                // Each name is read up to its NUL, and the pointer then skips that NUL too: with
                // D0, NUL, M10, NUL the first pass reads 2 bytes and moves on 3, and the second
                // reads M10.
                int len = (int)global::Module1.strnlen(name, (uint)(nameEnd - name));
                device.StrDeviceStart = new string(name, 0, len, Encoding.GetEncoding(CSettingBinary.m_iUnitCodePage));
                name += len + 1;
                // The device goes back to the slot it was written from, and position j of
                // IDeviceDataIndexArray records that slot in stored order.
                ret.DeviceDataArray[rec->wSlotNo] = device;
                ret.IDeviceDataIndexArray[j] = rec->wSlotNo;
            }
            return ret;
        }

        /// <summary>New NUL-less copy of a text; its byte length goes to len, and 0 is returned for empty text.</summary>
        private unsafe static int NewText(string value, ushort* len)
        {
            // Null and empty text both give address 0 and length 0 with no block allocated; the
            // bytes are copied without a NUL, so readers must go by the stored length.
            byte[] bytes = Encoding.GetEncoding(CSettingBinary.m_iUnitCodePage).GetBytes(value ?? "");
            *len = (ushort)bytes.Length;
            if (bytes.Length == 0)
            {
                return 0;
            }
            byte* p = (byte*)@new((uint)bytes.Length);
            for (int i = 0; i < bytes.Length; i++)
            {
                p[i] = bytes[i];
            }
            return (int)p;
        }

        private unsafe static string GetText(int addr, ushort len)
        {
            return addr == 0 ? "" : new string((sbyte*)(uint)addr, 0, len, Encoding.GetEncoding(CSettingBinary.m_iUnitCodePage));
        }

        private unsafe static void SetForwardBlock(Ver4.tagLoggingForwardSetting* t, LoggingForwardSetting src)
        {
            FtpData ftp = src.FtpSetting ?? new FtpData();
            t->bTransferEnable = (byte)(src.BTransferEnable ? 1 : 0);
            t->cFtpModeType = (byte)ftp.FtpModeType;
            t->wTimeOut = (ushort)src.ITimeOut;
            t->wRetryTime = (ushort)src.IRetryTime;
            // Each of the four texts gets a block of its own, or address 0 when empty, and its
            // byte length lands in the matching length field.
            t->pServerName = NewText(ftp.StrFtpServerName, &t->wServerNameLen);
            t->pUserName = NewText(ftp.StrLoginUserName, &t->wUserNameLen);
            t->pDirectry = NewText(ftp.StrDirectry, &t->wDirectryLen);
            t->pPassword = NewText(ftp.StrLoginPassword, &t->wPasswordLen);
        }

        private unsafe static LoggingForwardSetting GetForwardBlock(Ver4.tagLoggingForwardSetting* t)
        {
            LoggingForwardSetting ret = new LoggingForwardSetting();
            FtpData ftp = new FtpData();
            ret.BTransferEnable = t->bTransferEnable != 0;
            ftp.FtpModeType = (FtpModeType)t->cFtpModeType;
            ret.ITimeOut = t->wTimeOut;
            ret.IRetryTime = t->wRetryTime;
            ftp.StrFtpServerName = GetText(t->pServerName, t->wServerNameLen);
            ftp.StrLoginUserName = GetText(t->pUserName, t->wUserNameLen);
            ftp.StrDirectry = GetText(t->pDirectry, t->wDirectryLen);
            ftp.StrLoginPassword = GetText(t->pPassword, t->wPasswordLen);
            ret.FtpSetting = ftp;
            return ret;
        }

        /// <summary>Fills a forward block; its texts get blocks of their own.</summary>
        internal unsafe static Ver7.tagLoggingForwardSetting* jp(Ver7.tagLoggingForwardSetting* t, LoggingForwardSetting src)
        {
            // Versions 7 and 8 hold the version 4 forward layout in their forward member, so the
            // same writer serves both.
            SetForwardBlock(&t->forward, src);
            return t;
        }

        internal unsafe static Ver8.tagLoggingForwardSetting* jy(Ver8.tagLoggingForwardSetting* t, LoggingForwardSetting src)
        {
            SetForwardBlock(&t->forward, src);
            return t;
        }

        /// <summary>Reads the forward block at the address kept in an extension entry.</summary>
        internal unsafe static LoggingForwardSetting jh(uint addr)
        {
            // In version 4 the forward block sits at the address itself, whereas jq and jz take
            // the address of the wrapper and step to its forward member.
            return GetForwardBlock((Ver4.tagLoggingForwardSetting*)addr);
        }

        internal unsafe static LoggingForwardSetting jq(uint addr)
        {
            return GetForwardBlock(&((Ver7.tagLoggingForwardSetting*)addr)->forward);
        }

        internal unsafe static LoggingForwardSetting jz(uint addr)
        {
            return GetForwardBlock(&((Ver8.tagLoggingForwardSetting*)addr)->forward);
        }

        /// <summary>Fills the extended save block: format enable, format text and its parts.</summary>
        internal unsafe static Ver8.tagExtendSaveSetting* ku(Ver8.tagExtendSaveSetting* t, LoggingSaveData src)
        {
            // The enum value is stored in one byte. hv writes the text NUL-padded into the fixed
            // field, and SetExtendSaveDateFormat receives the same text, with null turned into
            // empty.
            t->bFormatSettingEnable = (byte)src.BFormatSettingEnable;
            global::Module1.hv(&t->szSaveFileFormat, src.strSaveFileFormat);
            global::Module1.SetExtendSaveDateFormat(t, src.strSaveFileFormat ?? "");
            return t;
        }

        internal unsafe static ExtendSaveSetting la(uint addr)
        {
            // Only the enable byte and the format text are read back; hw stops at the first NUL or
            // at the field end.
            Ver8.tagExtendSaveSetting* t = (Ver8.tagExtendSaveSetting*)addr;
            ExtendSaveSetting ret = new ExtendSaveSetting();
            ret.BFormatSettingEnable = (SaveFileSettingType)t->bFormatSettingEnable;
            ret.strSaveFileFormat = global::Module1.hw(&t->szSaveFileFormat);
            return ret;
        }

        /// <summary>
        /// Sets bit 0 of wCount and fills the first entry only when src holds non-default values,
        /// as en does for version 7.
        /// </summary>
        internal unsafe static Ver8.tagExtendFunction* ez(Ver8.tagExtendFunction* t, LoggingForwardSetting src)
        {
            // When src is null or IsDefault returns true, t is left untouched, so wCount and the
            // entry keep whatever was there; otherwise bit 0 is ORed in and the other bits of
            // wCount stay as they were.
            if (null != src && false == src.IsDefault())
            {
                t->wCount = (short)((int)t->wCount | (int)0x0001);//拡張機能の対象が1つ増えた
                ev(&t->dataFunctionIndividual, src);
            }
            return t;
        }
    }
}
