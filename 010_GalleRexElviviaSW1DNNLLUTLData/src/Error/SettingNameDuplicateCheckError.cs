using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 設定名が他のロギング設定と重複している場合のエラー
    /// </summary>
    public class SettingNameDuplicateCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public SettingNameDuplicateCheckError(AppErrorCode _errorCode) : base(_errorCode, Resources.SettingNameDuplicateCheckErrorMessage)
        {
            //GUIアイコン通知(警告)
            _errorCode.GuiIconId = 3;
        }
    }
}
