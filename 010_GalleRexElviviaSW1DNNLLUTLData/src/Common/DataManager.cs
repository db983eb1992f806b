/*
 * Validates numeric text against an inclusive range, and turns a packed device descriptor (device
 * code, extension code, two numbers and two modifier words) into a display string.
 * ConvertToDeviceName looks up the name prefix and number format for each code and builds the
 * number from one or both number fields. AppendDigit then adds a "K" digit prefix and AppendBit
 * adds a ".bit" suffix. When an extension part exists, it is joined in front of the main part.
 * CheckDevice hands its work to a longer overload and drops that overload's out values. The static
 * helpers read or change none of the instance fields declared here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// データ管理クラス
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// スタック最大数定数
        /// </summary>
        private const int STACK_MAXLENGTH = 30;

		/// <summary>
		/// 上位によるロギング機能起動待ち受けフラグ
		/// </summary>
		private const int LOGGING_STATES_STOP = 1;

		/// <summary>
		/// 他処理起動完了状態
		/// </summary>
		private const int LOGGING_STATES_OTHEREXCUTE_COMPLETE = 2;

		/// <summary>
		/// 他処理起動失敗状態
		/// </summary>
		private const int LOGGING_STATES_OTHEREXCUTE_ERR = 3;

		/// <summary>
		/// 上位によるロギング機能起動時指定値(ロギング実行なし)
		/// </summary>
		private const int LOGGING_STATES_STANDBY_NOLOGGING = 146;

		#region メンバ

		/// <summary>
        /// ファイルヘッダデータ
        /// </summary>
        protected ProjectFileHeaderData _projectFileHeaderData;

        /// <summary>
        /// プロジェクトデータ
        /// </summary>
        protected ProjectData _projectData;

        /// <summary>
        /// 確定データ
        /// </summary>
        protected SettingData _confirmedData;

        /// <summary>
        /// ワークデータスタック
        /// </summary>
        /// <remarks>作業中データスタック。Undo/Redoのために保存される。</remarks>
        private Stack<SettingData> _stackWorkData;

        /// <summary>
        /// 付帯情報
        /// </summary>
        /// <remarks>プロジェクトに全設定が依存せず、操作継続が可能な付加情報</remarks>
        private AttachedData _attachedData;

		/// <summary>
		/// DZClientのインスタンス
		/// </summary>
		private object m_DZClient;
        private IntPtr _hwnd;
        private int _iCodePage;
        private string _strProcessName;
        private ProjectPLCSeriesNo _pojectPLCSeriesNo;
        #endregion

        #region メソッド

        /// <summary>
        /// 数値チェック
        /// </summary>
        /// <param name="text">数値文字列</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckNumber(string text, long min, long max)
        {
            long n = 0;
            // A null or empty string gets the same result as a valid number (the constructor with
            // no error), so empty input passes the check.
            if (text == null || text.Length <= 0)
            {
                return new DataManagerCheckResult();
            }

            // long.Parse throws both for text that is not a whole number and for values outside
            // the range of long, such as "99999999999999999999". The catch turns both cases into
            // the number error.
            try
            {
                n = long.Parse(text);
            }
            catch (Exception )
            {
                // This error code is the same one the range failure returns, so a caller cannot
                // tell bad text from an out-of-range value.
                return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
            }

            // Both bounds are inclusive. With min 0 and max 10, "10" passes and "15" fails.
            if (n < min || n > max)
            {
                return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
            }

            return new DataManagerCheckResult();
        }

        /// <summary>
        /// デバイスチェック
        /// </summary>
        /// <param name="device">デバイス文字列</param>
        /// <param name="mode">Device check mode</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckDevice(string device, DeviceCheckMode mode)
        {
            string strLowerDevice;
            DeviceInfo deviceInfo;

            // The lowered device string and the device info filled by the overload are discarded,
            // so callers of this shorter form only get the check result.
            return CheckDevice(device, 1, mode, out strLowerDevice, out deviceInfo);
        }

        /// <summary>
        /// baser or othersモジュールの区別を文字列として付加する
        /// </summary>
        /// <param name="deviceName">設定変更の対象をユーザが指定するデバイス文字列</param>
        /// <param name="strIndirectAssignment">Indirect assignment文字列</param>
        /// <param name="strIndexQualification">Index qualification文字列</param>
        /// <param name="strIndexQualificationValue">引き数のデバイスに指定する、Index qualificationに指定した数値</param>
        /// <returns>文字列の区別が付与された文字列</returns>
        private static string AddStringQualification(string deviceName,
                                                     string strIndirectAssignment,
                                                     string strIndexQualification,
                                                     string strIndexQualificationValue)
        {
            // The parts are joined in a fixed order: indirect prefix, device, index qualification,
            // then its value. For example "a", "D100", "Z", "1" gives "aD100Z1". A null part adds
            // nothing, because C# concatenation treats null as empty.
            return strIndirectAssignment + deviceName + strIndexQualification + strIndexQualificationValue;
        }

        /// <summary>
        /// 拡張デバイス番号用接尾修飾詞を取得
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <param name="dev">内部デバイス番号部</param>
        /// <param name="extDev">拡張デバイス番号部</param>
        private static void AppendDigit(EDeviceName device, ref string dev, ref string extDev)
        {
            string strDigit = "";
            // Bit 0x2000 turns the prefix on. Bits 8–10 hold the digit count minus one, so the
            // result ranges from K1 to K8. For example, 0x2300 gives (0x0300 >> 8) + 1 = 4, which
            // is "K4".
            if ((device.wDevMod & 0x2000) > 0)
            {
                strDigit = string.Format("K{0:d}", ((device.wDevMod & 0x0700) >> 8) + 1);
            }
            // The prefix goes in front even when strDigit is empty. That leaves dev unchanged.
            dev = strDigit + dev;

            strDigit = "";
            // The extension part is decorated the same way, based only on wExtMod. It is
            // independent of the main part's flag.
            if ((device.wExtMod & 0x2000) > 0)
            {
                strDigit = string.Format("K{0:d}", ((device.wExtMod & 0x0700) >> 8) + 1);
            }
            extDev = strDigit + extDev;
        }

        /// <summary>
        /// ビット指定用接尾修飾詞を取得
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <param name="dev">内部デバイス番号部</param>
        /// <param name="extDev">拡張デバイス番号部</param>
        private static void AppendBit(EDeviceName device, ref string dev, ref string extDev)
        {
            string strBit = "";
            // Bit 0x1000 turns the suffix on, and the low byte is the bit number, written in
            // hexadecimal. For example, 0x100A gives ".A". Both flags can be set together: 0x3105
            // on "D100" gives "K2D100.5".
            if ((device.wDevMod & 0x1000) > 0)
            {
                strBit = string.Format(".{0:X}", device.wDevMod & 0xFF);
            }
            dev = dev + strBit;

            // strBit is reset so the main part's suffix cannot carry over into the extension part.
            strBit = "";
            if ((device.wExtMod & 0x1000) > 0)
            {
                // The flag and the bit number are both taken from wExtMod.
                strBit = string.Format(".{0:X}", device.wExtMod & 0xFF);
            }
            extDev = extDev + strBit;
        }

        /// <summary>
        /// デバイス情報を文字列に変換
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <returns>文字列</returns>
        private static string ConvertToDeviceName(EDeviceName device)
        {
            // Both lookup tables are rebuilt on every call. Adding a device code means adding an
            // entry here with its name prefix and its decimal ("D") or hexadecimal ("X") format.
            SortedList<byte, ConvertDeviceNameInfo> converterList = new SortedList<byte, ConvertDeviceNameInfo>();

            converterList.Add((byte)EDevCode.EN_M_CODE, new ConvertDeviceNameInfo("M", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_SM_CODE, new ConvertDeviceNameInfo("SM", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_L_CODE, new ConvertDeviceNameInfo("L", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_F_CODE, new ConvertDeviceNameInfo("F", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_V_CODE, new ConvertDeviceNameInfo("V", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_S_CODE, new ConvertDeviceNameInfo("S", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_X_CODE, new ConvertDeviceNameInfo("X", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_Y_CODE, new ConvertDeviceNameInfo("Y", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_FX_CODE, new ConvertDeviceNameInfo("FX", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_FY_CODE, new ConvertDeviceNameInfo("FY", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_B_CODE, new ConvertDeviceNameInfo("B", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_SB_CODE, new ConvertDeviceNameInfo("SB", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_DX_CODE, new ConvertDeviceNameInfo("DX", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_DY_CODE, new ConvertDeviceNameInfo("DY", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_D_CODE, new ConvertDeviceNameInfo("D", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_SD_CODE, new ConvertDeviceNameInfo("SD", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_FD_CODE, new ConvertDeviceNameInfo("FD", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_G_CODE, new ConvertDeviceNameInfo("G", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_R_CODE, new ConvertDeviceNameInfo("R", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_ZR_CODE, new ConvertDeviceNameInfo("ZR", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_W_CODE, new ConvertDeviceNameInfo("W", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_SW_CODE, new ConvertDeviceNameInfo("SW", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_TC_CODE, new ConvertDeviceNameInfo("TC", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_STC_CODE, new ConvertDeviceNameInfo("TS", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_T_CODE, new ConvertDeviceNameInfo("T", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_CC_CODE, new ConvertDeviceNameInfo("CC", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_CS_CODE, new ConvertDeviceNameInfo("CS", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_C_CODE, new ConvertDeviceNameInfo("C", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_SC_CODE, new ConvertDeviceNameInfo("SC", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_SS_CODE, new ConvertDeviceNameInfo("SS", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_ST_CODE, new ConvertDeviceNameInfo("ST", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_Z_CODE, new ConvertDeviceNameInfo("Z", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_U_CODE, new ConvertDeviceNameInfo("U", "{0:X}"));
            converterList.Add((byte)EDevCode.EN_BL_CODE, new ConvertDeviceNameInfo("BL", "{0:D}"));
            converterList.Add((byte)EDevCode.EN_J_CODE, new ConvertDeviceNameInfo("J", "{0:D}"));

            // Only three extension codes are listed. Any other extension code that reaches the
            // lookup below fails.
            SortedList<byte, ConvertDeviceNameInfo> extensionConverterList = new SortedList<byte, ConvertDeviceNameInfo>();

            extensionConverterList.Add((byte)EExtDevCode.EN_EX_U_CODE, new ConvertDeviceNameInfo("U", "{0:X}"));
            extensionConverterList.Add((byte)EExtDevCode.EN_EX_BL_CODE, new ConvertDeviceNameInfo("BL", "{0:D}"));
            extensionConverterList.Add((byte)EExtDevCode.EN_EX_J_CODE, new ConvertDeviceNameInfo("J", "{0:D}"));

            string devices = "";
            string deviceNumber = "";
            string deviceNumberEx = "";

            // The SortedList indexer throws KeyNotFoundException for a device code that is not in
            // the table, so an unknown device code raises an exception rather than returning null.
            ConvertDeviceNameInfo info = converterList[device.cDevCode];

            string strDeviceInfo = info._deviceName;
            string strFormat;

            // An extension code of zero means there is no extension: the number is just wDevNo,
            // and deviceNumber and deviceNumberEx stay empty.
            if (device.cExtCode == 0)
            {
                strFormat = info._format;
                devices = string.Format(strFormat, device.wDevNo);
            }
            else if (device.cDevCode == device.cExtCode)
            {
                // When the extension code repeats the device code, wExtNo supplies the high 16
                // bits of one 32-bit number. For example, wExtNo 1 and wDevNo 2 on D give 65538,
                // which is "D65538".
                strFormat = info._format;
                devices = string.Format(strFormat, device.wExtNo << 16 | device.wDevNo);
            }
            else
            {
                // Extension codes 0xF8 through 0xFE split wExtNo. Its top 4 bits extend the main
                // number, and its low 12 bits become the separate extension number.
                if (0xF8 <= device.cExtCode && device.cExtCode <= 0xFE)
                {
                    strFormat = info._format;
                    // Shifting the top nibble of wExtNo left by 4 places it at bits 16–19. For
                    // example, wExtNo 0x1003 with wDevNo 0x0010 gives 0x10010, which is 65552 in
                    // decimal.
                    devices = string.Format(strFormat, (device.wExtNo & 0xF000) << 4 | device.wDevNo);

                    // A code inside the range but not in the extension table throws
                    // KeyNotFoundException here. Continuing the example above, a U entry formats
                    // 0x003 as "3", giving "U3".
                    ConvertDeviceNameInfo extInfo = extensionConverterList[device.cExtCode];

                    deviceNumber = extInfo._deviceName;
                    strFormat = extInfo._format;
                    deviceNumberEx = string.Format(strFormat, device.wExtNo & 0x0FFF);
                }
                else
                {
                    // Any other extension code yields null instead of a string, and callers must
                    // handle that.
                    return null;
                }
            }

            string strDevice = strDeviceInfo + devices;
            string strExDevice = deviceNumber + deviceNumberEx;

            // The digit prefix and bit suffix are applied after the numbers are formatted, so they
            // wrap the full "name+number" text of each part.
            AppendDigit(device, ref strDevice, ref strExDevice);
            AppendBit(device, ref strDevice, ref strExDevice);

            string strDeviceName = "";
            // Only the split-extension branch sets both of these strings. Its result places the
            // extension first, separated by a backslash, for example "U3\D65552".
            if (!string.IsNullOrEmpty(deviceNumber) && !string.IsNullOrEmpty(deviceNumberEx))
            {
                strDeviceName = strExDevice + "\\" + strDevice;
            }
            else
            {
                strDeviceName = strDevice;
            }

            return strDeviceName;
        }
        #endregion

    }
}
