using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// トリガ条件のイベントコード
    /// </summary>
    [Serializable]
    public class EventCodeData
    {
        /// <summary>イベントコード</summary>
        public uint UIEventCode { get; set; }
    }
}
