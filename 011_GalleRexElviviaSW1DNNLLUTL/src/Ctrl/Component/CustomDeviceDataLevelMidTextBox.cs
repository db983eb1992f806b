/*
 * A device-name text box that checks entries with DeviceCheckMode.Mid instead of the base Low
 * level. Key filtering and the local-device retry are inherited from CustomDeviceDataTextBox.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// デバイス名を入力するテキストボックス(チェックレベル:Mid、データ一括入力・グリッド入力用)
    /// </summary>
    public class CustomDeviceDataLevelMidTextBox : CustomDeviceDataTextBox
    {
        /// <summary>
        /// デバイスチェックのレベル
        /// </summary>
        protected override DeviceCheckMode CheckMode
        {
            get { return DeviceCheckMode.Mid; }
        }
    }
}
