using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary> 
    /// デバイス点数形式
    /// </summary>
    public enum PointType : sbyte
    {
        /// <summary>
        /// Zero means no format is chosen.
        /// </summary>
        None = 0,  // なし
        Dec, // 10進数
        Hex // 16進数  
    }
}
