/*
 * Shows the per-slot results of an online logging operation and the CPU error details for the
 * selected slot. The caller fills the form through setter: it writes one grid row per logging slot
 * from the communication data and remembers the first row that reported an error. When the form is
 * shown, that row is selected. Each selection change then looks up the slot's error code in a help
 * table chosen by CPU family and shows the code, contents and disposal text. setter must run
 * before the form is shown, because both handlers read what it stores.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.CtrlStock;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    public partial class OnlineLoggingOperationResultForm : DialogForm
    {
        /// <summary>
        /// Stays -1 when no slot reported an error; otherwise setter writes it once, for the lowest
        /// such row.
        /// </summary>
        private int m_topErrRow = -1;    // 先頭の異常データがあるRow番号
        public OnlineLoggingOperationResultForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Extern only picks the heading text; any other value leaves the label as it was. The row
        /// count comes from the project's maximum number of logging settings, so every DZdata array
        /// read by index must hold at least that many entries.
        /// </summary>
        public void setter(DZClientlibCommunicationData DZdata, OnlineLoggingOperationResultFormKind Extern)
        {
            rDZdata = DZdata;
            richTxtCode.Text = "";
            richTxtContents.Text = "";
            richTxtDisposal.Text = "";

            switch (Extern)
            {
                case OnlineLoggingOperationResultFormKind.Execute:
                    lblLoggingResult.Text = Properties.Resources.OnlineLoggingOperationResultActionError;
                    break;
                case OnlineLoggingOperationResultFormKind.Stop:
                    lblLoggingResult.Text = Properties.Resources.OnlineLoggingOperationResultStopError;
                    break;
                case OnlineLoggingOperationResultFormKind.PassStop:
                    lblLoggingResult.Text = Properties.Resources.OnlineLoggingOperationResultPassStopError;
                    break;
                default:
                    break;
            }

            gridLoggingResult.RowCount = DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount();
            for (int i = 0; i < gridLoggingResult.RowCount; i++)
            {

                // Shows a two-digit slot number, e.g. i = 0 gives "01" and i = 11 gives "12".
                gridLoggingResult[0, i].Value = string.Format("{0,0:D2}", (i + 1));

                if (DZdata.isLoggingSetting[i])
                {
                    // The file name is cut by subStringBytes with a limit of 64.
                    gridLoggingResult[1, i].Value = StringUtil.subStringBytes(DZdata.loggingSettingFilename[i], 64);
                    gridLoggingResult[2, i].Value = DZdata.loggingSettingKind[i];
                    gridLoggingResult[3, i].Value = transformToResultWord(DZdata.loggingOperationError[i]);
                    // The raw error string is compared, not the converted word, so the first row
                    // whose value equals the error resource becomes the row selected on Shown.
                    if ((m_topErrRow == -1) && (Properties.Resources.OnlineLoggingOperationResultForm_ErrorDataStr == DZdata.loggingOperationError[i]))
                    {
                        m_topErrRow = i;
                    }
                }
                else
                {
                    gridLoggingResult[1, i].Value = "";
                    gridLoggingResult[2, i].Value = "";
                    // Slots without a logging setting show the not-executed text, and
                    // SelectionChanged clears the detail boxes for them.
                    gridLoggingResult[3, i].Value = Properties.Resources.OnlineLoggingOperationResultForm_NotExecutedStr;
                }
            }

            // Sizes the grid to show every row without scrolling, e.g. 8 rows of 21 pixels add 168
            // to the header height.
            gridLoggingResult.Height = gridLoggingResult.ColumnHeadersHeight
                + gridLoggingResult.RowCount * gridLoggingResult.RowTemplate.Height;
        }

        /// <summary>
        /// HTMLのエラー文字を、日本語に置き換える
        /// </summary>
        /// <param name="str">HTMLのエラー仕様の文字列</param>
        /// <returns>日本語に置き換えた文字列</returns>
        private string transformToResultWord(string str)
        {
            // Any value other than the error resource string, including an empty one, is reported
            // as success; a null str throws from Equals.
            if (str.Equals(Properties.Resources.OnlineLoggingOperationResultForm_ErrorDataStr))
            {
                return Properties.Resources.OnlineLoggingOperationResultForm_ErrorDataStr;
            }
            else
            {
                return Properties.Resources.OnlineLoggingOperationResultForm_SuccessDataStr;
            }
        }

        // バイナリリスト
        private DZClientlibCommunicationData rDZdata;

        private void btnClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// MultiSelect is false, so the loop runs at most once. The loop body uses row.Index as the
        /// index into the same per-slot arrays that setter reads.
        /// </summary>
        private void gridLoggingResult_SelectionChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gridLoggingResult.SelectedRows)
            {
                if (rDZdata.isLoggingSetting[row.Index])
                {
                    CpuErrorInfo info = new CpuErrorInfo();
                    info.errorCode = rDZdata.ErrorCode[row.Index];
                    var data = DataManager.GetInstance();
                    // The checks run in order LCPU, RCPU, FX5CPU; any other project falls back to
                    // the QnUCPU table.
                    if (data.ProjectData.ProjectFileData.IsLCPU())
                    {
                        CpuErrorCodeUtil.getCpuErrorCode(ref info, Properties.Resources.CPUErrHelp);
                    }
                    else if (data.ProjectData.ProjectFileData.IsRCPU())
                    {
                        CpuErrorCodeUtil.getCpuErrorCode(ref info, Properties.Resources.CPUErrHelp2_RCPU);
                    }
                    else if (data.ProjectData.ProjectFileData.IsFX5CPU())
                    {
                        CpuErrorCodeUtil.getCpuErrorCode(ref info, Properties.Resources.CPUErrHelp2_FX5CPU);
                    }
                    else
                    {
                        CpuErrorCodeUtil.getCpuErrorCode(ref info, Properties.Resources.CPUErrHelp2_QnUCPU);
                    }
                    // getCpuErrorCode fills info through ref, so these fields hold the looked-up
                    // texts.
                    richTxtCode.Text = info.errorCode;
                    richTxtContents.Text = info.contents;
                    richTxtDisposal.Text = info.desposal;
                }
                else
                {
                    richTxtCode.Text = "";
                    richTxtContents.Text = "";
                    richTxtDisposal.Text = "";
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+C, Alt+E and Alt+N move focus to the code, contents and disposal boxes. The base
            // call still runs for every key.
            if (keyData == (Keys.C|Keys.Alt))
            {
                richTxtCode.Focus();
            }
            else if (keyData == (Keys.E | Keys.Alt))
            {
                richTxtContents.Focus();
            }
            else if (keyData == (Keys.N | Keys.Alt))
            {
                richTxtDisposal.Focus();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>エラー行へ移動</summary>
        private void OnlineLoggingOperationResultForm_Shown(object sender, EventArgs e)
        {
            // Clearing first leaves only the error row selected, which in turn fires
            // SelectionChanged to fill the detail boxes.
            if (m_topErrRow != -1)
            {
                // Under Mono selecting a row keeps the first row selected too, so the selection is cleared first.
                gridLoggingResult.ClearSelection();
                gridLoggingResult.Rows[m_topErrRow].Selected = true;       // 先頭の異常データがあるRowを選択
            }
        }

        /// <summary>
        /// Chooses which heading text setter shows.
        /// </summary>
        public enum OnlineLoggingOperationResultFormKind : sbyte
        {
            Execute,
            Stop,
            PassStop,
        }
    }

}
