/*
 * Builds a CtrlError with the message-box error icon for a required text that is empty. The screen
 * ID and unique code go unchanged to the base class, and the title comes from a resource string.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// X、Y、M、L、Fのいずれかの参照範囲でのみ、文字列がなかった場合のエラー
    /// </summary>
    public class DataRequiredError : CtrlError
    {
        /// <summary>
        /// 文字列の指定がなかったエラーのインスタンスを初期化します
        /// </summary>
        /// <param name="itemName">参照設定の名称</param>
        public DataRequiredError( ushort guiScreenId, ushort guiUniqueCode, string itemName)
            : base(
                    GuiIconIdType.MsgBoxError,
                    guiScreenId,
                    guiUniqueCode)
        {
            // The format call receives an empty argument array, so the resource text is used
            // without any substitution.
            _errorTitle = string.Format(
                            Resources.NoInputTextErrorMessage,
                            new string[] { } );
        }
    }

}
