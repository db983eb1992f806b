namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    partial class OnlineLoggingSettingsForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbxOnlineOperation;
        private System.Windows.Forms.RadioButton rdoLoggingSettingDelete;
        private System.Windows.Forms.RadioButton rdoLoggingSettingWrite;
        private System.Windows.Forms.RadioButton rdoLoggingSettingRead;
        private System.Windows.Forms.Label txtTargetMemory;
        private System.Windows.Forms.ComboBox cmbTargetMemory;
        private System.Windows.Forms.GroupBox gbxTargetLoggingSettingsData;
        private System.Windows.Forms.Label txtSettingPlace;
        private System.Windows.Forms.TreeView viewTargetPlace;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.PictureBox IcoLoggingSettings;
        private System.Windows.Forms.ImageList viewCheckBoxImage;
        private System.Windows.Forms.Label txtViewError;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.MonitorPictureBox logmonitor;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineLoggingSettingsForm));
            this.gbxOnlineOperation = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoLoggingSettingRead = new System.Windows.Forms.RadioButton();
            this.rdoLoggingSettingWrite = new System.Windows.Forms.RadioButton();
            this.rdoLoggingSettingDelete = new System.Windows.Forms.RadioButton();
            this.txtTargetMemory = new System.Windows.Forms.Label();
            this.cmbTargetMemory = new System.Windows.Forms.ComboBox();
            this.gbxTargetLoggingSettingsData = new System.Windows.Forms.GroupBox();
            this.IcoLoggingSettings = new System.Windows.Forms.PictureBox();
            this.txtViewError = new System.Windows.Forms.Label();
            this.viewTargetPlace = new System.Windows.Forms.TreeView();
            this.viewCheckBoxImage = new System.Windows.Forms.ImageList(this.components);
            this.txtSettingPlace = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExecute = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.logmonitor = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.MonitorPictureBox();
            this.gbxOnlineOperation.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbxTargetLoggingSettingsData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IcoLoggingSettings)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logmonitor)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxOnlineOperation
            // 
            this.gbxOnlineOperation.AccessibleDescription = null;
            this.gbxOnlineOperation.AccessibleName = null;
            resources.ApplyResources(this.gbxOnlineOperation, "gbxOnlineOperation");
            this.gbxOnlineOperation.BackgroundImage = null;
            this.gbxOnlineOperation.Controls.Add(this.logmonitor);
            this.gbxOnlineOperation.Controls.Add(this.panel1);
            this.gbxOnlineOperation.Font = null;
            this.gbxOnlineOperation.Name = "gbxOnlineOperation";
            this.gbxOnlineOperation.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.rdoLoggingSettingRead);
            this.panel1.Controls.Add(this.rdoLoggingSettingWrite);
            this.panel1.Controls.Add(this.rdoLoggingSettingDelete);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // rdoLoggingSettingRead
            // 
            this.rdoLoggingSettingRead.AccessibleDescription = null;
            this.rdoLoggingSettingRead.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingSettingRead, "rdoLoggingSettingRead");
            this.rdoLoggingSettingRead.BackgroundImage = null;
            this.rdoLoggingSettingRead.Font = null;
            this.rdoLoggingSettingRead.Name = "rdoLoggingSettingRead";
            this.rdoLoggingSettingRead.TabStop = true;
            this.rdoLoggingSettingRead.UseVisualStyleBackColor = true;
            this.rdoLoggingSettingRead.CheckedChanged += new System.EventHandler(this.rdoLoggingSettingRead_CheckedChanged);
            // 
            // rdoLoggingSettingWrite
            // 
            this.rdoLoggingSettingWrite.AccessibleDescription = null;
            this.rdoLoggingSettingWrite.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingSettingWrite, "rdoLoggingSettingWrite");
            this.rdoLoggingSettingWrite.BackgroundImage = null;
            this.rdoLoggingSettingWrite.Font = null;
            this.rdoLoggingSettingWrite.Name = "rdoLoggingSettingWrite";
            this.rdoLoggingSettingWrite.TabStop = true;
            this.rdoLoggingSettingWrite.UseVisualStyleBackColor = true;
            this.rdoLoggingSettingWrite.CheckedChanged += new System.EventHandler(this.rdoLoggingSettingWrite_CheckedChanged);
            // 
            // rdoLoggingSettingDelete
            // 
            this.rdoLoggingSettingDelete.AccessibleDescription = null;
            this.rdoLoggingSettingDelete.AccessibleName = null;
            resources.ApplyResources(this.rdoLoggingSettingDelete, "rdoLoggingSettingDelete");
            this.rdoLoggingSettingDelete.BackgroundImage = null;
            this.rdoLoggingSettingDelete.Font = null;
            this.rdoLoggingSettingDelete.Name = "rdoLoggingSettingDelete";
            this.rdoLoggingSettingDelete.TabStop = true;
            this.rdoLoggingSettingDelete.UseVisualStyleBackColor = true;
            this.rdoLoggingSettingDelete.CheckedChanged += new System.EventHandler(this.rdoLoggingSettingDelete_CheckedChanged);
            // 
            // txtTargetMemory
            // 
            this.txtTargetMemory.AccessibleDescription = null;
            this.txtTargetMemory.AccessibleName = null;
            resources.ApplyResources(this.txtTargetMemory, "txtTargetMemory");
            this.txtTargetMemory.Font = null;
            this.txtTargetMemory.Name = "txtTargetMemory";
            // 
            // cmbTargetMemory
            // 
            this.cmbTargetMemory.AccessibleDescription = null;
            this.cmbTargetMemory.AccessibleName = null;
            resources.ApplyResources(this.cmbTargetMemory, "cmbTargetMemory");
            this.cmbTargetMemory.BackgroundImage = null;
            this.cmbTargetMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTargetMemory.Font = null;
            this.cmbTargetMemory.FormattingEnabled = true;
            this.cmbTargetMemory.Items.AddRange(new object[] {
            resources.GetString("cmbTargetMemory.Items"),
            resources.GetString("cmbTargetMemory.Items1")});
            this.cmbTargetMemory.Name = "cmbTargetMemory";
            this.cmbTargetMemory.SelectedIndexChanged += new System.EventHandler(this.cmbTargetMemory_SelectedIndexChanged);
            // 
            // gbxTargetLoggingSettingsData
            // 
            this.gbxTargetLoggingSettingsData.AccessibleDescription = null;
            this.gbxTargetLoggingSettingsData.AccessibleName = null;
            resources.ApplyResources(this.gbxTargetLoggingSettingsData, "gbxTargetLoggingSettingsData");
            this.gbxTargetLoggingSettingsData.BackgroundImage = null;
            this.gbxTargetLoggingSettingsData.Controls.Add(this.IcoLoggingSettings);
            this.gbxTargetLoggingSettingsData.Controls.Add(this.txtViewError);
            this.gbxTargetLoggingSettingsData.Controls.Add(this.viewTargetPlace);
            this.gbxTargetLoggingSettingsData.Controls.Add(this.txtSettingPlace);
            this.gbxTargetLoggingSettingsData.Font = null;
            this.gbxTargetLoggingSettingsData.Name = "gbxTargetLoggingSettingsData";
            this.gbxTargetLoggingSettingsData.TabStop = false;
            // 
            // IcoLoggingSettings
            // 
            this.IcoLoggingSettings.AccessibleDescription = null;
            this.IcoLoggingSettings.AccessibleName = null;
            resources.ApplyResources(this.IcoLoggingSettings, "IcoLoggingSettings");
            this.IcoLoggingSettings.BackgroundImage = null;
            this.IcoLoggingSettings.Font = null;
            this.IcoLoggingSettings.ImageLocation = null;
            this.IcoLoggingSettings.Name = "IcoLoggingSettings";
            this.IcoLoggingSettings.TabStop = false;
            // 
            // txtViewError
            // 
            this.txtViewError.AccessibleDescription = null;
            this.txtViewError.AccessibleName = null;
            resources.ApplyResources(this.txtViewError, "txtViewError");
            this.txtViewError.BackColor = System.Drawing.Color.White;
            this.txtViewError.Font = null;
            this.txtViewError.Name = "txtViewError";
            // 
            // viewTargetPlace
            // 
            this.viewTargetPlace.AccessibleDescription = null;
            this.viewTargetPlace.AccessibleName = null;
            resources.ApplyResources(this.viewTargetPlace, "viewTargetPlace");
            this.viewTargetPlace.BackColor = System.Drawing.SystemColors.Window;
            this.viewTargetPlace.BackgroundImage = null;
            this.viewTargetPlace.Font = null;
            this.viewTargetPlace.ImageList = this.viewCheckBoxImage;
            this.viewTargetPlace.Name = "viewTargetPlace";
            this.viewTargetPlace.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.viewTargetPlace_AfterSelect);
            this.viewTargetPlace.KeyUp += new System.Windows.Forms.KeyEventHandler(this.viewTargetPlace_KeyUp);
            this.viewTargetPlace.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.viewTargetPlace_NodeMouseClick);
            // 
            // viewCheckBoxImage
            // 
            this.viewCheckBoxImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("viewCheckBoxImage.ImageStream")));
            this.viewCheckBoxImage.TransparentColor = System.Drawing.Color.Transparent;
            this.viewCheckBoxImage.Images.SetKeyName(0, "OnlineLoggingSettingsCheckBoxOFF.JPG");
            this.viewCheckBoxImage.Images.SetKeyName(1, "OnlineLoggingSettingsCheckBoxOn.JPG");
            this.viewCheckBoxImage.Images.SetKeyName(2, "OnlineLoggingSettingsCheckBoxMiddle.JPG");
            this.viewCheckBoxImage.Images.SetKeyName(3, "whiteSquare.bmp");
            // 
            // txtSettingPlace
            // 
            this.txtSettingPlace.AccessibleDescription = null;
            this.txtSettingPlace.AccessibleName = null;
            resources.ApplyResources(this.txtSettingPlace, "txtSettingPlace");
            this.txtSettingPlace.Font = null;
            this.txtSettingPlace.Name = "txtSettingPlace";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExecute
            // 
            this.btnExecute.AccessibleDescription = null;
            this.btnExecute.AccessibleName = null;
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.BackgroundImage = null;
            this.btnExecute.Font = null;
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.txtTargetMemory);
            this.panel2.Controls.Add(this.cmbTargetMemory);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // logmonitor
            // 
            this.logmonitor.AccessibleDescription = null;
            this.logmonitor.AccessibleName = null;
            resources.ApplyResources(this.logmonitor, "logmonitor");
            this.logmonitor.AnimeCount = 0;
            this.logmonitor.BackgroundImage = null;
            this.logmonitor.BmpMonitor = null;
            this.logmonitor.BmpStoped = null;
            this.logmonitor.Font = null;
            this.logmonitor.ImageLocation = null;
            this.logmonitor.MaxFrame = -6;
            this.logmonitor.Name = "logmonitor";
            this.logmonitor.Stop = false;
            this.logmonitor.TabStop = false;
            // 
            // OnlineLoggingSettingsForm
            // 
            this.AcceptButton = this.btnExecute;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbxTargetLoggingSettingsData);
            this.Controls.Add(this.gbxOnlineOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineLoggingSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnlineLoggingForm_FormClosed);
            this.gbxOnlineOperation.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbxTargetLoggingSettingsData.ResumeLayout(false);
            this.gbxTargetLoggingSettingsData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IcoLoggingSettings)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logmonitor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
