/*
 * Checks and converts PLC device strings for the logging settings. CheckDevice chooses a checker
 * by the CPU series of the project in the DataManager instance. The L/Q checker parses the string
 * with regular expressions against the LQCPU_DEVICES table, and SetDeviceInfo_LQCPU fills
 * DeviceInfo and checks that the first and last devices fit the range. Point counts from
 * ConvertDataTypeToPoints2 are passed back into CheckDevice to find a last device, as
 * CheckDeviceEnd and GetNextDevice do. The remaining members check condition values, labels,
 * program file names and typed characters, and build display strings.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// デバイス名変換情報(デバイス名と番号の書式)
    /// </summary>
    internal class ConvertDeviceNameInfo
    {
        internal string _deviceName;
        internal string _format;

        internal ConvertDeviceNameInfo(string deviceName, string format)
        {
            _deviceName = deviceName;
            _format = format;
        }
    }

    /// <summary>
    /// データ管理クラス(デバイスの確認と変換)
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// L/Qシリーズのデバイス: 名前、番号の基数(10/16)、番号の最大値、デバイスの型
        /// </summary>
        private static readonly object[][] LQCPU_DEVICES =
        {
            new object[] { "X", 16, 0x1FFF, DeviceType.Bit }, new object[] { "Y", 16, 0x1FFF, DeviceType.Bit },
            new object[] { "DX", 16, 0x1FFF, DeviceType.Bit }, new object[] { "DY", 16, 0x1FFF, DeviceType.Bit },
            new object[] { "M", 10, 61439, DeviceType.Bit }, new object[] { "L", 10, 32767, DeviceType.Bit },
            new object[] { "F", 10, 32767, DeviceType.Bit }, new object[] { "V", 10, 32767, DeviceType.Bit },
            new object[] { "S", 10, 8191, DeviceType.Bit }, new object[] { "SM", 10, 2047, DeviceType.Bit },
            new object[] { "B", 16, 0xEFFF, DeviceType.Bit }, new object[] { "SB", 16, 0x7FF, DeviceType.Bit },
            new object[] { "TS", 10, 32767, DeviceType.Bit }, new object[] { "TC", 10, 32767, DeviceType.Bit },
            new object[] { "SS", 10, 32767, DeviceType.Bit }, new object[] { "SC", 10, 32767, DeviceType.Bit },
            new object[] { "CS", 10, 32767, DeviceType.Bit }, new object[] { "CC", 10, 32767, DeviceType.Bit },
            new object[] { "D", 10, 4184063, DeviceType.Word }, new object[] { "SD", 10, 2047, DeviceType.Word },
            new object[] { "W", 16, 0x3FDFFF, DeviceType.Word }, new object[] { "SW", 16, 0x7FF, DeviceType.Word },
            new object[] { "T", 10, 32767, DeviceType.Word }, new object[] { "ST", 10, 32767, DeviceType.Word },
            new object[] { "C", 10, 32767, DeviceType.Word }, new object[] { "R", 10, 32767, DeviceType.Word },
            new object[] { "ZR", 10, 4184063, DeviceType.Word }, new object[] { "Z", 10, 19, DeviceType.Word },
        };

        /// <summary>
        /// デバイスチェック(プロジェクトのシリーズで振り分ける)
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <param name="points">ポイント数</param>
        /// <param name="mode">チェックモード</param>
        /// <param name="deviceEnd">最終デバイス</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>チェック結果</returns>
        public static DataManagerCheckResult CheckDevice(string device, int points, DeviceCheckMode mode, out string deviceEnd, out DeviceInfo deviceInfo)
        {
            // RCPU is tested before FX5CPU; any other series uses the L/Q checker, which takes no
            // check mode.
            ProjectFileData project = GetInstance().ProjectData.ProjectFileData;
            if (project.IsRCPU())
            {
                return CheckDevice_RCPU(device, points, mode, out deviceEnd, out deviceInfo);
            }
            if (project.IsFX5CPU())
            {
                return CheckDevice_FX5CPU(device, points, mode, out deviceEnd, out deviceInfo);
            }
            return CheckDevice_LQCPU(device, points, out deviceEnd, out deviceInfo);
        }

        /// <summary>
        /// デバイスチェック(LCPU/QCPU): 通常デバイス、桁指定(K1～K8)のビットデバイス、ビット指定(.0～.F)のワードデバイス、U□\G□
        /// </summary>
        private static DataManagerCheckResult CheckDevice_LQCPU(string device, int points, out string deviceEnd, out DeviceInfo deviceInfo)
        {
            // deviceEnd and deviceInfo are set before any return, so callers always get a non-null
            // info holding the original string. A null or empty device returns a result with no
            // error.
            deviceEnd = null;
            deviceInfo = new DeviceInfo();
            deviceInfo.StrDevice = device;
            if (string.IsNullOrEmpty(device))
            {
                return new DataManagerCheckResult();
            }
            string strDevice = device.ToUpper();
            // The same error result is returned for every format or range failure found below.
            DataManagerCheckResult error = new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));

            // U\G form: a unit number of 1 to 3 hex digits and a buffer number of up to 5 decimal
            // digits. For "U3\G100" with 10 points, the last number is 109; the format "U3\G{0}"
            // (the doubled braces leave a literal {0}) gives StrDevice "U3\G100" and deviceEnd
            // "U3\G109".
            Match mtchUG = Regex.Match(strDevice, @"^U([0-9A-F]{1,3})\\G([0-9]{1,5})$");
            if (mtchUG.Success)
            {
                int unit = Convert.ToInt32(mtchUG.Groups[1].Value, 16);
                int no = Convert.ToInt32(mtchUG.Groups[2].Value, 10);
                if (unit > 0xFF || no > 65535 || no + points - 1 > 65535)
                {
                    return error;
                }
                deviceInfo.StrDeviceFormat = string.Format("U{0:X}\\G{{0}}", unit);
                deviceInfo.StrDevicePartsLink = string.Format("U{0:X}\\", unit);
                return SetDeviceInfo_LQCPU(deviceInfo, "G" + no, no, 65535, DeviceType.Word, points, out deviceEnd);
            }

            // General form: an optional K1 to K8 digit prefix, a 1 or 2 letter name, a number, and
            // an optional .bit of one hex digit; the string was upper-cased first.
            Match mtch = Regex.Match(strDevice, @"^(K([1-8]))?([A-Z]{1,2})([0-9A-F]+)(\.([0-9A-F]))?$");
            if (!mtch.Success)
            {
                return error;
            }
            object[] def = null;
            string name = mtch.Groups[3].Value;
            string number = mtch.Groups[4].Value;
            // Table names are distinct, so at most one row matches.
            foreach (object[] candidate in LQCPU_DEVICES)
            {
                if ((string)candidate[0] == name)
                {
                    def = candidate;
                }
            }
            // "SM0"は"S"+"M0"と読めないので、名前の一致で決める。番号は基数に合う文字だけ
            if (def == null || (int)def[1] == 10 && !Regex.IsMatch(number, "^[0-9]+$") || number.Length > 7)
            {
                return error;
            }
            // More than 7 digits are rejected above, and 7 hex digits, at most 0xFFFFFFF, always
            // fit an int. For example "W1A" in base 16 gives 26.
            int deviceNo = Convert.ToInt32(number, (int)def[1]);
            int max = (int)def[2];
            DeviceType type = (DeviceType)def[3];
            // Hex devices are formatted back in upper-case hex, so "X0a" upper-cased to "X0A"
            // becomes "XA".
            string numberFormat = (int)def[1] == 16 ? "{0:X}" : "{0}";
            if (mtch.Groups[1].Success)
            {
                // 桁指定はビットデバイスだけ: K4なら16ビットを1ワードとして扱う
                if (type != DeviceType.Bit || mtch.Groups[5].Success)
                {
                    return error;
                }
                // For K4X0 with 2 points, 16 bits per point are used, and the last bit 0 + 16 × 2
                // - 1 = 31 must not exceed the max. deviceEnd is then replaced by the start of the
                // last group, 0 + 16 × (2 - 1) = 16, written as "K4X10".
                int digit = int.Parse(mtch.Groups[2].Value);
                deviceInfo.BDeviceDegit = true;
                deviceInfo.IDeviceDegit = digit * 4;
                deviceInfo.StrDevicePartsDegit = "K" + digit;
                deviceInfo.StrDeviceFormat = "K" + digit + name + numberFormat;
                if (deviceNo + digit * 4 * points - 1 > max)
                {
                    return error;
                }
                deviceInfo.StrDevicePartsLink = "";
                DataManagerCheckResult result = SetDeviceInfo_LQCPU(deviceInfo, name + number, deviceNo, max, DeviceType.Word, 1, out deviceEnd);
                deviceEnd = string.Format(deviceInfo.StrDeviceFormat, deviceNo + digit * 4 * (points - 1));
                return result;
            }
            if (mtch.Groups[5].Success)
            {
                // ビット指定はワードデバイスだけ
                if (type != DeviceType.Word)
                {
                    return error;
                }
                // The bit digit is kept in the format, so "D100.F" with 3 points ends at "D102.F".
                // The range is still checked on word numbers.
                deviceInfo.BBitExpression = true;
                deviceInfo.IDeviceBit = Convert.ToInt32(mtch.Groups[6].Value, 16);
                deviceInfo.StrDevicePartsBit = "." + mtch.Groups[6].Value;
                deviceInfo.StrDeviceFormat = name + numberFormat + "." + mtch.Groups[6].Value;
                deviceInfo.StrDevicePartsLink = "";
                return SetDeviceInfo_LQCPU(deviceInfo, name + number, deviceNo, max, DeviceType.Bit, points, out deviceEnd);
            }
            deviceInfo.StrDeviceFormat = name + numberFormat;
            deviceInfo.StrDevicePartsLink = "";
            return SetDeviceInfo_LQCPU(deviceInfo, name + number, deviceNo, max, type, points, out deviceEnd);
        }

        /// <summary>
        /// L/Qデバイスの情報を埋め、範囲(先頭と最終)を確かめる
        /// </summary>
        private static DataManagerCheckResult SetDeviceInfo_LQCPU(DeviceInfo deviceInfo, string partsNo, int deviceNo, int max, DeviceType type, int points, out string deviceEnd)
        {
            // StrDevice is rebuilt from the format, which drops leading zeros: "D0100" becomes
            // "D100". On a range error deviceEnd stays null. For example D4184063 with 2 points
            // ends at 4184064, past the max of 4184063.
            deviceEnd = null;
            deviceInfo.IDeviceNo = deviceNo;
            deviceInfo.IDeviceMax = max;
            deviceInfo.DeviceType = type;
            deviceInfo.StrDevicePartsNo = partsNo;
            deviceInfo.StrDevice = string.Format(deviceInfo.StrDeviceFormat, deviceNo);
            int endNo = deviceNo + points - 1;
            if (deviceNo > max || endNo > max)
            {
                return new DataManagerCheckResult(new DeviceCheckError(new DataManagerErrorCode(0, 0)));
            }
            deviceEnd = string.Format(deviceInfo.StrDeviceFormat, endNo);
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// 値を格納するデバイスのチェック(FX5CPU)
        /// </summary>
        public static AppCheckResult CheckDeviceValue_FX5CPU(string device, int points, out string deviceEnd, out DeviceInfo deviceInfo)
        {
            // The value check is the FX5 device check with no mode flags.
            return CheckDevice_FX5CPU(device, points, DeviceCheckMode.NO_FLAG, out deviceEnd, out deviceInfo);
        }

        /// <summary>
        /// デバイス名を正規の表記にする: 英字は大文字、番号の先頭の0は省く(U03\G0100 → U3\G100)
        /// </summary>
        public static string ConvertToCorrectDeviceName(string device)
        {
            if (string.IsNullOrEmpty(device))
            {
                return device;
            }
            // The U\G form strips leading zeros from both numbers. Other devices lose the zeros
            // between the name and the number, while at least one digit must remain before the end
            // or a dot: "D000" becomes "D0", "K4M0008" becomes "K4M8" and "DX0010" becomes "DX10".
            string upper = device.ToUpper();
            Match mtchUG = Regex.Match(upper, @"^U0*([0-9A-F]+)\\G0*([0-9]+)$");
            if (mtchUG.Success)
            {
                return "U" + mtchUG.Groups[1].Value + "\\G" + mtchUG.Groups[2].Value;
            }
            return Regex.Replace(upper, "^(K[1-8])?([A-Z]+?)0+(?=[0-9A-F]+($|\\.))", "$1$2");
        }

        /// <summary>
        /// デバイス情報を取得する
        /// </summary>
        public static AppCheckResult GetDeviceInfo(string device, out DeviceInfo deviceInfo)
        {
            string deviceEnd;
            // One point is checked, so only the start device's validity and info matter.
            return CheckDevice(device, 1, DeviceCheckMode.NO_FLAG, out deviceEnd, out deviceInfo);
        }

        /// <summary>
        /// デバイスの型(ビット/ワード/ダブルワード)を取得する
        /// </summary>
        public static DeviceType GetDeviceType(string device)
        {
            DeviceInfo deviceInfo;
            // The check result is ignored, so an invalid device gives whatever type the checker
            // left in deviceInfo.
            GetDeviceInfo(device, out deviceInfo);
            return deviceInfo.DeviceType;
        }

        /// <summary>
        /// データ型に対応するデバイスの型
        /// </summary>
        public static DeviceType GetDeviceTypeFromDataType(DataType dataType)
        {
            // Bit maps to Bit, the 32-bit and 64-bit types to DWord, and every other type, String
            // included, to Word.
            switch (dataType)
            {
                case DataType.Bit:
                    return DeviceType.Bit;
                case DataType.DWord:
                case DataType.DInt:
                case DataType.Real:
                case DataType.DReal:
                    return DeviceType.DWord;
                default:
                    return DeviceType.Word;
            }
        }

        /// <summary>
        /// データ型とサイズのデータが占めるワード数(ビット型は1点)
        /// </summary>
        public static int ConvertDataTypeToPoints(DataType dataType, int size)
        {
            // The count is in words: a String of size 5 takes (5 + 1) / 2 = 3, and unlisted types
            // take size but never less than 1.
            switch (dataType)
            {
                case DataType.Bit:
                case DataType.Word:
                case DataType.Int:
                    return 1;
                case DataType.DWord:
                case DataType.DInt:
                case DataType.Real:
                    return 2;
                case DataType.DReal:
                    return 4;
                case DataType.String:
                    return (size + 1) / 2;
                default:
                    return Math.Max(size, 1);
            }
        }

        /// <summary>
        /// デバイスの型に合わせた点数: ビットデバイスはビット数、ワードデバイスはワード数、ダブルワードデバイスは2ワード単位
        /// </summary>
        public static int ConvertDataTypeToPoints2(DeviceType deviceType, DataType dataType, int size)
        {
            // Word counts are converted to the device's unit. On a bit device a Real takes 2 × 16
            // = 32 points, while a Bit takes 1. On a double-word device a DReal takes (4 + 1) / 2
            // = 2 and a Word takes (1 + 1) / 2 = 1.
            int words = ConvertDataTypeToPoints(dataType, size);
            if (deviceType == DeviceType.Bit)
            {
                return dataType == DataType.Bit ? 1 : words * 16;
            }
            if (deviceType == DeviceType.DWord)
            {
                return (words + 1) / 2;
            }
            return words;
        }

        /// <summary>
        /// デバイスとデータ型から最終デバイスを取得する(範囲外はnull)
        /// </summary>
        public static string GetDeviceEnd(string device, DataType dataType, int size)
        {
            string deviceEnd;
            CheckDeviceEnd(device, dataType, size, out deviceEnd);
            return deviceEnd;
        }

        /// <summary>
        /// デバイスとデータ型のデータがデバイス範囲に収まるか確かめ、最終デバイスを取得する
        /// </summary>
        public static AppCheckResult CheckDeviceEnd(string device, DataType dataType, int size, out string deviceEnd)
        {
            DeviceInfo deviceInfo;
            // A first one-point check learns the device type, which the point count depends on. An
            // error or an empty device returns that first result and its deviceEnd. Otherwise the
            // check is repeated with the real point count.
            DataManagerCheckResult result = CheckDevice(device, 1, DeviceCheckMode.NO_FLAG, out deviceEnd, out deviceInfo);
            if (result.IsError || string.IsNullOrEmpty(device))
            {
                return result;
            }
            int points = ConvertDataTypeToPoints2(deviceInfo.DeviceType, dataType, size);
            return CheckDevice(device, points, DeviceCheckMode.NO_FLAG, out deviceEnd, out deviceInfo);
        }

        /// <summary>
        /// デバイスとデータ型から、デバイスの型に合わせた点数を取得する
        /// </summary>
        public static int GetDeviceDataPoints(string device, DataType dataType, int size)
        {
            // The device is not validated here; an invalid device counts with whatever type
            // GetDeviceType returns.
            return ConvertDataTypeToPoints2(GetDeviceType(device), dataType, size);
        }

        /// <summary>
        /// 指定の点数だけ先のデバイスを取得する(範囲外はnull)
        /// </summary>
        public static string GetNextDevice(string device, int offset, DeviceCheckMode mode)
        {
            string deviceEnd;
            DeviceInfo deviceInfo;
            // Asking for offset + 1 points makes the last device the one offset ahead: D100 with
            // offset 5 gives D105, and offset 0 gives the normalized device itself.
            if (CheckDevice(device, offset + 1, mode, out deviceEnd, out deviceInfo).IsError)
            {
                return null;
            }
            return deviceEnd;
        }

        /// <summary>
        /// デバイスに設定できるデータ型の一覧(データ型の値と表示名)
        /// </summary>
        public static SortedList<int, string> GetDataTypeMap(string device)
        {
            // The list is keyed and sorted by the data type value and is empty for an invalid or
            // empty device. Bit devices get Bit, Word and Int; double-word devices skip Word and
            // Int; every type gets the 32-bit and 64-bit types; only word devices add String.
            SortedList<int, string> map = new SortedList<int, string>();
            DeviceInfo deviceInfo;
            if (GetDeviceInfo(device, out deviceInfo).IsError || string.IsNullOrEmpty(device))
            {
                return map;
            }
            if (deviceInfo.DeviceType == DeviceType.Bit)
            {
                map.Add((int)DataType.Bit, Properties.Resources.DataTypeBit);
            }
            if (deviceInfo.DeviceType != DeviceType.DWord)
            {
                map.Add((int)DataType.Word, Properties.Resources.DataTypeWord);
                map.Add((int)DataType.Int, Properties.Resources.DataTypeInt);
            }
            map.Add((int)DataType.DWord, Properties.Resources.DataTypeDWord);
            map.Add((int)DataType.DInt, Properties.Resources.DataTypeDInt);
            map.Add((int)DataType.Real, Properties.Resources.DataTypeReal);
            map.Add((int)DataType.DReal, Properties.Resources.DataTypeDReal);
            if (deviceInfo.DeviceType == DeviceType.Word)
            {
                map.Add((int)DataType.String, Properties.Resources.DataTypeString);
            }
            return map;
        }

        /// <summary>
        /// 表示用のデバイス文字列(正規表記)
        /// </summary>
        public static string GetDeviceText(string device)
        {
            DeviceInfo deviceInfo;
            // A null, empty or invalid device is shown upper-cased as typed; a valid one is shown
            // in its normalized form.
            if (string.IsNullOrEmpty(device) || GetDeviceInfo(device, out deviceInfo).IsError)
            {
                return ToUpperDevice(device);
            }
            return deviceInfo.StrDevice;
        }

        /// <summary>
        /// デバイス文字列を大文字にする(半角英字だけ)
        /// </summary>
        public static string ToUpperDevice(string device)
        {
            return ToUpperHalfWidthOnly(device);
        }

        /// <summary>
        /// 半角英小文字だけを大文字にする(全角文字はそのまま)
        /// </summary>
        public static string ToUpperHalfWidthOnly(string text)
        {
            if (text == null)
            {
                return null;
            }
            // Only the ASCII letters a to z change, unlike string.ToUpper, which would also change
            // full-width letters.
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] >= 'a' && chars[i] <= 'z')
                {
                    chars[i] = (char)(chars[i] - 'a' + 'A');
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// 入力できる文字か: 制御文字と半角文字、半角カナは許可時だけ
        /// </summary>
        public static bool IsKeyEnabled(char c, bool bKanaEnabled)
        {
            // Control characters and printable ASCII from 0x20 to 0x7E are always accepted, and
            // half-width katakana from U+FF61 to U+FF9F only when bKanaEnabled; all else,
            // full-width characters included, is refused.
            if (char.IsControl(c) || (c >= 0x20 && c <= 0x7E))
            {
                return true;
            }
            if (c >= '\uFF61' && c <= '\uFF9F')
            {
                return bKanaEnabled;
            }
            return false;
        }

        /// <summary>
        /// 条件値が基数(10進/16進)の1ワードの値として正しいか
        /// </summary>
        public static bool CheckDeviceCondition(string value, PointType pointType)
        {
            return CheckDeviceCondition(value, pointType, DataType.Word);
        }

        /// <summary>
        /// 条件値が基数とデータ型の値として正しいか
        /// </summary>
        public static bool CheckDeviceCondition(string value, PointType pointType, DataType dataType)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            // Hex values are only checked for length: up to 8 digits for DWord and DInt, up to 4
            // otherwise, so "1FFFF" fails for Word.
            bool is32 = dataType == DataType.DWord || dataType == DataType.DInt;
            if (pointType == PointType.Hex)
            {
                return Regex.IsMatch(value, is32 ? "^[0-9A-Fa-f]{1,8}$" : "^[0-9A-Fa-f]{1,4}$");
            }
            // Decimal values must parse as long and then fit the type. Unlisted types use the
            // default range from -32768 to 65535, which takes both signed and unsigned 16-bit
            // forms: "70000" fails for Word but passes for DWord.
            long n;
            if (!long.TryParse(value, out n))
            {
                return false;
            }
            switch (dataType)
            {
                case DataType.Bit:
                    return n == 0 || n == 1;
                case DataType.Int:
                    return n >= short.MinValue && n <= short.MaxValue;
                case DataType.DWord:
                    return n >= 0 && n <= uint.MaxValue;
                case DataType.DInt:
                    return n >= int.MinValue && n <= int.MaxValue;
                default:
                    return n >= short.MinValue && n <= ushort.MaxValue;
            }
        }

        /// <summary>
        /// 定数(10進/16進の指定に従う)がデータ型の値として正しいか
        /// </summary>
        public static bool CheckDeviceConstant(string value, DataConstant dataConstant, DataType dataType)
        {
            // The radix is chosen by whether the upper-cased enum name starts with "H"; any other
            // name is read as decimal.
            return CheckDeviceCondition(value, dataConstant.ToString().ToUpper().StartsWith("H") ? PointType.Hex : PointType.Dec, dataType);
        }

        /// <summary>
        /// タイマ/カウンタ(現在値)のデバイスか
        /// </summary>
        public static bool GetTimeCounterType(string device)
        {
            // Only T, ST, C, LT, LST and LC followed by decimal digits count, in any letter case.
            return !string.IsNullOrEmpty(device) && Regex.IsMatch(device.ToUpper(), @"^(T|ST|C|LT|LST|LC)[0-9]+$");
        }

        /// <summary>
        /// ローカルデバイス(先頭が#)か
        /// </summary>
        public static bool IsLocalDevice(string device)
        {
            string deviceName = device;
            string programFileName = "";
            // A program prefix is removed before the test, so "MAIN/#D0" checks "#D0"; without a
            // slash the whole string is tested.
            if (GetProgramFileName(device, ref programFileName))
            {
                deviceName = device.Substring(device.LastIndexOf('/') + 1);
            }
            return !string.IsNullOrEmpty(deviceName) && deviceName.StartsWith("#");
        }

        /// <summary>
        /// "プログラムファイル名/デバイス"のプログラムファイル名部分を取得する(なければfalse)
        /// </summary>
        public static bool GetProgramFileName(string device, ref string programFileName)
        {
            // The split is at the last slash, so "A/B/#D0" gives "A/B". A null, empty or slashless
            // device returns false and leaves programFileName as it was.
            int index = string.IsNullOrEmpty(device) ? -1 : device.LastIndexOf('/');
            if (index < 0)
            {
                return false;
            }
            programFileName = device.Substring(0, index);
            return true;
        }

        /// <summary>
        /// プログラムファイル名として正しいか(1～60文字、ファイル名に使えない文字と空白なし)
        /// </summary>
        public static bool IsValidProgramFileName(string programFileName)
        {
            // Besides the platform's invalid file name characters from
            // Path.GetInvalidFileNameChars, spaces are refused, and the length must be 1 to 60.
            return !string.IsNullOrEmpty(programFileName) && programFileName.Length <= 60
                && programFileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0 && programFileName.IndexOf(' ') < 0;
        }

        /// <summary>
        /// ラベル名のチェック(先頭は英字か_、以降は英数字と_、32文字まで、デバイス名と紛れない)
        /// </summary>
        public static DataManagerCheckResult CheckLabel(string label, DeviceCheckMode mode)
        {
            DeviceInfo deviceInfo;
            // A name that also passes as a device is refused: "D100" fits the label pattern but is
            // a valid device.
            if (string.IsNullOrEmpty(label) || label.Length > 32 || !Regex.IsMatch(label, "^[A-Za-z_][A-Za-z0-9_]*$")
                || !GetDeviceInfo(label, out deviceInfo).IsError)
            {
                return new DataManagerCheckResult(new Detail.Error.LabelCheckError(new DataManagerErrorCode(0, 0)));
            }
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ラベルの割付けデバイスとデータ型が設定と合うか
        /// </summary>
        public static bool CheckConsistencyLabel(LoggingSettingData loggingSettingData, string labelName, DataType dataType, DeviceCheckMode mode)
        {
            string deviceStart = "";
            int size = 0;
            return CheckConsistencyLabel(loggingSettingData, labelName, dataType, mode, ref deviceStart, ref size);
        }

        /// <summary>
        /// ラベルの割付けデバイスとデータ型が設定と合うか(割付けデバイスとサイズを返す)
        /// </summary>
        public static bool CheckConsistencyLabel(LoggingSettingData loggingSettingData, string labelName, DataType dataType, DeviceCheckMode mode, ref string deviceStart, ref int size)
        {
            // labelType starts as the expected type and GetLabelInfo overwrites it, so the result
            // is true only when the label's registered type equals dataType. deviceStart and size
            // come back from GetLabelInfo.
            DataType labelType = dataType;
            if (CheckLabel(labelName, mode).IsError || GetInstance().GetLabelInfo(labelName, ref deviceStart, ref labelType, ref size).IsError)
            {
                return false;
            }
            return labelType == dataType;
        }

        /// <summary>
        /// デバイス構造体(R/FX5)を文字列にする
        /// </summary>
        public static string ConvertToStringFromEDevCode2(EDeviceName2 device)
        {
            // Only KeyNotFoundException is caught, and it becomes null; any other exception still
            // propagates.
            try
            {
                return ConvertToDeviceName2(device);
            }
            catch (KeyNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// 数値の出力形式を、データ型に合う初期値にする(実数は小数部の桁数付き)
        /// </summary>
        public static void SetNumberOutputTypeInit2(OutputTypeData outputTypeData, DataType dataType)
        {
            // Real and DReal default to a real decimal format with 6 digits; every other type
            // defaults to decimal with 0 digits.
            if (dataType == DataType.Real || dataType == DataType.DReal)
            {
                outputTypeData.NumberCsvOutputType = NumberCsvOutputType.RealDecimal;
                outputTypeData.IDigit = 6;
            }
            else
            {
                outputTypeData.NumberCsvOutputType = NumberCsvOutputType.Decimal;
                outputTypeData.IDigit = 0;
            }
        }

        /// <summary>
        /// 数値の出力形式の表示文字列
        /// </summary>
        public static string GetOutputTypeData2(DataType dataType, OutputTypeData outputTypeData, FileType fileType)
        {
            // Bit, String or a missing output type show "-". FX5 projects always show the binary
            // output data type, whatever the file type, and unlisted types show as Int. Other
            // projects show binary for binary files, or the CSV format, with the digit count for
            // Index and RealDecimal.
            if (dataType == DataType.Bit || dataType == DataType.String || outputTypeData == null)
            {
                return "-";
            }
            if (GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
            {
                switch (outputTypeData.NumberBinOutputType)
                {
                    case DataType.DInt:
                        return Properties.Resources.DataTypeDInt;
                    case DataType.Word:
                        return Properties.Resources.DataTypeWord;
                    case DataType.DWord:
                        return Properties.Resources.DataTypeDWord;
                    case DataType.Real:
                        return Properties.Resources.DataTypeReal;
                    default:
                        return Properties.Resources.DataTypeInt;
                }
            }
            if (fileType == FileType.Binary)
            {
                return Properties.Resources.OutputTypeBinary;
            }
            switch (outputTypeData.NumberCsvOutputType)
            {
                case NumberCsvOutputType.Hex:
                    return Properties.Resources.OutputTypeHex;
                case NumberCsvOutputType.Index:
                    return string.Format(Properties.Resources.OutputTypeIndex, outputTypeData.IDigit);
                case NumberCsvOutputType.RealDecimal:
                    return string.Format(Properties.Resources.OutputTypeRealDecimal, outputTypeData.IDigit);
                default:
                    return Properties.Resources.OutputTypeDecimal;
            }
        }

        /// <summary>
        /// CPUの動作情報(No.65、L/Q)を表示用データにする
        /// </summary>
        public static void CnvrtBinToDZClientlibCommunicationData(STWORKDEVICE_NO65 workDevice, ref DZClientlibCommunicationData data)
        {
            data.SetWorkDevice65(workDevice);
        }

        /// <summary>
        /// CPUの動作情報(No.85、R/FX5)を表示用データにする
        /// </summary>
        public static void CnvrtBinToDZClientlibCommunicationData2(STWORKDEVICE_NO85 workDevice, ref DZClientlibCommunicationData data)
        {
            data.SetWorkDevice85(workDevice);
        }
    }
}
