using System.Xml.Serialization;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.Launcher
{
    /// <summary>
    /// デバイス表示設定の1デバイス
    /// </summary>
    public class Device
    {
        /// <summary>
        /// デバイスのデータ型(読み込み時に不明な名前はEmptyに置き換えられる)
        /// </summary>
        public enum DeviceDataType
        {
            BoolType = 0,
            WordType,
            DWordType,
            IntType,
            DIntType,
            FloatType,
            DoubleType,
            StringType,
            TimeType,
            WStringType,
            Empty = 0xFFFF
        }

        /// <summary>
        /// デバイス名
        /// </summary>
        [XmlAttribute("Name")]
        public string Name { get; set; }

        /// <summary>
        /// データ型
        /// </summary>
        [XmlAttribute("DeviceType")]
        public DeviceDataType DeviceType { get; set; } = DeviceDataType.Empty;
    }
}
