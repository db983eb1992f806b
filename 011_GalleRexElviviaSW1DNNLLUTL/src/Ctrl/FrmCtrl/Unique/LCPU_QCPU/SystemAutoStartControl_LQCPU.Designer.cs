using System;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU
{
    /// <summary>
    /// システム設定 自動起動設定
	/// LCPU・QCPU共通
    /// </summary>
    public class SystemAutoStartControl_LQCPU : FormControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAutoStart;
        private CustomCheckBox chkAutoStart;
        private System.Windows.Forms.Label lblSystemAutoStart;
        private System.Windows.Forms.GroupBox grpStopSetting;
        private System.Windows.Forms.Label lblStopSetting;
        private System.Windows.Forms.Label lblLoggingStop;
        private System.Windows.Forms.Label lblTimerStop;
        private System.Windows.Forms.Label lblTimeUnit;
        private System.Windows.Forms.Label lblTime;
        private CustomCheckBox chkTimerStop;
        private CustomIntegerTextBox txtTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioLoggingStopOne;
        private System.Windows.Forms.RadioButton radioLoggingStopAll;

        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        private static extern short GetKeyState(int nVirtKey);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemAutoStartControl_LQCPU));
            this.lblAutoStart = new System.Windows.Forms.Label();
            this.chkAutoStart = new CustomCheckBox(this.components);
            this.lblSystemAutoStart = new System.Windows.Forms.Label();
            this.grpStopSetting = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkTimerStop = new CustomCheckBox(this.components);
            this.txtTime = new CustomIntegerTextBox();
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
            this.lblAutoStart.AccessibleDescription = null;
            this.lblAutoStart.AccessibleName = null;
            resources.ApplyResources(this.lblAutoStart, "lblAutoStart");
            this.lblAutoStart.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblAutoStart.Name = "lblAutoStart";
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AccessibleDescription = null;
            this.chkAutoStart.AccessibleName = null;
            resources.ApplyResources(this.chkAutoStart, "chkAutoStart");
            this.chkAutoStart.BackgroundImage = null;
            this.chkAutoStart.BoolValue = false;
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblSystemAutoStart
            // 
            this.lblSystemAutoStart.AccessibleDescription = null;
            this.lblSystemAutoStart.AccessibleName = null;
            resources.ApplyResources(this.lblSystemAutoStart, "lblSystemAutoStart");
            this.lblSystemAutoStart.Name = "lblSystemAutoStart";
            // 
            // grpStopSetting
            // 
            this.grpStopSetting.AccessibleDescription = null;
            this.grpStopSetting.AccessibleName = null;
            resources.ApplyResources(this.grpStopSetting, "grpStopSetting");
            this.grpStopSetting.BackgroundImage = null;
            this.grpStopSetting.Controls.Add(this.groupBox1);
            this.grpStopSetting.Controls.Add(this.groupBox2);
            this.grpStopSetting.Controls.Add(this.lblStopSetting);
            this.grpStopSetting.Name = "grpStopSetting";
            this.grpStopSetting.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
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
            this.chkTimerStop.AccessibleDescription = null;
            this.chkTimerStop.AccessibleName = null;
            resources.ApplyResources(this.chkTimerStop, "chkTimerStop");
            this.chkTimerStop.BackgroundImage = null;
            this.chkTimerStop.BoolValue = false;
            this.chkTimerStop.Name = "chkTimerStop";
            this.chkTimerStop.UseVisualStyleBackColor = true;
            this.chkTimerStop.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // txtTime
            // 
            this.txtTime.AccessibleDescription = null;
            this.txtTime.AccessibleName = null;
            resources.ApplyResources(this.txtTime, "txtTime");
            this.txtTime.BackgroundImage = null;
            this.txtTime.InputKanaFlg = false;
            this.txtTime.IntValue = 0;
            this.txtTime.IsRequired = true;
            this.txtTime.ItemName = Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            this.txtTime.Max = 86400;
            this.txtTime.Min = 1;
            this.txtTime.Name = "txtTime";
            this.txtTime.StringValue = "";
            this.txtTime.StrNumberCheckErrMsg = Properties.Resources.AutoLoggingTimerTimeErrorMessage;
            this.txtTime.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTime.Validating += new System.ComponentModel.CancelEventHandler(this.txtTime_Validating);
            // 
            // lblTime
            // 
            this.lblTime.AccessibleDescription = null;
            this.lblTime.AccessibleName = null;
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // lblTimerStop
            // 
            this.lblTimerStop.AccessibleDescription = null;
            this.lblTimerStop.AccessibleName = null;
            resources.ApplyResources(this.lblTimerStop, "lblTimerStop");
            this.lblTimerStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblTimerStop.Name = "lblTimerStop";
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AccessibleDescription = null;
            this.lblTimeUnit.AccessibleName = null;
            resources.ApplyResources(this.lblTimeUnit, "lblTimeUnit");
            this.lblTimeUnit.Name = "lblTimeUnit";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.radioLoggingStopOne);
            this.groupBox2.Controls.Add(this.radioLoggingStopAll);
            this.groupBox2.Controls.Add(this.lblLoggingStop);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioLoggingStopOne
            // 
            this.radioLoggingStopOne.AccessibleDescription = null;
            this.radioLoggingStopOne.AccessibleName = null;
            resources.ApplyResources(this.radioLoggingStopOne, "radioLoggingStopOne");
            this.radioLoggingStopOne.BackgroundImage = null;
            this.radioLoggingStopOne.Name = "radioLoggingStopOne";
            this.radioLoggingStopOne.TabStop = true;
            this.radioLoggingStopOne.UseVisualStyleBackColor = true;
            this.radioLoggingStopOne.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // radioLoggingStopAll
            // 
            this.radioLoggingStopAll.AccessibleDescription = null;
            this.radioLoggingStopAll.AccessibleName = null;
            resources.ApplyResources(this.radioLoggingStopAll, "radioLoggingStopAll");
            this.radioLoggingStopAll.BackgroundImage = null;
            this.radioLoggingStopAll.Name = "radioLoggingStopAll";
            this.radioLoggingStopAll.TabStop = true;
            this.radioLoggingStopAll.UseVisualStyleBackColor = true;
            // 
            // lblLoggingStop
            // 
            this.lblLoggingStop.AccessibleDescription = null;
            this.lblLoggingStop.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingStop, "lblLoggingStop");
            this.lblLoggingStop.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingStop.Name = "lblLoggingStop";
            // 
            // lblStopSetting
            // 
            this.lblStopSetting.AccessibleDescription = null;
            this.lblStopSetting.AccessibleName = null;
            resources.ApplyResources(this.lblStopSetting, "lblStopSetting");
            this.lblStopSetting.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblStopSetting.Name = "lblStopSetting";
            // 
            // SystemAutoStartControl_LQCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.lblAutoStart);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.lblSystemAutoStart);
            this.Controls.Add(this.grpStopSetting);
            this.Name = "SystemAutoStartControl";
            this.grpStopSetting.ResumeLayout(false);
            this.grpStopSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemAutoStartControl_LQCPU()
        {
            InitializeComponent();

            txtTime.ItemName = Properties.Resources.SystemAutoStartControlTxtTimeItemName;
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
            AutoStartData autoStartData = dataManager.SettingData.SystemSettingData.AutoStartData;
            chkAutoStart.BoolValue = autoStartData.BAutoStart;
            radioLoggingStopOne.Checked = autoStartData.BLoggingStop;
            radioLoggingStopAll.Checked = !(autoStartData.BLoggingStop);
            chkTimerStop.BoolValue = autoStartData.BTimerStop;
            txtTime.IntValue = autoStartData.ITime;

            // コントロールの制御
            DataChanged(null, new EventArgs());
            RedrawControls(null);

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
            if (!CheckRequired())
            {
                // 関数をキャンセル終了する
                isCanceled = true;
                return;
            }

            // シングルトンからデータのインスタンスを取得
            DataManager dataManager = DataManager.GetInstance();

            // データを参照から変更へコピー
            // 参照するデータに表示情報を反映
            AutoStartData autoStartData = new AutoStartData();
            autoStartData.BAutoStart = chkAutoStart.BoolValue;
            autoStartData.BLoggingStop = radioLoggingStopOne.Checked;
            autoStartData.BTimerStop = chkTimerStop.BoolValue;
            autoStartData.ITime = txtTime.IntValue;
            dataManager.SettingData.SystemSettingData.AutoStartData = autoStartData;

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
        /// 入力が完了しているかチェックします
        /// </summary>
        /// <returns>必須項目がすべて入力されていればtrue、入力されていないものがあればfalse</returns>
        private bool CheckRequired()
        {
            // 入力の状態チェック
            if (txtTime.Enabled)
            {
                if (!txtTime.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Properties.Resources.AutoLoggingTimerTimeErrorMessage, GuiIconIdType.Error))
                {
                    // フォーカスを移動
                    txtTime.Focus();
                    // 処理を終了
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
            // コントロールの制御
            RedrawControls(sender);
            // チェックフラグまたは不整合フラグがマークされた場合
            _isChanged = true;
        }

        /// <summary>
        /// コントロールを制御します
        /// </summary>
        /// <param name="sender">sender</param>
        private void RedrawControls(object sender)
        {
            // 画面の表示イベントのタイミングで制御する
            if (sender == null)
            {
                // 自動起動にチェックがあるか
                RedrawControls(chkAutoStart);
                // タイマ停止チェック
                RedrawControls(chkTimerStop);
            }

            // チェックによって、自動起動の設定を制御する
            if (sender == chkAutoStart)
            {
                // 自動起動にチェックがある場合
                if (chkAutoStart.Checked)
                {
                    // ログ停止の詳細設定を有効に
                    radioLoggingStopAll.Enabled = true;
                    radioLoggingStopOne.Enabled = true;
                    // タイマ停止を有効に
                    chkTimerStop.Enabled = true;

                    // タイマ停止のチェックで時間を制御する
                    RedrawControls(chkTimerStop);
                }
                else
                {
                    // ログ停止の詳細設定を無効に
                    radioLoggingStopAll.Enabled = false;
                    radioLoggingStopOne.Enabled = false;
                    // タイマ停止を無効に
                    chkTimerStop.Enabled = false;
                }
            }

            // タイマ停止のチェックで時間を制御する
            if (sender == chkTimerStop)
            {
                // タイマ停止にチェックがある場合
                if (chkTimerStop.Checked)
                {
                    // 時間を有効に
                    txtTime.Enabled = true;
                }
                else
                {
                    if (txtTime.TextBoxValidating() != 0)
                    {
                        txtTime.IntValue = 3600;
                    }
                    // 時間を無効に
                    txtTime.Enabled = false;
                }
            }
            _isChanged = true;
        }

        /// <summary>
        /// 時間のValidatingイベントです
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクトへの参照</param>
        /// <param name="e">イベントデータ</param>
        private void txtTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Shiftが押されているかどうかを取得
            short isShift = GetKeyState((int)System.Windows.Forms.Keys.ShiftKey);
            if ((isShift & 0x8000) != 0)
            {
                // Tabキーの確認
                short isTab = GetKeyState((int)System.Windows.Forms.Keys.Tab);
                if ((isTab & 0x8000) == 0x8000)
                {
                    // 時間の入力チェック
                    if (sender == txtTime)
                    {
                        if (!txtTime.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Properties.Resources.AutoLoggingTimerTimeErrorMessage, GuiIconIdType.Error))
                        {
                            // フォーカスを移動
                            txtTime.Focus();
                            return;
                        }
                    }
                }
            }

            // 自動起動チェックを操作中、タイマ停止チェックを操作中
            if ((this.ActiveControl != chkAutoStart) && (this.ActiveControl != chkTimerStop))
            {
                // 時間の入力チェック
                if (sender == txtTime)
                {
                    if (!txtTime.TextBoxValidating("", GuiIconIdType.Error, "", GuiIconIdType.Error, Properties.Resources.AutoLoggingTimerTimeErrorMessage, GuiIconIdType.Error))
                    {
                        // フォーカスを移動
                        txtTime.Focus();
                        return;
                    }
                }
            }

        }
    }
}
