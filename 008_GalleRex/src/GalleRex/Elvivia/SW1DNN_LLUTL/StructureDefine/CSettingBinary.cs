/*
 * Parses numeric setting text with the invariant culture and widens it into an upper or lower
 * bound. Each bound lies half a unit of the text's last written decimal place away from the parsed
 * value. Both bound methods share one offset helper. On unparsable text they record an assert
 * entry with the DataManager singleton and return 0 instead of throwing. The class also holds
 * static state used elsewhere, such as the unit code page that Module1 uses to decode strings,
 * along with small binary-header helpers and an empty dispose pattern.
 */
using System;
using System.Runtime.InteropServices;
using System.Globalization;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine
{
    /// <summary>
    /// バイナリ配列からのセット処理及びバイナリへの書き込み処理を提供する基本クラスです。
    /// </summary>
    public partial class CSettingBinary : IDisposable
    {
        public static Elvivia.SW1DNN_LLUTL.Data.Common.SettingType _setttingType;

        /// <summary>
        /// Code page that Module1.GetLoggingCsvData passes to Encoding.GetEncoding, so it must be
        /// set before binary settings are decoded.
        /// </summary>
        public static Int32 m_iUnitCodePage;

        public static Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingSettingData loggingSettingData;

        /// <summary>
        /// Returns half of one unit in the last decimal place written in the text. For "12.345",
        /// three digits follow the point, so temp becomes 1000 and the result is 0.0005. Text with
        /// no point, or ending in a point, gives 0.5.
        /// </summary>
        private static Double CalcValueOffset(String value)
        {
            Int32 ncnt = value.LastIndexOf(".");
            if (ncnt != -1)
            {
                // Turns the index of the last '.' into the number of characters after it.
                ncnt = value.Length - ncnt - 1;
            }
            int cnt;
            if (ncnt > 0)
            {
                cnt = ncnt;
            }
            else
            {
                cnt = 0;
            }
            Int64 temp;
            temp = 1;
            if (0 < cnt)
            {
                for (int atr = cnt; 0 < atr; atr--)
                {
                    temp *= 10;
                }
            }
            return (Double)(0.5 / temp);
        }

        /// <summary>
        /// 指定されたテキストを数値に変換し、プレゼン上限値を計算します。
        /// </summary>
        /// <param name="value">数値を表すテキスト</param>
        /// <returns>プレゼン上限値</returns>
        public static double GetUpperValue(String value)
        {
            // The value is parsed with the invariant culture, matching the decimal count that looks for
            // '.'.
            value = value.Trim();
            double temp;
            double retVal = 0;
            // On failure an assert record is queued and 0 is returned with no offset applied.
            if (!double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retVal))
            {
                Elvivia.SW1DNN_LLUTL.Data.Detail.AssertInfo data =
                    new Elvivia.SW1DNN_LLUTL.Data.Detail.AssertInfo("CSettingBinary", "GetUpperValue", "", "try parse error");
                Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().AddAssertInfo(data);
                return 0;
            }
            // The offset is computed from the trimmed text, so "1,234.5" parses to 1234.5 and
            // gives 1234.55 as the upper bound.
            temp = CalcValueOffset(value);
            return temp + retVal;
        }        

        /// <summary>
        /// 指定されたテキストを数値に変換し、プレゼン下限値を計算します。
        /// </summary>
        /// <param name="value">数値を表すテキスト</param>
        /// <returns>プレゼン下限値</returns>
        public static double GetLowerValue(String value)
        {
            value = value.Trim();
            double temp;
            double retVal = 0;
            if (!double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out retVal))
            {
                Elvivia.SW1DNN_LLUTL.Data.Detail.AssertInfo data =
                    new Elvivia.SW1DNN_LLUTL.Data.Detail.AssertInfo("CSettingBinary", "GetLowerValue", "", "try parse error");
                Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance().AddAssertInfo(data);
                return 0;
            }
            temp = CalcValueOffset(value);
            // For "12.3" this gives 12.3 - 0.05 = 12.25, mirroring GetUpperValue's 12.35.
            return retVal - temp;
        }

        /// <summary>
        /// ファイルのバイナリ情報を指定して、ファイルバージョンを取得します。
        /// </summary>
        /// <param name="src">バイナリデータ配列</param>
        /// <returns>取得したファイルバージョン</returns>
        public static ushort GetFileVersion(byte[] src)
        {
            return Module1.im(src);
        }

        /// <summary>
        /// ファイルのバイナリ情報を指定して、ユニットファイルタイプを取得します。
        /// </summary>
        /// <param name="src">バイナリデータ配列</param>
        /// <returns>ユニットファイルタイプ</returns>
        public static int GetUnitFileType(byte[] src)
        {
            return Module1.ij(src);
        }

        /// <summary>
        /// ユニット基本情報ファイルのサイズを取得します。
        /// </summary>
        public static int GetUnitCommonFileSize()
        {
            // UNITCOMMONFILE_DATASIZE
            return 96;
        }

        public CSettingBinary()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        /// <summary>
        /// Runs the virtual Dispose(true) so derived classes can release resources, then tells the
        /// GC that no finalization is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
