/*
 * Old-style condition operators stored as signed bytes 0 to 4; the names after OnOff are aliases
 * of those values and add no sixth operator.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 旧形式(LCPU/QCPU)の条件式。新形式はConditionalExpression2で、
    /// DataManager.ChangeConditionalExpressionInfoが変換する。
    /// </summary>
    public enum ConditionalExpression : sbyte
    {
        Equal = 0,    // ==
        changing,     // 値が変化したとき
        Write,        // 当該デバイスへの書込み時
        OffOn,        // OFF→ON
        OnOff,        // ON→OFF
        Equql = Equal,
        COND_EXP_EQUAL = Equal,
        W = Write,
        COND_EXP_ON = OffOn,
        COND_EXP_OFF = OnOff
    }
}
