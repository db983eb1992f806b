/*
 * Gives the number base for device point counts: None is 0, Dec 1 and Hex 2. Upper-case and
 * prefixed forms such as POINT_HEX or REMARK_DECIMAL parse to the matching base.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary> 
    /// デバイス点数形式
    /// </summary>
    public enum PointType : sbyte
    {
        None = 0,  // なし
        Dec, // 10進数
        Hex, // 16進数
        DEC = Dec,
        Decimal = Dec,
        POINT_DEC = Dec,
        PointDec = Dec,
        REMARK_DECIMAL = Dec,
        HEX = Hex,
        HexAdecimal = Hex,
        Hexadecimal = Hex,
        POINT_HEX = Hex,
        PointHex = Hex,
        REMARK_HEXADECIMAL = Hex
    }
}
