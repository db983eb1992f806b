namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.LCPU_QCPU
{
    partial class UnitFileExportForICMemForm_LQCPU
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UnitFileExportForICMemForm_LQCPU ) );
            this.lblLoggingRetrieve = new System.Windows.Forms.Label();
            this.gbxTargetFolder = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtCPUType = new System.Windows.Forms.TextBox();
            this.lblCPUTypeRetrieve = new System.Windows.Forms.Label();
            this.cmbExportFolderForICMem = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox( this.components );
            this.cmbExportDriveForICMem = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox( this.components );
            this.txtRetrieveFolder = new System.Windows.Forms.Label();
            this.txtRetrieveDrive = new System.Windows.Forms.Label();
            this.lblTargetMemoryRetrieve = new System.Windows.Forms.Label();
            this.txtRetrieveTargetMemory = new System.Windows.Forms.Label();
            this.gbxTargetLoggingSettingsData = new System.Windows.Forms.GroupBox();
            this.lbltxtViewError = new System.Windows.Forms.Label();
            this.txtRetrieveTargetLoggingData = new System.Windows.Forms.Label();
            this.IcoLoggingSettings = new System.Windows.Forms.PictureBox();
            this.viewTargetPlace = new System.Windows.Forms.TreeView();
            this.viewCheckBoxImage = new System.Windows.Forms.ImageList( this.components );
            this.txtSettingPlace = new System.Windows.Forms.Label();
            this.btnExtern = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbExportTargetMemoryForICMem = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox( this.components );
            this.gbxTargetFolder.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbxTargetLoggingSettingsData.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.IcoLoggingSettings ) ).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoggingRetrieve
            // 
            this.lblLoggingRetrieve.AccessibleDescription = null;
            this.lblLoggingRetrieve.AccessibleName = null;
            resources.ApplyResources( this.lblLoggingRetrieve, "lblLoggingRetrieve" );
            this.lblLoggingRetrieve.Font = null;
            this.lblLoggingRetrieve.ForeColor = global::System.Drawing.Color.CadetBlue;
            this.lblLoggingRetrieve.Name = "lblLoggingRetrieve";
            // 
            // gbxTargetFolder
            // 
            this.gbxTargetFolder.AccessibleDescription = null;
            this.gbxTargetFolder.AccessibleName = null;
            resources.ApplyResources( this.gbxTargetFolder, "gbxTargetFolder" );
            this.gbxTargetFolder.BackgroundImage = null;
            this.gbxTargetFolder.Controls.Add( this.groupBox1 );
            this.gbxTargetFolder.Controls.Add( this.cmbExportFolderForICMem );
            this.gbxTargetFolder.Controls.Add( this.cmbExportDriveForICMem );
            this.gbxTargetFolder.Controls.Add( this.txtRetrieveFolder );
            this.gbxTargetFolder.Controls.Add( this.txtRetrieveDrive );
            this.gbxTargetFolder.Font = null;
            this.gbxTargetFolder.Name = "gbxTargetFolder";
            this.gbxTargetFolder.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources( this.groupBox1, "groupBox1" );
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add( this.txtCPUType );
            this.groupBox1.Controls.Add( this.lblCPUTypeRetrieve );
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtCPUType
            // 
            this.txtCPUType.AccessibleDescription = null;
            this.txtCPUType.AccessibleName = null;
            resources.ApplyResources( this.txtCPUType, "txtCPUType" );
            this.txtCPUType.BackgroundImage = null;
            this.txtCPUType.Font = null;
            this.txtCPUType.Name = "txtCPUType";
            this.txtCPUType.ReadOnly = true;
            this.txtCPUType.TabStop = false;
            // 
            // lblCPUTypeRetrieve
            // 
            this.lblCPUTypeRetrieve.AccessibleDescription = null;
            this.lblCPUTypeRetrieve.AccessibleName = null;
            resources.ApplyResources( this.lblCPUTypeRetrieve, "lblCPUTypeRetrieve" );
            this.lblCPUTypeRetrieve.Font = null;
            this.lblCPUTypeRetrieve.ForeColor = global::System.Drawing.Color.CadetBlue;
            this.lblCPUTypeRetrieve.Name = "lblCPUTypeRetrieve";
            // 
            // cmbExportFolderForICMem
            // 
            this.cmbExportFolderForICMem.AccessibleDescription = null;
            this.cmbExportFolderForICMem.AccessibleName = null;
            resources.ApplyResources( this.cmbExportFolderForICMem, "cmbExportFolderForICMem" );
            this.cmbExportFolderForICMem.BackgroundImage = null;
            this.cmbExportFolderForICMem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportFolderForICMem.FormattingEnabled = true;
            this.cmbExportFolderForICMem.IntValue = ((int)(0));
            this.cmbExportFolderForICMem.ItemName = null;
            this.cmbExportFolderForICMem.Name = "cmbExportFolderForICMem";
            this.cmbExportFolderForICMem.SelectionChangeCommitted += new System.EventHandler( this.cmbExportFolderForICMem_SelectionChangeCommitted );
            // 
            // cmbExportDriveForICMem
            // 
            this.cmbExportDriveForICMem.AccessibleDescription = null;
            this.cmbExportDriveForICMem.AccessibleName = null;
            resources.ApplyResources( this.cmbExportDriveForICMem, "cmbExportDriveForICMem" );
            this.cmbExportDriveForICMem.BackgroundImage = null;
            this.cmbExportDriveForICMem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportDriveForICMem.FormattingEnabled = true;
            this.cmbExportDriveForICMem.IntValue = ((int)(0));
            this.cmbExportDriveForICMem.ItemName = null;
            this.cmbExportDriveForICMem.Name = "cmbExportDriveForICMem";
            this.cmbExportDriveForICMem.SelectionChangeCommitted += new System.EventHandler( this.cmbExportDriveForICMem_SelectionChangeCommitted );
            // 
            // txtRetrieveFolder
            // 
            this.txtRetrieveFolder.AccessibleDescription = null;
            this.txtRetrieveFolder.AccessibleName = null;
            resources.ApplyResources( this.txtRetrieveFolder, "txtRetrieveFolder" );
            this.txtRetrieveFolder.Font = null;
            this.txtRetrieveFolder.Name = "txtRetrieveFolder";
            // 
            // txtRetrieveDrive
            // 
            this.txtRetrieveDrive.AccessibleDescription = null;
            this.txtRetrieveDrive.AccessibleName = null;
            resources.ApplyResources( this.txtRetrieveDrive, "txtRetrieveDrive" );
            this.txtRetrieveDrive.Font = null;
            this.txtRetrieveDrive.Name = "txtRetrieveDrive";
            // 
            // lblTargetMemoryRetrieve
            // 
            this.lblTargetMemoryRetrieve.AccessibleDescription = null;
            this.lblTargetMemoryRetrieve.AccessibleName = null;
            resources.ApplyResources( this.lblTargetMemoryRetrieve, "lblTargetMemoryRetrieve" );
            this.lblTargetMemoryRetrieve.Font = null;
            this.lblTargetMemoryRetrieve.ForeColor = global::System.Drawing.Color.CadetBlue;
            this.lblTargetMemoryRetrieve.Name = "lblTargetMemoryRetrieve";
            // 
            // txtRetrieveTargetMemory
            // 
            this.txtRetrieveTargetMemory.AccessibleDescription = null;
            this.txtRetrieveTargetMemory.AccessibleName = null;
            resources.ApplyResources( this.txtRetrieveTargetMemory, "txtRetrieveTargetMemory" );
            this.txtRetrieveTargetMemory.Font = null;
            this.txtRetrieveTargetMemory.Name = "txtRetrieveTargetMemory";
            // 
            // gbxTargetLoggingSettingsData
            // 
            this.gbxTargetLoggingSettingsData.AccessibleDescription = null;
            this.gbxTargetLoggingSettingsData.AccessibleName = null;
            resources.ApplyResources( this.gbxTargetLoggingSettingsData, "gbxTargetLoggingSettingsData" );
            this.gbxTargetLoggingSettingsData.BackgroundImage = null;
            this.gbxTargetLoggingSettingsData.Controls.Add( this.lbltxtViewError );
            this.gbxTargetLoggingSettingsData.Controls.Add( this.txtRetrieveTargetLoggingData );
            this.gbxTargetLoggingSettingsData.Controls.Add( this.IcoLoggingSettings );
            this.gbxTargetLoggingSettingsData.Controls.Add( this.viewTargetPlace );
            this.gbxTargetLoggingSettingsData.Controls.Add( this.txtSettingPlace );
            this.gbxTargetLoggingSettingsData.Font = null;
            this.gbxTargetLoggingSettingsData.Name = "gbxTargetLoggingSettingsData";
            this.gbxTargetLoggingSettingsData.TabStop = false;
            // 
            // lbltxtViewError
            // 
            this.lbltxtViewError.AccessibleDescription = null;
            this.lbltxtViewError.AccessibleName = null;
            resources.ApplyResources( this.lbltxtViewError, "lbltxtViewError" );
            this.lbltxtViewError.BackColor = global::System.Drawing.SystemColors.Window;
            this.lbltxtViewError.Font = null;
            this.lbltxtViewError.Name = "lbltxtViewError";
            // 
            // txtRetrieveTargetLoggingData
            // 
            this.txtRetrieveTargetLoggingData.AccessibleDescription = null;
            this.txtRetrieveTargetLoggingData.AccessibleName = null;
            resources.ApplyResources( this.txtRetrieveTargetLoggingData, "txtRetrieveTargetLoggingData" );
            this.txtRetrieveTargetLoggingData.Font = null;
            this.txtRetrieveTargetLoggingData.Name = "txtRetrieveTargetLoggingData";
            // 
            // IcoLoggingSettings
            // 
            this.IcoLoggingSettings.AccessibleDescription = null;
            this.IcoLoggingSettings.AccessibleName = null;
            resources.ApplyResources( this.IcoLoggingSettings, "IcoLoggingSettings" );
            this.IcoLoggingSettings.BackgroundImage = null;
            this.IcoLoggingSettings.Font = null;
            this.IcoLoggingSettings.Image = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.UnivL;
            this.IcoLoggingSettings.ImageLocation = null;
            this.IcoLoggingSettings.InitialImage = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.UnivL;
            this.IcoLoggingSettings.Name = "IcoLoggingSettings";
            this.IcoLoggingSettings.TabStop = false;
            // 
            // viewTargetPlace
            // 
            this.viewTargetPlace.AccessibleDescription = null;
            this.viewTargetPlace.AccessibleName = null;
            resources.ApplyResources( this.viewTargetPlace, "viewTargetPlace" );
            this.viewTargetPlace.BackgroundImage = null;
            this.viewTargetPlace.Font = null;
            this.viewTargetPlace.ImageList = this.viewCheckBoxImage;
            this.viewTargetPlace.Name = "viewTargetPlace";
            this.viewTargetPlace.KeyUp += new System.Windows.Forms.KeyEventHandler( this.viewTargetPlace_KeyUp );
            this.viewTargetPlace.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.viewTargetPlace_NodeMouseClick );
            // 
            // viewCheckBoxImage
            // 
            this.viewCheckBoxImage.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject( "viewCheckBoxImage.ImageStream" ) ) );
            this.viewCheckBoxImage.TransparentColor = global::System.Drawing.Color.Transparent;
            this.viewCheckBoxImage.Images.SetKeyName( 0, "OnlineLoggingSettingsCheckBoxOFF.JPG" );
            this.viewCheckBoxImage.Images.SetKeyName( 1, "OnlineLoggingSettingsCheckBoxOn.JPG" );
            this.viewCheckBoxImage.Images.SetKeyName( 2, "OnlineLoggingSettingsCheckBoxGray.JPG" );
            // 
            // txtSettingPlace
            // 
            this.txtSettingPlace.AccessibleDescription = null;
            this.txtSettingPlace.AccessibleName = null;
            resources.ApplyResources( this.txtSettingPlace, "txtSettingPlace" );
            this.txtSettingPlace.Name = "txtSettingPlace";
            // 
            // btnExtern
            // 
            this.btnExtern.AccessibleDescription = null;
            this.btnExtern.AccessibleName = null;
            resources.ApplyResources( this.btnExtern, "btnExtern" );
            this.btnExtern.BackgroundImage = null;
            this.btnExtern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnExtern.Font = null;
            this.btnExtern.Name = "btnExtern";
            this.btnExtern.UseVisualStyleBackColor = true;
            this.btnExtern.Click += new System.EventHandler( this.btnExtern_Click );
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources( this.btnClose, "btnClose" );
            this.btnClose.BackgroundImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // cmbExportTargetMemoryForICMem
            // 
            this.cmbExportTargetMemoryForICMem.AccessibleDescription = null;
            this.cmbExportTargetMemoryForICMem.AccessibleName = null;
            resources.ApplyResources( this.cmbExportTargetMemoryForICMem, "cmbExportTargetMemoryForICMem" );
            this.cmbExportTargetMemoryForICMem.BackgroundImage = null;
            this.cmbExportTargetMemoryForICMem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportTargetMemoryForICMem.FormattingEnabled = true;
            this.cmbExportTargetMemoryForICMem.IntValue = ((int)(0));
            this.cmbExportTargetMemoryForICMem.ItemName = null;
            this.cmbExportTargetMemoryForICMem.Name = "cmbExportTargetMemoryForICMem";
            this.cmbExportTargetMemoryForICMem.SelectionChangeCommitted += new System.EventHandler( this.cmbExportTargetMemoryForICMem_SelectionChangeCommitted );
            // 
            // UnitFileExportForICMemForm
            // 
            this.AcceptButton = this.btnExtern;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources( this, "$this" );
            this.BackgroundImage = null;
            this.CancelButton = this.btnClose;
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.btnExtern );
            this.Controls.Add( this.gbxTargetLoggingSettingsData );
            this.Controls.Add( this.cmbExportTargetMemoryForICMem );
            this.Controls.Add( this.txtRetrieveTargetMemory );
            this.Controls.Add( this.lblTargetMemoryRetrieve );
            this.Controls.Add( this.gbxTargetFolder );
            this.Controls.Add( this.lblLoggingRetrieve );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitFileExportForICMemForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler( this.UnitFileExportForICMemForm_Shown );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.UnitFileExportForICMemForm_FormClosing );
            this.gbxTargetFolder.ResumeLayout( false );
            this.gbxTargetFolder.PerformLayout();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            this.gbxTargetLoggingSettingsData.ResumeLayout( false );
            this.gbxTargetLoggingSettingsData.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.IcoLoggingSettings ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbxTargetFolder;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbExportFolderForICMem;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbExportDriveForICMem;
        private System.Windows.Forms.Label txtRetrieveFolder;
        private System.Windows.Forms.Label txtRetrieveDrive;
        private System.Windows.Forms.Label lblTargetMemoryRetrieve;
        private System.Windows.Forms.Label txtRetrieveTargetMemory;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomComboBox cmbExportTargetMemoryForICMem;
        private System.Windows.Forms.GroupBox gbxTargetLoggingSettingsData;
        private System.Windows.Forms.PictureBox IcoLoggingSettings;
        private System.Windows.Forms.TreeView viewTargetPlace;
        private System.Windows.Forms.Label txtSettingPlace;
        private System.Windows.Forms.Button btnExtern;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblLoggingRetrieve;
        private System.Windows.Forms.Label txtRetrieveTargetLoggingData;
        private System.Windows.Forms.ImageList viewCheckBoxImage;
        private System.Windows.Forms.Label lbltxtViewError;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtCPUType;
        private System.Windows.Forms.Label lblCPUTypeRetrieve;
    }
}
