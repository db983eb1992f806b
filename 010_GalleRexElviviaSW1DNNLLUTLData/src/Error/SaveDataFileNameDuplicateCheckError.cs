using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 保存ファイル名が他のロギング設定と重複している場合のエラー
    /// </summary>
    public class SaveDataFileNameDuplicateCheckError : DataManagerError
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_errorCode">アプリケーションエラーコード情報</param>
        public SaveDataFileNameDuplicateCheckError(AppErrorCode _errorCode) : base(_errorCode, Resources.SaveDataFileNameDuplicateCheckErrorMessage)
        {
            //GUIアイコン通知(警告)
            _errorCode.GuiIconId = 3;
        }
    }
}
