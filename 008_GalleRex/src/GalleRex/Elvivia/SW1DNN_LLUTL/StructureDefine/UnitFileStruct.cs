using System.Runtime.InteropServices;

// Unit (CPU) setting files. In memory a block may hold 32-bit addresses of further blocks; in the
// file the addresses are left out and the blocks they point to follow the fixed part.
namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1
{
    /// <summary>Common header (64 bytes): file type (0 common, 1 logging setting), CRC, file size.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    internal struct _tagCommonHedder
    {
        [FieldOffset(0)] public ushort wFileType;
        [FieldOffset(2)] public ushort wCrc;
        [FieldOffset(4)] public uint dwFileSize;
    }

    /// <summary>File information at offset 64: data version and code page of the text.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _tagUnitFileInfo
    {
        public ushort wDataVer;
        public short wCodePage;
    }

    /// <summary>Common setting file (96 bytes): auto start at 68, ten buffer capacities at 75 (0 = none).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 96)]
    internal unsafe struct tagCommonSettingData
    {
        [FieldOffset(0)] public _tagCommonHedder hedder;
        [FieldOffset(64)] public _tagUnitFileInfo fileInfo;
        [FieldOffset(68)] public ProjectFileVer1.tagAutoStartData autoStartData;
        [FieldOffset(75)] public fixed ushort wBufferCapacity[10];
    }

    /// <summary>Logging type (stored minus one), two fixed bytes and the setting name (36 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagLoggingTypeDataStruct
    {
        public sbyte cLoggingType;
        public sbyte cReserve;
        public sbyte cKind;
        public fixed sbyte szLogSettingName[33];
    }

    /// <summary>One logged device (8 bytes): slot number, data type minus one, size, format (type low byte, digits high byte).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagDeviceDataStruct
    {
        public ushort wSlotNo;
        public ushort wDataType;
        public short wSize;
        public ushort wOutputType;
    }

    /// <summary>Device as intermediate codes (10 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct _EXPRESSIONDEVICESTRUCT
    {
        public byte cDevCode;
        public byte cExtCode;
        public short wDevNo;
        public ushort wExtNo;
        public ushort wDevMod;
        public ushort wExtMod;
    }

    /// <summary>
    /// Device list (12 bytes in memory, 4 in the file): the number of 8-byte device records and
    /// of 10-byte name records (the device names, NUL-separated), then the addresses of the
    /// records built for writing and of those read from a file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagDeviceDataConStruct
    {
        public ushort wDeviceCount;
        public ushort wNameCount;
        public int UDSetDataAddr;
        public int UDGetDataAddr;
    }

    /// <summary>CSV output (771 bytes); output flags are bits of the leading word.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 771)]
    internal unsafe struct tagLoggingOutSettiong
    {
        [FieldOffset(0)] public ushort wOutputFlag;
        [FieldOffset(2)] public fixed sbyte szFileComment[514];
        [FieldOffset(551)] public fixed sbyte szDateFormat[170];
        [FieldOffset(721)] public fixed sbyte szTriggerOccurrence[34];
        [FieldOffset(755)] public ushort wDriveNo;
        [FieldOffset(757)] public fixed sbyte szDeviceCommentFile[14];
    }

    /// <summary>Save file (45 bytes).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagLoggingSave
    {
        public fixed sbyte szFileName[34];
        public byte cFileChangeType;
        public int iSize;
        public byte bFileAddFlag;
        public int iFileCount;
        public byte cFileExcessType;
    }

    /// <summary>
    /// Logging setting file, version 1 (1172 bytes in memory, 1164 in the file). Byte 103 is
    /// 0x80 when an extension block follows (version 4 and later).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 1172)]
    internal struct tagLoggingSettingDataStruct
    {
        [FieldOffset(0)] public _tagCommonHedder hedder;
        [FieldOffset(64)] public _tagUnitFileInfo fileInfo;
        [FieldOffset(103)] public byte cExtendVersion;
        [FieldOffset(104)] public tagLoggingTypeDataStruct loggingType;
        [FieldOffset(140)] public ProjectFileVer7._LOGGINGINTERVALDATASTRUCT_7 loggingInterval;
        [FieldOffset(218)] public tagDeviceDataConStruct deviceDataCon;
        [FieldOffset(230)] public tagLoggingOutSettiong loggingOut;
        [FieldOffset(1001)] public tagLoggingSave loggingSave;
        [FieldOffset(1046)] public ProjectFileVer1._LOGGINGTRIGGERDATASTRUCT loggingTrigger;
        [FieldOffset(1105)] public ProjectFileVer1._LOGGINGLINEDATASTRUCT loggingLine;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer4
{
    /// <summary>Extension block: bit mask of the functions present, then 16 entries of a 2-byte size and a 4-byte address.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagExtendFunction
    {
        public short wCount;
        public fixed byte dataFunctionIndividual[16 * 6];
    }

    /// <summary>
    /// Forward setting (30 bytes in memory): enable, FTP mode, time-out, retry time, the lengths
    /// of server name, user name, directory and password, then their addresses. In the file the
    /// first 14 bytes are followed by the four texts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagLoggingForwardSetting
    {
        public byte bTransferEnable;
        public byte cFtpModeType;
        public ushort wTimeOut;
        public ushort wRetryTime;
        public ushort wServerNameLen;
        public ushort wUserNameLen;
        public ushort wDirectryLen;
        public ushort wPasswordLen;
        public int pServerName;
        public int pUserName;
        public int pDirectry;
        public int pPassword;
    }

    /// <summary>Version 4 logging setting: the version 1 block, then the extension block at 1172.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagLoggingSettingDataStructVer4
    {
        public UnitFileVer1.tagLoggingSettingDataStruct ver1;
        public tagExtendFunction extendFunction;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer7
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagExtendFunctionIndividual
    {
        public short wEnable;
        public int wOffset;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagExtendFunction
    {
        public short wCount;
        public tagExtendFunctionIndividual dataFunctionIndividual;
        public fixed byte dataFunctionIndividualRest[15 * 6];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagLoggingForwardSetting
    {
        public UnitFileVer4.tagLoggingForwardSetting forward;
    }

    /// <summary>Version 7 keeps the version 4 layout.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagLoggingSettingDataStructVer4
    {
        public UnitFileVer1.tagLoggingSettingDataStruct ver1;
        public tagExtendFunction extendFunction;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer8
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagExtendFunctionIndividual
    {
        public short wEnable;
        public int wOffset;
    }

    /// <summary>Extension block; entry 0 forward setting, 1 extended save, 2 extended forward.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal unsafe struct tagExtendFunction
    {
        public short wCount;
        public tagExtendFunctionIndividual dataFunctionIndividual;
        public fixed byte dataFunctionIndividualRest[15 * 6];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagLoggingForwardSetting
    {
        public UnitFileVer4.tagLoggingForwardSetting forward;
    }

    /// <summary>One part of the save file name format (8 bytes): kind, length, 0.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 8)]
    internal struct tagAdditionalInformation
    {
        public byte cType;
        public byte cLength;
        public byte cReserve;
    }

    /// <summary>Extended save (334 bytes): format enable, format text at 1, 32 format parts from 78.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 334)]
    internal struct tagExtendSaveSetting
    {
        [FieldOffset(0)] public byte bFormatSettingEnable;
        [FieldOffset(1)] public p szSaveFileFormat;
        [FieldOffset(78)] public tagAdditionalInformation additionalInformation;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagExtendLoggingForwardSetting
    {
        public byte bExtendForwardSetting;
        public byte cReserve;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct tagLoggingSettingDataStructVer8
    {
        public UnitFileVer1.tagLoggingSettingDataStruct ver1;
        public tagExtendFunction extendFunction;
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Log
{
}

namespace DZClientlib
{
}
