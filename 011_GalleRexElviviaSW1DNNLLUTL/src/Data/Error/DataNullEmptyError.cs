/*
 * Builds a GUI error for a required item left blank, with an error icon and a title made by
 * inserting the item name into a resource message; no detail is passed.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 未入力エラー
    /// </summary>
    public class DataNullEmptyError : CtrlError
    {

        public DataNullEmptyError(ushort guiScreenId, ushort guiUniqueCode, string itemName) :
            base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null)
        {          
            _errorTitle = string.Format(Resources.LoggingControlErrMsgEmpty, itemName);
        }
    }
}
