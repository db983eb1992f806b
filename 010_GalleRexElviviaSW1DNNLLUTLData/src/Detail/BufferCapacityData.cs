/*
 * Serializable buffer capacity, in kilobytes, for one logging setting.
 */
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

        /// <summary>
        /// バッファ容量が一致するか
        /// </summary>
        /// <param name="src">比較するデータ</param>
        /// <returns>true：一致</returns>
        public bool Compare(BufferCapacityData src)
        {
            // A null argument compares as unequal instead of throwing; only the capacity value is
            // compared.
            return src != null && src.iBufferCapacity == this.iBufferCapacity;
        }
    }
}
