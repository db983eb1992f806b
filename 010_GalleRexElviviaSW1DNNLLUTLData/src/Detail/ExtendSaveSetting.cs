using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// 拡張ロギングの保存ファイル名設定
    /// </summary>
    [Serializable]
    public class ExtendSaveSetting
    {
        /// <summary>ファイル名の設定方法</summary>
        public SaveFileSettingType BFormatSettingEnable { get; set; }

        /// <summary>ユーザ設定のファイル名書式</summary>
        public string strSaveFileFormat { get; set; } = "";
    }
}
