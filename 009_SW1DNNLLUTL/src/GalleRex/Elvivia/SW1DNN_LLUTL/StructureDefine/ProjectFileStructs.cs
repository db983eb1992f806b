/*
 * Declares the byte-packed layouts of the project file logging setting blocks, version by version,
 * which the converters overlay on raw file bytes through pointers. Versions 1, 2 and 5 and the
 * version 9 sub-blocks name their fields; most later blocks are opaque byte arrays whose offsets
 * live in the converter named in their summary. The setting block grows by appending: version 2
 * adds a code page to the version 1 block, version 5 adds the forward setting, and version 8
 * widens the device records from 26 to 42 bytes ahead of the same sequence. With Pack = 1 a
 * struct's size is the plain sum of its fields, so changing one field's width moves every later
 * offset and the file layout with it.
 */
using System.Runtime.InteropServices;

// Layouts of the setting blocks kept in R/FX5 project files. Every block is byte packed; the
// offsets are the ones the converters in Module1 read and write.

/// <summary>Fixed text fields of the setting blocks (size in bytes).</summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct k { public fixed sbyte v[16]; }
/// <summary>
/// Several sizes come under two names (32 as l and u, 120 as n and w, 64 as q and x, 512 as o and
/// y, 514 as p and z, 128 as r and aa); each is a separate type, so a pointer to one needs a cast
/// to pass as the other.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct l { public fixed sbyte v[32]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct m { public fixed sbyte v[11]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct n { public fixed sbyte v[120]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct o { public fixed sbyte v[512]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct p { public fixed sbyte v[514]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct q { public fixed sbyte v[64]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct r { public fixed sbyte v[128]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct u { public fixed sbyte v[32]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct w { public fixed sbyte v[120]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct x { public fixed sbyte v[64]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct y { public fixed sbyte v[512]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct z { public fixed sbyte v[514]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct aa { public fixed sbyte v[128]; }
[StructLayout(LayoutKind.Sequential, Pack = 1)] internal unsafe struct ab { public fixed sbyte v[22]; }

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagBufferCapacityData
    {
        /// <summary>
        /// 1 + 4 = 5 bytes; with Pack = 1 the int follows the presence byte at offset 1, unaligned.
        /// </summary>
        public sbyte HasValue;
        public int IBufferCapacity;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagAutoStartData
    {
        public sbyte BAutoStart;
        public sbyte BLoggingStop;
        public sbyte BTimerStop;
        /// <summary>
        /// 7 bytes: three flag bytes, then ITime at offset 3.
        /// </summary>
        public int ITime;
    }

    /// <summary>Ten buffer capacity entries from offset 0, then auto start and code page.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagSystemSettingData
    {
        /// <summary>
        /// The ten 5-byte tagBufferCapacityData entries as raw bytes: entry i starts at i * 5 and
        /// its capacity int at i * 5 + 1. Entry 9 ends at 50, where AutoStartData begins, and
        /// ICodePage follows at 57, for 61 bytes in all.
        /// </summary>
        public fixed byte BufferCapacityData[10 * 5];
        public tagAutoStartData AutoStartData;
        public int ICodePage;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _OUTPUTTYPEDATASTRUCT
    {
        /// <summary>
        /// 6 bytes: IDigit at offset 1 and NumberBinOutputType at 5.
        /// </summary>
        public sbyte NumberCsvOutputType;
        public int IDigit;
        public sbyte NumberBinOutputType;
    }

    /// <summary>26 bytes; the output type fields lead, as _OUTPUTTYPEDATASTRUCT.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _DEVICEDATASTRUCT
    {
        public sbyte NumberCsvOutputType;
        public int IDigit;
        public sbyte NumberBinOutputType;
        /// <summary>
        /// StrDeviceStart covers offsets 6 to 21; DataType is at 22, ISize at 23 to 24 and HasValue
        /// at 25, giving the 26 bytes.
        /// </summary>
        public k StrDeviceStart;
        public sbyte DataType;
        public short ISize;
        public sbyte HasValue;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGTYPEDATASTRUCT
    {
        public sbyte LoggingType;
        public sbyte FileType;
    }

    /// <summary>200 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGINTERVALDATASTRUCT
    {
        /// <summary>
        /// Offsets within the 200 bytes: IMilliSecond 1, ISecond 5, the six flags 9 to 14,
        /// StrExpressionDevice 15, StrConditionValue 49, StrProgram 60, IStepNumber 180,
        /// IInterruptPointerNo 187, IInterruptMultiple 191, DataType 195 and ISize 196 to 199.
        /// </summary>
        public sbyte LoggingIntervalType;
        public int IMilliSecond;
        public int ISecond;
        public sbyte BContinuous;
        public sbyte BTimeDesignation;
        public sbyte BDetailedSetting;
        public sbyte BLoggingCollectionEndtiming;
        public sbyte BLoggingCollectionDevice;
        public sbyte BLoggingCollectionStep;
        public l StrExpressionDevice;
        public sbyte ConditionalExpression2;
        public sbyte CardinalNumber;
        public m StrConditionValue;
        public n StrProgram;
        public int IStepNumber;
        public sbyte ExecutionCondition;
        public sbyte BloggingIntervalStart;
        public sbyte BInterrupt;
        public int IInterruptPointerNo;
        public int IInterruptMultiple;
        public sbyte DataType;
        public int ISize;
    }

    /// <summary>180 bytes: flags 0 to 4, device name 5, condition value 44, program 55.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGTRIGGERDATASTRUCT
    {
        /// <summary>
        /// Kept as raw bytes; _LOGGINGTRIGGERDATASTRUCT_9 spells out the same 180 bytes, with
        /// DataType at 37, ISize at 38 and the step number at 175.
        /// </summary>
        public fixed byte Data[180];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGLINEDATASTRUCT
    {
        public int IBeforeT;
        public int IAfterT;
    }

    /// <summary>1192 bytes: date format 1, trigger text 34, comment file 553, file comment 678.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGCSVDATASTRUCT
    {
        public fixed byte Data[1192];
    }

    /// <summary>212 bytes: file name 0, sizes 65 and 69, save format 82, folder flags 210 and 211.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSAVEDATASTRUCT
    {
        public fixed byte Data[212];
    }

    /// <summary>
    /// 5667 bytes: 128 devices of 26 bytes, type 3328, interval 3330, indices 3530, trigger 4042,
    /// lines 4222, CSV 4230, save 5422, name 5634, presence byte 5666.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT
    {
        public fixed byte DeviceData[128 * 26];
        public sbyte logType;
        public sbyte fileType;
        public _LOGGINGINTERVALDATASTRUCT struInterval;
        /// <summary>
        /// 128 ints, 512 bytes, filling offsets 3530 to 4041 between the interval and trigger
        /// blocks.
        /// </summary>
        public fixed int iDevice2DIndex[128];
        public _LOGGINGTRIGGERDATASTRUCT struTrigger;
        public _LOGGINGLINEDATASTRUCT struLine;
        public _LOGGINGCSVDATASTRUCT struCsv;
        public _LOGGINGSAVEDATASTRUCT struLocalFileSetting;
        public fixed sbyte cLogName[32];
        public sbyte bUse;

        /// <summary>The device entries, element by element.</summary>
        public _DEVICEDATASTRUCT* struDevice
        {
            // Returns the start of DeviceData as a device pointer; entry i lies 26 * i bytes in,
            // so entry 2 starts at 52 and entry 127 ends at 3328, where logType sits.
            get { fixed (byte* p = DeviceData) { return (_DEVICEDATASTRUCT*)p; } }
        }
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer2
{
    using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;

    /// <summary>The version 1 block followed by its code page.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER2
    {
        public fixed byte DeviceData[128 * 26];
        public sbyte logType;
        public sbyte fileType;
        public _LOGGINGINTERVALDATASTRUCT struInterval;
        public fixed int iDevice2DIndex[128];
        public _LOGGINGTRIGGERDATASTRUCT struTrigger;
        public _LOGGINGLINEDATASTRUCT struLine;
        public _LOGGINGCSVDATASTRUCT struCsv;
        public _LOGGINGSAVEDATASTRUCT struLocalFileSetting;
        public fixed sbyte cLogName[32];
        public sbyte bUse;
        /// <summary>
        /// iCodePage sits at 5667, right after bUse, which makes the block 5671 bytes.
        /// </summary>
        public int iCodePage;

        public _DEVICEDATASTRUCT* struDevice
        {
            get { fixed (byte* p = DeviceData) { return (_DEVICEDATASTRUCT*)p; } }
        }
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5
{
    using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;

    /// <summary>193 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _FTPDATA
    {
        /// <summary>
        /// Offsets: server name 0, user name 64, password 96, directory 128 and FtpMode 192;
        /// _FTPDATA_9 has the same sizes in the same order.
        /// </summary>
        public fixed sbyte cFtpServerName[64];
        public fixed sbyte cLoginUserName[32];
        public fixed sbyte cLoginPassword[32];
        public fixed sbyte cDirectry[64];
        public sbyte FtpMode;
    }

    /// <summary>202 bytes: flag 0, FTP data 1, timeout 194, retry 198 (both namings in use).</summary>
    [StructLayout(LayoutKind.Explicit, Pack = 1)]
    internal struct _LOGGINGFORWARDSETTING
    {
        /// <summary>
        /// Each pair of fields at one offset names the same bytes, so writing either member changes
        /// both; the FTP data fills offsets 1 to 193 and the two ints end at 202.
        /// </summary>
        [FieldOffset(0)] public sbyte UsedForwardinSetting;
        [FieldOffset(0)] public sbyte BTransferEnable;
        [FieldOffset(1)] public _FTPDATA struFtpData;
        [FieldOffset(1)] public _FTPDATA FtpSetting;
        [FieldOffset(194)] public int IDataForward_Timeout;
        [FieldOffset(194)] public int ITimeOut;
        [FieldOffset(198)] public int IDataForward_Retimer;
        [FieldOffset(198)] public int IRetryTime;
    }

    /// <summary>The version 2 block followed by the forward setting.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER5
    {
        public fixed byte DeviceData[128 * 26];
        public sbyte logType;
        public sbyte fileType;
        public _LOGGINGINTERVALDATASTRUCT struInterval;
        public fixed int iDevice2DIndex[128];
        public _LOGGINGTRIGGERDATASTRUCT struTrigger;
        public _LOGGINGLINEDATASTRUCT struLine;
        public _LOGGINGCSVDATASTRUCT struCsv;
        public _LOGGINGSAVEDATASTRUCT struLocalFileSetting;
        public fixed sbyte cLogName[32];
        public sbyte bUse;
        public int iCodePage;
        /// <summary>
        /// The forward setting starts at 5671, the end of the version 2 block, for 5873 bytes in
        /// all.
        /// </summary>
        public _LOGGINGFORWARDSETTING tmpLoggingForwardSetting;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer6
{
    /// <summary>42 bytes: output type 0 to 5, device 6, type 38, size 39, presence 41.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _DEVICEDATASTRUCT_6
    {
        public sbyte nCsvOutputType;
        public int nDigit;
        public sbyte nBinOutputType;
        /// <summary>
        /// 32 text bytes against 16 in version 1; with the other fields unchanged, that gives 42
        /// bytes instead of 26.
        /// </summary>
        public fixed sbyte cData[32];
        public sbyte nDataType;
        public short nDataSize;
        public sbyte IsUse;
    }

    /// <summary>7920 bytes; offsets in Module1.gf.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER6
    {
        public fixed byte Data[7920];
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer7
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _DEVICEDATASTRUCT_7 { public fixed byte Data[42]; }

    /// <summary>
    /// 196 bytes, 4 fewer than the 200-byte version 1 interval block; the 7916-byte version 7
    /// setting block is likewise 4 bytes smaller than the 7920 of version 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGINTERVALDATASTRUCT_7 { public fixed byte Data[196]; }

    /// <summary>7916 bytes; offsets in Module1.gl.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER7 { public fixed byte Data[7916]; }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer8
{
    using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
    using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5;

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _DEVICEDATASTRUCT_8 { public fixed byte Data[42]; }

    /// <summary>8434 bytes; the version 6 layout with the save format and extension at the end.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER8
    {
        /// <summary>
        /// Offsets: LoggingType 5376, interval 5378, index array 5578, trigger 6090, line counts
        /// 6270 and 6274, CSV 6278, save 7470, name 7682, CodePage 7714, forward setting 7718 to
        /// 7919, BFormatSettingEnable 7920, strSaveFileFormat 7921 to 8432 and
        /// BExtendForwardSetting 8433. The forward setting therefore ends at 7920, the size of the
        /// version 6 block.
        /// </summary>
        public fixed byte DeviceData[128 * 42];
        public sbyte LoggingType;
        public sbyte FileType;
        public _LOGGINGINTERVALDATASTRUCT LoggingIntervalData;
        public fixed int IDeviceDataIndexArray[128];
        public _LOGGINGTRIGGERDATASTRUCT LoggingTriggerData;
        public int IBeforeTriggerRecordLineValue;
        public int IAfterTriggerRecordLineValue;
        public _LOGGINGCSVDATASTRUCT LoggingCsvData;
        public _LOGGINGSAVEDATASTRUCT LoggingSaveData;
        public fixed sbyte StrLoggingName[32];
        /// <summary>
        /// Unlike versions 2 and 5, no presence byte follows the name, so CodePage comes straight
        /// after it.
        /// </summary>
        public int CodePage;
        public _LOGGINGFORWARDSETTING LoggingForwardSetting;
        public byte BFormatSettingEnable;
        public fixed sbyte strSaveFileFormat[512];
        public byte BExtendForwardSetting;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer9
{
    /// <summary>
    /// 6 bytes, the size of the version 1 _OUTPUTTYPEDATASTRUCT.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _OUTPUTTYPEDATASTRUCT_9 { public fixed byte Data[6]; }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _DEVICEDATASTRUCT_9 { public fixed byte Data[42]; }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGTYPEDATASTRUCT_9
    {
        public sbyte LoggingType;
        public sbyte FileType;
    }

    /// <summary>200 bytes, the version 1 interval layout.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGINTERVALDATASTRUCT_9
    {
        public sbyte LoggingIntervalType;
        public int IMilliSecond;
        public int ISecond;
        public sbyte BContinuous;
        public sbyte BTimeDesignation;
        public sbyte BDetailedSetting;
        public sbyte BLoggingCollectionEndtiming;
        public sbyte BLoggingCollectionDevice;
        public sbyte BLoggingCollectionStep;
        public fixed sbyte strExpressionDevice[32];
        public sbyte ConditionalExpression2;
        public sbyte CardinalNumber;
        public fixed sbyte StrConditionValue[11];
        public fixed sbyte StrProgram[120];
        public int IStepNumber;
        public sbyte ExecutionCondition;
        public sbyte BloggingIntervalStart;
        public sbyte BInterrupt;
        public int IInterruptPointerNo;
        public int IInterruptMultiple;
        public sbyte DataType;
        public int ISize;
    }

    /// <summary>180 bytes, the version 1 trigger layout.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGTRIGGERDATASTRUCT_9
    {
        public sbyte BDeviceCondition;
        public sbyte BLogTrg;
        public sbyte BDeviceChanging;
        public sbyte BDeviceStepNo;
        public sbyte BTriggerOperation;
        /// <summary>
        /// strDeviceName covers offsets 5 to 36; DeviceConditionalExpression2 is at 42,
        /// StrConditionValue at 44 to 54, strProgram at 55 to 174, IStepNumber at 175, and
        /// ExecutionCondition at 179, the last of the 180 bytes.
        /// </summary>
        public fixed sbyte strDeviceName[32];
        public sbyte DataType;
        public int ISize;
        public sbyte DeviceConditionalExpression2;
        public sbyte CardinalNumber;
        public fixed sbyte StrConditionValue[11];
        public fixed sbyte strProgram[120];
        public int IStepNumber;
        public sbyte ExecutionCondition;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGLINEDATASTRUCT_9
    {
        public int IBeforeTriggerRecordLineValue;
        public int IAfterTriggerRecordLineValue;
    }

    /// <summary>1224 bytes; offsets in Module1.hb.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGCSVDATASTRUCT_9 { public fixed byte Data[1224]; }

    /// <summary>268 bytes; offsets in Module1.hd.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSAVEDATASTRUCT_9 { public fixed byte Data[268]; }

    /// <summary>193 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _FTPDATA_9
    {
        public fixed sbyte strFtpServerName[64];
        public fixed sbyte strLoginUserName[32];
        public fixed sbyte strLoginPassword[32];
        public fixed sbyte strDirectry[64];
        public sbyte FtpModeType;
    }

    /// <summary>202 bytes; offsets in Module1.hf.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGFORWARDSETTING_9 { public fixed byte Data[202]; }

    /// <summary>8554 bytes; offsets in Module1.hl.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER9 { public fixed byte Data[8554]; }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer10
{
    /// <summary>
    /// 211 bytes, 11 more than the version 9 interval block; the trigger block below is likewise 11
    /// bytes larger, and the 8576-byte setting block is 22 bytes larger than the 8554 of version 9.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGINTERVALDATASTRUCT_10 { public fixed byte Data[211]; }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGTRIGGERDATASTRUCT_10 { public fixed byte Data[191]; }

    /// <summary>8576 bytes; offsets in Module1.hr.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER10 { public fixed byte Data[8576]; }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer11
{
    /// <summary>
    /// 774 bytes against 193 for the version 9 FTP data; the forward setting that follows is 785
    /// bytes, and the logging type block is 3 bytes against 2 before.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _FTPDATA_11 { public fixed byte Data[774]; }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGFORWARDSETTING_11 { public fixed byte Data[785]; }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGTYPEDATASTRUCT_11 { public fixed byte Data[3]; }

    /// <summary>9160 bytes; offsets in Module1.hz.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER11 { public fixed byte Data[9160]; }
}
