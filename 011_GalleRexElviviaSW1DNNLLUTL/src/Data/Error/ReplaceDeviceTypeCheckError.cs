/*
 * Builds a CtrlError with the message-box error icon when device types do not match. The screen ID
 * and unique code go unchanged to the base class, and the title is a resource text formatted with
 * the item name.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties ;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// プログラムの読込み時、参照設定の「デバイスの種類」と 
    /// 置換え設定の「デバイスの種類」が異なっていた場合のエラー
    /// </summary>
    public class ReplaceDeviceTypeCheckError : CtrlError
    {
        /// <summary>
        /// 置換え確認エラーのインスタンスを初期化します
        /// </summary>
        /// <param name="itemName">参照設定の名称</param>
        public ReplaceDeviceTypeCheckError( ushort guiScreenId, ushort guiUniqueCode, string itemName )
            : base(
                    GuiIconIdType.MsgBoxError,
                    guiScreenId,
                    guiUniqueCode)
        {
            // itemName is the single format argument, so a {0} placeholder in the resource text
            // shows the name of the reference setting.
            _errorTitle = string.Format(
                            Resources.DeviceTypeOrDegitMismatchErrorMessage,
                            itemName
                            );
        }
    }
}
