namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// ロギング設定名を入力するテキストボックス。
    /// 設定名はファイル・フォルダ名になるため、ファイル名と同じ入力規則(予約語・使用不可文字)を使う。
    /// </summary>
    public class CustomLoggingSettingNameTextBoxRCPU : CustomFileTextBoxRCPU
    {
    }
}
