using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// システム設定 バッファ容量設定
	/// LCPU・QCPU共通
    /// </summary>
    public class SystemBufferCapacityControl_LQCPU : FormControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSystemBufferCapacityDescription;
        private System.Windows.Forms.Label lblSystemBufferCapacitySubDescription;
        private CustomFlexGrid grdBufferCapacity;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemBufferCapacityControl_LQCPU));
            this.lblSystemBufferCapacityDescription = new System.Windows.Forms.Label();
            this.lblSystemBufferCapacitySubDescription = new System.Windows.Forms.Label();
            this.grdBufferCapacity = new CustomFlexGrid(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdBufferCapacity)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSystemBufferCapacityDescription
            // 
            this.lblSystemBufferCapacityDescription.AccessibleDescription = null;
            this.lblSystemBufferCapacityDescription.AccessibleName = null;
            resources.ApplyResources(this.lblSystemBufferCapacityDescription, "lblSystemBufferCapacityDescription");
            this.lblSystemBufferCapacityDescription.Name = "lblSystemBufferCapacityDescription";
            // 
            // lblSystemBufferCapacitySubDescription
            // 
            this.lblSystemBufferCapacitySubDescription.AccessibleDescription = null;
            this.lblSystemBufferCapacitySubDescription.AccessibleName = null;
            resources.ApplyResources(this.lblSystemBufferCapacitySubDescription, "lblSystemBufferCapacitySubDescription");
            this.lblSystemBufferCapacitySubDescription.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSystemBufferCapacitySubDescription.Name = "lblSystemBufferCapacitySubDescription";
            // 
            // grdBufferCapacity
            // 
            this.grdBufferCapacity.AccessibleDescription = null;
            this.grdBufferCapacity.AccessibleName = null;
            this.grdBufferCapacity.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grdBufferCapacity.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.grdBufferCapacity.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            resources.ApplyResources(this.grdBufferCapacity, "grdBufferCapacity");
            this.grdBufferCapacity.BackColor = System.Drawing.Color.AliceBlue;
            this.grdBufferCapacity.BackgroundImage = null;
            this.grdBufferCapacity.ExtendLastCol = true;
            this.grdBufferCapacity.ItemName = null;
            this.grdBufferCapacity.Name = "grdBufferCapacity";
            this.grdBufferCapacity.Rows.Count = 12;
            this.grdBufferCapacity.Rows.DefaultSize = 16;
            this.grdBufferCapacity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdBufferCapacity.SelectedRows = ((System.Collections.Generic.List<int>)(resources.GetObject("grdBufferCapacity.SelectedRows")));
            this.grdBufferCapacity.ShowCellLabels = true;
            this.grdBufferCapacity.StyleInfo = resources.GetString("grdBufferCapacity.StyleInfo");
            this.grdBufferCapacity.ChangeEdit += new System.EventHandler(this.DataChanged);
            this.grdBufferCapacity.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdBufferCapacity_ValidateEdit);
            // 
            // SystemBufferCapacityControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.grdBufferCapacity);
            this.Controls.Add(this.lblSystemBufferCapacitySubDescription);
            this.Controls.Add(this.lblSystemBufferCapacityDescription);
            this.Name = "SystemBufferCapacityControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdBufferCapacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemBufferCapacityControl_LQCPU()
        {
            InitializeComponent();

            CustomIntegerTextBox customIntegerTextBox = new CustomIntegerTextBox();
            customIntegerTextBox.IsRequired = true;
            customIntegerTextBox.MaxLength = 4;
            customIntegerTextBox.ItemName = Properties.Resources.SystemBufferCapacityControlGrdBufferCapacityEditorItemName;
            customIntegerTextBox.Font = grdBufferCapacity.Font;
            grdBufferCapacity.Cols[1].Editor = customIntegerTextBox;

            for (int i = grdBufferCapacity.Rows.Fixed; i < grdBufferCapacity.Rows.Count; i++)
            {
                if ((i % 2) == 0)
                {
                    grdBufferCapacity.SetCellStyle(i, 1, grdBufferCapacity.Styles["CustomStyle2"]);
                }
                else
                {
                    grdBufferCapacity.SetCellStyle(i, 1, grdBufferCapacity.Styles["CustomStyle1"]);
                }
            }
        }

        /// <summary>
        /// このコントロールが属しているフォームからアクティブになったときに呼び出されます
        /// </summary>
        public override void EnterForm()
        {
            // 基底クラスのメソッドの呼出し
            base.EnterForm();

            // シングルトンからデータのインスタンスを取得
            DataManager dataManager = DataManager.GetInstance();
            // データの変更を開始
            dataManager.StartChange();

            // 参照するデータに表示情報を反映
            BufferCapacityData[] bufferCapacityData = dataManager.SettingData.SystemSettingData.BufferCapacityDataArray;
            int sum = 0;
            for (int no = 0; no < bufferCapacityData.Length; no++)
            {
                string strNo = string.Format("{0:d2}", no + 1);
                grdBufferCapacity.SetValue(no + 1, 0, strNo);
                grdBufferCapacity.SetValue(no + 1, 1, string.Format("{0:d}", bufferCapacityData[no].iBufferCapacity));
                sum += bufferCapacityData[no].iBufferCapacity;
            }
            grdBufferCapacity.SetValue(grdBufferCapacity.Rows.Count - 1, 0, Properties.Resources.BufferCapacityGridSumText);
            grdBufferCapacity.SetCellEnabled(grdBufferCapacity.Rows.Count - 1, 1, false);
            grdBufferCapacity.SetValue(grdBufferCapacity.Rows.Count - 1, 1, string.Format("{0:d}", sum));

            // 変更のフラグを解除
            _isChanged = false;
        }
        /// <summary>
        /// このコントロールが属しているフォームから非アクティブになったときに呼び出されます
        /// </summary>
        /// <param name="isCanceled">フォームを閉じる事をキャンセルする場合はtrueを設定</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            // 基底クラスのメソッドの呼出し
            base.LeaveForm(ref isCanceled);

            // 入力チェック
            if (! CheckConsistency())
            {
                // 関数をキャンセル終了する
                isCanceled = true;
                return;
            }

            // シングルトンからデータのインスタンスを取得
            DataManager dataManager = DataManager.GetInstance();

            // データを参照から変更へコピー
            // 参照するデータから表示情報に反映
            BufferCapacityData[] bufferCapacityData = dataManager.SettingData.SystemSettingData.BufferCapacityDataArray;
            for (int i = 0; i < bufferCapacityData.Length; i++)
            {
                int buffer = int.Parse((string)grdBufferCapacity.GetValue(i + 1, 1));
                bufferCapacityData[i].iBufferCapacity = buffer;
            }

            // データをファイルに書き込み
            try
            {
                dataManager.Commit();
            }
            catch (AppException ae)
            {
                // エラーを表示
                ae.ShowMessageBox(0, 0);
                // フォームを閉じる事をキャンセルをする
                isCanceled = true;
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>入力チェック結果</returns>
        private bool CheckConsistency()
        {
            if (grdBufferCapacity != null)
            {
                int Total = 0;
                for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    int val = 0;
                    try
                    {
                        val = int.Parse((string)grdBufferCapacity[i + 1, 1]);
                    }
                    catch (Exception)
					{
						// 数値に変換できない場合は0のまま範囲エラーとする
                    }

                    if (val < 32 || val > 4832)
                    {
                        AppError aeBufferCapacityInputError = new CtrlError(
                            GuiIconIdType.Error,
                            0,
                            0,
                            Properties.Resources.BufferCapacitySettingInputErrorMessage);
                        aeBufferCapacityInputError.ShowMessageBox();
                        return false;
                    }

                    Total += val;
                }

                if (Total > 5120)
                {
                    AppError aeBufferCapacitySumError = new CtrlError(
                        GuiIconIdType.Error,
                        0,
                        0,
                        Properties.Resources.BufferCapacitySettingSumErrorMessage);
                    aeBufferCapacitySumError.ShowMessageBox();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 【変更】が操作されたときに呼び出されます
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void DataChanged(object sender, EventArgs e)
        {
            // チェックフラグまたは不整合フラグがマークされた場合
            _isChanged = true;
        }

        /// <summary>
        /// キー入力チェック
        /// </summary>
        /// <param name="c">キー</param>
        /// <returns>true：キー入力可 ／ false：キー入力不可</returns>
        private bool KeyCheck(char c)
        {
            bool chkResult = System.Text.RegularExpressions.Regex.IsMatch(c.ToString(), "[0-9]");
            return chkResult;
        }

        /// <summary>
        /// buffercapacityのValidatingエディット完了時に値を検査するイベントです
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトへの参照</param>
        /// <param name="e">イベントデータ</param>
        private void grdBufferCapacity_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // フォーカス移動なしでエディタが閉じられた場合はValidateを行わない
            if ((this.ParentForm is BaseForm) && ((BaseForm)this.ParentForm).IsChangeForm())
            {
                return;
            }

            // グリッドがアクティブの場合はタブキー制御を行う
            if (this.ActiveControl == grdBufferCapacity)
            {
                this.ProcessTabKey(true);
            }

            // グリッド編集チェック
            if (!ChkGridValidateEdit())
            {
                // Validateしない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// グリッド編集チェック
        /// </summary>
        /// <returns>true:チェックOK、false:チェックNG</returns>
        public bool ChkGridValidateEdit()
        {
            int iChgRow = grdBufferCapacity.Row;
            int iChgCol = grdBufferCapacity.Col;

            // 編集コンポーネントに文字数や入力禁止文字のチェックを動作させる
            System.Windows.Forms.Control cEditor = grdBufferCapacity.Editor;
            if ((cEditor != null) && (cEditor is CustomTextBox))
            {
                if (((CustomTextBox)cEditor).TextBoxValidating("",
                                        GuiIconIdType.Error, Properties.Resources.BufferCapacitySettingInputErrorMessage,
                                        GuiIconIdType.Error, Properties.Resources.BufferCapacitySettingInputErrorMessage,
                                        GuiIconIdType.Error) == true)
                {
                    // エディタ上の文字列を取得
                    string sText = ((CustomTextBox)cEditor).Text;

                    // 数値に変換
                    int iVal = 0;
                    try
                    {
                        iVal = int.Parse(sText);
                    }
                    catch (Exception)
                    {
                        iVal = 0;
                    }

                    // 範囲チェック
                    if ((iVal < 32) || (iVal > 4832))
                    {
                        AppError aeBufferCapacityInputError = new CtrlError(
                            GuiIconIdType.Error,
                            0,
                            0,
                            Properties.Resources.BufferCapacitySettingInputErrorMessage);
                        aeBufferCapacityInputError.ShowMessageBox();
                        // エディタをロールバック
                        ((CustomTextBox)cEditor).RollbackText();
                        // エディタ終了
                        return false;
                    }

                    int iTotal = iVal;
                    for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                    {
                        if (iChgRow != (i + 1))
                        {
                            sText = (string)grdBufferCapacity[i + 1, iChgCol];
                            iVal = 0;
                            try
                            {
                                iVal = int.Parse(sText);
                            }
                            catch (Exception)
                            {
                                iVal = 0;
                            }

                            // 合計
                            iTotal += iVal;
                        }
                    }
                    if (iTotal > 5120)
                    {
                        AppError aeBufferCapacitySumError = new CtrlError(
                            GuiIconIdType.Error,
                            0,
                            0,
                            Properties.Resources.BufferCapacitySettingSumErrorMessage);
                        aeBufferCapacitySumError.ShowMessageBox();
                        // エディタをロールバック
                        ((CustomTextBox)cEditor).RollbackText();
                        // エディタ終了
                        return false;
                    }
                    grdBufferCapacity.SetValue(grdBufferCapacity.Rows.Count - 1, 1, string.Format("{0:d}", iTotal));
                }
                else
                {
                    // NGのとき、終了
                    return false;
                }
            }
            return true;
        }
    }
}
