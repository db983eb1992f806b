/*
 * Builds a GUI error for a replacement device point check, with an error icon and a title
 * formatted from a resource using the item name and the fixed number 999999.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    /// <summary>
    /// 置換デバイスエラー
    /// </summary>
    public class ReplaceDevicePointCheckError : CtrlError
    {
        public ReplaceDevicePointCheckError(ushort guiScreenId, ushort guiUniqueCode, string itemName) :
            base(GuiIconIdType.Error, guiScreenId, guiUniqueCode, null)
        {
            _errorTitle = string.Format(Resources.ReplaceDevicePointCheckErrorMessageFormat, itemName,
                999999);
        }
    }
}
