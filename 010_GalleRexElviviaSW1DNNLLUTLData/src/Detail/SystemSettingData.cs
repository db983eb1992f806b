using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// システム(全ロギング共通)の設定データ
    /// </summary>
    [Serializable]
    public class SystemSettingData : ICloneable
    {
        /// <summary>オートスタートの設定</summary>
        public AutoStartData AutoStartData { get; set; } = new AutoStartData();

        /// <summary>ロギング設定ごとのバッファ容量(画面は各設定の容量を読むので、新しいデータは各128Kバイト)</summary>
        public BufferCapacityData[] BufferCapacityDataArray { get; set; } = Array.ConvertAll(new int[LoggingSettingData.SETTING_MAX], i => new BufferCapacityData { iBufferCapacity = 128 });

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Starts from a shallow copy, then replaces the nested objects so that edits on the
            // clone do not reach the original.
            SystemSettingData clone = (SystemSettingData)this.MemberwiseClone();
            clone.AutoStartData = this.AutoStartData == null ? null : (AutoStartData)this.AutoStartData.Clone();
            // Keeps the source array length, and null array elements stay null. Each element is
            // rebuilt with only iBufferCapacity copied.
            clone.BufferCapacityDataArray = this.BufferCapacityDataArray == null ? null : Array.ConvertAll(this.BufferCapacityDataArray, b => b == null ? null : new BufferCapacityData { iBufferCapacity = b.iBufferCapacity });
            return clone;
        }
    }
}
