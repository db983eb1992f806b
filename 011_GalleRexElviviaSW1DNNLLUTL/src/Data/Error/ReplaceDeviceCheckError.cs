using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Exceptions;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// デバイスの置き換えの最大デバイスを超えた際のエラー
    /// </summary>
    public class ReplaceDeviceDeviceEndCheckError : CtrlError 
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUIスクリーンコード</param>
        /// <param name="guiUniqueCode">GUI固有コード</param>
        public ReplaceDeviceDeviceEndCheckError(ushort guiScreenId, ushort guiUniqueCode)
            : base(GuiIconIdType.ERROR , guiScreenId, guiUniqueCode, null)
        {
            //エラータイトル
            _errorTitle = string.Format(Resources.ReplaceDeviceDeviceEndCheckErrorMessage);  //最大デバイスを超えた場合は置き換えることができません
        }
    }

    /// <summary>
    /// デバイスの置き換え時のチェック関係
    /// </summary>
    public class ReplaceDeviceCheckError : CtrlError 
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="guiScreenId">GUIスクリーンコード</param>
        /// <param name="guiUniqueCode">GUI固有コード</param>
        /// <param name="itemName">項目名</param>
        public ReplaceDeviceCheckError(ushort guiScreenId, ushort guiUniqueCode,string itemName)
            : base(GuiIconIdType.ERROR, guiScreenId, guiUniqueCode, null)
            {
                //エラータイトル
                _errorTitle = string.Format(Resources.ReplaceDeviceCheckErrorMessageFormat, itemName);   //指定の範囲に、{0}未設定の有効な行があります
            }
    }
}
