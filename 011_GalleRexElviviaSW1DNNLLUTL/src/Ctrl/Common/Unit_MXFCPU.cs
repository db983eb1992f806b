using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
    #region QnUSBlink用通信先OA用開放定型定義
    /// <summary>
    /// QnUSBlink用通信先OA用開放定型定義
    /// </summary>
    public enum Unit_MXFCPU
    {
        /// <summary>USB</summary>
        Usb = 0x2200,
        /// <summary>EtherNet/IP</summary> 
        EtherIp = 0x2201,
        /// <summary>CC-Link IE Controller Network ダイレクト</summary> 
        EtherDirect = 0x2202,
    }
    #endregion
}
