using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// プロジェクトの情報
    /// </summary>
    [Serializable]
    public class ProjectData
    {
        /// <summary>プロジェクトファイルの情報</summary>
        public ProjectFileData ProjectFileData { get; set; } = new ProjectFileData();

        /// <summary>連携するエンジニアリングツールのプロジェクト情報</summary>
        public GXW3ProjectData GXW3ProjectData { get; set; } = new GXW3ProjectData();
    }
}
