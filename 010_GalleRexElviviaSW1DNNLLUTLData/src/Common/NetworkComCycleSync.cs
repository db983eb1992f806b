/*
 * Synchronised network communication cycle; only None (0) is defined.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 同期するネットワーク通信周期
    /// </summary>
    public enum NetworkComCycleSync : sbyte
    {
        None = 0
    }
}
