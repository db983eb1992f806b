using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 記録開始条件で使用する条件式
    /// </summary>
    public enum ConditionalExpression2 : sbyte
    {
        /// <summary>
        /// None means no condition is set; the comparisons and edge triggers follow it.
        /// </summary>
        None = 0,  // なし

        Equal,         // == 
        NotEqual,      // != 
        GreaterThanOrEqaul,  // >= 
        GreaterThan, // >
        LessThanOrEqaul,     // <=  
        LessThan,    // <
  
        /// <summary>
        /// Changing and Write compare nothing and do not use a comparison value.
        /// </summary>
        Changing,     // 値が変化したとき 
        Write,        // 当該デバイスへの書込み時
        OffOn,        // OFF→ON
        OnOff         // ON→OFF
    }
}
