/*
 * Converts system and logging settings to and from two byte formats: project file blocks and unit
 * files. Project logging blocks come in layouts 6 to 11, reached by adding 5 (RCPU) or 10 (FX5CPU)
 * to a setting version. Unit files pair a header with the setting struct and are written at the
 * newest unit file version for the CPU family. The work happens on pinned byte arrays passed as
 * struct pointers to Module1 members, and conversion failures are recorded through DataManager
 * assertion entries. GetUpperValue and GetLowerValue widen a decimal string by half of its last
 * shown digit.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.ModuleDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.Utility;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine
{
	public class CSettingBinary2 : IDisposable
	{
        /// <summary>
        /// Static state shared by every caller: both logging writers store their input and the
        /// Logging type here before converting.
        /// </summary>
        public static SettingType _setttingType;
        public static int m_iUnitCodePage; // コードページ
        public static LoggingSettingData loggingSettingData;

        // <summary>
        // value を 少数誤差の数値に変更してその値を返す
        // 参照渡しでないため、元の割合は変更しない
        // </summary>
        // <param name="value">変更分</param>
        // <returns>少数誤差分の数値</returns>
        private static double CalcValueOffset( string value )
	    {
			double valueInverse, valueOffset;

			int pos = value.LastIndexOf(".");			// 小数点の位置を算出
		    int posInverse ;							// 小数点の位置を反転させた位置

			if (pos != -1)							// 小数点が存在する場合
			{
				posInverse = value.Length - pos -1;
			}
			else									// 小数点が無い場合
			{
				posInverse = 0;
			}

			if(posInverse >0)			// 小数点の反転した位置が0より大きいの場合
			{
				posInverse = posInverse;
			}			
			else
			{
				posInverse = 0;					// 小数点の反転した位置を0にする
			}

		    valueInverse = 1;
			// Builds 10^posInverse by repeated multiplication, so the offset depends on how many
			// digits were typed, not on the parsed value.
			for(int i = 0; i < posInverse ; i++)
			{
                valueInverse = valueInverse * 10;
			}
			valueOffset = 0.5 / valueInverse;		// 少数誤差分を計算する

		    return valueOffset;
		}


		// <summary>
		// 設定の上限値の計算結果を返す
		// </summary>
		// <param name="value">指定の数値</param>
		// <returns>指定の数値 + 少数誤差分の数値</returns>
		public static double GetUpperValue(string value)
		{
			double valueUpper, valueOffset;

			// Trimming before both the parse and the offset keeps surrounding spaces from being
			// counted as decimal digits. A null value throws here.
			value = value.Trim();

			// Invariant culture with thousands allowed means "1,234.5" parses as 1234.5, and the
			// offset still comes from the one digit after the dot (0.05).
			if (!Double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out valueUpper))
			{
				// On a parse failure an assertion entry is recorded and 0.0 is returned, with no
				// offset applied.
				AssertInfo stAssertInfo = new AssertInfo("CSettingBinary", "GetUpperValue", "", "try parse error");
				DataManager.GetInstance().AddAssertInfo( stAssertInfo );
				return 0.0;
			}

		    valueOffset = CalcValueOffset(value);

			// "12.345" gives 12.3455, the upper edge of values that round to the typed text.
			return (valueOffset + valueUpper);
		}


	    // <summary>
	    // 設定の下限値の計算結果を返す
	    // </summary>
	    // <param name="value">指定の数値</param>
	    // <returns>指定の数値 - 少数誤差分の数値</returns>
	    public static double GetLowerValue(string value)
	    {

			double valueLower, valueOffset;

			value = value.Trim();

			if (!Double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out valueLower))
			{
				AssertInfo stAssertInfo = new AssertInfo("CSettingBinary", "GetLowerValue", "", "try parse error");
				DataManager.GetInstance().AddAssertInfo( stAssertInfo );
				return 0.0;
			}

		    valueOffset = CalcValueOffset(value);

			// "12.345" gives 12.3445. Together with GetUpperValue this brackets the range that
			// displays as the given string.
			return (valueLower - valueOffset);
		}

	    /// <summary>
	    /// The four members below pass src unchanged to a Module1 member and return its result,
	    /// with no length or null checks here. U1 marshals the bool as one byte.
	    /// </summary>
	    [return: MarshalAs(UnmanagedType.U1)]
	    public static bool IsUnitPCFlg_FX5CPU(byte[] src)
        {
            return global::Module1.jx(src);
        }

	    [return: MarshalAs(UnmanagedType.U1)]
	    public static bool IsUnitPCFlg_RCPU(byte[] src)
        {
            return global::Module1.jy(src);
        }

        public static ushort GetFileVersion(byte[] src)
        {
            return global::Module1.ka(src);
        }

        public static int GetUnitFileType(byte[] src)
        {
            return global::Module1.js(src);
        }

        public static int GetUnitCommonFileSize()
        {
            // Fixed length of a unit common file, used both to allocate the written file and to
            // reject short input when reading.
            return 142;
        }

        // The unit file versions these CPUs read, and the project setting versions of the newest
        // block layout (RCPU versions 1 to 6 hold layouts 6 to 11, FX5CPU versions 0 and 1 hold
        // layouts 10 and 11).
        internal const ushort UnitFileVersion_RCPU = 6;
        internal const ushort UnitFileVersion_FX5CPU = 1;
        /// <summary>
        /// Adding 5 to the RCPU value and 10 to the FX5CPU value gives 11 in both cases, so the two
        /// project writers always emit the layout 11 block.
        /// </summary>
        internal const ushort SettingVersion_RCPU = 6;
        internal const ushort SettingVersion_FX5CPU = 1;

        /// <summary>
        /// システム設定をプロジェクトファイルのバイナリにする
        /// </summary>
        public static unsafe byte[] SystemSettingDatatoBINForProject(SystemSettingData src)
        {
            // The array is exactly one struct long. fixed pins it so the pointer stays valid while
            // Module1.fb uses it.
            byte[] ret = new byte[sizeof(ProjectFileVer1.tagSystemSettingData)];
            fixed (byte* p = ret)
            {
                global::Module1.fb((ProjectFileVer1.tagSystemSettingData*)p, src);
            }
            return ret;
        }

        /// <summary>
        /// プロジェクトファイルのバイナリからシステム設定を取り出す
        /// </summary>
        public static unsafe SystemSettingData BINtoSystemSettingData(byte[] src)
        {
            // Shorter input gets an assertion entry and an empty SystemSettingData instead of a
            // read past the array. Longer input is read from its start only.
            if (src.Length < sizeof(ProjectFileVer1.tagSystemSettingData))
            {
                DataManager.GetInstance().AddAssertInfo(new AssertInfo("CSettingBinary2", "BINtoSystemSettingData", "", "size error"));
                return new SystemSettingData();
            }
            fixed (byte* p = src)
            {
                return global::Module1.fc((ProjectFileVer1.tagSystemSettingData*)p);
            }
        }

        /// <summary>
        /// ロギング設定をプロジェクトファイルのバイナリにする(RCPU、最新の形式)
        /// </summary>
        public static byte[] LoggingSettingDatatoBINForProject(LoggingSettingData src)
        {
            return LoggingSettingDatatoBINForProject(src, (ushort)(SettingVersion_RCPU + 5));
        }

        /// <summary>
        /// ロギング設定をプロジェクトファイルのバイナリにする(FX5CPU、最新の形式)
        /// </summary>
        public static byte[] LoggingSettingDatatoBINForProject_FX5CPU(LoggingSettingData src)
        {
            return LoggingSettingDatatoBINForProject(src, (ushort)(SettingVersion_FX5CPU + 10));
        }

        /// <summary>
        /// プロジェクトファイルのバイナリからロギング設定を取り出す(RCPU)
        /// </summary>
        public static LoggingSettingData BINtoLoggingSettingData(byte[] src, ushort usSettingVersion, ushort usPCInfo)
        {
            // RCPU setting version 1 maps to layout 6 and version 6 to layout 11. Version 0 gives
            // layout 5, which the reader rejects with null.
            return BINtoLoggingSettingData(src, (ushort)(usSettingVersion + 5));
        }

        /// <summary>
        /// プロジェクトファイルのバイナリからロギング設定を取り出す(FX5CPU)
        /// </summary>
        public static LoggingSettingData BINtoLoggingSettingData_FX5CPU(byte[] src, ushort usSettingVersion, ushort usPCInfo)
        {
            // FX5CPU version 0 maps to layout 10 and version 1 to layout 11. Version 2 gives
            // layout 12 and is rejected.
            return BINtoLoggingSettingData(src, (ushort)(usSettingVersion + 10));
        }

        /// <summary>
        /// Writes the block of the given layout version (6 to 11).
        /// </summary>
        internal static unsafe byte[] LoggingSettingDatatoBINForProject(LoggingSettingData src, ushort layout)
        {
            loggingSettingData = src;
            _setttingType = SettingType.Logging;
            // LayoutSize and the switch below share the same default. Any layout other than 6 to
            // 10, such as 0 or 12, writes a layout 11 block of layout 11 size, while the reader
            // rejects those values.
            byte[] ret = new byte[LayoutSize(layout)];
            fixed (byte* p = ret)
            {
                switch (layout)
                {
                    case 6: global::Module1.gf((ProjectFileVer6._LOGGINGSETTINGDATASTRUCT_VER6*)p, src); break;
                    case 7: global::Module1.gl((ProjectFileVer7._LOGGINGSETTINGDATASTRUCT_VER7*)p, src); break;
                    case 8: global::Module1.gp((ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8*)p, src); break;
                    case 9: global::Module1.hl((ProjectFileVer9._LOGGINGSETTINGDATASTRUCT_VER9*)p, src); break;
                    case 10: global::Module1.hr((ProjectFileVer10._LOGGINGSETTINGDATASTRUCT_VER10*)p, src); break;
                    default: global::Module1.hz((ProjectFileVer11._LOGGINGSETTINGDATASTRUCT_VER11*)p, src); break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads the block of the given layout version; a layout this part does not know, or a block
        /// shorter than the layout, gives null.
        /// </summary>
        internal static unsafe LoggingSettingData BINtoLoggingSettingData(byte[] src, ushort layout)
        {
            // The range check comes first because LayoutSize would map an unknown layout to the
            // layout 11 size. The assertion records the layout number.
            if (layout < 6 || layout > 11 || src.Length < LayoutSize(layout))
            {
                DataManager.GetInstance().AddAssertInfo(new AssertInfo("CSettingBinary2", "BINtoLoggingSettingData", layout.ToString(), "version error"));
                return null;
            }
            fixed (byte* p = src)
            {
                switch (layout)
                {
                    case 6: return global::Module1.gg((ProjectFileVer6._LOGGINGSETTINGDATASTRUCT_VER6*)p);
                    case 7: return global::Module1.gm((ProjectFileVer7._LOGGINGSETTINGDATASTRUCT_VER7*)p);
                    case 8: return Module1.GetLoggingSettingDataV8((ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8*)p);
                    case 9: return global::Module1.hm((ProjectFileVer9._LOGGINGSETTINGDATASTRUCT_VER9*)p);
                    case 10: return global::Module1.hs((ProjectFileVer10._LOGGINGSETTINGDATASTRUCT_VER10*)p);
                    default: return global::Module1.ia((ProjectFileVer11._LOGGINGSETTINGDATASTRUCT_VER11*)p);
                }
            }
        }

        private static unsafe int LayoutSize(ushort layout)
        {
            switch (layout)
            {
                case 6: return sizeof(ProjectFileVer6._LOGGINGSETTINGDATASTRUCT_VER6);
                case 7: return sizeof(ProjectFileVer7._LOGGINGSETTINGDATASTRUCT_VER7);
                case 8: return sizeof(ProjectFileVer8._LOGGINGSETTINGDATASTRUCT_VER8);
                case 9: return sizeof(ProjectFileVer9._LOGGINGSETTINGDATASTRUCT_VER9);
                case 10: return sizeof(ProjectFileVer10._LOGGINGSETTINGDATASTRUCT_VER10);
                default: return sizeof(ProjectFileVer11._LOGGINGSETTINGDATASTRUCT_VER11);
            }
        }

        /// <summary>
        /// システム設定をユニットの共通ファイルにする。元のファイルを基にし、flgDrive が 1 なら自動開始設定、
        /// 2 ならバッファ容量設定を元のまま残す。
        /// </summary>
        public static unsafe byte[] SystemSettingDatatoBINForUnit(SystemSettingData src, byte[] baseFile, int flgDrive)
        {
            byte[] ret = new byte[GetUnitCommonFileSize()];
            // A base file is copied only when it is exactly the common size. Otherwise the file
            // starts zeroed, and the preserved parts below come back as zeros.
            if (baseFile != null && baseFile.Length == ret.Length)
            {
                Array.Copy(baseFile, ret, ret.Length);
            }
            // The CPU family comes from the loaded project, not from src, so the header and
            // version follow the current project.
            bool fx5 = DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU();
            fixed (byte* p = ret)
            {
                UnitFileVer1._tagUnitFileInfo* info = global::Module1.jz((UnitFileVer1._tagUnitFileInfo*)p);
                info->wDataVer = fx5 ? UnitFileVersion_FX5CPU : UnitFileVersion_RCPU;
                info->wFileType = 0;
                info->wPCType = (ushort)(fx5 ? ProjectPLCSeriesNo.ePLCSeries_FX5CPU : ProjectPLCSeriesNo.ePLCSeries_RCPU);
                // The system settings sit directly after the header struct, the same offset
                // BINtoSystemSettingDataForUnit reads from.
                ProjectFileVer1.tagSystemSettingData* sys = (ProjectFileVer1.tagSystemSettingData*)(p + sizeof(UnitFileVer1._tagUnitFileInfo));
                // Copies the previous block before Module1.fb overwrites it, so the parts chosen
                // by flgDrive can be put back afterwards. Any flgDrive other than 1 or 2 keeps all
                // new values.
                ProjectFileVer1.tagSystemSettingData old = *sys;
                global::Module1.fb(sys, src);
                if (flgDrive == 1)
                {
                    sys->AutoStartData = old.AutoStartData;
                }
                else if (flgDrive == 2)
                {
                    // 10 * 5 = 50 entries of BufferCapacityData are restored one by one from the
                    // saved copy.
                    for (int i = 0; i < 10 * 5; i++)
                    {
                        sys->BufferCapacityData[i] = old.BufferCapacityData[i];
                    }
                }
                // The footer takes the last bytes of the file. Module1.jw gets the range from the
                // file start up to the footer and runs after every other write, so it sees the
                // final content.
                int footer = ret.Length - sizeof(UnitFileVer1._tagCommonFooter);
                global::Module1.jw((UnitFileVer1._tagCommonFooter*)(p + footer), (sbyte*)p, (sbyte*)(p + footer));
            }
            return ret;
        }

        /// <summary>
        /// ユニットの共通ファイルからシステム設定を取り出す
        /// </summary>
        public static unsafe SystemSettingData BINtoSystemSettingDataForUnit(byte[] src)
        {
            if (src.Length < GetUnitCommonFileSize())
            {
                DataManager.GetInstance().AddAssertInfo(new AssertInfo("CSettingBinary2", "BINtoSystemSettingDataForUnit", "", "size error"));
                return new SystemSettingData();
            }
            fixed (byte* p = src)
            {
                // Only the length is checked. The header's version and type are not checked before
                // the settings are read past it.
                return global::Module1.fc((ProjectFileVer1.tagSystemSettingData*)(p + sizeof(UnitFileVer1._tagUnitFileInfo)));
            }
        }

        /// <summary>
        /// ロギング設定をユニットのロギング設定ファイルにする(RCPU、拡張機能つき)
        /// </summary>
        public static unsafe byte[] LoggingSettingDatatoBINForUnit(LoggingSettingData src)
        {
            return LoggingSettingDatatoBINForUnit(src, true, UnitFileVersion_RCPU, ProjectPLCSeriesNo.ePLCSeries_RCPU);
        }

        /// <summary>
        /// ロギング設定をユニットのロギング設定ファイルにする(FX5CPU)
        /// </summary>
        public static unsafe byte[] LoggingSettingDatatoBINForUnit_FX5CPU(LoggingSettingData src)
        {
            return LoggingSettingDatatoBINForUnit(src, false, UnitFileVersion_FX5CPU, ProjectPLCSeriesNo.ePLCSeries_FX5CPU);
        }

        private static unsafe byte[] LoggingSettingDatatoBINForUnit(LoggingSettingData src, bool extend, ushort version, ProjectPLCSeriesNo series)
        {
            loggingSettingData = src;
            _setttingType = SettingType.Logging;
            // The struct is allocated through Module1, and the finally block passes it to
            // Module1.FreeSettingData even if a conversion throws.
            UnitFileVer6.tagLoggingSettingDataStructVer6* s = (UnitFileVer6.tagLoggingSettingDataStructVer6*)global::Module1.@new((uint)sizeof(UnitFileVer6.tagLoggingSettingDataStructVer6));
            try
            {
                // Module1.ew is called on ExtendFunctionDatePtr for both families before the
                // settings are written.
                global::Module1.ew(&s->ExtendFunctionDatePtr);
                // RCPU passes the whole struct to Module1.ep. FX5CPU passes only its Base member
                // to Module1.eh.
                if (extend)
                {
                    global::Module1.ep(s, src);
                }
                else
                {
                    global::Module1.eh(&s->Base, src);
                }
                // The returned array is produced before the finally block frees s.
                return global::Module1.SettingDataToUnitFile(s, extend, version, series);
            }
            finally
            {
                global::Module1.FreeSettingData(s);
            }
        }

        /// <summary>
        /// ユニットのロギング設定ファイルからロギング設定を取り出す(RCPU)
        /// </summary>
        public static LoggingSettingData BINtoLoggingSettingDataForUnit(byte[] src)
        {
            return BINtoLoggingSettingDataForUnit(src, UnitFileVersion_RCPU);
        }

        /// <summary>
        /// ユニットのロギング設定ファイルからロギング設定を取り出す(FX5CPU)
        /// </summary>
        public static LoggingSettingData BINtoLoggingSettingDataForUnit_FX5CPU(byte[] src)
        {
            return BINtoLoggingSettingDataForUnit(src, UnitFileVersion_FX5CPU);
        }

        /// <summary>
        /// A file of a newer version than the CPU reads, or not a logging setting file, gives null;
        /// version 6 files carry the extension block.
        /// </summary>
        private static unsafe LoggingSettingData BINtoLoggingSettingDataForUnit(byte[] src, ushort maxVersion)
        {
            ushort version = GetFileVersion(src);
            UnitFileVer6.tagLoggingSettingDataStructVer6* s = null;
            // A file newer than maxVersion, or one whose type is not 1, is not converted. For
            // example, an RCPU file of version 7 gives null. Because the FX5CPU maximum is 1,
            // FX5CPU files never take the version 6 extension path.
            if (version <= maxVersion && GetUnitFileType(src) == 1)
            {
                s = global::Module1.UnitFileToSettingData(src, version >= 6);
            }
            if (s == null)
            {
                // Records the file version that was read, so a rejected or unconverted file can be
                // traced.
                DataManager.GetInstance().AddAssertInfo(new AssertInfo("CSettingBinary2", "BINtoLoggingSettingDataForUnit", version.ToString(), "version error"));
                return null;
            }
            try
            {
                // The same version >= 6 test that chose the conversion flag decides whether the
                // whole struct or only Base is read back.
                return (version >= 6) ? global::Module1.eq(s) : global::Module1.ei(&s->Base);
            }
            finally
            {
                global::Module1.FreeSettingData(s);
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        /// <summary>
        /// Standard dispose pattern: calls the overridable Dispose(true) so a derived class can
        /// release its resources, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
	}
}
