/*
 * A settings page that shows and edits which extra columns and comment an FX5 CPU logging CSV
 * output includes: date, trigger, index, data collection interval and a file comment. EnterPage
 * starts a change on the shared DataManager singleton and copies the LoggingCsvData of the entry
 * chosen by _settingControl.SettingIndex into the checkboxes and text box. LeavePage validates the
 * comment, writes the UI back into that same entry and commits, so the two must run in pairs. Each
 * control edit goes through DataChanged, which sets _isChanged and calls RedrawControls to enable
 * or disable the detail buttons and the comment box. The two detail buttons open modal forms that
 * work on the same setting index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Elvivia.ConvertLibrary;
using GalleRex.Elvivia.LCPULDRW;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>
    /// ロギング用ページコントロール（データ出力）
    /// </summary>
    public class LoggingOutputControl_FX5CPU : PageControl
    {
        //===============================================
        // コントロール
        //===============================================
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpTrigger;
        private System.Windows.Forms.Label lblTrigger;
        /// <summary>
        /// When its parent group is disabled this checkbox reports Enabled as false, which
        /// LeavePage uses to store the trigger output as off.
        /// </summary>
        private CustomCheckBox chkTriggerOutput;
        private System.Windows.Forms.Button btnTrigger;
        private System.Windows.Forms.GroupBox grpDate;
        private CustomCheckBox chkDateOutput;
        private System.Windows.Forms.Button btnDate;
        private System.Windows.Forms.Label lblIndex;
        private System.Windows.Forms.Label lblDate;
        private CustomCheckBox chkDataCollectionIntervalOutput;
        private System.Windows.Forms.Label lblDataCollectionInterval;
        private System.Windows.Forms.GroupBox grpIndex;
        private System.Windows.Forms.GroupBox grpDataCollectionInterval;
        private System.Windows.Forms.GroupBox grpFileComment;
        private System.Windows.Forms.Label lblFileComment;
        private System.Windows.Forms.Label lblFileCommentTitle;
        private CustomCheckBox chkIndexOutput;
        private CustomCheckBox chkFileComment;
        private System.Windows.Forms.Label lblLoggingCsvTitle;
        /// <summary>
        /// Comment text box; its value is checked when it loses focus and again in LeavePage, and
        /// it is reset to a default text when its checkbox is cleared while invalid.
        /// </summary>
        private CustomCommentTextBoxRCPU txtFileComment;

        //===============================================
        // コンストラクタ
        //===============================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingOutputControl_FX5CPU()
        {
            // Must run before the following lines, because it creates txtFileComment.
            InitializeComponent();

            // ヘルプ呼び出し用情報を設定
            this.txtFileComment.ItemName = Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;

            // Set after InitializeComponent so that it wins over any length applied from
            // resources.
            this.txtFileComment.MaxLength = 256;

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // The custom checkboxes were created with this container, so disposing it disposes
            // them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingOutputControl_FX5CPU));
            this.grpTrigger = new System.Windows.Forms.GroupBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.chkTriggerOutput = new CustomCheckBox(this.components);
            this.btnTrigger = new System.Windows.Forms.Button();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDateOutput = new CustomCheckBox(this.components);
            this.btnDate = new System.Windows.Forms.Button();
            this.lblIndex = new System.Windows.Forms.Label();
            this.chkDataCollectionIntervalOutput = new CustomCheckBox(this.components);
            this.lblDataCollectionInterval = new System.Windows.Forms.Label();
            this.grpIndex = new System.Windows.Forms.GroupBox();
            this.chkIndexOutput = new CustomCheckBox(this.components);
            this.grpDataCollectionInterval = new System.Windows.Forms.GroupBox();
            this.grpFileComment = new System.Windows.Forms.GroupBox();
            this.txtFileComment = new CustomCommentTextBoxRCPU();
            this.chkFileComment = new CustomCheckBox(this.components);
            this.lblFileComment = new System.Windows.Forms.Label();
            this.lblFileCommentTitle = new System.Windows.Forms.Label();
            this.lblLoggingCsvTitle = new System.Windows.Forms.Label();
            this.grpTrigger.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpIndex.SuspendLayout();
            this.grpDataCollectionInterval.SuspendLayout();
            this.grpFileComment.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTrigger
            // 
            this.grpTrigger.AccessibleDescription = null;
            this.grpTrigger.AccessibleName = null;
            resources.ApplyResources(this.grpTrigger, "grpTrigger");
            this.grpTrigger.BackgroundImage = null;
            this.grpTrigger.Controls.Add(this.lblTrigger);
            this.grpTrigger.Controls.Add(this.chkTriggerOutput);
            this.grpTrigger.Controls.Add(this.btnTrigger);
            this.grpTrigger.Name = "grpTrigger";
            this.grpTrigger.TabStop = false;
            // 
            // lblTrigger
            // 
            this.lblTrigger.AccessibleDescription = null;
            this.lblTrigger.AccessibleName = null;
            resources.ApplyResources(this.lblTrigger, "lblTrigger");
            this.lblTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTrigger.Name = "lblTrigger";
            // 
            // chkTriggerOutput
            // 
            this.chkTriggerOutput.AccessibleDescription = null;
            this.chkTriggerOutput.AccessibleName = null;
            resources.ApplyResources(this.chkTriggerOutput, "chkTriggerOutput");
            this.chkTriggerOutput.BackgroundImage = null;
            this.chkTriggerOutput.BoolValue = false;
            this.chkTriggerOutput.Name = "chkTriggerOutput";
            this.chkTriggerOutput.UseVisualStyleBackColor = true;
            this.chkTriggerOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // btnTrigger
            // 
            resources.ApplyResources(this.btnTrigger, "btnTrigger");
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.UseVisualStyleBackColor = true;
            this.btnTrigger.Click += new System.EventHandler(this.btnTrigger_Click);
            // 
            // grpDate
            // 
            this.grpDate.AccessibleDescription = null;
            this.grpDate.AccessibleName = null;
            resources.ApplyResources(this.grpDate, "grpDate");
            this.grpDate.BackgroundImage = null;
            this.grpDate.Controls.Add(this.lblDate);
            this.grpDate.Controls.Add(this.chkDateOutput);
            this.grpDate.Controls.Add(this.btnDate);
            this.grpDate.Name = "grpDate";
            this.grpDate.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.AccessibleDescription = null;
            this.lblDate.AccessibleName = null;
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDate.Name = "lblDate";
            // 
            // chkDateOutput
            // 
            this.chkDateOutput.AccessibleDescription = null;
            this.chkDateOutput.AccessibleName = null;
            resources.ApplyResources(this.chkDateOutput, "chkDateOutput");
            this.chkDateOutput.BackgroundImage = null;
            this.chkDateOutput.BoolValue = false;
            this.chkDateOutput.Name = "chkDateOutput";
            this.chkDateOutput.UseVisualStyleBackColor = true;
            this.chkDateOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // btnDate
            // 
            resources.ApplyResources(this.btnDate, "btnDate");
            this.btnDate.Name = "btnDate";
            this.btnDate.UseVisualStyleBackColor = true;
            this.btnDate.Click += new System.EventHandler(this.btnDate_Click);
            // 
            // lblIndex
            // 
            this.lblIndex.AccessibleDescription = null;
            this.lblIndex.AccessibleName = null;
            resources.ApplyResources(this.lblIndex, "lblIndex");
            this.lblIndex.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblIndex.Name = "lblIndex";
            // 
            // chkDataCollectionIntervalOutput
            // 
            this.chkDataCollectionIntervalOutput.AccessibleDescription = null;
            this.chkDataCollectionIntervalOutput.AccessibleName = null;
            resources.ApplyResources(this.chkDataCollectionIntervalOutput, "chkDataCollectionIntervalOutput");
            this.chkDataCollectionIntervalOutput.BackgroundImage = null;
            this.chkDataCollectionIntervalOutput.BoolValue = false;
            this.chkDataCollectionIntervalOutput.Name = "chkDataCollectionIntervalOutput";
            this.chkDataCollectionIntervalOutput.UseVisualStyleBackColor = true;
            this.chkDataCollectionIntervalOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDataCollectionInterval
            // 
            this.lblDataCollectionInterval.AccessibleDescription = null;
            this.lblDataCollectionInterval.AccessibleName = null;
            resources.ApplyResources(this.lblDataCollectionInterval, "lblDataCollectionInterval");
            this.lblDataCollectionInterval.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblDataCollectionInterval.Name = "lblDataCollectionInterval";
            // 
            // grpIndex
            // 
            this.grpIndex.AccessibleDescription = null;
            this.grpIndex.AccessibleName = null;
            resources.ApplyResources(this.grpIndex, "grpIndex");
            this.grpIndex.BackgroundImage = null;
            this.grpIndex.Controls.Add(this.chkIndexOutput);
            this.grpIndex.Controls.Add(this.lblIndex);
            this.grpIndex.Name = "grpIndex";
            this.grpIndex.TabStop = false;
            // 
            // chkIndexOutput
            // 
            this.chkIndexOutput.AccessibleDescription = null;
            this.chkIndexOutput.AccessibleName = null;
            resources.ApplyResources(this.chkIndexOutput, "chkIndexOutput");
            this.chkIndexOutput.BackgroundImage = null;
            this.chkIndexOutput.BoolValue = false;
            this.chkIndexOutput.Name = "chkIndexOutput";
            this.chkIndexOutput.UseVisualStyleBackColor = true;
            this.chkIndexOutput.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpDataCollectionInterval
            // 
            this.grpDataCollectionInterval.AccessibleDescription = null;
            this.grpDataCollectionInterval.AccessibleName = null;
            resources.ApplyResources(this.grpDataCollectionInterval, "grpDataCollectionInterval");
            this.grpDataCollectionInterval.BackgroundImage = null;
            this.grpDataCollectionInterval.Controls.Add(this.chkDataCollectionIntervalOutput);
            this.grpDataCollectionInterval.Controls.Add(this.lblDataCollectionInterval);
            this.grpDataCollectionInterval.Name = "grpDataCollectionInterval";
            this.grpDataCollectionInterval.TabStop = false;
            // 
            // grpFileComment
            // 
            this.grpFileComment.AccessibleDescription = null;
            this.grpFileComment.AccessibleName = null;
            resources.ApplyResources(this.grpFileComment, "grpFileComment");
            this.grpFileComment.BackgroundImage = null;
            this.grpFileComment.Controls.Add(this.txtFileComment);
            this.grpFileComment.Controls.Add(this.chkFileComment);
            this.grpFileComment.Controls.Add(this.lblFileComment);
            this.grpFileComment.Controls.Add(this.lblFileCommentTitle);
            this.grpFileComment.Name = "grpFileComment";
            this.grpFileComment.TabStop = false;
            // 
            // txtFileComment
            // 
            this.txtFileComment.AccessibleDescription = null;
            this.txtFileComment.AccessibleName = null;
            resources.ApplyResources(this.txtFileComment, "txtFileComment");
            this.txtFileComment.BackgroundImage = null;
            this.txtFileComment.InputKanaFlg = true;
            this.txtFileComment.IsRequired = true;
            this.txtFileComment.ItemName = null;
            this.txtFileComment.Name = "txtFileComment";
            this.txtFileComment.StringValue = "";
            this.txtFileComment.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtFileComment.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileComment_Validating);
            // 
            // chkFileComment
            // 
            this.chkFileComment.AccessibleDescription = null;
            this.chkFileComment.AccessibleName = null;
            resources.ApplyResources(this.chkFileComment, "chkFileComment");
            this.chkFileComment.BackgroundImage = null;
            this.chkFileComment.BoolValue = false;
            this.chkFileComment.Name = "chkFileComment";
            this.chkFileComment.UseVisualStyleBackColor = true;
            this.chkFileComment.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblFileComment
            // 
            this.lblFileComment.AccessibleDescription = null;
            this.lblFileComment.AccessibleName = null;
            resources.ApplyResources(this.lblFileComment, "lblFileComment");
            this.lblFileComment.Name = "lblFileComment";
            // 
            // lblFileCommentTitle
            // 
            this.lblFileCommentTitle.AccessibleDescription = null;
            this.lblFileCommentTitle.AccessibleName = null;
            resources.ApplyResources(this.lblFileCommentTitle, "lblFileCommentTitle");
            this.lblFileCommentTitle.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileCommentTitle.Name = "lblFileCommentTitle";
            // 
            // lblLoggingCsvTitle
            // 
            this.lblLoggingCsvTitle.AccessibleDescription = null;
            this.lblLoggingCsvTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingCsvTitle, "lblLoggingCsvTitle");
            this.lblLoggingCsvTitle.Name = "lblLoggingCsvTitle";
            // 
            // LoggingOutputControl_FX5CPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblLoggingCsvTitle);
            this.Controls.Add(this.grpFileComment);
            this.Controls.Add(this.grpIndex);
            this.Controls.Add(this.grpDataCollectionInterval);
            this.Controls.Add(this.grpTrigger);
            this.Controls.Add(this.grpDate);
            this.Name = "LoggingOutputControl_FX5CPU";
            this.grpTrigger.ResumeLayout(false);
            this.grpTrigger.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.grpIndex.ResumeLayout(false);
            this.grpIndex.PerformLayout();
            this.grpDataCollectionInterval.ResumeLayout(false);
            this.grpDataCollectionInterval.PerformLayout();
            this.grpFileComment.ResumeLayout(false);
            this.grpFileComment.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        //===============================================
        // 継承
        //===============================================

        /// <summary>
        /// ページ入場処理(正常に入場する場合に処理されます)
        /// </summary>
        public override void EnterPage()
        {
            // The base class may block the page change for other reasons; that check runs first.
            base.EnterPage();

            //---------------------
            // データの取得
            //---------------------
            DataManager dataManager = DataManager.GetInstance();

            // コピーを開始
            dataManager.StartChange();

            // Selects which entry of LoggingSettingDataArray this page shows; LeavePage and
            // RedrawControls read the same index.
            int settingIndex = _settingControl.SettingIndex;

            // ロギング(CSV)の取得
            LoggingCsvData loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData;

            //---------------------
            // UIへのデータ設定
            //---------------------

            // 日付出力
            this.chkDateOutput.BoolValue = loggingCsvData.BDateOutput;

            // トリガー出力
            this.chkTriggerOutput.BoolValue = loggingCsvData.BTriggerOutput;

            // 連番
            this.chkIndexOutput.BoolValue = loggingCsvData.BIndexOutput;

            // データ取集間隔出力
            this.chkDataCollectionIntervalOutput.BoolValue = loggingCsvData.BDataCollectionIntervalOutput;

            // ファイルコメント出力
            this.chkFileComment.BoolValue = loggingCsvData.BFileCommentOutput;
            // Set directly here because RedrawControls(null) only refreshes the date and trigger
            // buttons, not the comment box.
            this.txtFileComment.Enabled = loggingCsvData.BFileCommentOutput;
            // Any change events these assignments raise run DataChanged and mark the page changed,
            // so the flag is cleared after all values are loaded.
            this.txtFileComment.StringValue = loggingCsvData.StrFileComment;

            // 画面の整合性チェック
            RedrawControls(null);

            //---------------------
            // フォーム回りの対処
            //---------------------
            _isChanged = false;
        }

        /// <summary>
        /// ページ退場処理(このメソッドの正常終了後にページロジックが移動します。isCanceledにtrueを設定するとページの退去をキャンセルします。)
        /// </summary>
        /// <param name="isCanceled">退去をキャンセルする</param>
        /// <param name="isRequiredCheck">必須項目チェックフラグ</param>
        public override void LeavePage(ref bool isCanceled, Boolean isRequiredCheck)
        {
            // Stop early if the base class already cancelled the leave; nothing is checked or
            // saved then.
            base.LeavePage(ref isCanceled, isRequiredCheck);

            if (isCanceled)
            {
                return;
            }

            //---------------------
            // 必須項目チェック
            //---------------------
            // ファイルコメント
            if (!this.txtFileComment.TextBoxValidating("",
                                                       GuiIconIdType.eGuiIconId_Error,
                                                       Properties.Resources.CommentError_RCPU,
                                                       GuiIconIdType.eGuiIconId_Error,
                                                       "",
                                                       GuiIconIdType.eGuiIconId_Error))
            {
                // Return focus to the invalid comment and cancel leaving, so no values are written
                // and Commit is not called.
                this.txtFileComment.Focus();
                isCanceled = true;
                return;
            }

            //---------------------
            // UIからのデータ取得
            //---------------------
            DataManager dataManager = DataManager.GetInstance();
            // Same index EnterPage used, so the values go back to the entry they were read from.
            int settingIndex = _settingControl.SettingIndex;

            // ロギング(CSV)の取得
            LoggingCsvData loggingCsvData = dataManager.SettingData.LoggingSettingDataArray[settingIndex].LoggingCsvData;

            // 日付出力
            loggingCsvData.BDateOutput = this.chkDateOutput.BoolValue;

            // トリガー出力
            loggingCsvData.BTriggerOutput = this.chkTriggerOutput.BoolValue ? this.chkTriggerOutput.Enabled : false;

            // 連番
            loggingCsvData.BIndexOutput = this.chkIndexOutput.BoolValue;

            // データ取集間隔出力
            loggingCsvData.BDataCollectionIntervalOutput = this.chkDataCollectionIntervalOutput.BoolValue;

            // ファイルコメント出力
            loggingCsvData.BFileCommentOutput = this.chkFileComment.BoolValue;
            // The comment text is saved even when its output checkbox is cleared.
            loggingCsvData.StrFileComment = this.txtFileComment.StringValue;

            // プログラム名出力（変更ログ出力欄は固定で未出力。）
            loggingCsvData.BProgramNameOutput = false;

            // ステップＮｏ出力（変更ログ出力欄は固定で未出力。）
            loggingCsvData.BStepNoOutput = false;

            //---------------------
            // データ変更
            //---------------------
            try
            {
                // Commits the change started by StartChange in EnterPage; on AppException the
                // error is shown and the page stays open.
                dataManager.Commit();
            }
            catch (AppException ex)
            {
                // エラーメッセージを表示
                ex.ShowMessageBox(0, 0);

                // ページ退場をキャンセル
                isCanceled = true;
            }
        }

        //===============================================
        // イベント
        //===============================================
        /// <summary>
        /// コントロール値変更
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void DataChanged(Object sender, EventArgs e)
        {
            // The sender tells RedrawControls which dependent control to refresh.
            RedrawControls(sender);

            // Set after the redraw, so any change events raised during the redraw also leave the
            // page marked changed.
            _isChanged = true;
        }

        //===============================================
        // メソッド
        //===============================================

        /// <summary>
        /// 画面再描画
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        private void RedrawControls(Object sender)
        {
            DataManager dataManager = DataManager.GetInstance();
            // Reads the full logging setting entry, not only its CSV part, because the logging
            // type decides whether the trigger group is usable.
            LoggingSettingData loggingSettingData = dataManager.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex];

            if (dataManager == null || loggingSettingData == null)
            {
                return;
            }

            LoggingTypeData loggingTypeData = loggingSettingData.LoggingTypeData;
            LoggingTriggerData loggingTriggerData = loggingSettingData.LoggingTriggerData;

            // A null sender means a full refresh: the date and trigger buttons are updated by
            // calling this method again with each checkbox. No branch below matches null, so the
            // call ends after the group state is set.
            if (sender == null)
            {
                RedrawControls(this.chkDateOutput);
                RedrawControls(this.chkTriggerOutput);

                // Only trigger logging (Continuous) allows the trigger marker to be chosen; every
                // other type greys out the whole trigger group.
                if (loggingTypeData.LoggingType == Data.Common.LoggingType.Continuous)
                {
                    this.grpTrigger.Enabled = true;
                }
                else
                {
                    this.grpTrigger.Enabled = false;
                }
            }

            // The detail buttons are enabled only when their item is checked (FX5 files are CSV
            // only).
            if (sender == this.chkDateOutput)
            {
                // Example: clearing the date checkbox disables btnDate; the date settings
                // themselves are kept.
                this.btnDate.Enabled = this.chkDateOutput.Checked;
                return;
            }
            else if (sender == this.chkTriggerOutput)
            {
                this.btnTrigger.Enabled = this.chkTriggerOutput.Checked;
                return;
            }
            else if (sender == this.chkFileComment)
            {
                // ファイルコメントチェックの状態で入力欄制御
                if (this.chkFileComment.Checked)
                {
                    /*---------------------------------------
                     テキストボックスの文字締め付けは行わない
                     *--------------------------------------*/
                    this.txtFileComment.Enabled = true;
                }
                else
                {
                    /*-------------------------------------------
                     文字締め付けを解消しチェックしていない時には規定の値を挿入する
                     *------------------------------------------*/
                    // 文字締め付けの結果がエラーか否か
                    if (this.txtFileComment.TextBoxValidating() != (uint)CustomCommentTextBoxRCPU.ErrCheckNum.NoErr)
                    {
                        // 規定の値を生成
                        string commentValue = string.Format(Properties.Resources.LoggingCsvDataFileCommentInitFormat, (_settingControl.SettingIndex + 1));
                        // Example: for SettingIndex 0 the default is built with 1, so the shown
                        // number starts at one.
                        this.txtFileComment.StringValue = commentValue;
                    }

                    // Disabled after any reset, so the box can no longer be edited while its
                    // output is off.
                    this.txtFileComment.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 日時の詳細設定ボタンクリック時の処理
        /// </summary>
        private void btnDate_Click(object sender, EventArgs e)
        {
            // The form edits the date settings of the same entry itself; only an OK result marks
            // this page changed, and the using block disposes the form.
            using (OutputDateForm_FX5CPU form = new OutputDateForm_FX5CPU())
            {
                form.SettingIndex = _settingControl.SettingIndex;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// トリガの詳細設定ボタンクリック時の処理
        /// </summary>
        private void btnTrigger_Click(object sender, EventArgs e)
        {
            // Works like btnDate_Click, but for the trigger output details.
            using (OutputTriggerForm_FX5CPU form = new OutputTriggerForm_FX5CPU())
            {
                form.SettingIndex = _settingControl.SettingIndex;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    _isChanged = true;
                }
            }
        }

        /// <summary>
        /// ファイルコメントがフォーカスを失った際に発生するイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void txtFileComment_Validating(object sender, CancelEventArgs e)
        {
            // Set to true first and only cleared below when the comment fails its check.
            _bleavePage = true;

            // 「戻る」ボタンを押下した際はチェックを行わないため、早期リターン
            if (null == this.ActiveControl && ((Ctrl.FrmCtrl.Unique.FX5CPU.LoggingControl_FX5CPU)_settingControl).IsCancelBtmFocused(txtFileComment))
            {
                // Skipped when no control is active here and the cancel button has focus, so
                // backing out never triggers the comment check.
                return;
            }

            // フォーム全体の閉じる処理を行う際はチェックを行わないため、早期リターン
            if (this.ParentForm is Ctrl.Frm.Common.BaseForm && ((Ctrl.Frm.Common.BaseForm)this.ParentForm).IsChangeForm())
            {
                // Skipped while the whole form is changing or closing.
                return;
            }

            // Skipped when focus moves to the comment checkbox, so the user can clear it;
            // RedrawControls then replaces invalid text with the default.
            if (this.ActiveControl != this.chkFileComment)
            {
                // The same checks and error message as in LeavePage.
                if (!this.txtFileComment.TextBoxValidating("",
                                                           GuiIconIdType.eGuiIconId_Error,
                                                           Properties.Resources.CommentError_RCPU,
                                                           GuiIconIdType.eGuiIconId_Error,
                                                           "",
                                                           GuiIconIdType.eGuiIconId_Error))
                {
                    this.txtFileComment.Focus();
                    // Cleared so that other code reading this flag knows the comment is still
                    // invalid.
                    _bleavePage = false;
                }
            }
        }
    }
}
