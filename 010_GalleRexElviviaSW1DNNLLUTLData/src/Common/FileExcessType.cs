/*
 * Action when the saved file count is exceeded: overwrite (0) or stop (1).
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 保存ファイル数超過時の動作
    /// </summary>
    public enum FileExcessType : sbyte
    {
        Overwrite = 0,
        Stop = 1
    }
}
