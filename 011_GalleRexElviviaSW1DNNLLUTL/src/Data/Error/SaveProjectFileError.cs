/*
 * Builds a DataManagerError for a failure while saving a project file. The application error code
 * goes to the base class together with a message made by appending the file path directly to the
 * resource text. No separator is inserted, so any spacing has to come from the resource text
 * itself.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.AppComponent;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties ;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// プロジェクトファイル保存時に発生するエラー
    /// </summary>
    class SaveProjectFileError : DataManagerError
    {
        private const ushort CLASS_CODE = 0x15FE;

        /// <summary>
        /// プロジェクトファイル保存エラーのインスタンスを初期化します
        /// </summary>
        /// <param name="_errorCode">アプリケーション上のエラーコード</param>
        /// <param name="filePath">プロジェクトファイルのパス</param>
        public SaveProjectFileError( AppErrorCode _errorCode,string filePath)
            : base(_errorCode, Resources.SaveProjectFileErrorMessage + filePath)
        {
        }
    }
}
