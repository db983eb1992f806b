/*
 * Reads and writes the program's saved settings in the Windows registry. The public getter and
 * setter pairs keep connection settings under one HKEY_CURRENT_USER subkey, and language and
 * encoding under another; GetViewerPath reads from HKEY_LOCAL_MACHINE instead. Every read goes
 * through GetRegValue, which throws when the subkey or value is missing. Each public getter
 * catches any exception and returns its own fallback, so callers never see a read failure. Writes
 * go through SetRegValue, which creates the subkey when needed; the setters catch nothing, so a
 * failed write reaches the caller.
 */
using System;
using System.Text;
using Microsoft.Win32;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    /// <summary>
    /// レジストリにアクセスを行います。
    /// </summary>
    public class RegistryAccessor
    {
        /// <summary>
        /// ライトフロー(LCPULUTIL)アプリケーションレジストリパス
        /// </summary>
        protected const string REG_LCPULUTIL_APP_PATH = @"SOFTWARE\MELVIRIX\SWnDN-LLUTL";
        protected const string REG_PATH_CURRENTVERSION = @"SOFTWARE\MELVIRIX\SWnDN-LLUTL\CurrentVersion";
        /// <summary>
        /// This is the value name that GetViewerPath reads under REG_PATH_APP in
        /// HKEY_LOCAL_MACHINE.
        /// </summary>
        protected const string REG_NAME_FILE_LOCATION = @"File Location";


        /// <summary>
        /// ライトフロービューワのレジストリトップパス
        /// </summary>
        protected const string REG_VIEWER_TOP_PATH = @"SOFTWARE\MELVIRIX\SWnDNN-VIEWER";

        /// <summary>
        /// ライトフロービューワアプリケーションレジストリパス
        /// </summary>
        protected const string REG_PATH_APP = @"SOFTWARE\MELVIRIX\SWnDNN-VIEWER" + @"\App";

        /// <summary>
        /// ライトフローのRSeriesの設定情報のレジストリパス
        /// </summary>
        protected const string REG_PATH_R_SERIES_SETTING = @"SOFTWARE\MELVIRIX\SWnDN-LLUTL\PC\RSeries";

        /// <summary>
        /// ライトフローの設定情報のレジストリパス
        /// </summary>
        protected const string REG_PATH_SETTINGS = @"SOFTWARE\MELVIRIX\SWnDN-LLUTL\Settings";


        /// <summary>
        /// 言語ID値レジストリ名前
        /// </summary>
        protected const string REG_NAME_LANGUAGEID = @"LanguageID";
        /// <summary>
        /// Encoding and LanguageID are read and written under REG_PATH_SETTINGS. The strings
        /// themselves are the names stored in the registry, so editing one makes its getter miss
        /// values already saved and return its fallback.
        /// </summary>
        protected const string REG_NAME_ENCODING = @"Encoding";
        /// <summary>
        /// UnitType, ProtcolType, HostAddress, Timeout and RetryCount are all stored under
        /// REG_PATH_R_SERIES_SETTING.
        /// </summary>
        protected const string REG_NAME_UNIT_TYPE = @"UnitType";
        /// <summary>
        /// The spelling ProtcolType is the stored name. Changing it would make GetProtcolType
        /// return 0 for users who saved a value under the old name.
        /// </summary>
        protected const string REG_NAME_PROTCOL_TYPE = @"ProtcolType";
        protected const string REG_NAME_HOST_ADDRESS = @"HostAddress";
        protected const string REG_NAME_TIMEOUT = @"Timeout";
        protected const string REG_NAME_RETRY_COUNT = @"RetryCount";

        
        /// <summary>
        /// データビューアのパスを取得する
        /// </summary>
        /// <returns></returns>
        public static string GetViewerPath()
        {
            // The empty catch swallows any exception, including a missing key or value reported by
            // GetRegValue. The method then returns an empty string instead of throwing.
            try
            {
                return RegistryAccessor.GetLocalMachineRegValueString(RegistryAccessor.REG_PATH_APP, RegistryAccessor.REG_NAME_FILE_LOCATION);
            }
            catch
            {
            }
            return "";
        }



        /// <summary>
        /// HKEY_LOCAL_MACHINEの値(REG_SZ)をStringで取得します。
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="keyName">レジストリ名</param>
        /// <returns>取得した値</returns>
        protected static String GetLocalMachineRegValueString(string regPath, string keyName)
        {

            // Reads from HKEY_LOCAL_MACHINE and lets the exception from GetRegValue propagate, so
            // the caller decides on the fallback.
            object getValue = RegistryAccessor.GetRegValue(Microsoft.Win32.Registry.LocalMachine, regPath, keyName);

            // Convert.ToString returns a REG_SZ string unchanged and turns a REG_DWORD value into
            // its decimal text, for example 5 becomes "5".
            return System.Convert.ToString(getValue);
        }


        /// <summary>
        /// レジストリから値を取得します。
        /// </summary>
        /// <param name="regkey">レジストリ</param>
        /// <param name="regPath">アプリケーションのレジストリパス</param>
        /// <param name="keyName">レジストリ名</param>
        /// <returns>引数の条件でレジストリから取得した値</returns>
        protected static Object GetRegValue(Microsoft.Win32.RegistryKey regkey, string regPath, string keyName)
        {
            object getValue = null;

            // OpenSubKey opens the key read-only. It returns null instead of throwing when the
            // path does not exist, and the check below turns that null into an exception.
            Microsoft.Win32.RegistryKey regKey = regkey.OpenSubKey(regPath);
            if (regKey == null)
            {
                // A missing subkey and a missing value throw the same general Exception with the
                // same text, so callers cannot tell the two cases apart. Every getter in this
                // class catches it broadly.
                throw new Exception("No value in registry.");
            }

            // GetValue returns null when the value name is absent under an existing key. Otherwise
            // it returns the stored object, for example a boxed int for REG_DWORD or a string for
            // REG_SZ.
            getValue = regKey.GetValue(keyName);

            if (getValue == null)
            {
                throw new Exception("No value in registry.");
            }

            regKey.Close();

            return getValue;
        }

        /// <summary>
        /// レジストリに値を格納します。
        /// </summary>
        /// <param name="regkey">レジストリ</param>
        /// <param name="regPath">アプリケーションのレジストリパス</param>
        /// <param name="keyName">レジストリ名</param>
        /// <param name="setValue">数値</param>
        /// <param name="regValKind">レジストリ値の種類</param>
        protected static void SetRegValue(Microsoft.Win32.RegistryKey regkey, string regPath,
                                            string keyName, object setValue, RegistryValueKind regValKind)
        {
            // CreateSubKey opens the key for writing and creates any missing levels of regPath.
            // This lets the first save work on a machine that has no earlier settings.
            Microsoft.Win32.RegistryKey regKey = regkey.CreateSubKey(regPath);
            // regValKind fixes the stored type. The int setters pass DWord and the string setters
            // pass String, which matches the conversions the getters apply on reading.
            regKey.SetValue(keyName, setValue, regValKind);
            regKey.Close();
        }




        /// <summary>
        /// 前回のUnit Typeを読込みます
        /// </summary>
        /// <returns>前回のUnit Type</returns>
        public static int GetUnitType()
        {
            try
            {
                // The catch also handles a stored value that Convert.ToInt32 cannot convert, such
                // as non-numeric text. In every failure case the fixed default 4100 is returned.
                return RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_R_SERIES_SETTING, RegistryAccessor.REG_NAME_UNIT_TYPE);
            }
            catch
            {
                //取得できない場合は既定値4100とする
                return 4100;
            }
        }

        /// <summary>
        /// Unit Typeをレジストリに保存します
        /// </summary>
        /// <param name="unitType">保存するUnit Type</param>
        public static void SetUnitType(int unitType)
        {
            // The value is stored as a REG_DWORD, so GetUnitType reads it back as the same int. A
            // write failure is not caught here.
            RegistryAccessor.SetCurrentUserRegValueDword(
                RegistryAccessor.REG_PATH_R_SERIES_SETTING,
                RegistryAccessor.REG_NAME_UNIT_TYPE,
                unitType);
        }



        /// <summary>
        /// 前回の接続形態を読み込みます
        /// </summary>
        /// <returns>前回の接続形態</returns>
        public static int GetProtcolType()
        {
            // 0 is both the starting value and the result when the read fails. To a caller, a
            // stored 0 and an absent value therefore look the same.
            int protcolType = 0;
            
            try
            {
                protcolType = RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_R_SERIES_SETTING, RegistryAccessor.REG_NAME_PROTCOL_TYPE);
            }
            catch
            {
            }


            // The empty catch leaves protcolType at 0, so this single return covers both success
            // and failure.
            return protcolType;

        }

        /// <summary>
        /// Protcol Typeをレジストリに保存します
        /// </summary>
        /// <param name="protcolType">保存するProtcol Type</param>
        public static void SetProtcolType(int protcolType)
        {
            RegistryAccessor.SetCurrentUserRegValueDword(
                RegistryAccessor.REG_PATH_R_SERIES_SETTING,
                RegistryAccessor.REG_NAME_PROTCOL_TYPE,
                protcolType);
        }


        /// <summary>
        /// 前回のHost Addressを取得します
        /// </summary>
        /// <returns></returns>
        public static string GetHostAddress()
        {
            string hostAddress = String.Empty;

            try
            {
                // If the stored value is a DWORD rather than text, Convert.ToString still succeeds
                // and returns its digits as the host address.
                hostAddress  = RegistryAccessor.GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_R_SERIES_SETTING, RegistryAccessor.REG_NAME_HOST_ADDRESS);
            }
            catch
            {
                hostAddress = String.Empty;
            }

            return hostAddress;
        }

        /// <summary>
        /// Host Addressをレジストリに保存します
        /// </summary>
        /// <param name="hostAddress">保存対象のHost Address</param>
        public static void SetHostAddress(string hostAddress )
        {
            // Stored as REG_SZ under the same subkey as the other connection settings, so
            // GetHostAddress finds it there.
            RegistryAccessor.SetCurrentUserRegValueString(
                RegistryAccessor.REG_PATH_R_SERIES_SETTING,
                RegistryAccessor.REG_NAME_HOST_ADDRESS,
                hostAddress);
        }



        /// <summary>
        /// 前回のタイムアウト時間を取得します
        /// </summary>
        /// <returns>現在のタイムアウト時間</returns>
        public static int GetTimeout()
        {
            //デフォルトタイムアウト時間
            int timeout = 30000;
            
            try
            {
                // A stored value replaces the default of 30000 as it is, with no range check, so a
                // stored 0 or negative number comes back unchanged. The default remains only when
                // the read throws.
                timeout = RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_R_SERIES_SETTING, RegistryAccessor.REG_NAME_TIMEOUT);
            }
            catch
            {
            }

            return timeout;

        }

        /// <summary>
        /// タイムアウト時間をレジストリに保存します
        /// </summary>
        /// <param name="timeout">保存するタイムアウト時間</param>
        public static void SetTimeout(int timeout)
        {
            // Stored as a DWORD, which GetTimeout converts back with Convert.ToInt32.
            RegistryAccessor.SetCurrentUserRegValueDword(
                RegistryAccessor.REG_PATH_R_SERIES_SETTING,
                RegistryAccessor.REG_NAME_TIMEOUT,
                timeout);
        }

        
        
        /// <summary>
        /// 前回のリトライ回数を取得します
        /// </summary>
        /// <returns>現在のリトライ回数</returns>
        public static int GetRetryCount()
        {
            //デフォルトリトライ回数
            int retryCount = 5;

            try
            {
                // As with the timeout, a stored value is returned without a range check. The
                // default of 5 remains only when the read fails.
                retryCount = RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_R_SERIES_SETTING, RegistryAccessor.REG_NAME_RETRY_COUNT);
            }
            catch
            {
            }

            return retryCount;
        }

        /// <summary>
        /// リトライ回数をレジストリに保存する
        /// </summary>
        /// <param name="retryCount">保存するリトライ回数</param>
        public static void SetRetryCount(ushort retryCount)
        {
            // The ushort widens to int without a cast, so a value written through this method is
            // always between 0 and 65535. GetRetryCount still returns whatever int is stored, even
            // one written by other means.
            RegistryAccessor.SetCurrentUserRegValueDword(
                RegistryAccessor.REG_PATH_R_SERIES_SETTING,
                RegistryAccessor.REG_NAME_RETRY_COUNT,
                retryCount);

        }




        /// <summary>
        /// 言語IDを取得します
        /// </summary>
        /// <returns></returns>
        public static int GetLanguageID()
        {
            // If the read fails, the assignment below never happens, so both the early return in
            // the catch and the final return give -1.
            int language = -1;

            try {
                // LanguageID lives under REG_PATH_SETTINGS, not the subkey that holds the
                // connection settings.
                language = RegistryAccessor.GetCurrentUserRegValueDword(RegistryAccessor.REG_PATH_SETTINGS, RegistryAccessor.REG_NAME_LANGUAGEID);
            }
            catch{
                return language;
            }

            return language;

        }

        /// <summary>
        /// 言語IDを保存します
        /// </summary>
        /// <param name="langageID"></param>
        public static void SetLanguageID( int langageID )
        {
            RegistryAccessor.SetCurrentUserRegValueDword(
                RegistryAccessor.REG_PATH_SETTINGS,
                RegistryAccessor.REG_NAME_LANGUAGEID,
                langageID);
        }

        /// <summary>
        /// エンコードを取得します
        /// </summary>
        /// <returns></returns>
        public static string GetEncodingText()
        {
            // If the stored REG_SZ is itself empty, the read succeeds and this method returns the
            // empty text rather than the fallback.
            string encodletext = String.Empty;      

            try
            {
                encodletext= RegistryAccessor.GetCurrentUserRegValueString(RegistryAccessor.REG_PATH_SETTINGS, RegistryAccessor.REG_NAME_ENCODING);
            }
            catch
            {
                // Any read failure yields the literal "default" instead of an empty string.
                encodletext= "default";
            }

            return encodletext;

        }

        /// <summary>
        /// エンコードを保存します
        /// </summary>
        /// <param name="encodingtxt">保存するエンコードに対応するText</param>
        public static void SetEncodingText(string encodingtxt)
        {
            // Stored as REG_SZ, the type GetEncodingText reads back with Convert.ToString.
            RegistryAccessor.SetCurrentUserRegValueString(
                RegistryAccessor.REG_PATH_SETTINGS,
                RegistryAccessor.REG_NAME_ENCODING,
                encodingtxt);
        }



        /// <summary>
        /// HKEY_CURRENT_USERの値(REG_DWORD)をintで取得します。
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="keyName">レジストリ名</param>
        /// <returns>取得した値</returns>
        protected static Int32 GetCurrentUserRegValueDword(string regPath, string keyName)
        {

            object getValue = RegistryAccessor.GetRegValue(Microsoft.Win32.Registry.CurrentUser, regPath, keyName);

            // A boxed int from REG_DWORD converts directly. A REG_SZ value such as "12" also
            // converts, to 12. Non-numeric text throws FormatException, and an out-of-range
            // REG_QWORD value throws OverflowException; the public getters catch both as read
            // failures.
            return System.Convert.ToInt32(getValue);
        }

        /// <summary>
        /// HKEY_CURRENT_USERの値(REG_SZ)をStringで取得します。
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="keyName">レジストリ名</param>
        /// <returns>取得した値</returns>
        protected static String GetCurrentUserRegValueString(string regPath, string keyName)
        {

            object getValue = RegistryAccessor.GetRegValue(Microsoft.Win32.Registry.CurrentUser, regPath, keyName);

            // Conversion matches GetLocalMachineRegValueString; the only difference is the
            // HKEY_CURRENT_USER root.
            return System.Convert.ToString(getValue);
        }

        /// <summary>
        /// HKEY_CURRENT_USERの下に値(REG_DWORD)を格納します。
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="keyName">レジストリ名</param>
        /// <param name="setValue">数値</param>
        protected static void SetCurrentUserRegValueDword(string regPath, string keyName, int setValue)
        {

            // Every int setter ends up here with RegistryValueKind.DWord. A negative int such as
            // -1 is stored as its 32-bit pattern, and GetValue returns it as -1 again.
            RegistryAccessor.SetRegValue(Microsoft.Win32.Registry.CurrentUser, regPath,
                                            keyName, setValue, RegistryValueKind.DWord);
        }


        /// <summary>
        /// HKEY_CURRENT_USERの下に値(REG_SZ)を格納します。
        /// </summary>
        /// <param name="regPath">レジストリパス</param>
        /// <param name="keyName">レジストリ名</param>
        /// <param name="setValue">文字列</param>
        protected static void SetCurrentUserRegValueString(string regPath, string keyName, string setValue)
        {

            // Every string setter ends up here with RegistryValueKind.String. The text is written
            // as it is, without trimming or validation.
            RegistryAccessor.SetRegValue(Microsoft.Win32.Registry.CurrentUser, regPath,
                                            keyName, setValue, RegistryValueKind.String);
        }


        


    }
}
