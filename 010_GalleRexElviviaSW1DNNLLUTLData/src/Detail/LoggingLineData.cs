/*
 * Stores how many rows to record before and after a trigger; the owning setting shows these counts
 * only for trigger-type logging.
 */
using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// トリガ前後の記録行数の設定データ
    /// </summary>
    [Serializable]
    public class LoggingLineData : ICloneable
    {
        /// <summary>トリガ前の記録行数</summary>
        public int IBeforeTriggerRecordLineValue { get; set; }

        /// <summary>トリガ後の記録行数</summary>
        public int IAfterTriggerRecordLineValue { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            // Both members are ints, so the memberwise copy is complete and independent.
            return this.MemberwiseClone();
        }
    }
}
