/*
 * Part of DataManager with helpers for logging settings and device names.
 * GetSaveFileNameDateTypeEnabled tells whether a saved log file name will contain a date or time.
 * For a user-defined format it validates the format first, then scans it token by token. The
 * project-save checks reduce the fuller setting checks to a single true or false. The index
 * lookups search the shared singleton's logging setting slots. GetDeviceTypeFromDeviceString and
 * ChangeConditionalExpressionInfo map device info and old enum values to the newer types.
 * ConvertToDeviceName2 builds a device string from an EDeviceName2 struct through code tables,
 * then adds a digit prefix with AppendDigit2 and a bit suffix with AppendBit2, in that order.
 */
using System;
using System.Collections.Generic;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using System.Text.RegularExpressions;
using GalleRex.Elvivia.SW1DNN_LLUTL.Extension;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.ConnectionMode;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// データマネージャーです。
    /// </summary>
    public partial class DataManager
    {
        /// <summary>
        /// ファイル名のフォーマットに含まれる"yyyyMMdd-hhmmss"形式の日付の有無を調べる
        /// </summary>
        /// <param name="logSaveData">保存ファイル設定</param>
        /// <returns>有無(true:含まれる, false:含まれない)</returns>
        public static bool GetSaveFileNameDateTypeEnabled( LoggingSaveData logSaveData )
        {
            // This stays false unless a date or time token is found in a user format, or a date or
            // time flag is set for any other setting type.
            bool bResult = false;

            // Only the user-defined format string is parsed. Other setting types are judged by
            // their flags alone, in the else branch.
            if( logSaveData.SaveFileSettingType == SaveFileSettingType.UserSetting ) {
                // All eight dictionary keys also appear in this list. So, with the lists as they
                // stand, any key that matches sets the result to true.
                List<string> dateCharList = new List<string>( new string[]
                    { "YYYY", "YY", "MM", "DD", "ddd", "hh", "mm", "ss" } );

                // Only the keys are read in this method. The values give the .NET custom format
                // spelling of each token, for example "DD" to "dd" and "hh" to "HH" (24-hour).
                Dictionary<string, string> replaceKeyDic = new Dictionary<string, string>();
                replaceKeyDic.Add( "YYYY", "yyyy" );
                replaceKeyDic.Add( "YY", "yy" );
                replaceKeyDic.Add( "MM", "MM" );
                replaceKeyDic.Add( "DD", "dd" );
                replaceKeyDic.Add( "ddd", "ddd" );
                replaceKeyDic.Add( "hh", "HH" );
                replaceKeyDic.Add( "mm", "mm" );
                replaceKeyDic.Add( "ss", "ss" );

                var saveFileNameFormat = logSaveData.strSaveFileFormat;
                // An invalid format returns false before any scanning, so the loop below only sees
                // formats that passed CheckSaveFileNameFormat.
                var checkResult = CheckSaveFileNameFormat( saveFileNameFormat );
                if( checkResult.IsError == true ) {
                    return false;
                }

                //前から1字ずつを置き換え元のキーの先頭に一致するか調べ、変換
                while( saveFileNameFormat.Length > 0 ) {
                    // This matches a complete quoted run at the start, quotes included. For
                    // "\"LOG\"YYYY" it skips the 5 characters of "\"LOG\"" and then finds "YYYY".
                    // A lone quote with no closing quote does not match and falls through to key
                    // matching.
                    var matchQuot = Regex.Match( saveFileNameFormat, "^\"[^\"]*\"" );
                    if( matchQuot.Success ) {
                        //ダブルクォーテーションで囲まれている部分は変換しない
                        saveFileNameFormat = saveFileNameFormat.Substring( matchQuot.Value.Length );
                        continue;
                    }
                    // This records whether any key matched in this pass, so that an unmatched
                    // character can be skipped below.
                    bool exists = false;
                    // The loop stops at the first key that matches. Because every key sets the
                    // result, the key that wins only decides how many characters are consumed. For
                    // example, if "YY" matched before "YYYY", it would consume "YY" twice and
                    // still return true.
                    foreach( string key in replaceKeyDic.Keys ) {
                        // StartsWith is case-sensitive here, which is what separates "MM" (month)
                        // from "mm" (minute) and "DD" from "ddd".
                        if( saveFileNameFormat.StartsWith( key ) ) {
                            if( dateCharList.Contains( key ) ) {
                                //日付、時間(その他の文字列リテラルの場合はtrueを返さない)
                                bResult = true;
                            }
                            //一致した先頭文字を読み飛ばす
                            saveFileNameFormat = saveFileNameFormat.Substring( key.Length );

                            exists = true;
                            break;
                        }
                    }
                    // Every pass removes at least one character, either a quoted run, a key, or
                    // this single character, so the while loop always ends.
                    if( exists == false ) {
                        //(この部分はCheckSaveFileNameFormatでチェック済みのため行われないが)念のため
                        //置き換え元のキーに一致しない場合は1文字読み飛ばす
                        saveFileNameFormat = saveFileNameFormat.Substring( 1 );
                    }
                }
            } else {
                // For non-user settings, either the add-date flag or the add-time flag alone is
                // enough to report a date in the name.
                if( logSaveData.BFileAddDate == true || logSaveData.BFileAddTime == true ) {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// プロジェクトへ保存する際の保存先設定の正常性チェック
        /// </summary>
        /// <param name="loggingSettingDataArray">保存先設定情報</param>
        /// <returns>正常：true, 異常：false</returns>
        public static bool CheckSaveSettingInfoForProject( LoggingSettingData loggingSettingDataArray )
        {
            // Only the IsError flag of CheckUserSettingInfo's result is used. Any other detail in
            // that result is dropped.
            if( CheckUserSettingInfo( loggingSettingDataArray ).IsError == true ) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// プロジェクトへ保存する際の拡張ファイルレジスタ転送設定の正常性チェック
        /// </summary>
        /// <param name="loggingSettingDataArray">拡張ファイルレジスタ転送設定情報</param>
        /// <returns>正常：true, 異常：false</returns>
        public static bool CheckExtendFileForwardInfoForProject( LoggingSettingData loggingSettingDataArray )
        {
            // Only the IsError flag of CheckExtendFileForwardSettingInfo's result is used, so the
            // caller learns just pass or fail.
            if( CheckExtendFileForwardSettingInfo( loggingSettingDataArray ).IsError == true ) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定のファイル保存設定の格納番号を取得します
        /// </summary>
        /// <param name="settingData">ファイル保存設定データ</param>
        /// <returns>設定名の格納番号</returns>
        public static int GetSettingIndexForLoggingSettingData( LoggingSettingData settingData )
        {
            // 設定データから格納番号を取得
            LoggingSettingData[] loggingSettingDataArray = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
            // This defaults to 0, so a match in slot 0 and no match at all return the same value.
            int result = 0;
            // The bound comes from the project's maximum setting count, not from the array's
            // length. The array must hold at least that many entries, or indexing throws. The
            // first matching slot wins.
            for( int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++ ) {
                // Null slots are skipped. Equality is whatever LoggingSettingData.Compare decides.
                if( loggingSettingDataArray[i] != null && loggingSettingDataArray[i].Compare( settingData ) ) {
                    result = i;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// 指定のファイル名の格納番号を取得します
        /// </summary>
        /// <param name="settingName">ファイル名</param>
        /// <returns>ファイル名の格納番号</returns>
        public static int GetSettingIndexForFileName( string settingName )
        {
            // ファイル名から格納番号を取得
            LoggingSettingData[] loggingSettingDataArray = DataManager.GetInstance().SettingData.LoggingSettingDataArray;
            // As in the lookup above, 0 is returned both for slot 0 and for a name that is not
            // found.
            int result = 0;
            for( int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++ ) {
                // String.CompareTo compares using the current culture. A result of 0 counts as a
                // match, and the first matching slot is returned.
                if( loggingSettingDataArray[i] != null && loggingSettingDataArray[i].StrFileName.CompareTo( settingName ) == 0 ) {
                    result = i;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// デバイス名からデバイスの型を取得します
        /// </summary>
        /// <param name="deviceString">デバイス文字列</param>
        /// <returns>デバイスの型</returns>
        public DataType GetDeviceTypeFromDeviceString( string deviceString )
        {
            // デバイス情報
            DeviceInfo deviceInfo;

            // デバイス情報を取得
            GetDeviceInfo( deviceString, out deviceInfo );

            // デバイスの型
            if( deviceInfo.DeviceType == DeviceType.Bit ) {
                // A bit device always maps to Bit, whatever its IDeviceDegit value.
                return DataType.Bit;
            } else if( deviceInfo.DeviceType == DeviceType.Word ) {
                // A word device's type depends on IDeviceDegit. 4 to 16 gives Word, 20 to 32 gives
                // DWord, and any other value (such as 2 or 18) falls through to Int.
                if( deviceInfo.IDeviceDegit >= 4 && deviceInfo.IDeviceDegit <= 16 ) {
                    return DataType.Word;
                } else if( deviceInfo.IDeviceDegit >= 20 && deviceInfo.IDeviceDegit <= 32 ) {
                    return DataType.DWord;
                }
                return DataType.Int;
            } else if( deviceInfo.DeviceType == DeviceType.DWord ) {
                // DWord devices map to DInt regardless of IDeviceDegit. Any other device type ends
                // at the final Int.
                return DataType.DInt;
            }
            return DataType.Int;
        }

        /// <summary>
        /// 旧条件式データを更新する
        /// </summary>
        /// <param name="beforeExpression">旧条件式</param>
        /// <returns>新条件式</returns>
        public ConditionalExpression2 ChangeConditionalExpressionInfo( ConditionalExpression beforeExpression )
        {
            // None is only the starting value. Every path through the switch assigns a value, so
            // None is never returned.
            ConditionalExpression2 afterExpression = ConditionalExpression2.None;

            switch( beforeExpression ) {
            case ConditionalExpression.changing:
                afterExpression = ConditionalExpression2.Changing;
                break;

            case ConditionalExpression.OffOn:
                afterExpression = ConditionalExpression2.OffOn;
                break;

            case ConditionalExpression.OnOff:
                afterExpression = ConditionalExpression2.OnOff;
                break;

            // Write has no counterpart of its own and becomes Equal. Any unlisted old value also
            // becomes Equal through the default case.
            case ConditionalExpression.Write:
                afterExpression = ConditionalExpression2.Equal;
                break;

            case ConditionalExpression.Equal:
                afterExpression = ConditionalExpression2.Equal;
                break;

            default:
                afterExpression = ConditionalExpression2.Equal;
                break;
            }

            return afterExpression;
        }

        /// <summary>
        /// デバイス形式を文字列化
        /// </summary>
        /// <param name="device">デバイス構造体</param>
        /// <returns>デバイス文字列</returns>
        private static string ConvertToDeviceName2( EDeviceName2 device )
        {
            // The table is rebuilt on every call and is keyed by device code. Each entry gives a
            // name prefix and a format, where "{0:D}" means decimal and "{0:X}" means hexadecimal.
            // For example, code 0x20 with wDevNo 100 gives "D100", and code 0x10 with wDevNo 31
            // gives "X1F".
            SortedList<byte, ConvertDeviceNameInfo> defaultExtCodeTable = new SortedList<byte, ConvertDeviceNameInfo>();
            defaultExtCodeTable.Add( 0x01, new ConvertDeviceNameInfo( "M", "{0:D}" ) );     //内部リレー
            defaultExtCodeTable.Add( 0x02, new ConvertDeviceNameInfo( "SM", "{0:D}" ) );    //特殊リレー
            defaultExtCodeTable.Add( 0x03, new ConvertDeviceNameInfo( "L", "{0:D}" ) );     //ラッチリレー
            defaultExtCodeTable.Add( 0x04, new ConvertDeviceNameInfo( "F", "{0:D}" ) );     //ファイルパラメータ
            defaultExtCodeTable.Add( 0x05, new ConvertDeviceNameInfo( "V", "{0:D}" ) );     //エッジリレー
            defaultExtCodeTable.Add( 0x08, new ConvertDeviceNameInfo( "S", "{0:D}" ) );     //ステップリレー
            defaultExtCodeTable.Add( 0x10, new ConvertDeviceNameInfo( "X", "{0:X}" ) );     //入力
            defaultExtCodeTable.Add( 0x11, new ConvertDeviceNameInfo( "Y", "{0:X}" ) );     //出力
            defaultExtCodeTable.Add( 0x12, new ConvertDeviceNameInfo( "FX", "{0:X}" ) );    //ファイル入力
            defaultExtCodeTable.Add( 0x13, new ConvertDeviceNameInfo( "FY", "{0:X}" ) );    //ファイル出力
            defaultExtCodeTable.Add( 0x14, new ConvertDeviceNameInfo( "B", "{0:X}" ) );     //リンクリレー
            defaultExtCodeTable.Add( 0x15, new ConvertDeviceNameInfo( "SB", "{0:X}" ) );    //リンク特殊リレー
            defaultExtCodeTable.Add( 0x16, new ConvertDeviceNameInfo( "DX", "{0:X}" ) );    //ダイレクト入力
            defaultExtCodeTable.Add( 0x17, new ConvertDeviceNameInfo( "DY", "{0:X}" ) );    //ダイレクト出力
            defaultExtCodeTable.Add( 0x20, new ConvertDeviceNameInfo( "D", "{0:D}" ) );     //データレジスタ
            defaultExtCodeTable.Add( 0x21, new ConvertDeviceNameInfo( "SD", "{0:D}" ) );    //特殊レジスタ
            defaultExtCodeTable.Add( 0x22, new ConvertDeviceNameInfo( "FD", "{0:D}" ) );    //ファイルレジスタ
            defaultExtCodeTable.Add( 0x23, new ConvertDeviceNameInfo( "G", "{0:D}" ) );     //バッファメモリ
            defaultExtCodeTable.Add( 0x27, new ConvertDeviceNameInfo( "R", "{0:D}" ) );     //拡張ファイルレジスタ
            defaultExtCodeTable.Add( 0x28, new ConvertDeviceNameInfo( "ZR", "{0:D}" ) );    //ファイルレジスタ
            defaultExtCodeTable.Add( 0x2C, new ConvertDeviceNameInfo( "RD", "{0:D}" ) );    //拡張ファイルレジスタ(RD3A/RD3AN用)
            defaultExtCodeTable.Add( 0x2E, new ConvertDeviceNameInfo( "HG", "{0:D}" ) );    //ハイスピードバッファメモリ
            defaultExtCodeTable.Add( 0x30, new ConvertDeviceNameInfo( "W", "{0:X}" ) );     //リンクレジスタ
            defaultExtCodeTable.Add( 0x31, new ConvertDeviceNameInfo( "SW", "{0:X}" ) );    //リンク特殊レジスタ
            defaultExtCodeTable.Add( 0x40, new ConvertDeviceNameInfo( "TC", "{0:D}" ) );    //タイマ(コイル)
            defaultExtCodeTable.Add( 0x41, new ConvertDeviceNameInfo( "TS", "{0:D}" ) );    //タイマ(デバイス)
            defaultExtCodeTable.Add( 0x42, new ConvertDeviceNameInfo( "T", "{0:D}" ) );     //タイマ(現在値)
            defaultExtCodeTable.Add( 0x44, new ConvertDeviceNameInfo( "CC", "{0:D}" ) );    //カウンタ(コイル)
            defaultExtCodeTable.Add( 0x45, new ConvertDeviceNameInfo( "CS", "{0:D}" ) );    //カウンタ(デバイス)
            defaultExtCodeTable.Add( 0x46, new ConvertDeviceNameInfo( "C", "{0:D}" ) );     //カウンタ(現在値)
            defaultExtCodeTable.Add( 0x48, new ConvertDeviceNameInfo( "STC", "{0:D}" ) );   //積分タイマ(コイル)
            defaultExtCodeTable.Add( 0x49, new ConvertDeviceNameInfo( "STS", "{0:D}" ) );   //積分タイマ(デバイス)
            defaultExtCodeTable.Add( 0x4A, new ConvertDeviceNameInfo( "ST", "{0:D}" ) );    //積分タイマ(現在値)
            defaultExtCodeTable.Add( 0x50, new ConvertDeviceNameInfo( "LTC", "{0:D}" ) );   //ロング・タイマ(コイル)
            defaultExtCodeTable.Add( 0x51, new ConvertDeviceNameInfo( "LTS", "{0:D}" ) );   //ロング・タイマ(デバイス)
            defaultExtCodeTable.Add( 0x52, new ConvertDeviceNameInfo( "LT", "{0:D}" ) );    //ロング・タイマ(現在値)
            defaultExtCodeTable.Add( 0x54, new ConvertDeviceNameInfo( "LCC", "{0:D}" ) );   //ロング・カウンタ(コイル)
            defaultExtCodeTable.Add( 0x55, new ConvertDeviceNameInfo( "LCS", "{0:D}" ) );   //ロング・カウンタ(デバイス)
            defaultExtCodeTable.Add( 0x56, new ConvertDeviceNameInfo( "LC", "{0:D}" ) );    //ロング・カウンタ(現在値)
            defaultExtCodeTable.Add( 0x58, new ConvertDeviceNameInfo( "LSTC", "{0:D}" ) );  //ロング積分タイマ(コイル)
            defaultExtCodeTable.Add( 0x59, new ConvertDeviceNameInfo( "LSTS", "{0:D}" ) );  //ロング積分タイマ(デバイス)
            defaultExtCodeTable.Add( 0x5A, new ConvertDeviceNameInfo( "LST", "{0:D}" ) );   //ロング積分タイマ(現在値)
            defaultExtCodeTable.Add( 0x60, new ConvertDeviceNameInfo( "Z", "{0:D}" ) );     //インデックスレジスタ
            defaultExtCodeTable.Add( 0x62, new ConvertDeviceNameInfo( "LZ", "{0:D}" ) );    //ロング・インデックスレジスタ
            defaultExtCodeTable.Add( 0x70, new ConvertDeviceNameInfo( "U", "{0:X}" ) );     //ユニット
            defaultExtCodeTable.Add( 0x71, new ConvertDeviceNameInfo( "J", "{0:D}" ) );     //リンクレジスタ
            defaultExtCodeTable.Add( 0x72, new ConvertDeviceNameInfo( "BL", "{0:D}" ) );    //ブロック番号

            //拡張ブロックの構成を擬似的に変換
            SortedList<byte, ConvertDeviceNameInfo> extendExtCodeTable = new SortedList<byte, ConvertDeviceNameInfo>();
            // This second table is used only when the extension code is 0xD0 to 0xD2. It supplies
            // the prefix and format for the unit, link or block part.
            extendExtCodeTable.Add( 0xD0, new ConvertDeviceNameInfo( "U", "{0:X}" ) );      //ユニット
            extendExtCodeTable.Add( 0xD1, new ConvertDeviceNameInfo( "J", "{0:D}" ) );      //リンクレジスタ
            extendExtCodeTable.Add( 0xD2, new ConvertDeviceNameInfo( "BL", "{0:D}" ) );     //ブロック番号

            string devicePart = "";
            string unitName = "";
            string unitPart = "";
            string extDevicePart = "";

            // SortedList's indexer throws KeyNotFoundException for any cDevCode that is not in the
            // table above.
            ConvertDeviceNameInfo defaultConvertInfo = defaultExtCodeTable[device.cDevCode];
            unitName = defaultConvertInfo._deviceName;
            string format;
            // Three layouts are accepted: no extension code, an extension code equal to the device
            // code, and an extended block code from 0xD0 to 0xD2. Any other layout returns null.
            if( device.cExtCode == 0 ) {
                //DevName
                format = defaultConvertInfo._format;
                devicePart = string.Format( format, device.wDevNo );
            } else if( device.cDevCode == device.cExtCode ) {
                //DevName+ExtCode
                format = defaultConvertInfo._format;
                // Here wExtNo supplies the high 16 bits of the number and wDevNo the low 16 bits.
                // For example, wExtNo 1 and wDevNo 2 with code 0x20 give 65538, so the name is
                // "D65538".
                devicePart = string.Format( format, (device.wExtNo << 16 | device.wDevNo) );
            } else if( (device.cExtCode >= 0xD0) && (device.cExtCode <= 0xD2) ) {
                //DevName+ExtCode+ExtName
                format = defaultConvertInfo._format;
                // Only the top 4 bits of wExtNo (mask 0xF000) are kept. Shifting them left by 4
                // places them at bits 16 to 19 above wDevNo. For example, wExtNo 0x1000 and wDevNo
                // 5 give 0x10005, which is 65541.
                devicePart = string.Format( format, ((device.wExtNo & 0xF000) << 4 | device.wDevNo) );

                ConvertDeviceNameInfo extendConvertInfo = extendExtCodeTable[device.cExtCode];
                unitPart = extendConvertInfo._deviceName;
                format = extendConvertInfo._format;
                // The extended part is formatted from wExtNo masked with 0xFFFFFF, using the
                // format from the extended table (hex for U, decimal for J and BL).
                extDevicePart = string.Format( format, (device.wExtNo & 0xFFFFFF) );
            } else {
                // Callers receive null, not a name, for any unsupported extension layout.
                return null;
            }

            //デバイス名+デバイス番号
            string deviceName = unitName + devicePart;
            // This stays empty unless the extended-block branch ran, because unitPart and
            // extDevicePart start empty.
            string extDeviceName = unitPart + extDevicePart;

            //修飾付き文字を付加
            AppendDigit2( device, ref deviceName, ref extDeviceName );
            AppendBit2( device, ref deviceName, ref extDeviceName );

            string name = "";

            // An extended name is joined with a backslash. For example, cDevCode 0x23, cExtCode
            // 0xD0, wExtNo 1 and wDevNo 100 give "U1\G100".
            if( string.IsNullOrEmpty( unitPart ) == false && string.IsNullOrEmpty( extDevicePart ) == false ) {
                name = extDeviceName + @"\" + deviceName;
            } else {
                name = deviceName;
            }
            return name;
        }

        /// <summary>
        /// ディジット付きの場合にデバイス名を付加する
        /// </summary>
        /// <param name="device">デバイス情報</param>
        /// <param name="dev">付加前のデバイス名</param>
        /// <param name="extDev">付加前の拡張デバイス名</param>
        private static void AppendDigit2( EDeviceName2 device, ref string dev, ref string extDev )
        {
            string strDevMod = "";

            // Bits 4 to 5 of wDevMod (mask 0x0030) flag a digit modifier. If both bits are clear,
            // no prefix is added.
            if( ( device.wDevMod & 0x0030 ) > 0 ) {
                // デバイス修飾付きの場合
                strDevMod = string.Format( "K{0:d}",
                    ((device.wDevModInfo & 0x03C0) >> 6) + 1 );
            }

            // The prefix goes in front of the device name only. It is empty when the flag bits are
            // clear.
            dev = strDevMod + dev;
        }

        /// <summary>
        /// ビット付きの場合にデバイス名を付加する
        /// </summary>
        /// <param name="device">デバイス情報</param>
        /// <param name="dev">付加前のデバイス名</param>
        /// <param name="extDev">付加前の拡張デバイス名</param>
        private static void AppendBit2( EDeviceName2 device, ref string dev, ref string extDev )
        {
            string strDevMod = "";

            // Bits 2 to 3 of wDevMod (mask 0x000C) flag a bit specification. This is separate from
            // the digit flag in AppendDigit2, so one device can carry both.
            if( ( device.wDevMod & 0x000C ) > 0 ) {
                // ビット付きの場合
                strDevMod = string.Format( ".{0:X}", device.wDevModInfo & 0x003F );
            }

            // The suffix is appended after any digit prefix already added, so the result reads
            // prefix, name, then bit.
            dev = dev + strDevMod;
        }
    }
}
