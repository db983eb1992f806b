namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    /// <summary>
    /// 保存ファイル名を入力するテキストボックス。プログラム名と同じく英数字と ! # ( ) - _ ` のみ入力できる
    /// </summary>
    public class CustomFileTextBox : CustomPrgrmNameTextBox
    {
    }
}
