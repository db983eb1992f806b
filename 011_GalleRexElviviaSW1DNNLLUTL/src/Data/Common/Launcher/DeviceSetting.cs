using System.Collections.Generic;
using System.Xml.Serialization;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.Launcher
{
    /// <summary>
    /// デバイス表示設定(デバイスの一覧)
    /// </summary>
    public class DeviceSetting
    {
        /// <summary>
        /// デバイス
        /// </summary>
        [XmlElement("Device")]
        public List<Device> Devices { get; set; } = new List<Device>();
    }
}
