/*
 * Lets the user edit the auto-start settings held in DataManager's
 * SettingData.SystemSettingData.AutoStartData. EnterForm calls StartChange, copies the stored
 * values into the check boxes, radio buttons and time box, sets which controls are enabled, and
 * then clears _isChanged. LeaveForm validates the time box when it is enabled, builds a new
 * AutoStartData from the controls, assigns it and calls Commit. A failed check or an AppException
 * from Commit sets isCanceled, which keeps the screen open. RedrawControls ties the stop options
 * to chkAutoStart and txtTime to chkTimerStop, and both it and DataChanged set _isChanged.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl
.FrmCtrl.Unique.RCPU
{
    /// <summary>
    /// システム自動起動設定画面クラス
    /// </summary>
    public class SystemAutoStartControl_RCPU : FormControl
    {
        #region コンストラクタ
        /// <summary>
        /// SystemAutoStartControl_RCPUのデフォルトのインスタンスを初期化します。
        /// </summary>
        public SystemAutoStartControl_RCPU()
        {
            InitializeComponent();
            // This replaces the ItemName that InitializeComponent assigned, so it has to run after
            // that call.
            txtTime.ItemName = Resources.SystemAutoStartControlTxtTimeItemName;
        }
        #endregion

        #region インポート
        /// <summary>
        /// Shift+TabキーをFormControl内で処理させるための宣言
        /// </summary>
        /// <param name="nVirtKey">仮想キーコード</param>
        /// <returns>short</returns>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern short GetKeyState(int nVirtKey);
        #endregion

        #region メソッド

        #region publicメソッド

        #region EnterForm メソッド
        /// <summary>
        /// EnterFormメソッド
        /// </summary>
        public override void EnterForm()
        {
            base.EnterForm();

            // StartChange is called before any value is read, and LeaveForm ends the edit with
            // Commit on the same instance from GetInstance.
            DataManager data = DataManager.GetInstance();
            //データの取得
            data.StartChange();

            AutoStartData autoStartData = 
                data.SettingData.SystemSettingData.AutoStartData;

            chkAutoStart.BoolValue = autoStartData.BAutoStart;
            // Both radio buttons are set explicitly: BLoggingStop true selects One, and false
            // selects All.
            radioLoggingStopOne.Checked = autoStartData.BLoggingStop;
            radioLoggingStopAll.Checked = !autoStartData.BLoggingStop;
            chkTimerStop.BoolValue = autoStartData.BTimerStop;
            txtTime.IntValue = autoStartData.ITime;


            //画面の再描画
            DataChanged(null, new EventArgs());
            this.RedrawControls(null);

            // Setting the controls above fires CheckedChanged and TextChanged, which set
            // _isChanged through DataChanged. Clearing it last means the form starts out
            // unchanged.
            _isChanged = false;
        }
        #endregion

        #region LeaveForm メソッド
        /// <summary>
        /// LeaveFormメソッド
        /// </summary>
        /// <param name="isCanceled">canselフラグ</param>
        public override void LeaveForm(ref bool isCanceled)
        {
            base.LeaveForm(ref isCanceled);

            // On a failed check the method returns before anything is written, so the stored
            // settings stay as they were.
            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }

            DataManager data = DataManager.GetInstance();


            // A fresh object replaces the stored one entirely, so any AutoStartData member not
            // assigned below keeps its default value.
            AutoStartData autoStartData = new AutoStartData();

            autoStartData.BAutoStart = chkAutoStart.BoolValue;
            // Only One's state is stored, because All is always its complement.
            autoStartData.BLoggingStop = radioLoggingStopOne.Checked;
            autoStartData.BTimerStop = chkTimerStop.BoolValue;
            autoStartData.ITime = txtTime.IntValue;

            data.SettingData.SystemSettingData.AutoStartData = autoStartData;

            try
            {
                data.Commit();
            }
            catch (AppException appEx)
            {
                // After a Commit failure the message is shown, and cancelling keeps the user on
                // this screen with their input intact.
                appEx.ShowMessageBox();
                isCanceled = true;
            }
        }
        #endregion

        #endregion

        #region privateメソッド

        #region CheckRequired メソッド

        /// <summary>
        /// 必須入力項目のチェック
        /// </summary>
        /// <returns>入力エラーの場合はfalse</returns>
        private bool CheckRequired()
        {
            //時刻の入力チェック
            if (txtTime.Enabled)
            {
                // A disabled time box is not checked at all. RedrawControls resets such a box to
                // 3600 before disabling it.
                if (!ValidateTime())
                {
                    txtTime.Focus();

                    return false;
                }
            }

            return true;
        }

        #endregion

        #region ValidateTime メソッド

        /// <summary>
        /// 時刻テキストボックスの入力値を検証
        /// </summary>
        /// <returns>入力エラーの場合はfalse</returns>
        private bool ValidateTime()
        {
            // The result is true when the text passes txtTime's own checks. The third message,
            // AutoLoggingTimerTimeErrorMessage, is the only non-empty one.
            return txtTime.TextBoxValidating(
                "", GuiIconIdType.Error,
                "", GuiIconIdType.Error,
                Resources.AutoLoggingTimerTimeErrorMessage, GuiIconIdType.Error);
        }

        #endregion

        #region DataChanged メソッド
        /// <summary>
        /// DataChangedイベント
        /// </summary>
        /// <param name="sender">対象コントロール</param>
        /// <param name="e">EventArgs</param>
        private void DataChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);
            _isChanged = true;
        }
        #endregion

        #region RedrawControls メソッド

        /// <summary>
        /// 自動起動設定の可否にて必要な項目を制御
        /// </summary>
        /// <param name="sender">コントロール</param>
        private void RedrawControls(object sender)
        {
            // A null sender means redraw everything: first the auto-start dependents, then the
            // time box.
            if (sender == null)
            {
                RedrawControls(chkAutoStart);
                RedrawControls(chkTimerStop);
            }

            if (sender == chkAutoStart)
            {
                if (chkAutoStart.Checked)
                {
                    radioLoggingStopAll.Enabled = true;
                    radioLoggingStopOne.Enabled = true;
                    chkTimerStop.Enabled = true;
                    // Turning auto start back on reapplies the timer-stop rule to txtTime.
                    RedrawControls(chkTimerStop);
                }
                else
                {
                    radioLoggingStopAll.Enabled = false;
                    radioLoggingStopOne.Enabled = false;
                    chkTimerStop.Enabled = false;
                }
            }

            if (sender == chkTimerStop)
            {
                if (chkTimerStop.Checked)
                {
                    txtTime.Enabled = true;
                }
                else 
                {
                    // When this no-argument check returns anything but 0, the box gets 3600 before
                    // it is disabled. LeaveForm skips validating a disabled box, so 3600 is saved
                    // instead of the rejected text.
                    if (txtTime.TextBoxValidating() != 0)
                    {
                        txtTime.IntValue = 3600;
                    }
                    txtTime.Enabled = false;
                }
            }

            // This flag is set on every path, including the null redraw done by EnterForm, which
            // clears it afterward.
            _isChanged = true;
        }

        #endregion

        #region txtTime_Validating メソッド

        /// <summary>
        /// 時刻テキストボックスのバリデートイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント情報</param>
        private void txtTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // BackTabキー押下時もValidatingが動作する
            short pushKey = GetKeyState(16);

            // Shiftキー押下状態で
            if ((pushKey & 0x8000) != 0)
            {
                // Shift+Tabキー押下時
                pushKey = GetKeyState(9);
                // Key codes 16 and 9 are the Win32 Shift and Tab keys, and bit 0x8000 of
                // GetKeyState means the key is down. This branch handles Shift+Tab out of the box.
                if ((pushKey & 0x8000) == 0x8000)
                {
                    // txtTimeでValidatingかつエラーならForm側でFocusを戻さない
                    if (sender == this.txtTime
                        && !ValidateTime())
                    {
                        this.txtTime.Focus();
                        // Returning here skips the second check below, so the error is not shown
                        // twice.
                        return;
                    }
                }
            }

            // チェックの結果、エラーの場合はフォーカスを戻す
            if (this.ActiveControl != this.chkAutoStart &&
                this.ActiveControl != this.chkTimerStop)
            {
                // The check is skipped when focus went to either check box, so clicking timer stop
                // can disable the box without being blocked by its error. Focus is pulled back
                // with Focus(), and e.Cancel is never set.
                if (sender == this.txtTime
                    && !ValidateTime())
                {
                    this.txtTime.Focus();
                }
            }
        }

        #endregion

        #endregion
        #endregion

        #region デザイナ

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAutoStart;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkAutoStart;
        private System.Windows.Forms.Label lblSystemAutoStart;
        private System.Windows.Forms.GroupBox grpStopSetting;
        private System.Windows.Forms.Label lblStopSetting;
        private System.Windows.Forms.Label lblLoggingStop;
        private System.Windows.Forms.Label lblTimerStop;
        private System.Windows.Forms.Label lblTimeUnit;
        private System.Windows.Forms.Label lblTime;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox chkTimerStop;
        /// <summary>
        /// InitializeComponent limits this box to Min 1 and Max 86400 and marks it required.
        /// </summary>
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Only One is wired to DataChanged. Both buttons sit in groupBox2, so choosing All also
        /// unchecks One and still fires the handler.
        /// </summary>
        private System.Windows.Forms.RadioButton radioLoggingStopOne;
        private System.Windows.Forms.RadioButton radioLoggingStopAll;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the two CustomCheckBox controls created with it, so they are
            // released here. The other controls are disposed through base.Dispose.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemAutoStartControl_RCPU));
            this.lblAutoStart = new System.Windows.Forms.Label();
            this.chkAutoStart = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.lblSystemAutoStart = new System.Windows.Forms.Label();
            this.grpStopSetting = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkTimerStop = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox(this.components);
            this.txtTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTimerStop = new System.Windows.Forms.Label();
            this.lblTimeUnit = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioLoggingStopOne = new System.Windows.Forms.RadioButton();
            this.radioLoggingStopAll = new System.Windows.Forms.RadioButton();
            this.lblLoggingStop = new System.Windows.Forms.Label();
            this.lblStopSetting = new System.Windows.Forms.Label();
            this.grpStopSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAutoStart
            // 
            resources.ApplyResources(this.lblAutoStart, "lblAutoStart");
            this.lblAutoStart.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAutoStart.Name = "lblAutoStart";
            // 
            // chkAutoStart
            // 
            resources.ApplyResources(this.chkAutoStart, "chkAutoStart");
            this.chkAutoStart.BoolValue = false;
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSystemAutoStart
            // 
            resources.ApplyResources(this.lblSystemAutoStart, "lblSystemAutoStart");
            this.lblSystemAutoStart.Name = "lblSystemAutoStart";
            // 
            // grpStopSetting
            // 
            resources.ApplyResources(this.grpStopSetting, "grpStopSetting");
            this.grpStopSetting.Controls.Add(this.groupBox1);
            this.grpStopSetting.Controls.Add(this.groupBox2);
            this.grpStopSetting.Controls.Add(this.lblStopSetting);
            this.grpStopSetting.Name = "grpStopSetting";
            this.grpStopSetting.TabStop = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkTimerStop);
            this.groupBox1.Controls.Add(this.txtTime);
            this.groupBox1.Controls.Add(this.lblTime);
            this.groupBox1.Controls.Add(this.lblTimerStop);
            this.groupBox1.Controls.Add(this.lblTimeUnit);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkTimerStop
            // 
            resources.ApplyResources(this.chkTimerStop, "chkTimerStop");
            this.chkTimerStop.BoolValue = false;
            this.chkTimerStop.Name = "chkTimerStop";
            this.chkTimerStop.UseVisualStyleBackColor = true;
            this.chkTimerStop.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtTime
            // 
            resources.ApplyResources(this.txtTime, "txtTime");
            this.txtTime.InputKanaFlg = false;
            this.txtTime.IntValue = 0;
            this.txtTime.IsRequired = true;
            this.txtTime.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            this.txtTime.Max = 86400;
            this.txtTime.Min = 1;
            this.txtTime.Name = "txtTime";
            this.txtTime.StringValue = "";
            this.txtTime.StrNumberCheckErrMsg = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.AutoLoggingTimerTimeErrorMessage;
            this.txtTime.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtTime_Validating);
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // lblTimerStop
            // 
            resources.ApplyResources(this.lblTimerStop, "lblTimerStop");
            this.lblTimerStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTimerStop.Name = "lblTimerStop";
            // 
            // lblTimeUnit
            // 
            resources.ApplyResources(this.lblTimeUnit, "lblTimeUnit");
            this.lblTimeUnit.Name = "lblTimeUnit";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.radioLoggingStopOne);
            this.groupBox2.Controls.Add(this.radioLoggingStopAll);
            this.groupBox2.Controls.Add(this.lblLoggingStop);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioLoggingStopOne
            // 
            resources.ApplyResources(this.radioLoggingStopOne, "radioLoggingStopOne");
            this.radioLoggingStopOne.Name = "radioLoggingStopOne";
            this.radioLoggingStopOne.TabStop = true;
            this.radioLoggingStopOne.UseVisualStyleBackColor = true;
            this.radioLoggingStopOne.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // radioLoggingStopAll
            // 
            resources.ApplyResources(this.radioLoggingStopAll, "radioLoggingStopAll");
            this.radioLoggingStopAll.Name = "radioLoggingStopAll";
            this.radioLoggingStopAll.TabStop = true;
            this.radioLoggingStopAll.UseVisualStyleBackColor = true;
            // 
            // lblLoggingStop
            // 
            resources.ApplyResources(this.lblLoggingStop, "lblLoggingStop");
            this.lblLoggingStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingStop.Name = "lblLoggingStop";
            // 
            // lblStopSetting
            // 
            resources.ApplyResources(this.lblStopSetting, "lblStopSetting");
            this.lblStopSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStopSetting.Name = "lblStopSetting";
            // 
            // SystemAutoStartControl_RCPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblAutoStart);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.lblSystemAutoStart);
            this.Controls.Add(this.grpStopSetting);
            this.Name = "SystemAutoStartControl2";
            this.grpStopSetting.ResumeLayout(false);
            this.grpStopSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
