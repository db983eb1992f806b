using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.AppErrorDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// プロジェクトチェックサムのエラー
    /// </summary>
    class ProjectFileCheckError : SettingFileBinOutError
    {
        ////////////////////////////////////////////////////////////////////////////////////
        // プロジェクトファイルチェックサムエラーコード
        ////////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 機器固有のクラスコード（システムで一意となるクラスコード）  16進数4桁
        /// </summary>
        private const UInt16 CLASS_CODE = 0x15FF;
        
        /// <summary>
        /// constructor
        /// 機器不明エラー
        /// </summary>
        /// <param name="_errorCode">エラーコード情報</param>
        public ProjectFileCheckError(AppErrorCode _errorCode)
            : base(_errorCode, Resources.ProjectFileChecksumErrorMessage) { }
    }
}
