/*
 * Shows one CPU error in three read-only boxes: code, contents and disposal. The caller creates
 * the dialog, calls setter, optionally calls SetLayoutForFtpForm, then shows it. The close button
 * and Escape both end it with Cancel.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// クラス:OnlineLoggingOperationErrorForm
    /// 説明　:CPUエラー詳細ダイアログ（エラーコード、内容、対処方法）
    /// </summary>
    public partial class OnlineLoggingOperationErrorForm : DialogForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineLoggingOperationErrorForm()
        {
            InitializeComponent();
            this.DialogCancelButton = this.btnClose;
        }

        /// <summary>
        /// 表示するエラーを設定する
        /// </summary>
        /// <param name="errorCode">エラーコード（例: "2220H"）</param>
        /// <param name="cpuErrHelp">CPUシリーズのエラーヘルプ（CSVテキスト：コード,内容,対処方法）</param>
        public void setter(string errorCode, string cpuErrHelp)
        {
            CpuErrorInfo info = new CpuErrorInfo();
            info.errorCode = errorCode;
            // The util gets info by ref and fills its fields from the help text, and the boxes
            // show the fields as it leaves them.
            CpuErrorCodeUtil.getCpuErrorCode(ref info, cpuErrHelp);
            richTxtCode.Text = info.errorCode;
            richTxtContents.Text = info.contents;
            richTxtDisposal.Text = info.desposal;
        }

        /// <summary>
        /// FTP設定画面から開くときの配置: 開いている画面(FTP設定画面)を親にしてその中央・前面に表示する
        /// </summary>
        public void SetLayoutForFtpForm()
        {
            // ActiveForm is null when no form of this application is active, which leaves the
            // dialog unowned; call this before showing the dialog, since StartPosition only
            // applies at show time.
            this.Owner = Form.ActiveForm;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
