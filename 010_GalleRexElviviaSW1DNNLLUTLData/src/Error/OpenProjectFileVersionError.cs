using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// プロジェクトファイルバージョンが異常を検出した場合のエラーオブジェクト
    /// </summary>
    public class OpenProjectFileVersionError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public OpenProjectFileVersionError(AppErrorCode _errorCode) : base(_errorCode, Resources.OpenProjectFileVersionError) { }
    }
}
