/*
 * Chooses which time goes into a record file's name, Condition (0) or FileCreate (1);
 * FileCreateTime is another name for 1.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 記録ファイルに付与するファイル名タイプ
    /// </summary>
    public enum SaveFileNameDateType : sbyte
    {
        /// <summary>記録時の時刻</summary>
        Condition, 
        /// <summary>作成時の時刻</summary>
        FileCreate,
        FileCreateTime = FileCreate
    }
}
