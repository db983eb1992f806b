using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// RCPU 日時の設定画面クラス．
    /// <para>FX5CPUと同じ画面（日時書式の入力と例の表示）で、日時書式は設定のCSV出力データに書き込みます．</para>
    /// </summary>
    public class OutputDateForm_RCPU : OutputDateForm_FX5CPU
    {
        /// <summary>
        /// 設定種別（ロギング設定のみ）
        /// </summary>
        public SettingType SettingType { private get; set; }
    }
}
