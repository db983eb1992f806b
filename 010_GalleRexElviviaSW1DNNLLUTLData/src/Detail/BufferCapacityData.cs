using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// ロギング設定ごとのバッファ容量
    /// </summary>
    [Serializable]
    public class BufferCapacityData
    {
        /// <summary>バッファ容量(Kバイト)</summary>
        public int iBufferCapacity { get; set; }
    }
}
