using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    /// <summary>
    /// RCPU 保存ファイル名 ユーザ設定画面クラス．
    /// <para>FX5CPUと同じ画面（保存フォーマット、接頭語、日付の取得先、デバイス値の付加）です．</para>
    /// </summary>
    public class SaveFileAddForm_User_RCPU : SaveFileAddForm_User_FX5CPU
    {
    }
}
