/*
 * Ways a detail-setting condition can be specified, stored as sbyte values 0 to 2.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 詳細設定の条件の指定方法
    /// </summary>
    public enum DetailSpecify : sbyte
    {
        DeviceName = 0,
        LabelName,
        DetailIntervalDesignation
    }
}
