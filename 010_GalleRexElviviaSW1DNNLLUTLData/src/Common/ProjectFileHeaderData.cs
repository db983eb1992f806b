using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// プロジェクトファイルのヘッダ情報
    /// </summary>
    [Serializable]
    public class ProjectFileHeaderData : ICloneable
    {
        /// <summary>設定データのバージョン</summary>
        public ushort UsSettingVersion { get; set; }

        /// <summary>データ部のチェックサム</summary>
        public ushort UsCheckSum { get; set; }

        /// <summary>文字列のコードページ</summary>
        public int ICodePage { get; set; }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public object Clone()
        {
            ProjectFileHeaderData clone = (ProjectFileHeaderData)this.MemberwiseClone();
            return clone;
        }
    }
}
