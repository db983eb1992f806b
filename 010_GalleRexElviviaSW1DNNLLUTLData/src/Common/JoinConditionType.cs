/*
 * How several trigger conditions combine: none (0), AND (1) or OR (2); the other names are
 * aliases.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 複数トリガ条件の結合
    /// </summary>
    public enum JoinConditionType : sbyte
    {
        NONE_DETECTED = 0,
        AND = 1,
        OR = 2,
        JoinConditionAND = AND,
        JoinConditionOR = OR,
        JC_OR_CONDITION = OR
    }
}
