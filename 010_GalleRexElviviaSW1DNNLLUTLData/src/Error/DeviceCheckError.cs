using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// デバイスチェック異常を検知場合のエラー
    /// </summary>
    public class DeviceCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public DeviceCheckError(AppErrorCode _errorCode) : base(_errorCode, Resources.DeviceDataSetCheckErrorMessage)
        {
            //GUIアイコン通知(警告)
            _errorCode.GuiIconId = 3;
        }
    }
}
