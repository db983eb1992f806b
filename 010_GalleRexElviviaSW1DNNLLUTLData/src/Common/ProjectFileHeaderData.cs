/*
 * Serializable project-file header: a setting version derived on each read, plus a stored checksum
 * and code page, copied shallowly by Clone.
 */
using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// プロジェクトファイルのヘッダ情報
    /// </summary>
    [Serializable]
    public class ProjectFileHeaderData : ICloneable
    {
        /// <summary>設定データのバージョン: プロジェクトのシリーズの現行の形式(L/QCPU 7、RCPU 6、FX5CPU 1)</summary>
        public ushort UsSettingVersion
        {
            get
            {
                ProjectFileData project = DataManager.GetInstance().ProjectData.ProjectFileData;
                // Not stored: each read looks at the current DataManager project. For example, an
                // FX5CPU project gives 1, and any series other than RCPU or FX5CPU, NONE included,
                // gives 7.
                return (ushort)(project.IsRCPU() ? 6 : project.IsFX5CPU() ? 1 : 7);
            }
        }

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
            return this.MemberwiseClone();
        }
    }
}
