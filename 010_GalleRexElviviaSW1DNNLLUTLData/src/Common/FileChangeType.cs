/*
 * File-switch condition stored as sbyte; Size and LogicalFile are aliases of values 1 and 2.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// ファイル切替えの条件
    /// </summary>
    public enum FileChangeType : sbyte
    {
        Line = 0,
        FileSize = 1,
        Condition = 2,
        Size = FileSize,
        LogicalFile = Condition
    }
}
