namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.FX5CPU
{
    partial class LoggingTypeControl_FX5CPU
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LoggingTypeControl_FX5CPU ) );
            this.lblLoggingTypeTitle = new System.Windows.Forms.Label();
            this.grpLoggingType = new System.Windows.Forms.GroupBox();
            this.rdoLoggingTypeAlways = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton( this.components );
            this.rdoLoggingTypeTrigger = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton( this.components );
            this.lblLoggingType = new System.Windows.Forms.Label();
            this.lblLoggingTypeAlways = new System.Windows.Forms.Label();
            this.lblLoggingTypeTrigger = new System.Windows.Forms.Label();
            this.grpFileType = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpLoggingType.SuspendLayout();
            this.grpFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingTypeTitle
            // 
            resources.ApplyResources( this.lblLoggingTypeTitle, "lblLoggingTypeTitle" );
            this.lblLoggingTypeTitle.Name = "lblLoggingTypeTitle";
            // 
            // grpLoggingType
            // 
            this.grpLoggingType.Controls.Add( this.rdoLoggingTypeAlways );
            this.grpLoggingType.Controls.Add( this.rdoLoggingTypeTrigger );
            this.grpLoggingType.Controls.Add( this.lblLoggingType );
            this.grpLoggingType.Controls.Add( this.lblLoggingTypeAlways );
            this.grpLoggingType.Controls.Add( this.lblLoggingTypeTrigger );
            resources.ApplyResources( this.grpLoggingType, "grpLoggingType" );
            this.grpLoggingType.Name = "grpLoggingType";
            this.grpLoggingType.TabStop = false;
            // 
            // rdoLoggingTypeAlways
            // 
            resources.ApplyResources( this.rdoLoggingTypeAlways, "rdoLoggingTypeAlways" );
            this.rdoLoggingTypeAlways.BoolValue = false;
            this.rdoLoggingTypeAlways.Name = "rdoLoggingTypeAlways";
            this.rdoLoggingTypeAlways.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeAlways.CheckedChanged += new System.EventHandler( this.DataChanged );
            // 
            // rdoLoggingTypeTrigger
            // 
            resources.ApplyResources( this.rdoLoggingTypeTrigger, "rdoLoggingTypeTrigger" );
            this.rdoLoggingTypeTrigger.BoolValue = false;
            this.rdoLoggingTypeTrigger.Name = "rdoLoggingTypeTrigger";
            this.rdoLoggingTypeTrigger.UseVisualStyleBackColor = true;
            this.rdoLoggingTypeTrigger.CheckedChanged += new System.EventHandler( this.DataChanged );
            // 
            // lblLoggingType
            // 
            resources.ApplyResources( this.lblLoggingType, "lblLoggingType" );
            this.lblLoggingType.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingType.Name = "lblLoggingType";
            // 
            // lblLoggingTypeAlways
            // 
            resources.ApplyResources( this.lblLoggingTypeAlways, "lblLoggingTypeAlways" );
            this.lblLoggingTypeAlways.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeAlways.Name = "lblLoggingTypeAlways";
            // 
            // lblLoggingTypeTrigger
            // 
            resources.ApplyResources( this.lblLoggingTypeTrigger, "lblLoggingTypeTrigger" );
            this.lblLoggingTypeTrigger.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingTypeTrigger.Name = "lblLoggingTypeTrigger";
            // 
            // grpFileType
            // 
            this.grpFileType.Controls.Add( this.label1 );
            resources.ApplyResources( this.grpFileType, "grpFileType" );
            this.grpFileType.Name = "grpFileType";
            this.grpFileType.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources( this.label1, "label1" );
            this.label1.ForeColor = System.Drawing.Color.CadetBlue;
            this.label1.Name = "label1";
            // 
            // LoggingTypeControl_FX5CPU
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add( this.grpFileType );
            this.Controls.Add( this.lblLoggingTypeTitle );
            this.Controls.Add( this.grpLoggingType );
            resources.ApplyResources( this, "$this" );
            this.Name = "LoggingTypeControl_FX5CPU";
            this.grpLoggingType.ResumeLayout( false );
            this.grpLoggingType.PerformLayout();
            this.grpFileType.ResumeLayout( false );
            this.grpFileType.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingTypeTitle;
        private System.Windows.Forms.GroupBox grpLoggingType;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTypeAlways;
        private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoLoggingTypeTrigger;
        private System.Windows.Forms.Label lblLoggingType;
        private System.Windows.Forms.Label lblLoggingTypeAlways;
        private System.Windows.Forms.Label lblLoggingTypeTrigger;
        private System.Windows.Forms.GroupBox grpFileType;
        private System.Windows.Forms.Label label1;
    }
}
