using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// [クラス説明]
    /// エラーメッセージを作成する。
    /// [クラス役割]
    /// エラーメッセージを作成する。
    /// [運用上・構造上の特記事項]
    /// エラーメッセージを作成する。
    /// </summary>
    public class ReplaceDeviceDeviceCheckError :
        CtrlError
    {
        #region Constructor


        /// <summary>
        /// [説明]
        /// ReplaceDeviceDeviceCheckError クラスコンストラクタ
        /// [引数]
        /// guiScreenId 画面ID
        /// guiUniqueCode ユニークコード
        /// [戻り値]
        /// なし
        /// </summary>
        public ReplaceDeviceDeviceCheckError(ushort guiScreenId,
            ushort guiUniqueCode)
            : base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null)
        {
            // The base receives a null message; the resource text is put in the title.
            _errorTitle = String.Format(
                Resources.ReplaceDeviceDeviceCheckErrorMessage);
        }

        #endregion
    }
}
