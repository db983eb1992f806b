using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using Converter = TestCommonDLL69CS_Converter.Module1;
using UnitVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;
using UnitVer4 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer4;
using UnitVer7 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer7;
using UnitVer8 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer8;

[assembly: InternalsVisibleTo("Tests")]

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine
{
    /// <summary>
    /// L/Q series entry points: the setting blocks of project files (L and Q version 8;
    /// versions 1 to 8 are read) and the unit setting files (L version 8, Q version 7; versions
    /// 1 to 8 are read).
    /// </summary>
    public unsafe partial class CSettingBinary
    {
        // Size of the unit logging block in memory: the version 1 part and the extension block.
        private const int UNITLOGGINGFILE_MEMSIZE = 1172 + 98;

        // Bytes of the version 1 part that are written to the file: all but the two device
        // record addresses at 222 to 229.
        private const int UNITLOGGINGFILE_FIXEDSIZE = 1164;

        /// <summary>Logging setting of an L series project as a project file block (version 8).</summary>
        public static byte[] LoggingSettingDatatoBINForProject(LoggingSettingData src)
        {
            return LoggingSettingDataToProjectBinary(src, 8);
        }

        /// <summary>Logging setting of a Q series project as a project file block (version 8, which holds the save file format).</summary>
        public static byte[] LoggingSettingDatatoBINForProject_QCPU(LoggingSettingData src)
        {
            return LoggingSettingDataToProjectBinary(src, 8);
        }

        /// <summary>
        /// Reads an L series block. Files that carry PC information (8 for version 8) are read by
        /// it, older ones by their setting version. Null for a version with no layout.
        /// </summary>
        public static LoggingSettingData BINtoLoggingSettingData(byte[] src, ushort usSettingVersion, ushort usPCInfo)
        {
            return ProjectBinaryToLoggingSettingData(src, usPCInfo != 0 ? usPCInfo : usSettingVersion);
        }

        /// <summary>Reads a Q series block; Q files carry setting version 7, so a version 8 block is known by its size.</summary>
        public static LoggingSettingData BINtoLoggingSettingData_QCPU(byte[] src, ushort usSettingVersion)
        {
            return ProjectBinaryToLoggingSettingData(src, src.Length == GetProjectBlockSize(8) ? (ushort)8 : usSettingVersion);
        }

        /// <summary>Byte size of the project file block of a version; 0 for a version with no layout.</summary>
        private static int GetProjectBlockSize(ushort version)
        {
            switch (version)
            {
                case 1: return sizeof(_LOGGINGSETTINGDATASTRUCT);
                // Versions 3 and 4 kept the version 2 layout.
                case 2: case 3: case 4: return sizeof(ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2);
                case 5: return sizeof(ProjectFileVer5._LOGGINGSETTINGDATASTRUCT_VER5);
                case 6: return sizeof(ProjectFileVer6._LOGGINGSETTINGDATASTRUCT_VER6);
                case 7: return sizeof(ProjectFileVer7._LOGGINGSETTINGDATASTRUCT_VER7);
                case 8: return sizeof(ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8);
            }
            return 0;
        }

        /// <summary>Writes a project file block of the given version; null for a version with no layout.</summary>
        internal static byte[] LoggingSettingDataToProjectBinary(LoggingSettingData src, ushort version)
        {
            int size = GetProjectBlockSize(version);
            if (size == 0)
            {
                return null;
            }
            // The CSV writer reads the setting being written from here.
            loggingSettingData = src;
            _setttingType = SettingType.Logging;
            byte* t = (byte*)Module1.@new((uint)size);
            try
            {
                switch (version)
                {
                    case 1:
                        // Version 1 has no code page field and is read as page 932.
                        m_iUnitCodePage = 932;
                        Module1.gn((_LOGGINGSETTINGDATASTRUCT*)t, src);
                        break;
                    case 5: Module1.SetBinLogSetting((ProjectFileVer5._LOGGINGSETTINGDATASTRUCT_VER5*)t, src); break;
                    case 6: Module1.SetBinLogSetting((ProjectFileVer6._LOGGINGSETTINGDATASTRUCT_VER6*)t, src); break;
                    case 7: Module1.hf((ProjectFileVer7._LOGGINGSETTINGDATASTRUCT_VER7*)t, src); break;
                    case 8: Module1.hj((ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8*)t, src); break;
                    default: Module1.gp((ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2*)t, src); break;
                }
                byte[] ret = new byte[size];
                Marshal.Copy((IntPtr)t, ret, 0, size);
                return ret;
            }
            finally
            {
                Module1.delete(t);
            }
        }

        /// <summary>Reads a project file block of the given version; null for a version with no layout.</summary>
        internal static LoggingSettingData ProjectBinaryToLoggingSettingData(byte[] src, ushort version)
        {
            int size = GetProjectBlockSize(version);
            if (size == 0)
            {
                return null;
            }
            byte* t = (byte*)Module1.@new((uint)size);
            try
            {
                Marshal.Copy(src, 0, (IntPtr)t, Math.Min(size, src.Length));
                switch (version)
                {
                    case 1: return Module1.go((_LOGGINGSETTINGDATASTRUCT*)t);
                    case 5: return Module1.GetBinLogSetting((ProjectFileVer5._LOGGINGSETTINGDATASTRUCT_VER5*)t);
                    case 6: return Module1.GetBinLogSetting((ProjectFileVer6._LOGGINGSETTINGDATASTRUCT_VER6*)t);
                    case 7: return Module1.hg((ProjectFileVer7._LOGGINGSETTINGDATASTRUCT_VER7*)t);
                    case 8: return Module1.hk((ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8*)t);
                    default: return Module1.GetBinLogSetting((ProjectFileVer2._LOGGINGSETTINGDATASTRUCT_VER2*)t);
                }
            }
            finally
            {
                Module1.delete(t);
            }
        }

        /// <summary>System setting as a project file block.</summary>
        public static byte[] SystemSettingDatatoBINForProject(SystemSettingData src)
        {
            byte[] ret = new byte[sizeof(tagSystemSettingData)];
            fixed (byte* t = ret)
            {
                Module1.SetSystemSettingData((tagSystemSettingData*)t, src);
            }
            return ret;
        }

        public static SystemSettingData BINtoSystemSettingData(byte[] src)
        {
            byte[] block = new byte[sizeof(tagSystemSettingData)];
            Array.Copy(src, block, Math.Min(block.Length, src.Length));
            fixed (byte* t = block)
            {
                return Module1.GetSystemSettingData((tagSystemSettingData*)t);
            }
        }

        /// <summary>
        /// Common setting file of the unit. It starts from baseData (the file already there, or
        /// zeros when null); flgDrive 0 writes the buffer capacities and the auto start, 1 only
        /// the capacities and 2 only the auto start.
        /// </summary>
        public static byte[] SystemSettingDatatoBINForUnit(SystemSettingData src, byte[] baseData, int flgDrive)
        {
            byte[] ret = new byte[GetUnitCommonFileSize()];
            if (baseData != null)
            {
                Array.Copy(baseData, ret, Math.Min(baseData.Length, ret.Length));
            }
            fixed (byte* p = ret)
            {
                UnitVer1.tagCommonSettingData* t = (UnitVer1.tagCommonSettingData*)p;
                Converter.ff(t);
                t->hedder.wFileType = 0;
                t->hedder.dwFileSize = (uint)ret.Length;
                if (flgDrive != 2)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        BufferCapacityData capacity = src.BufferCapacityDataArray[i];
                        t->wBufferCapacity[i] = (ushort)(capacity == null ? 0 : capacity.iBufferCapacity);
                    }
                }
                if (flgDrive != 1)
                {
                    Module1.SetAutoStartData(&t->autoStartData, src.AutoStartData);
                }
            }
            return ret;
        }

        public static SystemSettingData BINtoSystemSettingDataForUnit(byte[] src)
        {
            byte[] block = new byte[GetUnitCommonFileSize()];
            Array.Copy(src, block, Math.Min(block.Length, src.Length));
            SystemSettingData ret = new SystemSettingData();
            fixed (byte* p = block)
            {
                UnitVer1.tagCommonSettingData* t = (UnitVer1.tagCommonSettingData*)p;
                for (int i = 0; i < 10; i++)
                {
                    BufferCapacityData capacity = null;
                    if (t->wBufferCapacity[i] != 0)
                    {
                        capacity = new BufferCapacityData();
                        capacity.iBufferCapacity = t->wBufferCapacity[i];
                    }
                    ret.BufferCapacityDataArray[i] = capacity;
                }
                ret.AutoStartData = Module1.GetAutoStartData(&t->autoStartData);
            }
            return ret;
        }

        /// <summary>Logging setting file of an L series unit (version 8).</summary>
        public static byte[] LoggingSettingDatatoBINForUnit(LoggingSettingData src)
        {
            return LoggingSettingDataToUnitBinary(src, 8);
        }

        /// <summary>Logging setting file of a Q series unit (version 7).</summary>
        public static byte[] LoggingSettingDatatoBINForUnit_QCPU(LoggingSettingData src)
        {
            return LoggingSettingDataToUnitBinary(src, 7);
        }

        public static LoggingSettingData BINtoLoggingSettingDataForUnit(byte[] src)
        {
            return UnitBinaryToLoggingSettingData(src);
        }

        public static LoggingSettingData BINtoLoggingSettingDataForUnit_QCPU(byte[] src)
        {
            return UnitBinaryToLoggingSettingData(src);
        }

        /// <summary>
        /// Writes a unit logging setting file of version 1, 4, 7 or 8: the fixed part, the device
        /// records and, from version 4, the extension entries, each as its size and its block.
        /// </summary>
        internal static byte[] LoggingSettingDataToUnitBinary(LoggingSettingData src, ushort version)
        {
            byte* t = (byte*)Module1.@new(UNITLOGGINGFILE_MEMSIZE);
            UnitVer1.tagLoggingSettingDataStruct* v1 = (UnitVer1.tagLoggingSettingDataStruct*)t;
            try
            {
                m_iUnitCodePage = Encoding.Default.CodePage;
                Converter.fi(v1);
                v1->hedder.wFileType = 1;
                v1->fileInfo.wDataVer = version;
                uint size;
                if (version >= 8)
                {
                    Converter.fk((UnitVer8.tagExtendFunction*)(t + 1172));
                    Converter.fd((UnitVer8.tagLoggingSettingDataStructVer8*)t, src);
                    size = Module1.GetLoggingSettingDataSizeVer8((UnitVer8.tagLoggingSettingDataStructVer8*)t);
                }
                else if (version >= 4)
                {
                    // Versions 4 and 7 share one layout.
                    Converter.fn((UnitVer7.tagExtendFunction*)(t + 1172));
                    Converter.ep((UnitVer7.tagLoggingSettingDataStructVer4*)t, src);
                    size = Module1.GetLoggingSettingDataSizeVer7((UnitVer7.tagLoggingSettingDataStructVer4*)t);
                }
                else
                {
                    Converter.ed(v1, src);
                    size = Module1.GetLoggingSettingDataSizeVer1(v1);
                }
                v1->hedder.dwFileSize = size;

                byte[] ret = new byte[size];
                Marshal.Copy((IntPtr)t, ret, 0, 222);
                Marshal.Copy((IntPtr)(t + 230), ret, 222, UNITLOGGINGFILE_FIXEDSIZE - 222);
                int pos = UNITLOGGINGFILE_FIXEDSIZE;
                int deviceSize = v1->deviceDataCon.wDeviceCount * 8 + v1->deviceDataCon.wNameCount * 10;
                Marshal.Copy((IntPtr)(uint)v1->deviceDataCon.UDSetDataAddr, ret, pos, deviceSize);
                pos += deviceSize;
                short wCount = *(short*)(t + 1172);
                if (version >= 4 && wCount != 0)
                {
                    BitConverter.GetBytes(wCount).CopyTo(ret, pos);
                    pos += 2;
                    for (int i = 0; i < 16; i++)
                    {
                        if ((wCount & (1 << i)) == 0)
                        {
                            continue;
                        }
                        byte* entry = t + 1172 + 2 + i * 6;
                        byte* block = (byte*)(uint)*(int*)(entry + 2);
                        BitConverter.GetBytes(*(short*)entry).CopyTo(ret, pos);
                        pos += 2;
                        if (i == 0)
                        {
                            // The forward block goes out as its first 14 bytes and its texts.
                            UnitVer4.tagLoggingForwardSetting* f = (UnitVer4.tagLoggingForwardSetting*)block;
                            Marshal.Copy((IntPtr)f, ret, pos, 14);
                            pos += 14;
                            pos = CopyText(f->pServerName, f->wServerNameLen, ret, pos);
                            pos = CopyText(f->pUserName, f->wUserNameLen, ret, pos);
                            pos = CopyText(f->pDirectry, f->wDirectryLen, ret, pos);
                            pos = CopyText(f->pPassword, f->wPasswordLen, ret, pos);
                        }
                        else
                        {
                            Marshal.Copy((IntPtr)block, ret, pos, *(short*)entry);
                            pos += *(short*)entry;
                        }
                    }
                }
                return ret;
            }
            finally
            {
                FreeUnitBlock(t, version);
            }
        }

        private static int CopyText(int addr, ushort len, byte[] dest, int pos)
        {
            if (len != 0)
            {
                Marshal.Copy((IntPtr)(uint)addr, dest, pos, len);
            }
            return pos + len;
        }

        private static int NewBlock(byte[] src, int pos, int len)
        {
            byte* block = (byte*)Module1.@new((uint)len);
            Marshal.Copy(src, pos, (IntPtr)block, len);
            return (int)block;
        }

        private static void FreeUnitBlock(byte* t, ushort version)
        {
            Converter.fj((UnitVer1.tagLoggingSettingDataStruct*)t);
            if (version >= 8)
            {
                Module1.FreeExtendFunctionVer8((UnitVer8.tagExtendFunction*)(t + 1172));
            }
            else if (version >= 4)
            {
                Module1.FreeExtendFunctionVer7((UnitVer7.tagExtendFunction*)(t + 1172));
            }
            Module1.delete(t);
        }

        /// <summary>
        /// Reads a unit logging setting file; null (refused) for a version other than 1 to 8.
        /// Versions 1 to 3 have no extension block.
        /// </summary>
        internal static LoggingSettingData UnitBinaryToLoggingSettingData(byte[] src)
        {
            ushort version = GetFileVersion(src);
            if (version < 1 || version > 8)
            {
                return null;
            }
            byte* t = (byte*)Module1.@new(UNITLOGGINGFILE_MEMSIZE);
            UnitVer1.tagLoggingSettingDataStruct* v1 = (UnitVer1.tagLoggingSettingDataStruct*)t;
            try
            {
                Marshal.Copy(src, 0, (IntPtr)t, 222);
                Marshal.Copy(src, 222, (IntPtr)(t + 230), UNITLOGGINGFILE_FIXEDSIZE - 222);
                int pos = UNITLOGGINGFILE_FIXEDSIZE;
                int deviceSize = v1->deviceDataCon.wDeviceCount * 8 + v1->deviceDataCon.wNameCount * 10;
                v1->deviceDataCon.UDSetDataAddr = 0;
                v1->deviceDataCon.UDGetDataAddr = NewBlock(src, pos, deviceSize);
                pos += deviceSize;
                if (version >= 4 && pos + 2 <= src.Length)
                {
                    short wCount = BitConverter.ToInt16(src, pos);
                    *(short*)(t + 1172) = wCount;
                    pos += 2;
                    for (int i = 0; i < 16; i++)
                    {
                        if ((wCount & (1 << i)) == 0)
                        {
                            continue;
                        }
                        byte* entry = t + 1172 + 2 + i * 6;
                        short len = BitConverter.ToInt16(src, pos);
                        pos += 2;
                        *(short*)entry = len;
                        if (i == 0)
                        {
                            UnitVer4.tagLoggingForwardSetting* f = (UnitVer4.tagLoggingForwardSetting*)Module1.@new((uint)sizeof(UnitVer4.tagLoggingForwardSetting));
                            Marshal.Copy(src, pos, (IntPtr)f, 14);
                            pos += 14;
                            f->pServerName = NewBlock(src, pos, f->wServerNameLen);
                            pos += f->wServerNameLen;
                            f->pUserName = NewBlock(src, pos, f->wUserNameLen);
                            pos += f->wUserNameLen;
                            f->pDirectry = NewBlock(src, pos, f->wDirectryLen);
                            pos += f->wDirectryLen;
                            f->pPassword = NewBlock(src, pos, f->wPasswordLen);
                            pos += f->wPasswordLen;
                            *(int*)(entry + 2) = (int)f;
                        }
                        else
                        {
                            *(int*)(entry + 2) = NewBlock(src, pos, len);
                            pos += len;
                        }
                    }
                }
                // Text is read in the code page the file was written in.
                m_iUnitCodePage = (ushort)v1->fileInfo.wCodePage;
                if (version >= 8)
                {
                    return Converter.fe((UnitVer8.tagLoggingSettingDataStructVer8*)t);
                }
                if (version >= 7)
                {
                    return Converter.eq((UnitVer7.tagLoggingSettingDataStructVer4*)t);
                }
                if (version >= 4)
                {
                    return Converter.ei((UnitVer4.tagLoggingSettingDataStructVer4*)t);
                }
                return Converter.ee(v1);
            }
            finally
            {
                FreeUnitBlock(t, version);
            }
        }
    }
}
