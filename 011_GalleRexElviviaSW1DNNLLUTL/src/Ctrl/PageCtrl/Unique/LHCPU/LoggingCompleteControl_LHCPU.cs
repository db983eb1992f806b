/*
 * A wizard page for editing one logging setting's name, which also shows read-only buffer and SD
 * capacity figures for that setting. EnterPage calls StartChange on the shared DataManager
 * instance, loads the name stored at the setting index and fills the capacity boxes. Each
 * TextChanged on the name box writes the text straight into the setting data. The Validating
 * handler and LeavePage both check the name's format and look for duplicates, and LeavePage
 * commits through DataManager only when every check passes.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LHCPU;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
    using Properties;

    public class LoggingCompleteControl_LHCPU : PageControl
    {
        private IContainer components;
        private Label lblLoggingCompleteTitle;
        private Label lblLoggingName;
        private Label lblLoggingComplete;
        private Label label2;
        private Label label1;
        private Label label3;
        private CustomIntegerTextBox txtSDCapacity;
        private Label label4;
        private Label label6;
        private CustomIntegerTextBox txtBufferCapacityRequired;
        private Label lblBufferCapacityRequiredUnit;
        private Label label5;
        private CustomLoggingSettingNameTextBoxRCPU txtLoggingName;

        public LoggingCompleteControl_LHCPU()
        {
            this.InitializeComponent();

            // These run after InitializeComponent, so they replace the ItemName the designer
            // assigns.
            this.txtLoggingName.ItemName = Resources.LoggingCompleteControlTxtLoggingNameItemName;
            this.txtLoggingName.MaxLength = 32;
        }

        public override void EnterPage()
        {
            base.EnterPage();

            DataManager dm = DataManager.GetInstance();

            // Opens the change that LeavePage later commits; DataChanged writes into SettingData
            // between the two calls.
            dm.StartChange();

            int index = this._settingControl.SettingIndex;
            this.txtLoggingName.StringValue = dm.SettingData.LoggingSettingDataArray[index].StrLoggingName;

            // A null sender is the only case in which RedrawControls recomputes the capacity
            // boxes.
            this.RedrawControls(null);

            this._isChanged = false;

            this.txtLoggingName.SetText(this.txtLoggingName.StringValue);
        }

        public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
        {
            base.LeavePage(ref isCanceled, isRequiredCheck);

            // The base class may already have cancelled the leave; in that case no checks or
            // writes happen.
            if (isCanceled)
            {
                return;
            }

            DataManager dm = DataManager.GetInstance();

            if (!CheckRequired())
            {
                isCanceled = true;
                return;
            }

            int index = this._settingControl.SettingIndex;

            // The name is written back before the duplicate check because
            // CheckSettingNameDuplicate takes only the setting type, so it works on the stored
            // names rather than on the text box.
            dm.SettingData.LoggingSettingDataArray[index].StrLoggingName = this.txtLoggingName.StringValue;

            if (!CheckConsistency())
            {
                isCanceled = true;
                return;
            }

            try
            {
                // If the commit throws AppException, its message is shown and the page stays open.
                dm.Commit();
            }
            catch (AppException ex)
            {
                ex.ShowMessageBox();

                isCanceled = true;
            }
        }

        /// <summary>
        /// Passes at once when the name box is disabled. Otherwise trailing spaces are trimmed
        /// first, so "Log1  " is checked as "Log1"; on a failed check the text is rolled back and
        /// the box takes focus.
        /// </summary>
        private bool CheckRequired()
        {
            if (this.txtLoggingName.Enabled)
            {
                this.txtLoggingName.Text = this.txtLoggingName.Text.TrimEnd(' ');
                if (!this.txtLoggingName.TextBoxValidating(Resources.LoggingEndNameErrMsg, GuiIconIdType.Information, Resources.LoggingDataNameErr_RCPU, GuiIconIdType.Information, Resources.LoggingEndNameErrMsg, GuiIconIdType.Information))
                {
                    this.txtLoggingName.RollbackText();
                    this.txtLoggingName.Focus();

                    return false;
                }

                if (!CheckConsistency())
                {
                    this.txtLoggingName.RollbackText();
                    this.txtLoggingName.Focus();

                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gathers duplicate-name errors into a fresh list and wraps them in a new AppCheckResult,
        /// so one message box shows all of them.
        /// </summary>
        private bool CheckConsistency()
        {
            AppCheckResult result;

            List<AppError> errList = new List<AppError>();

            DataManager dm = DataManager.GetInstance();

            int index = this._settingControl.SettingIndex;

            result = DataManager.CheckSettingNameDuplicate(this._settingControl.SettingType);
            if (result.IsError)
            {
                errList.AddRange(result.ErrorList);
            }

            result = new AppCheckResult(errList);

            if (result.IsError)
            {
                result.ShowMessageBox();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wired to the name box's TextChanged. The sender is never null here, so the capacities
        /// are not recomputed while the user types, but the name is copied into the setting data on
        /// every change.
        /// </summary>
        private void DataChanged(object sender, EventArgs e)
        {
            this.RedrawControls(sender);
            this._isChanged = true;

            if (sender == this.txtLoggingName)
            {
                DataManager dm = DataManager.GetInstance();
                int index = this._settingControl.SettingIndex;

                dm.SettingData.LoggingSettingDataArray[index].StrLoggingName = this.txtLoggingName.StringValue;
            }
        }

        private void RedrawControls(object sender)
        {
            if (sender == null)
            {
                this.RedrawLabels();
            }
        }

        private void RedrawLabels()
        {
            DataManager dm = DataManager.GetInstance();
            SettingType settingType = this._settingControl.SettingType;
            int settingKey = this._settingControl.SettingIndex;

            // Buffer capacity is computed from the setting type and the setting index.
            int bufferingCapacity = DataManager.GetTotalBufferCapacityValue_Unicode(settingType, settingKey);
            this.txtBufferCapacityRequired.IntValue = bufferingCapacity;

            var sdCapacity = DataManager.GetSDCapacityValue(settingKey);
            // A negative SD capacity leaves the box's current text as it is.
            if (sdCapacity >= 0)
            {
                this.txtSDCapacity.Text = sdCapacity.ToString();
            }
        }

        /// <summary>
        /// 入力欄のValidatingイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントの発生状態</param>
        private void txtLoggingName_Validating(object sender, CancelEventArgs e)
        {
            // Set to true at the start, and set back to false by each failed check below.
            this._bleavePage = true;
            // Validation is skipped when nothing has focus and focus is headed for the cancel
            // button; the cast requires the owning setting control to be a LoggingControl_LHCPU.
            if (this.ActiveControl == null && ((LoggingControl_LHCPU)this._settingControl).IsCancelBtmFocused(this.txtLoggingName))
            {
                return;
            }

            if (this.ParentForm is BaseForm)
            {
                if (((BaseForm)this.ParentForm).IsChangeForm())
                {
                    // While the form is changing, no validation runs.
                    return;
                }
            }

            this.txtLoggingName.Text = this.txtLoggingName.Text.TrimEnd(' ');
            if (!this.txtLoggingName.TextBoxValidating(Resources.LoggingEndNameErrMsg, GuiIconIdType.Information, Resources.LoggingDataNameErr_RCPU, GuiIconIdType.Information, Resources.LoggingEndNameErrMsg, GuiIconIdType.Information))
            {
                // Unlike the duplicate failure below, a format failure keeps the user's text and
                // only blocks the focus change.
                e.Cancel = true;
                this._bleavePage = false;
                return;
            }

            if (!CheckConsistency())
            {
                this.txtLoggingName.RollbackText();
                e.Cancel = true;
                this._bleavePage = false;
                return;
            }
        }

        public override bool CheckPageRequired()
        {
            // Lets the host run the same trimmed-name and duplicate checks as LeavePage.
            return this.CheckRequired();
        }

        #region 自動生成のコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the child controls are
            // left to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingCompleteControl_LHCPU));
            this.lblLoggingCompleteTitle = new System.Windows.Forms.Label();
            this.lblLoggingName = new System.Windows.Forms.Label();
            this.lblLoggingComplete = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSDCapacity = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBufferCapacityRequired = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblBufferCapacityRequiredUnit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLoggingName = new CustomLoggingSettingNameTextBoxRCPU();
            this.SuspendLayout();
            // 
            // lblLoggingCompleteTitle
            // 
            this.lblLoggingCompleteTitle.AccessibleDescription = null;
            this.lblLoggingCompleteTitle.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingCompleteTitle, "lblLoggingCompleteTitle");
            this.lblLoggingCompleteTitle.Name = "lblLoggingCompleteTitle";
            // 
            // lblLoggingName
            // 
            this.lblLoggingName.AccessibleDescription = null;
            this.lblLoggingName.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingName, "lblLoggingName");
            this.lblLoggingName.Name = "lblLoggingName";
            // 
            // lblLoggingComplete
            // 
            this.lblLoggingComplete.AccessibleDescription = null;
            this.lblLoggingComplete.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingComplete, "lblLoggingComplete");
            this.lblLoggingComplete.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingComplete.Name = "lblLoggingComplete";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.CadetBlue;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtSDCapacity
            // 
            this.txtSDCapacity.AccessibleDescription = null;
            this.txtSDCapacity.AccessibleName = null;
            resources.ApplyResources(this.txtSDCapacity, "txtSDCapacity");
            this.txtSDCapacity.BackgroundImage = null;
            this.txtSDCapacity.BaseWndPrcFlg = false;
            this.txtSDCapacity.InputKanaFlg = false;
            this.txtSDCapacity.IntValue = 0;
            this.txtSDCapacity.IsRequired = false;
            this.txtSDCapacity.ItemName = null;
            this.txtSDCapacity.Max = 2147483647;
            this.txtSDCapacity.Min = -2147483648;
            this.txtSDCapacity.Name = "txtSDCapacity";
            this.txtSDCapacity.ReadOnly = true;
            this.txtSDCapacity.StringValue = "";
            this.txtSDCapacity.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSDCapacity.TabStop = false;
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.CadetBlue;
            this.label4.Name = "label4";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtBufferCapacityRequired
            // 
            this.txtBufferCapacityRequired.AccessibleDescription = null;
            this.txtBufferCapacityRequired.AccessibleName = null;
            resources.ApplyResources(this.txtBufferCapacityRequired, "txtBufferCapacityRequired");
            this.txtBufferCapacityRequired.BackgroundImage = null;
            this.txtBufferCapacityRequired.BaseWndPrcFlg = false;
            this.txtBufferCapacityRequired.InputKanaFlg = false;
            this.txtBufferCapacityRequired.IntValue = 0;
            this.txtBufferCapacityRequired.IsRequired = false;
            this.txtBufferCapacityRequired.ItemName = null;
            this.txtBufferCapacityRequired.Max = 2147483647;
            this.txtBufferCapacityRequired.Min = -2147483648;
            this.txtBufferCapacityRequired.Name = "txtBufferCapacityRequired";
            this.txtBufferCapacityRequired.ReadOnly = true;
            this.txtBufferCapacityRequired.StringValue = "";
            this.txtBufferCapacityRequired.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtBufferCapacityRequired.TabStop = false;
            // 
            // lblBufferCapacityRequiredUnit
            // 
            this.lblBufferCapacityRequiredUnit.AccessibleDescription = null;
            this.lblBufferCapacityRequiredUnit.AccessibleName = null;
            resources.ApplyResources(this.lblBufferCapacityRequiredUnit, "lblBufferCapacityRequiredUnit");
            this.lblBufferCapacityRequiredUnit.Name = "lblBufferCapacityRequiredUnit";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.CadetBlue;
            this.label5.Name = "label5";
            // 
            // txtLoggingName
            // 
            this.txtLoggingName.AccessibleDescription = null;
            this.txtLoggingName.AccessibleName = null;
            resources.ApplyResources(this.txtLoggingName, "txtLoggingName");
            this.txtLoggingName.BackgroundImage = null;
            this.txtLoggingName.InputKanaFlg = true;
            this.txtLoggingName.IsRequired = true;
            this.txtLoggingName.ItemName = "Could not create a temporary folder for drag-and-drop operations.";
            this.txtLoggingName.Name = "txtLoggingName";
            this.txtLoggingName.StringValue = "";
            this.txtLoggingName.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtLoggingName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoggingName_Validating);
            // 
            // LoggingCompleteControl_LHCPU
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.txtLoggingName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblBufferCapacityRequiredUnit);
            this.Controls.Add(this.txtBufferCapacityRequired);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSDCapacity);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblLoggingName);
            this.Controls.Add(this.lblLoggingComplete);
            this.Controls.Add(this.lblLoggingCompleteTitle);
            this.Name = "LoggingCompleteControl_LHCPU";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
