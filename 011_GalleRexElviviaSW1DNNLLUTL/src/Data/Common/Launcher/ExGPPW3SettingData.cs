using System.Xml.Serialization;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.Launcher
{
    /// <summary>
    /// エンジニアリングツールから受け取るデバイス表示設定情報(ファイルのルート要素)
    /// </summary>
    public class ExGPPW3SettingData
    {
        /// <summary>
        /// デバイス表示設定
        /// </summary>
        [XmlElement("DeviceSetting")]
        public DeviceSetting DeviceSetting { get; set; }
    }
}
