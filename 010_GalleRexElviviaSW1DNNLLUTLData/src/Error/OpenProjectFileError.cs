using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// プロジェクトファイル異常を検出した場合のエラーオブジェクト
    /// </summary>
    public class OpenProjectFileError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public OpenProjectFileError(AppErrorCode _errorCode) : base(_errorCode, Resources.OpenProjectFileErrorMessage) { }
    }
}
