/*
 * Byte-exact layouts of the logging-setting records in a project file, one namespace per format
 * version, so a block of file bytes can be read or written as one struct. Every struct is
 * sequential with Pack = 1, so each field follows the previous one with no padding, and each size
 * in the summaries is the plain sum of its field sizes. Later versions reuse the version 1
 * substructures. Version 2 inserts a code page, version 5 wraps version 2 and appends the forward
 * setting, version 6 widens device records from 25 to 41 bytes, version 7 adds five interval
 * bytes, and version 8 wraps version 6. Device records are kept as raw byte arrays, so record i
 * begins at i times the record size.
 */
using System.Runtime.InteropServices;

// Fixed-length text fields of the setting blocks, named by their byte length:
// k 16, l 32, m 7, n 8, o 514 and p 64 bytes. Text is stored NUL-padded in the unit code page.
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct k
{
    /// <summary>
    /// A fixed buffer keeps the bytes inline in the enclosing record instead of referencing an
    /// array, which is why the struct is unsafe; its size equals the byte length and its alignment
    /// is 1.
    /// </summary>
    public fixed sbyte v[16];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct l
{
    public fixed sbyte v[32];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct m
{
    public fixed sbyte v[7];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct n
{
    public fixed sbyte v[8];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct o
{
    /// <summary>
    /// At 514 bytes this field takes most of the 595-byte CSV block.
    /// </summary>
    public fixed sbyte v[514];
}

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal unsafe struct p
{
    public fixed sbyte v[64];
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine
{
    /// <summary>32-byte text field (setting name, device name, FTP user and password).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct FixedLenString
    {
        /// <summary>
        /// Same 32-byte size as l, so a device name declared with either type takes the same bytes.
        /// </summary>
        public fixed sbyte v[32];
    }

    /// <summary>64-byte text field (FTP server name and directory).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct FixedBinString
    {
        /// <summary>
        /// Same 64-byte size as p.
        /// </summary>
        public fixed sbyte v[64];
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1
{
    /// <summary>CSV number format: type at 0, digit count at 1 (5 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _OUTPUTTYPEDATASTRUCT
    {
        public sbyte cNumberCsvOutputType;
        /// <summary>
        /// With Pack = 1 this int sits at offset 1; default packing would move it to offset 4, grow
        /// the struct from 5 to 8 bytes and shift every record that embeds it.
        /// </summary>
        public int iDigit;
    }

    /// <summary>Device of the version 1 to 5 layouts (25 bytes); presence flag at 24.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _DEVICEDATASTRUCT
    {
        public _OUTPUTTYPEDATASTRUCT outputType;
        /// <summary>
        /// Occupies offsets 5 to 20, right after the 5-byte output type.
        /// </summary>
        public k szDeviceStart;
        public sbyte cDataType;
        /// <summary>
        /// Two unaligned bytes at 22 and 23.
        /// </summary>
        public short sSize;
        public sbyte bExist;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGTYPEDATASTRUCT
    {
        public sbyte cLoggingType;
    }

    /// <summary>Logging interval (70 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGINTERVALDATASTRUCT
    {
        public sbyte cLoggingIntervalType;
        /// <summary>
        /// Unaligned int at offset 1; iSecond below starts at offset 8.
        /// </summary>
        public int iMilliSecond;
        public sbyte bContinuous;
        public sbyte bTimeDesignation;
        public sbyte bDetailedSetting;
        public int iSecond;
        public sbyte bLoggingCollectionEndtiming;
        public sbyte bLoggingCollectionDevice;
        public sbyte bLoggingCollectionStep;
        /// <summary>
        /// Offsets 15 to 46.
        /// </summary>
        public l szExpressionDevice;
        public sbyte cConditionalExpression;
        public sbyte cCardinalNumber;
        public m szConditionValue;
        public n szProgram;
        /// <summary>
        /// Offset 64, after the 7-byte value at 49 and the 8-byte program name at 56.
        /// </summary>
        public int iStepNumber;
        public sbyte cExecutionCondition;
        public sbyte bLoggingIntervalStart;
    }

    /// <summary>Trigger condition (59 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGTRIGGERDATASTRUCT
    {
        public sbyte bDeviceCondition;
        public sbyte bLogTrg;
        public sbyte bDeviceChanging;
        public sbyte bDeviceStepNo;
        public sbyte bTriggerOperation;
        /// <summary>
        /// Offsets 5 to 36, after the five one-byte flags.
        /// </summary>
        public l szDeviceName;
        public sbyte cDeviceConditionalExpression;
        public sbyte cCardinalNumber;
        public m szConditionValue;
        public n szProgram;
        /// <summary>
        /// Offset 54; cExecutionCondition at 58 is the last of the 59 bytes.
        /// </summary>
        public int iStepNumber;
        public sbyte cExecutionCondition;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGLINEDATASTRUCT
    {
        /// <summary>
        /// The two counts fill 8 bytes; the version 1 unit logging file places this same struct at
        /// offset 1105.
        /// </summary>
        public int iBeforeTriggerRecordLineValue;
        public int iAfterTriggerRecordLineValue;
    }

    /// <summary>CSV output (595 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGCSVDATASTRUCT
    {
        public sbyte bDateOutput;
        /// <summary>
        /// Offsets 1 to 32; szTriggerOccurrence follows at 34.
        /// </summary>
        public l szDateFormat;
        public sbyte bTriggerOutput;
        public l szTriggerOccurrence;
        public sbyte bIndexOutput;
        public sbyte bDataCollectionIntervalOutput;
        public sbyte bProgramNameOutput;
        public sbyte bStepNoOutput;
        public sbyte bDeviceCommentOutput;
        public sbyte cDeviceCommentDriveNo;
        /// <summary>
        /// Offset 72, after six one-byte flags from 66 to 71.
        /// </summary>
        public n szDeviceCommentFileName;
        public sbyte bFileCommentOutput;
        /// <summary>
        /// Offsets 81 to 594, closing the block.
        /// </summary>
        public o szFileComment;
    }

    /// <summary>Save file (49 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGSAVEDATASTRUCT
    {
        public l szFileName;
        public sbyte cFileChangeType;
        /// <summary>
        /// iLineSize at 33 and iFileSize at 37, both unaligned.
        /// </summary>
        public int iLineSize;
        public int iFileSize;
        public sbyte bFileAddName;
        public sbyte bFileAddDate;
        public sbyte bFileAddTime;
        /// <summary>
        /// Offset 44; cFileExcessType at 48 ends the block.
        /// </summary>
        public int iFileCount;
        public sbyte cFileExcessType;
    }

    /// <summary>Logging setting of project file version 1 (4527 bytes); presence flag at 4526.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT
    {
        /// <summary>
        /// Raw bytes, because a fixed buffer cannot hold structs: record i begins at i*25, so
        /// record 3 starts at 75 and its flag is at 99; the array spans 0 to 3199.
        /// </summary>
        public fixed byte deviceData[128 * 25];
        public _LOGGINGTYPEDATASTRUCT loggingType;
        /// <summary>
        /// Starts at 3201, after the one-byte logging type at 3200.
        /// </summary>
        public _LOGGINGINTERVALDATASTRUCT loggingInterval;
        /// <summary>
        /// 128 ints, one per device record slot, 512 bytes from offset 3271.
        /// </summary>
        public fixed int iDeviceDataIndex[128];
        /// <summary>
        /// Offset 3783; the line counts follow at 3842.
        /// </summary>
        public _LOGGINGTRIGGERDATASTRUCT loggingTrigger;
        public _LOGGINGLINEDATASTRUCT loggingLine;
        /// <summary>
        /// Offset 3850; the save block follows at 4445.
        /// </summary>
        public _LOGGINGCSVDATASTRUCT loggingCsv;
        public _LOGGINGSAVEDATASTRUCT loggingSave;
        /// <summary>
        /// Offsets 4494 to 4525.
        /// </summary>
        public l szLoggingName;
        public sbyte bExist;
    }

    /// <summary>Buffer capacity slot: presence flag, then the size (5 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagBufferCapacityData
    {
        public sbyte bActive;
        /// <summary>
        /// Unaligned int at offset 1 of its slot.
        /// </summary>
        public int iBufferCapacity;
    }

    /// <summary>Auto start: three flags, then the time (7 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagAutoStartData
    {
        public sbyte bAutoStart;
        public sbyte bLoggingStop;
        public sbyte bTimerStop;
        /// <summary>
        /// Offset 3, after the three flags.
        /// </summary>
        public int iTime;
    }

    /// <summary>System setting of the project file: 10 capacity slots, auto start, code page (61 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagSystemSettingData
    {
        /// <summary>
        /// Slot i starts at i*5, so slot 9 starts at 45 and the array ends at 49.
        /// </summary>
        public fixed byte bufferCapacityData[10 * 5];
        /// <summary>
        /// Offsets 50 to 56.
        /// </summary>
        public tagAutoStartData autoStartData;
        /// <summary>
        /// Offset 57, the last four bytes.
        /// </summary>
        public int iCodePage;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer2
{
    using ProjectFileVer1;

    /// <summary>Version 2 to 4 layout (4531 bytes): version 1 with the code page at 4526 and the flag at 4530.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER2
    {
        public fixed byte deviceData[128 * 25];
        public _LOGGINGTYPEDATASTRUCT loggingType;
        public _LOGGINGINTERVALDATASTRUCT loggingInterval;
        public fixed int iDeviceDataIndex[128];
        public _LOGGINGTRIGGERDATASTRUCT loggingTrigger;
        public _LOGGINGLINEDATASTRUCT loggingLine;
        public _LOGGINGCSVDATASTRUCT loggingCsv;
        public _LOGGINGSAVEDATASTRUCT loggingSave;
        public l szLoggingName;
        /// <summary>
        /// Placed where version 1 has bExist, so every earlier field keeps its version 1 offset and
        /// only the flag moves four bytes, to 4530.
        /// </summary>
        public int iCodePage;
        public sbyte bExist;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer5
{
    /// <summary>FTP data (193 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _FTPDATA
    {
        /// <summary>
        /// Server name 0, user name 64, password 96, directory 128, FTP mode 192.
        /// </summary>
        public FixedBinString szFtpServerName;
        public FixedLenString szLoginUserName;
        public FixedLenString szLoginPassword;
        public FixedBinString szDirectry;
        public sbyte cFtpModeType;
    }

    /// <summary>Forward setting (202 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGFORWARDSETTING
    {
        public sbyte bTransferEnable;
        /// <summary>
        /// Offsets 1 to 193; the time-out follows at 194 and the retry time at 198.
        /// </summary>
        public _FTPDATA ftpSetting;
        public int iTimeOut;
        public int iRetryTime;
    }

    /// <summary>Version 5 layout (4733 bytes): version 2 followed by the forward setting at 4531.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGSETTINGDATASTRUCT_VER5
    {
        /// <summary>
        /// Embedding the whole version 2 record keeps offsets 0 to 4530 the same as in version 2,
        /// so a version 2 image is a prefix of version 5.
        /// </summary>
        public ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2 ver2;
        /// <summary>
        /// Offsets 4531 to 4732.
        /// </summary>
        public _LOGGINGFORWARDSETTING loggingForwardSetting;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer6
{
    using ProjectFileVer1;
    using ProjectFileVer5;

    /// <summary>Device with a 32-byte name (41 bytes); presence flag at 40.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _DEVICEDATASTRUCT_6
    {
        public _OUTPUTTYPEDATASTRUCT outputType;
        /// <summary>
        /// Offsets 5 to 36, 16 bytes wider than in _DEVICEDATASTRUCT; cDataType moves to 37 and
        /// sSize to 38.
        /// </summary>
        public FixedLenString szDeviceStart;
        public sbyte cDataType;
        public short sSize;
        public sbyte bExist;
    }

    /// <summary>Version 6 layout (6780 bytes); it has no presence flag.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER6
    {
        /// <summary>
        /// 128 records of 41 bytes give 5248 bytes, 2048 more than version 2; record i starts at
        /// i*41, so record 2 starts at 82.
        /// </summary>
        public fixed byte deviceData[128 * 41];
        public _LOGGINGTYPEDATASTRUCT loggingType;
        public _LOGGINGINTERVALDATASTRUCT loggingInterval;
        public fixed int iDeviceDataIndex[128];
        public _LOGGINGTRIGGERDATASTRUCT loggingTrigger;
        public _LOGGINGLINEDATASTRUCT loggingLine;
        public _LOGGINGCSVDATASTRUCT loggingCsv;
        public _LOGGINGSAVEDATASTRUCT loggingSave;
        public l szLoggingName;
        /// <summary>
        /// Offset 6574, directly after the name at 6542.
        /// </summary>
        public int iCodePage;
        /// <summary>
        /// Offsets 6578 to 6779, with no flag after it.
        /// </summary>
        public _LOGGINGFORWARDSETTING loggingForwardSetting;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer7
{
    using ProjectFileVer1;
    using ProjectFileVer5;

    /// <summary>
    /// 41 bytes, the same layout as _DEVICEDATASTRUCT_6, since l and FixedLenString are both 32
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _DEVICEDATASTRUCT_7
    {
        public _OUTPUTTYPEDATASTRUCT outputType;
        public l szDeviceStart;
        public sbyte cDataType;
        public short sSize;
        public sbyte bExist;
    }

    /// <summary>Logging interval with the multi-CPU time (75 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGINTERVALDATASTRUCT_7
    {
        public sbyte cLoggingIntervalType;
        public int iMilliSecond;
        public sbyte bContinuous;
        public sbyte bTimeDesignation;
        /// <summary>
        /// Added at offset 7, with the int at 8, between bTimeDesignation and bDetailedSetting, so
        /// iSecond moves from 8 to 13.
        /// </summary>
        public sbyte bMultiCPUIntervalTime;
        public int iMultiCPUIntervalSecond;
        public sbyte bDetailedSetting;
        public int iSecond;
        public sbyte bLoggingCollectionEndtiming;
        public sbyte bLoggingCollectionDevice;
        public sbyte bLoggingCollectionStep;
        public l szExpressionDevice;
        public sbyte cConditionalExpression;
        public sbyte cCardinalNumber;
        public m szConditionValue;
        public n szProgram;
        public int iStepNumber;
        public sbyte cExecutionCondition;
        public sbyte bLoggingIntervalStart;
    }

    /// <summary>Version 7 layout (6785 bytes), used by the Q series.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _LOGGINGSETTINGDATASTRUCT_VER7
    {
        public fixed byte deviceData[128 * 41];
        public _LOGGINGTYPEDATASTRUCT loggingType;
        /// <summary>
        /// 75 bytes instead of 70, so every later field sits five bytes further than in version 6:
        /// code page at 6579, forward setting at 6583.
        /// </summary>
        public _LOGGINGINTERVALDATASTRUCT_7 loggingInterval;
        public fixed int iDeviceDataIndex[128];
        public _LOGGINGTRIGGERDATASTRUCT loggingTrigger;
        public _LOGGINGLINEDATASTRUCT loggingLine;
        public _LOGGINGCSVDATASTRUCT loggingCsv;
        public _LOGGINGSAVEDATASTRUCT loggingSave;
        public l szLoggingName;
        public int iCodePage;
        public _LOGGINGFORWARDSETTING loggingForwardSetting;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer8
{
    using ProjectFileVer1;

    /// <summary>
    /// 41 bytes, the same layout as _DEVICEDATASTRUCT_7.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _DEVICEDATASTRUCT_8
    {
        public _OUTPUTTYPEDATASTRUCT outputType;
        public l szDeviceStart;
        public sbyte cDataType;
        public short sSize;
        public sbyte bExist;
    }

    /// <summary>Version 8 layout (6846 bytes): version 6 followed by the save file format and the extended forward flag.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _LOGGINGSETTINGDATASTRUCT_VER8
    {
        /// <summary>
        /// Embeds version 6, not 7, so the interval inside is the 70-byte form and offsets 0 to
        /// 6779 match version 6.
        /// </summary>
        public ProjectFileVer6._LOGGINGSETTINGDATASTRUCT_VER6 ver6;
        /// <summary>
        /// Offset 6780; the 64-byte format text follows at 6781.
        /// </summary>
        public sbyte bFormatSettingEnable;
        public p szSaveFileFormat;
        /// <summary>
        /// Last byte, at 6845; declared byte where the other flags are sbyte.
        /// </summary>
        public byte bExtendForwardSetting;
    }
}
