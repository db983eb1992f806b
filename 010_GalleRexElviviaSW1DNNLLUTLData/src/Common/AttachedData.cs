/*
 * Holds settings that do not depend on the project, here only the connection target. Clone copies
 * memberwise, then clones ConnectSettingData so the copy does not share it; null stays null.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// プロジェクトに依存しない付帯情報
    /// </summary>
    [Serializable]
    public class AttachedData : ICloneable
    {
        /// <summary>接続先の設定</summary>
        public ConnectSettingData ConnectSettingData { get; set; } = new ConnectSettingData();

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            AttachedData clone = (AttachedData)this.MemberwiseClone();
            clone.ConnectSettingData = (ConnectSettingData)this.ConnectSettingData?.Clone();
            return clone;
        }
    }
}
