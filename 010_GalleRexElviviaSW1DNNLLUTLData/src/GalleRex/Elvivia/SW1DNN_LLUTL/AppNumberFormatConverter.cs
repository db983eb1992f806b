using System;
using System.Globalization;

namespace GalleRex.Elvivia.SW1DNN_LLUTL
{
    /// <summary>
    /// Static-only helper; the private constructor prevents instances.
    /// </summary>
    public class AppNumberFormatConverter
    {
        // NumberFormatInfo の初期化
        public static readonly NumberFormatInfo numberFormatInfo = InitNumberFormatInfo();
        public static NumberFormatInfo InitNumberFormatInfo()
        {
            // Starts from the current culture's settings so unspecified properties follow it; only
            // the separators and symbols below are pinned.
            NumberFormatInfo lNfi = NumberFormatInfo.CurrentInfo.Clone() as NumberFormatInfo;

            // アプリ用定義（必ず半角で返すこと！）
            lNfi.NumberDecimalSeparator = ".";  // 小数点を全角ではなく半角に
            lNfi.NumberGroupSeparator = ",";    // カンマを全角ではなく半角に
            lNfi.NaNSymbol = "NaN";             // NaN(Not a Number) を全角ではなく半角に
            lNfi.PositiveInfinitySymbol = "Inf";// Strings for positive infinity を全角ではなく半角に
            lNfi.NegativeInfinitySymbol = "-Inf";// Strings for negative infinity を全角ではなく半角に
            return lNfi;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AppNumberFormatConverter() { }

        /// <summary>
        /// アプリ用の decimal に変換
        /// </summary>
        /// <param name="s">変換対象の半角文字列</param>
        /// <returns>(アプリ用の)decimal型に変換した値</returns>
        public static decimal DecimalParse(string s)
        {
            // Uses the pinned format, so "1,234.5" parses the same on any regional setting;
            // invalid or null input throws rather than returning zero.
            return Decimal.Parse(s, numberFormatInfo);
        }
    }
}
