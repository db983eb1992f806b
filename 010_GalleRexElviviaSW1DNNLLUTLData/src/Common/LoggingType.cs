using GalleRex.Elvivia.SW1DNN_LLUTL.Common.Extensions;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary> 
    /// 記録数による記録開始条件種別
    /// </summary>
    public enum LoggingType : sbyte
    {
        /// <summary>
        /// Zero means no logging is configured.
        /// </summary>
        None = 0,  // なし
        Always, // 常時(継続記録) 
        Trigger // トリガー記録(指定数)
    }
}
