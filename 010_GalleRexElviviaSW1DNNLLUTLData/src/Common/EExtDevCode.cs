/*
 * Byte codes for the extension part of a device reference, defined for 0xF8–0xFA.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// デバイスの中間コード(拡張部：0xF8～0xFEのユニット・ネットワーク指定)
    /// </summary>
    public enum EExtDevCode : byte
    {
        EN_EX_U_CODE = 0xF8,
        EN_EX_J_CODE = 0xF9,
        EN_EX_BL_CODE = 0xFA
    }
}
