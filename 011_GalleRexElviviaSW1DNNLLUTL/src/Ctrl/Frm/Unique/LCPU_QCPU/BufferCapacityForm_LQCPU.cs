/*
 * Dialog that edits one buffer capacity per logging setting in a grid, with a read-only total row
 * at the bottom. Load starts a change on the DataManager singleton and copies each
 * BufferCapacityData value into the grid. While the user edits, ValidateEdit checks the edited
 * cell's range and the new total, and refreshes the total row. On OK, FormClosing checks the whole
 * grid again, writes it back into the same array and commits it; on Cancel it asks for
 * confirmation if anything changed and then rolls back. StartChange in Load is therefore ended by
 * Commit or Rollback in FormClosing.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    /// <summary>
    /// バッファ容量設定用ダイアログ
    /// </summary>
    public partial class BufferCapacityForm_LQCPU :
        Common.DialogForm
    {
        /// <summary>
        /// セルの状態変化を検知するフラグ
        /// （True：変更済み、False：未変更）
        /// </summary>
        bool isChanged;

        /// <summary>
        /// 開いた設定メニューの種別
        /// </summary>
        Data.Common.SettingType _settingType;

        /// <summary>
        /// 開いた設定メニューの種別
        /// </summary>
        public Data.Common.SettingType SettingType
        {
            set
            {
                _settingType = value;
            }
        }

        /// <summary>
        /// 現時点アクティブコントロール
        /// </summary>
        private Control m_InpuCtrl = null;

        /// <summary>
        /// Stays -1 until a caller assigns SettingIndex.
        /// </summary>
        int _settingIndex = -1;

        /// <summary>
        /// バッファ容量設定指定用
        /// </summary>
        public int SettingIndex
        {
            set
            {
                _settingIndex = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BufferCapacityForm_LQCPU()
            : base()
        {
            // InitializeComponent must run first so that grdBufferCapacity and its named styles
            // exist before the editor and cell styles below are attached.
            InitializeComponent();

            // テキストボックス
            CustomIntegerTextBox ct = new CustomIntegerTextBox();
            ct.IsRequired = true;
            // Four characters are enough for the largest accepted value, 4832; the range itself is
            // checked in ValidateEdit and CheckConsistency.
            ct.MaxLength = 4;
            ct.ItemName = Properties.Resources.SystemBufferCapacityControlGrdBufferCapacityEditorItemName;
            ct.Font = this.grdBufferCapacity.Font;
            // Column 1 holds the capacities, so every edit in that column goes through this
            // integer text box; column 0 holds only the row labels.
            this.grdBufferCapacity.Cols[1].Editor = ct;

            // Alternates the column-1 styles by row parity from the first non-fixed row through
            // the total row: even rows get CustomStyle2 and odd rows get CustomStyle1.
            for (int i = this.grdBufferCapacity.Rows.Fixed; i < this.grdBufferCapacity.Rows.Count; i++)
            {
                if ((i % 2) == 0)
                {
                    this.grdBufferCapacity.SetCellStyle(i, 1, this.grdBufferCapacity.Styles["CustomStyle2"]);
                }
                else
                {
                    this.grdBufferCapacity.SetCellStyle(i, 1, this.grdBufferCapacity.Styles["CustomStyle1"]);
                }
            }
        }

        /// <summary>
        /// リソースの後始末を行う。
        /// </summary>
        /// <param name="disposing">
        /// true:disposeが呼ばれた場合
        /// false:ファイナライザから呼ばれた場合
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components owns the grid created in InitializeComponent; it is disposed only on an
            // explicit Dispose, not from the finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [画面の初期化]

        /// <summary>
        /// ダイアログが開かれたイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void OutputTypeNumberForm_Load(object sender, EventArgs e)
        {
            // 画面データを設定
            Data.Common.DataManager dataManager = Data.Common.DataManager.GetInstance();
            // Opens a pending change on the shared DataManager; FormClosing ends it with Commit on
            // OK or Rollback on Cancel.
            dataManager.StartChange();
            Data.Detail.BufferCapacityData[] bufferCapacityDataArray = dataManager.SettingData.SystemSettingData.BufferCapacityDataArray;
            int sum = 0;
            for (int i = 0; i < bufferCapacityDataArray.Length; i++)
            {
                // Row labels are 1-based and two digits wide: i = 0 shows "01" and i = 9 shows
                // "10".
                string number = String.Format("{0:d2}", i + 1);
                // Data element i maps to grid row i + 1; FormClosing and both validators read the
                // grid back with the same offset.
                this.grdBufferCapacity.SetValue(i + 1, 0, number);
                grdBufferCapacity.SetValue(i + 1, 1, String.Format("{0:d}", bufferCapacityDataArray[i].iBufferCapacity));
                sum += bufferCapacityDataArray[i].iBufferCapacity;
            }

            // The last grid row becomes the total row: it gets a label, its capacity cell is
            // disabled, and it shows the sum of the loaded values, e.g. 1000 and 2000 show 3000.
            grdBufferCapacity.SetValue(this.grdBufferCapacity.Rows.Count - 1, 0, Resources.BufferCapacityGridSumText);
            grdBufferCapacity.SetCellEnabled(this.grdBufferCapacity.Rows.Count - 1, 1, false);

            grdBufferCapacity.SetValue(this.grdBufferCapacity.Rows.Count - 1, 1, String.Format("{0:d}", sum));

            // Reset after the grid has been filled, so Cancel asks for confirmation only after the
            // user edits a cell.
            isChanged = false;
        }
        #endregion

        /// <summary>
        /// ダイアログが閉じられようとしているときのイベント処理
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void OutputNumberForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 値を保存する
            if (((Form)sender).DialogResult == DialogResult.OK)
            {
                // 値の変更が確定されていない場合は処理を抜ける
                if (grdBufferCapacity.Editor != null)
                {
                    // ダイアログを閉じない
                    e.Cancel = true;
                    // A cell still in edit mode has not passed ValidateEdit, so closing is refused
                    // instead of saving a value that has not been checked.
                    return;
                }

                // 必須 , 整合性 チェック
                if (CheckConsistency() == false)
                {
                    // ダイアログを閉じない
                    e.Cancel = true;
                    // CheckConsistency has already shown its error message; the dialog stays open
                    // so the value can be corrected.
                    return;
                }

                // Reached only after CheckConsistency accepted the grid: every checked row lies in
                // 32..4832 and their total is at most 5120.
                Data.Common.DataManager dataManager = Data.Common.DataManager.GetInstance();

                // バッファ容量
                Data.Detail.BufferCapacityData[] datas = dataManager.SettingData.SystemSettingData.BufferCapacityDataArray;
                for (int i = 0; i < datas.Length; i++)
                {
                    // Grid cells hold strings, and row i + 1 is data element i, matching the
                    // layout written in Load.
                    int num = int.Parse((string)grdBufferCapacity.GetValue(i+1, 1));
                    datas[i].iBufferCapacity = num;
                }

                // If Commit throws AppException, the error is shown and the dialog stays open with
                // the change still pending, so OK can be tried again or Cancel can roll it back.
                try
                {
                    // 設定データと設定用ファイルに反映
                    dataManager.Commit();
                }
                catch (AppException ex)
                {
                    ex.ShowMessageBox(0, 0);
                    // ダイアログを閉じない
                    e.Cancel = true;
                    return;
                }
            }
            else if (((Form)sender).DialogResult == DialogResult.Cancel)
            {
                // 値を変更している場合、変更を破棄するか確認する
                if (isChanged)
                {
                    // 値を変更している
                    CtrlError ce = new CtrlError(GuiIconIdType.Warning,
                    (ushort)0,
                    (ushort)0, Resources.DialogCancelConfirmMessage);
                    // Only a Yes answer discards the edits; any other answer keeps the dialog
                    // open.
                    DialogResult rs = ce.ShowMessageBox(MessageBoxButtons.YesNo);
                    // はい以外を選択した場合は破棄しない
                    if (rs != DialogResult.Yes)
                    {
                        // 入力可能項目が入力不可項目に当たっているかどうか？
                        if (m_InpuCtrl != null)
                        {
                            // フォーカスが入力不可の項目に当たっていれば
                            // 最後に入力可能だったコントロールにフォーカスを戻す
                            if (m_InpuCtrl is CustomTextBox)
                            {
                                ((CustomTextBox)m_InpuCtrl).RollbackText();
                            }
                            // Focus goes back to the remembered control, after its text is
                            // restored if it is a CustomTextBox, and the reference is then
                            // cleared.
                            m_InpuCtrl.Focus();
                            m_InpuCtrl = null;
                        }
                        // ダイアログを閉じない
                        e.Cancel = true;
                        return;
                    }
                }

                //  値をクリアする
                if (grdBufferCapacity.Editor != null)
                {
                    ((CustomTextBox)grdBufferCapacity.Editor).RollbackText();
                }

                // Cleared so that a later close does not move focus back to a stale control.
                m_InpuCtrl = null;

                // 処理続行
                Data.Common.DataManager dataManager1 = Data.Common.DataManager.GetInstance();
                // Discards everything changed since StartChange in Load; this also runs when
                // nothing was edited.
                dataManager1.Rollback();
            }
        }

        /// <summary>
        /// 必須チェック処理
        /// </summary>
        /// <returns>判定結果</returns>
        bool CheckRequired()
        {
            return true;
        }

        /// <summary>
        /// 整合性チェック処理
        /// </summary>
        /// <returns>判定結果</returns>
        bool CheckConsistency()
        {
            // Checks all rows again when OK closes the dialog, whereas ValidateEdit checks only
            // the cell being edited.
            if (grdBufferCapacity != null)
            {
                int sum = 0;

                // The row count comes from the project's maximum logging-setting count, which is
                // read on every iteration; rows are addressed as i + 1.
                for (int i = 0; i < Data.Common.DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    int num = 0;
                    // An empty or non-numeric cell leaves num at 0, which then fails the range
                    // check below.
                    try
                    {
                        num = int.Parse((string)grdBufferCapacity[i + 1, 1]);
                    }
                    catch (Exception)
                    {
                    }

                    // Each capacity must lie in 32..4832 inclusive; the first row outside that
                    // range shows the error and ends the check.
                    if (num < 32 || num > 4832)
                    {
                        AppError err = new CtrlError(GuiIconIdType.Error,
                                (ushort)0,
                                (ushort)0, Resources.BufferCapacitySettingInputErrorMessage);
                        err.ShowMessageBox();
                        return false;
                    }

                    sum += num;
                }

                // The total must not exceed 5120: 4832 plus 288 passes, while 4832 plus 289 fails.
                if (sum > 5120)
                {
                    AppError err = new CtrlError(GuiIconIdType.Error,
                            (ushort)0,
                            (ushort)0, Resources.BufferCapacitySettingSumErrorMessage);
                    err.ShowMessageBox();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Keyが数値であるか調べます。
        /// </summary>
        /// <param name="c">入力された文字</param>
        /// <returns>判定結果</returns>
        private bool KeyCheck(char c)
        {
            return Regex.IsMatch(c.ToString(), "[0-9]");
        }

        #region [データ変更]
        /// <summary>
        /// データの変更を検知
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void DataChanged(object sender, System.EventArgs e)
        {
            // Raised by the grid's ChangeEdit event; FormClosing reads this flag to decide whether
            // Cancel must ask before discarding.
            this.isChanged = true;
        }
        #endregion

        #region [入力値検証]
        /// <summary>
        /// セルの編集内容を検証
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void grdBufferCapacity_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            //キャンセルボタンの場合
            if (this.ActiveControl == this.btnCancel)
            {
                // Bit 0x8000 of GetKeyState is set while a key is held down. If focus reached
                // Cancel without Tab held, for example by a click, the edit is rolled back and
                // validation is skipped so that an invalid cell cannot block cancelling; tabbing
                // onto Cancel still validates.
                if ((GetKeyState((int)Keys.Tab) & 0x8000) == 0)
                {
                    //値をクリアする
                    if (grdBufferCapacity.Editor != null)
                    {
                        if (grdBufferCapacity.Editor is CustomTextBox)
                        {
                            ((CustomTextBox)grdBufferCapacity.Editor).RollbackText();
                        }
                    }
                    // 編集不可
                    return;
                }
            }
            else if (this.ActiveControl == this.grdBufferCapacity)
            {
                // While focus is still in the grid, focus moves to the next control in tab order
                // before the edit is validated.
                this.ProcessTabKey(true);
            }

            Control ctrl = this.grdBufferCapacity.Editor;
            if (ctrl != null)
            {
                if (ctrl is CustomTextBox)
                {
                    // A false result from TextBoxValidating cancels the edit in the else branch,
                    // without running the range and total checks below.
                    if (((CustomTextBox)ctrl).TextBoxValidating("", GuiIconIdType.Error,
                                Resources.BufferCapacitySettingInputErrorMessage,
                                GuiIconIdType.Error,
                                Resources.BufferCapacitySettingInputErrorMessage,
                                GuiIconIdType.Error))
                    {
                        //値を取得
                        string text = ((CustomTextBox)ctrl).Text;
                        int num = 0;
                        try
                        {
                            // A parse failure falls back to 0, which is below the minimum and is
                            // rejected just below.
                            num = int.Parse(text);
                        }
                        catch (Exception)
                        {
                            num = 0;
                        }

                        AppError err;

                        // Same 32..4832 rule as CheckConsistency: the value is reported, rolled
                        // back to the cell's previous text, and the edit is cancelled.
                        if (num < 32 || num > 4832)
                        {
                            err = new CtrlError(GuiIconIdType.Error,
                                    (ushort)0,
                                    (ushort)0, Resources.BufferCapacitySettingInputErrorMessage);
                            err.ShowMessageBox();
                            ((CustomTextBox)ctrl).RollbackText();
                            e.Cancel = true;
                            return;
                        }

                        // The new total starts from the edited value and adds every other row,
                        // skipping e.Row so the edited cell is counted once; e.g. a new 1500 with
                        // other rows 2000 and 1000 gives 4500.
                        int sum = num;

                        for (int i = 0; i < Data.Common.DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++ )
                        {
                            if (e.Row != i+1)
                            {
                                // Cells that do not parse count as 0 in the total.
                                text = (string)grdBufferCapacity[i + 1, e.Col];
                                num = 0;
                                try
                                {
                                    num = int.Parse(text);
                                }
                                catch (Exception)
                                {
                                    num = 0;
                                }
                                sum += num;
                            }
                        }

                        // Over 5120 the edit is rolled back and cancelled before the total row is
                        // updated, so the total never shows a rejected sum.
                        if (sum > 5120)
                        {
                            err = new CtrlError(GuiIconIdType.Error,
                                    (ushort)0,
                                    (ushort)0, Resources.BufferCapacitySettingSumErrorMessage);
                            err.ShowMessageBox();
                            ((CustomTextBox)ctrl).RollbackText();
                            e.Cancel = true;
                            return;
                        }

                        // An accepted edit updates the total row immediately with the new sum.
                        grdBufferCapacity.SetValue(this.grdBufferCapacity.Rows.Count - 1, 1, String.Format("{0:d}", sum));
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Win32 GetKeyState, used in ValidateEdit to tell whether Tab is currently held down.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        #region [キー押下]
        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender">イベント発行元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void grdBufferCapacity_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            // Enter on a row whose capacity cell is disabled (the total row, disabled in Load)
            // acts like OK; DialogResult is set before Close so that FormClosing takes the save
            // path.
            if (e.KeyCode == Keys.Enter)
            {
                if (grdBufferCapacity.GetCellEnabled(this.grdBufferCapacity.Row, 1) == false)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }
        #endregion
    }
}
