using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// アプリケーション共通の小さな処理(文字コード変換、チェックサム、レジストリのバージョン)
    /// </summary>
    public static class AppUtil
    {
        private const string REG_PATH_GXW2_VERSION = @"SOFTWARE\MELVIRIX\GXW2\CurrentVersion";
        private const string REG_PATH_GXLV_VERSION = @"SOFTWARE\MELVIRIX\SWnDNN-VIEWER\CurrentVersion";
        private const string REG_NAME_MAJOR_VERSION = "MajorVersion";
        private const string REG_NAME_MINOR_VERSION = "MinorVersion";

        /// <summary>
        /// 2つの値を入れ替える。
        /// </summary>
        public static void Swap<T>(ref T a, ref T b)
        {
            T tmp = a;
            a = b;
            b = tmp;
        }

        /// <summary>
        /// 文字列を指定のコードページでバイト列にする。
        /// 変換できない文字があればfalse(バイト列は代替文字で変換したもの)。
        /// </summary>
        public static bool GetTextBytes(string text, int codePage, out byte[] bytes)
        {
            text = text ?? string.Empty;
            try
            {
                Encoding strict = Encoding.GetEncoding(codePage, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);
                bytes = strict.GetBytes(text);
                return strict.GetString(bytes) == text;
            }
            catch (EncoderFallbackException)
            {
                bytes = Encoding.GetEncoding(codePage).GetBytes(text);
                return false;
            }
        }

        /// <summary>
        /// 編集中のロギング設定のコードページでのバイト数
        /// </summary>
        public static int GetTextBytesLength(string text)
        {
            return Encoding.GetEncoding(GetLoggingSettingCodePage()).GetByteCount(text ?? string.Empty);
        }

        /// <summary>
        /// 編集中のロギング設定のコードページ(設定に無ければプロジェクト、それも無ければアプリケーションのもの)
        /// </summary>
        public static int GetLoggingSettingCodePage()
        {
            DataManager dataManager = DataManager.GetInstance();
            int codePage = dataManager.ProjectFileHeaderData.ICodePage;
            int index = AppBaseManager.GetInstance().IActiveSettingIndex;
            if (0 <= index && index < dataManager.SettingData.LoggingSettingDataArray.Length
                && dataManager.SettingData.LoggingSettingDataArray[index] != null
                && dataManager.SettingData.LoggingSettingDataArray[index].ICodePage != 0)
            {
                codePage = dataManager.SettingData.LoggingSettingDataArray[index].ICodePage;
            }
            return codePage != 0 ? codePage : AppBaseManager.GetInstance().CodePage;
        }

        /// <summary>
        /// ロギング設定の文字列がすべて指定のコードページで表せるか調べる。
        /// </summary>
        /// <param name="settingIndex">ロギング設定の番号</param>
        /// <param name="codePage">コードページ</param>
        /// <param name="itemName">入力中の項目名</param>
        public static bool AllTextEncordCheck(int settingIndex, int codePage, string itemName)
        {
            object setting = DataManager.GetInstance().SettingData.LoggingSettingDataArray[settingIndex];
            return IsAllTextEncodable(setting, codePage, new List<object>());
        }

        /// <summary>
        /// 設定データの文字列を(配列や入れ子のデータもたどって)調べる。
        /// </summary>
        private static bool IsAllTextEncodable(object value, int codePage, List<object> visited)
        {
            if (value == null)
            {
                return true;
            }
            string text = value as string;
            if (text != null)
            {
                byte[] dummy;
                return GetTextBytes(text, codePage, out dummy);
            }
            Type type = value.GetType();
            if (type.IsPrimitive || type.IsEnum || visited.Exists(v => ReferenceEquals(v, value)))
            {
                return true;
            }
            visited.Add(value);
            IEnumerable items = value as IEnumerable;
            if (items != null)
            {
                foreach (object item in items)
                {
                    if (!IsAllTextEncodable(item, codePage, visited))
                    {
                        return false;
                    }
                }
                return true;
            }
            if (type.Assembly != typeof(DataManager).Assembly)
            {
                return true;
            }
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!IsAllTextEncodable(field.GetValue(value), codePage, visited))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// バイト列の合計(下位16ビット)をチェックサムとする。
        /// </summary>
        public static UInt16 CalcCheckSum(byte[] data)
        {
            UInt16 sum = 0;
            foreach (byte b in data)
            {
                sum = unchecked((UInt16)(sum + b));
            }
            return sum;
        }

        /// <summary>
        /// 文字列をASCIIで固定長のバイト列にする(余りは0で埋め、長い分は切り捨てる)。
        /// </summary>
        public static byte[] StringToAsciiBytes(string text, int length)
        {
            byte[] result = new byte[length];
            byte[] ascii = Encoding.ASCII.GetBytes(text ?? string.Empty);
            Array.Copy(ascii, result, Math.Min(ascii.Length, length));
            return result;
        }

        /// <summary>
        /// 本ツールのバージョンをレジストリから読む。
        /// </summary>
        public static bool GetRegistryVersion(out int majorVersion, out string minorVersion)
        {
            return ReadRegistryVersion(Properties.Resources.CurrentVersionRegistry, out majorVersion, out minorVersion);
        }

        /// <summary>
        /// GXW2のバージョンをレジストリから読む。
        /// </summary>
        public static bool GetRegistryGXW2Version(out int majorVersion, out string minorVersion)
        {
            return ReadRegistryVersion(REG_PATH_GXW2_VERSION, out majorVersion, out minorVersion);
        }

        /// <summary>
        /// データビューアのバージョンをレジストリから読む。
        /// </summary>
        public static bool GetRegistryGXLVVersion(out int majorVersion, out string minorVersion)
        {
            return ReadRegistryVersion(REG_PATH_GXLV_VERSION, out majorVersion, out minorVersion);
        }

        /// <summary>
        /// HKEY_LOCAL_MACHINEのキーからメジャー/マイナーバージョンを読む。読めなければfalse。
        /// </summary>
        private static bool ReadRegistryVersion(string regPath, out int majorVersion, out string minorVersion)
        {
            majorVersion = 0;
            minorVersion = string.Empty;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(regPath))
                {
                    object major = (key == null) ? null : key.GetValue(REG_NAME_MAJOR_VERSION);
                    object minor = (key == null) ? null : key.GetValue(REG_NAME_MINOR_VERSION);
                    if (major == null || minor == null)
                    {
                        return false;
                    }
                    majorVersion = Convert.ToInt32(major);
                    minorVersion = Convert.ToString(minor);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
