using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// トリガ条件のイベントコード(単一、または範囲)
    /// </summary>
    [Serializable]
    public class EventCodeData
    {
        /// <summary>分類(単一イベント/範囲)</summary>
        public EventClassification EventClassification { get; set; }

        /// <summary>イベントコード(範囲の先頭)</summary>
        public uint UIEventCode1 { get; set; }

        /// <summary>範囲の末尾(単一イベントはUIEventCode1と同じ)</summary>
        public uint UIEventCode2 { get; set; }
    }
}
