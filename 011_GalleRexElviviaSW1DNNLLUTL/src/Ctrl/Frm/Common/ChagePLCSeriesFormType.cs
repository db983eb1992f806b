using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// PLC_TYPEコンボボックス操作の種類
    /// </summary>
    enum ChagePLCSeriesFormType
    {
        /// <summary>
        /// 新規作成時はPlcSeriesを引数にしない
        /// </summary>
        New,
        /// <summary>
        /// プロジェクトを開いている時はPlcSeriesを引数にする
        /// </summary>
        Change,
        /// <summary>
        /// 詳細設定時はFX5CPUを含む全シリーズを選択肢にする
        /// </summary>
        DetailSetting
    }

}
