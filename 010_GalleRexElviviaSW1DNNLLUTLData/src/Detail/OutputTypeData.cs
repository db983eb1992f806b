using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// 記録形式(出力形式)の設定データ
    /// </summary>
    [Serializable]
    public class OutputTypeData : ICloneable
    {
        /// <summary>CSV出力の数値出力形式</summary>
        public NumberCsvOutputType NumberCsvOutputType { get; set; } = NumberCsvOutputType.Decimal;

        /// <summary>バイナリ出力の数値出力形式</summary>
        public DataType NumberBinOutputType { get; set; } = DataType.Word;

        /// <summary>小数部桁数</summary>
        public int IDigit { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Shallow copy: the three properties, including the decimal digit count, are copied as
            // is.
            return this.MemberwiseClone();
        }
    }
}
