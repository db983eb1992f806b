/*
 * Sets the numeric output form of recorded values. Members are declared out of value order:
 * Nothing is 0, RealDecimal 1, Index 2, Hex 3 and Decimal 4. Enum.GetValues lists them by value.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;
using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 記録形式の数値出力形式の設定
    /// </summary>
    public enum NumberCsvOutputType : sbyte
    {
        RealDecimal = 1, //   実数
        Decimal = 4, //  10進数
        Index = 2, //   2進数
        Hex = 3, // 16進数
        Nothing = 0,
        /// <summary>
        /// Signed and Unsigned both alias Decimal (4), and STANDARD_UNSIGNED_16BIT aliases Hex (3),
        /// so these names keep no distinct value once parsed.
        /// </summary>
        DECIMAL = Decimal,
        Dec = Decimal,
        DecimalInteger = Decimal,
        DecimalSign = Decimal,
        NumberCsvOutputTypeDecimal = Decimal,
        Signed = Decimal,
        Unsigned = Decimal,
        STANDARD_SIGNED_16BIT = Decimal,
        HEX = Hex,
        Hexadecimal = Hex,
        NumberCsvOutputTypeHex = Hex,
        STANDARD_UNSIGNED_16BIT = Hex,
        INDEX = Index,
        NumberCsvOutputTypeIndex = Index,
        STANDARD_SIGNED_32BIT = Index,
        Oct = Index,
        NumberCsvOutputTypeRealDecimal = RealDecimal,
        Float = RealDecimal,
        STANDARD_FLOAT = RealDecimal,
        CurDataType = RealDecimal
    }
}
