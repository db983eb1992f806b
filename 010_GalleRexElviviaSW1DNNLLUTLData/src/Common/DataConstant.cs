/*
 * How a condition value is given, as signed bytes 0 to 3; the last two names are aliases of
 * ConstantDec.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 条件値の指定方法
    /// </summary>
    public enum DataConstant : sbyte
    {
        DeviceNum = 0,
        Label = 1,
        ConstantDec = 2,
        ConstantHex = 3,
        DataDouble = ConstantDec,
        DC200ms = ConstantDec
    }
}
