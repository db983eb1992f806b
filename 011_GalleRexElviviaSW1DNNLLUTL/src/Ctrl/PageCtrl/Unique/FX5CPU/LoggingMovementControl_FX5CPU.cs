/*
 * Shows a run/stop choice for the logging-interval start flag of one logging setting and writes it
 * back to the shared settings data. EnterPage opens a change on the DataManager singleton and
 * reads the flag from the setting entry whose index comes from _settingControl. It then sets both
 * radio buttons and clears _isChanged. Toggling rdoExe marks the page as changed. LeavePage,
 * unless cancelled, stores rdoExe's state in the same entry and commits the change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    /// <summary>
    /// 収集動作設定ページコントロールクラス
    /// </summary>
    public class LoggingMovementControl_FX5CPU : PageControl
    {
        #region 設計用コード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// ラベル【 収集動作設定 】を作成する
        /// </summary>
        private System.Windows.Forms.Label lblLoggingMovementTitle;

        /// <summary>
        /// グループボックス【 収集動作の指定 】を作成する
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// ラベル【 収集状況 】を作成する
        /// </summary>
        private System.Windows.Forms.Label lblLoggingComplete;

        /// <summary>
        /// ラジオボタン【 停止 】を作成する
        /// </summary>
        private System.Windows.Forms.RadioButton rdoStop;

        /// <summary>
        /// ラジオボタン【 実行 】を作成する
        /// </summary>
        private System.Windows.Forms.RadioButton rdoExe;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released, and only when disposing explicitly
            // rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is still disposed when components is null.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingMovementControl_FX5CPU));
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
            this.lblLoggingMovementTitle.AccessibleDescription = null;
            this.lblLoggingMovementTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingMovementTitle, "lblLoggingMovementTitle");
            this.lblLoggingMovementTitle.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblLoggingMovementTitle.Name = "lblLoggingMovementTitle";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.rdoStop);
            this.groupBox1.Controls.Add(this.rdoExe);
            this.groupBox1.Controls.Add(this.lblLoggingComplete);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdoStop
            // 
            this.rdoStop.AccessibleDescription = null;
            this.rdoStop.AccessibleName = null;
            resources.ApplyResources(this.rdoStop, "rdoStop");
            this.rdoStop.BackgroundImage = null;
            this.rdoStop.Name = "rdoStop";
            this.rdoStop.TabStop = true;
            this.rdoStop.UseVisualStyleBackColor = true;
            // 
            // rdoExe
            // 
            this.rdoExe.AccessibleDescription = null;
            this.rdoExe.AccessibleName = null;
            resources.ApplyResources(this.rdoExe, "rdoExe");
            this.rdoExe.BackgroundImage = null;
            this.rdoExe.Name = "rdoExe";
            this.rdoExe.TabStop = true;
            this.rdoExe.UseVisualStyleBackColor = true;
            this.rdoExe.CheckedChanged += new System.EventHandler(this.rdoExe_CheckedChanged);
            // 
            // lblLoggingComplete
            // 
            this.lblLoggingComplete.AccessibleDescription = null;
            this.lblLoggingComplete.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingComplete, "lblLoggingComplete");
            this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingComplete.Name = "lblLoggingComplete";
            // 
            // LoggingMovementControl_FX5CPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblLoggingMovementTitle);
            this.Font = null;
            this.Name = "LoggingMovementControl_FX5CPU";
            this.Load += new System.EventHandler(this.LoggingMovementControl_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingMovementControl_FX5CPU()
            : base()
        {
            //このメソッドはデザイナで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// コントロールに必要なデータを反映する
        /// </summary>
        public override void EnterPage()
        {
            // 基本処理を実行する。
            base.EnterPage();

            // DataManagerインスタンス取得
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager dm = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance();

            // 個別設定画面の場合、データ変更のための準備。
            dm.StartChange();

            // 個別設定画面で選択された番号を取得
            int settingIndex = _settingControl.SettingIndex;

            // ロギング間隔クラス取得
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingIntervalData logIntervalData = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

            // ラジオボタンにセットする
            rdoExe.Checked = logIntervalData.BloggingIntervalStart;
            // The stop button is set explicitly because unchecking rdoExe alone would leave
            // neither radio button checked when the flag is false.
            rdoStop.Checked = !(logIntervalData.BloggingIntervalStart);

            // Setting rdoExe.Checked above can raise rdoExe_CheckedChanged, so the flag is reset
            // here so that loading data does not count as a user edit.
            _isChanged = false;
        }

        /// <summary>
        /// コントロールのデータを変数に格納する
        /// </summary>
        /// <param name="isCanceled">キャンセル判定フラグ｛指定ページへ遷移時に指定されました。｝処理中にキャンセルが発生した場合、True をセットすること。返値でTrueが返った場合、p_Ctrl.PageIndexにはOrgIndexが代入されます（20041014_仕様見直し）。</param>
        /// <param name="isRequiredCheck">必須チェック判定フラグ｛指定ページへ遷移時に指定されました。｝判定フラグ.Trueで画面指定遷移するとき、必須チェックを行うと処理する。</param>
        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            // 基本処理を実行する。
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // ｐ_bIsCanceledにTrueが指定された時は、何もしないでこのメソッドを抜ける。
            if (isCanceled)
            {
                // Returning here skips the write-back and Commit, so nothing from this page is
                // stored when the base class or caller has already cancelled.
                return;
            }

            // 必須チェックを行う。
            if (!this.CheckRequired())
            {
                // A failed check cancels the page move, which leaves the radio state unsaved.
                isCanceled = true;
                return;
            }

            // DataManagerインスタンス取得
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager dm = GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common.DataManager.GetInstance();

            // 個別設定画面で選択された番号を取得
            int settingIndex = _settingControl.SettingIndex;

            // ロギング間隔クラス取得
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingIntervalData logIntervalData = dm.SettingData.LoggingSettingDataArray[settingIndex].LoggingIntervalData;

            // ラジオボタンの値をセットする
            logIntervalData.BloggingIntervalStart = rdoExe.Checked;

            // データ変更終了処理。
            dm.Commit();
        }

        /// <summary>
        /// …必須チェックを行う
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckRequired()
        {

            // The result is true for every call, so LeavePage always proceeds to save.
            return true;
        }

        private void rdoExe_CheckedChanged(object sender, System.EventArgs e)
        {
            // This handler runs on both checking and unchecking rdoExe, so any switch between run
            // and stop is recorded.
            _isChanged = true;
        }

        private void LoggingMovementControl_Load(object sender, EventArgs e)
        {
        }
    }
}
