using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.Error
{
    /// <summary>
    /// ラベル名チェック異常(ラベル名として使えない文字列)
    /// </summary>
    public class LabelCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public LabelCheckError(AppErrorCode _errorCode) : base(_errorCode, Resources.DeviceDataSetCheckErrorMessage)
        {
            //GUIアイコン通知(警告)
            _errorCode.GuiIconId = 3;
        }
    }
}
