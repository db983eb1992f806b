using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// デバイスチェックで解析したデバイスの情報
    /// </summary>
    [Serializable]
    public class DeviceInfo
    {
        /// <summary>デバイス文字列</summary>
        public string StrDevice { get; set; } = "";

        /// <summary>デバイス番号を{0}としたデバイスの書式</summary>
        public string StrDeviceFormat { get; set; } = "";

        /// <summary>リンクダイレクト・ユニット指定部</summary>
        public string StrDevicePartsLink { get; set; } = "";

        /// <summary>桁指定部</summary>
        public string StrDevicePartsDegit { get; set; } = "";

        /// <summary>デバイス名・番号部</summary>
        public string StrDevicePartsNo { get; set; } = "";

        /// <summary>ビット指定部</summary>
        public string StrDevicePartsBit { get; set; } = "";

        /// <summary>デバイスの種別</summary>
        public DeviceType DeviceType { get; set; }

        /// <summary>デバイス番号</summary>
        public int IDeviceNo { get; set; }

        /// <summary>デバイス番号の最大値</summary>
        public int IDeviceMax { get; set; }

        /// <summary>ビット番号</summary>
        public int IDeviceBit { get; set; }

        /// <summary>桁指定のビット数</summary>
        public int IDeviceDegit { get; set; }

        /// <summary>桁指定あり</summary>
        public bool BDeviceDegit { get; set; }

        /// <summary>ビット指定あり</summary>
        public bool BBitExpression { get; set; }

        /// <summary>通常の指定のみ可能</summary>
        public bool BNormalOnly { get; set; }

        /// <summary>インデックス修飾あり</summary>
        public bool BIndexQualification { get; set; }

        /// <summary>間接指定あり</summary>
        public bool BIndirectAssignment { get; set; }

        /// <summary>中間コード(デバイス)</summary>
        public int IIntermediateCodeDevice { get; set; }

        /// <summary>中間コード(拡張)</summary>
        public int IIntermediateCodeExtension { get; set; }

        /// <summary>デバイス修飾</summary>
        public ushort IDeviceModification { get; set; }

        /// <summary>拡張デバイス番号</summary>
        public int IExtensionDeviceNo { get; set; }

        /// <summary>拡張修飾</summary>
        public ushort IExtensionModification { get; set; }

        /// <summary>拡張デバイス番号(変換結果)</summary>
        public long IExtensionDeviceNo2 { get; set; }

        /// <summary>デバイス修飾(変換結果)</summary>
        public int IDeviceModification2 { get; set; }

        /// <summary>デバイス修飾情報(変換結果)</summary>
        public int IDeviceModificationInfo2 { get; set; }

        /// <summary>拡張修飾(変換結果)</summary>
        public int IExtensionModification2 { get; set; }

        /// <summary>拡張修飾情報(変換結果)</summary>
        public int IExtensionModificationInfo2 { get; set; }
    }
}
