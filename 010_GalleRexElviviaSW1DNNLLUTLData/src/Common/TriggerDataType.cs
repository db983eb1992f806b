/*
 * How a trigger operand is given: device (0), label (1), decimal constant (2) or hexadecimal
 * constant (3); the remaining names alias 0 or 1.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// トリガ条件のデバイス・ラベル・定数の指定方法
    /// </summary>
    public enum TriggerDataType : sbyte
    {
        DeviceSpecification = 0,
        LabelSpecification = 1,
        DecimalSpecification = 2,
        HexadecimalSpecification = 3,
        DEVICE = DeviceSpecification,
        LABEL = LabelSpecification,
        TRIGGER_DATA_TYPE_DEVICE_LABEL = LabelSpecification,
        forceChangeLabel = LabelSpecification
    }
}
