/*
 * Lists the comparisons and edge or change triggers that a logging start condition can use, stored
 * in one signed byte. The block after the primary members gives extra names that share a primary
 * member's value, so parsing any of them yields that member.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 記録開始条件で使用する条件式
    /// </summary>
    public enum ConditionalExpression2 : sbyte
    {
        None = 0,  // なし

        /// <summary>
        /// Implicit numbering continues from None, so Equal is 1, GreaterThan is 4, LessThan is 6,
        /// Changing is 7, Write is 8, OffOn is 9 and OnOff is 10.
        /// </summary>
        Equal,         // == 
        NotEqual,      // != 
        GreaterThanOrEqaul,  // >= 
        GreaterThan, // >
        LessThanOrEqaul,     // <=  
        LessThan,    // <
  
        Changing,     // 値が変化したとき 
        Write,        // 当該デバイスへの書込み時
        OffOn,        // OFF→ON
        OnOff,        // ON→OFF
        /// <summary>
        /// The explicit values 11 to 14 start just after OnOff (10), so they collide with no
        /// implicit member.
        /// </summary>
        DeviceConditionSpecification = 11,
        BitCount = 12,
        right_equel = 13,
        right = 14,
        /// <summary>
        /// Aliases share values, so Enum.ToString on a shared value may print any of its names;
        /// compare values rather than names.
        /// </summary>
        EQUAL = Equal,
        EQUAL_TO = Equal,
        NOTEQUAL = NotEqual,
        NOT_EQUAL_TO = NotEqual,
        GREATER = GreaterThan,
        GREATER_THAN = GreaterThan,
        Greater = GreaterThan,
        GREATEREQUAL = GreaterThanOrEqaul,
        GREATER_THAN_OR_EQUAL_TO = GreaterThanOrEqaul,
        GreaterEqual = GreaterThanOrEqaul,
        GreaterThanOrEqual = GreaterThanOrEqaul,
        GreaterThanOrEqup = GreaterThanOrEqaul,
        EqualOrGreater = GreaterThanOrEqaul,
        LESS = LessThan,
        LESS_THAN = LessThan,
        Less = LessThan,
        LessThen = LessThan,
        LESSEQUAL = LessThanOrEqaul,
        LESS_THAN_OR_EQUAL_TO = LessThanOrEqaul,
        LessEqual = LessThanOrEqaul,
        LessThanOrEqual = LessThanOrEqaul,
        LessThanOrEqup = LessThanOrEqaul,
        EqualOrLess = LessThanOrEqaul,
        LessThenOrEqual = LessThanOrEqaul,
        OFFON = OffOn,
        OFF_ON = OffOn,
        Off_On = OffOn,
        DeviceOffOn = OffOn,
        BitOn = OffOn,
        DiffOn = OffOn,
        Open = OffOn,
        ONOFF = OnOff,
        ON_OFF = OnOff,
        On_Off = OnOff,
        DeviceOnOff = OnOff,
        BitOff = OnOff,
        Close = OnOff,
        CHANGE = Changing,
        DATACHANGE = Changing,
        DeviceChanging = Changing,
        UNKNOWN = None,
        OFF = None,
        CONDITION = DeviceConditionSpecification
    }
}
