/*
 * Shows one logging setting as a pair of radio buttons, execute or stop, backed by the
 * BloggingIntervalStart flag. The flag is read from DataManager's LoggingSettingDataArray entry
 * chosen by _settingControl.SettingIndex. EnterPage opens a change with StartChange, fills the
 * radios and clears _isChanged. LeavePage respects cancellation, writes rdoExe.Checked back and
 * calls Commit. Any user toggle marks the page changed through rdoExe's CheckedChanged handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GalleRex.Elvivia.SW1DNN_LLUTL.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.RCPU
{
    /// <summary>
    /// ロギング移動(RCPU用)
    /// </summary>
    public class LoggingMovementControl_RCPU : PageControl
    {
        /// <summary>
        /// コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ロギング移動ラベル
        /// </summary>
        private Label lblLoggingMovementTitle;

        /// <summary>
        /// グループボックス
        /// </summary>
        private GroupBox groupBox1;

        /// <summary>
        /// 時間経過後実行するラベル
        /// </summary>
        private Label lblLoggingComplete;

        /// <summary>
        /// 停止ラジオボタン
        /// </summary>
        private RadioButton rdoStop;

        /// <summary>
        /// 実行ラジオボタン
        /// </summary>
        private RadioButton rdoExe;

        #region "破棄"

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the explicit Dispose path and only when it exists;
            // base disposal follows in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // 破棄

        #region "コンポーネント デザイナで生成されたコード"

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingMovementControl_RCPU));
            this.lblLoggingMovementTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoStop = new System.Windows.Forms.RadioButton();
            this.rdoExe = new System.Windows.Forms.RadioButton();
            this.lblLoggingComplete = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingMovementTitle
            // 
            resources.ApplyResources(this.lblLoggingMovementTitle, "lblLoggingMovementTitle");
            this.lblLoggingMovementTitle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblLoggingMovementTitle.Name = "lblLoggingMovementTitle";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.rdoStop);
            this.groupBox1.Controls.Add(this.rdoExe);
            this.groupBox1.Controls.Add(this.lblLoggingComplete);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoStop
            // 
            resources.ApplyResources(this.rdoStop, "rdoStop");
            this.rdoStop.Name = "rdoStop";
            this.rdoStop.TabStop = true;
            this.rdoStop.UseVisualStyleBackColor = true;
            // 
            // rdoExe
            // 
            resources.ApplyResources(this.rdoExe, "rdoExe");
            this.rdoExe.Name = "rdoExe";
            this.rdoExe.TabStop = true;
            this.rdoExe.UseVisualStyleBackColor = true;
            this.rdoExe.CheckedChanged += new System.EventHandler(this.rdoExe_CheckedChanged);
            // 
            // lblLoggingComplete
            // 
            resources.ApplyResources(this.lblLoggingComplete, "lblLoggingComplete");
            this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingComplete.Name = "lblLoggingComplete";
            // 
            // LoggingMovementControl_RCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingMovementTitle);
            this.Name = "LoggingMovementControl_RCPU";
            this.Load += new System.EventHandler(this.LoggingMovementControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region "生成コード"

        /// <summary>
        /// 生成コード
        /// </summary>
        public LoggingMovementControl_RCPU()
        {
            // Builds the title label and the group box with its two radios, and wires
            // CheckedChanged and Load.
            InitializeComponent();
        }

        /// <summary>
        /// 画面移動入処理
        /// </summary>
        public override void EnterPage()
        {
            // 親クラス
            base.EnterPage();

            // DataManager is reached through its shared instance, so EnterPage and LeavePage edit
            // the same SettingData.
            DataManager dataMng = DataManager.GetInstance();

            // StartChange comes before any reads; LeavePage ends with the matching Commit.
            dataMng.StartChange();

            // The index picks which logging setting this page edits. An out-of-range value makes
            // the lookup below throw.
            int index = _settingControl.SettingIndex;

            // データ取得
            LoggingIntervalData detailData = dataMng.SettingData.LoggingSettingDataArray[index].LoggingIntervalData;

            // ロギング移動時間経過後の動作
            rdoExe.Checked = detailData.BloggingIntervalStart;
            // rdoStop is always the inverse of rdoExe. Because both radios sit in the same group
            // box, checking one unchecks the other.
            rdoStop.Checked = (detailData.BloggingIntervalStart == true) ? false : true;

            // Cleared last because setting the radios above can raise CheckedChanged, which would
            // otherwise mark freshly loaded data as changed.
            this._isChanged = false;
        }
        #endregion
        /// <summary>
        /// 画面移動出処理
        /// </summary>
        /// <param name="isCanceled">キャンセルオブジェクト</param>
        /// <param name="isRequiredCheck">チェック</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // 親クラス
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // キャンセルの場合
            if (isCanceled)
            {
                // When the base or an earlier step has cancelled, nothing is validated or written
                // back.
                return;
            }

            // チェック
            if (!CheckRequired())
            {
                // A failed check keeps the user on the page, and no data is written.
                isCanceled = true;
                return;
            }

            // The same entry read in EnterPage is looked up again, so SettingIndex must not move
            // between entering and leaving.
            DataManager dataMng = DataManager.GetInstance();

            int index = _settingControl.SettingIndex;

            // データ取得
            LoggingIntervalData detailData = dataMng.SettingData.LoggingSettingDataArray[index].LoggingIntervalData;

            // ロギング移動時間経過後の動作
            detailData.BloggingIntervalStart = rdoExe.Checked;

            // Only rdoExe.Checked is stored, since rdoStop is its complement.
            dataMng.Commit();

        }

        /// <summary>
        /// 入力チェック処理
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRequired()
        {
            // No condition is tested, so this check never blocks leaving the page.
            return true;
        }

        /// <summary>
        /// 変更処理
        /// </summary>
        /// <param name="sender">変更したコントロール</param>
        /// <param name="e">イベントパラメータ</param>
        private void rdoExe_CheckedChanged(object sender, EventArgs e)
        {
            // Only rdoExe is wired, but the two radios flip together, so a user click on either
            // one raises this event.
            _isChanged = true;
        }

        /// <summary>
        /// ロード処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント</param>
        private void LoggingMovementControl_Load(object sender, EventArgs e)
        {
        }
    }
}
