using System.Runtime.InteropServices;

// Layouts of the unit (CPU) setting files of R/FX5 CPUs. Block addresses are 32-bit, as the
// helpers in Module1 read them; a file keeps, in their place, each block's offset from the start
// of the setting record.

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1
{
    /// <summary>File head: data version, code page, file type (0 common, 1 logging), CPU type.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _tagUnitFileInfo
    {
        public ushort wDataVer;
        public short wCodePage;
        public ushort wFileType;
        public ushort wPCType;
        public fixed byte Reserve[8];
    }

    /// <summary>File foot: flag byte 2 and its complement at 3, CRC-32 at 4.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct _tagCommonFooter
    {
        public ushort wReserve;
        public byte bFlag;
        public byte bFlagInv;
        public uint dwCrc;
    }

    /// <summary>Kind, width and reserve of an additional information entry.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagAdditionalInfo
    {
        public short wType;
        public short wSize;
        public short wReserve;
    }

    /// <summary>Types stored one lower than the enums, name in UTF-16 from offset 10.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagLoggingTypeDataStruct
    {
        public ushort wSize;
        public ushort wReserve;
        public ushort wLoggingType;
        public ushort wFileType;
        public ushort wMemoryType;
        public fixed char szName[32];
    }

    /// <summary>The interval block (version 10 interval layout) sits at the address at 10.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagLoggingIntervalDataStruct
    {
        public ushort wSize;
        public fixed byte Reserve[8];
        public uint pInterval;
    }

    /// <summary>24 bytes: type (one lower than DataType) at 6, size 8, format 10, digits 12.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagDeviceDataStruct
    {
        public fixed byte Data[24];
    }

    /// <summary>
    /// Device count at 4; the address at 8 leads to count device entries of 24 bytes followed by
    /// count address records of 16 bytes (device code, extension code, number, extension number,
    /// modifiers).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagDeviceDataConStruct
    {
        public ushort wSize;
        public ushort wReserve;
        public ushort wDeviceCount;
        public ushort wReserve2;
        public uint pDevice;
    }

    /// <summary>Line counts, then the address of the trigger block (version 10 layout) at 18.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagLoggingTriggerDataStruct
    {
        public ushort wSize;
        public int iBeforeTriggerLine;
        public int iAfterTriggerLine;
        public fixed byte Reserve[8];
        public uint pTrigger;
    }

    /// <summary>Output information, then the address of the CSV block (version 9 layout) at 6.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagLoggingOutSettiong
    {
        public tagAdditionalInfo Info;
        public uint pOutSetting;
    }

    /// <summary>The address of the save block (version 9 layout, format flag, format) at 152.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagLoggingSave
    {
        public ushort wSize;
        public fixed byte Reserve[150];
        public uint pSave;
    }

    /// <summary>538 bytes; a version 6 record continues with its extension block.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagLoggingSettingDataStruct
    {
        public tagLoggingTypeDataStruct TypeData;
        public tagLoggingIntervalDataStruct IntervalData;
        public tagDeviceDataConStruct DeviceData;
        public tagLoggingTriggerDataStruct TriggerData;
        public tagLoggingOutSettiong OutSetting;
        public tagLoggingSave SaveData;
        public int iCodePage;
        public fixed byte Reserve[246];
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer6
{
    using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;

    /// <summary>Forward setting; the addresses of its four texts at 22, 26, 30 and 34.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagLoggingForwardSetting
    {
        public ushort wSize;
        public int iTimeOut;
        public int iRetryTime;
        public int iPortNumber;
        public byte bTransferEnable;
        public byte bFtpModeType;
        public byte bFtpServerType;
        public byte bMatchDirectory;
        public byte bDeleteFile;
        public byte bExtendForwardSetting;
        public ushort wReserve;
        public fixed uint pText[4];
    }

    /// <summary>One extension entry: the block length, then the block address.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagIndividualClass
    {
        public ushort Function;
        public uint IRealSize;
    }

    /// <summary>Flag word (ExtendFunction bits), then 16 entries, one per function bit.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagExtendFunction
    {
        public short Flag;
        public tagIndividualClass Individualclass;
        public tagIndividualClass Individualclass2;
        public fixed byte Individualclass3[14 * 6];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagLoggingSettingDataStructVer6
    {
        public tagLoggingSettingDataStruct Base;
        public tagExtendFunction ExtendFunctionDatePtr;
    }
}
