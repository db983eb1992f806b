using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
    partial class SaveFileAddForm_Easy_RCPU
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveFileAddForm_Easy_RCPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblFileAddName = new System.Windows.Forms.Label();
            this.chkFileAddName = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox( this.components );
            this.chkFileAddDate = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox( this.components );
            this.chkFileAddTime = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCheckBox( this.components );
            this.lblSaveFileExample = new System.Windows.Forms.Label();
            this.txtSaveFileExample = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomCharTextBox();
            this.grpSaveFileNameDateType = new System.Windows.Forms.GroupBox();
            this.lblSaveFileNameDateTypeFileCreate = new System.Windows.Forms.Label();
            this.lblSaveFileNameDateTypeCondition = new System.Windows.Forms.Label();
            this.rdoSaveFileNameDateTypeFileCreate = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton( this.components );
            this.rdoSaveFileNameDateTypeCondition = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton( this.components );
            this.grpSaveFileNameDateType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources( this.btnOk , "btnOk" );
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources( this.btnCancel , "btnCancel" );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblFileAddName
            // 
            resources.ApplyResources( this.lblFileAddName , "lblFileAddName" );
            this.lblFileAddName.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblFileAddName.Name = "lblFileAddName";
            // 
            // chkFileAddName
            // 
            resources.ApplyResources( this.chkFileAddName , "chkFileAddName" );
            this.chkFileAddName.BoolValue = false;
            this.chkFileAddName.Name = "chkFileAddName";
            this.chkFileAddName.UseVisualStyleBackColor = true;
            this.chkFileAddName.CheckedChanged += new System.EventHandler( this.DataChanged );
            // 
            // chkFileAddDate
            // 
            resources.ApplyResources( this.chkFileAddDate , "chkFileAddDate" );
            this.chkFileAddDate.BoolValue = false;
            this.chkFileAddDate.Name = "chkFileAddDate";
            this.chkFileAddDate.UseVisualStyleBackColor = true;
            this.chkFileAddDate.CheckedChanged += new System.EventHandler( this.DataChanged );
            // 
            // chkFileAddTime
            // 
            resources.ApplyResources( this.chkFileAddTime , "chkFileAddTime" );
            this.chkFileAddTime.BoolValue = false;
            this.chkFileAddTime.Name = "chkFileAddTime";
            this.chkFileAddTime.UseVisualStyleBackColor = true;
            this.chkFileAddTime.CheckedChanged += new System.EventHandler( this.DataChanged );
            // 
            // lblSaveFileExample
            // 
            resources.ApplyResources( this.lblSaveFileExample , "lblSaveFileExample" );
            this.lblSaveFileExample.Name = "lblSaveFileExample";
            // 
            // txtSaveFileExample
            // 
            this.txtSaveFileExample.BaseWndPrcFlg = false;
            resources.ApplyResources( this.txtSaveFileExample , "txtSaveFileExample" );
            this.txtSaveFileExample.InputKanaFlg = false;
            this.txtSaveFileExample.IsRequired = false;
            this.txtSaveFileExample.ItemName = global::GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.FileBrowseErrMsg;
            this.txtSaveFileExample.Name = "txtSaveFileExample";
            this.txtSaveFileExample.ReadOnly = true;
            this.txtSaveFileExample.TabStop = false;
            // 
            // grpSaveFileNameDateType
            // 
            this.grpSaveFileNameDateType.Controls.Add( this.lblSaveFileNameDateTypeFileCreate );
            this.grpSaveFileNameDateType.Controls.Add( this.lblSaveFileNameDateTypeCondition );
            this.grpSaveFileNameDateType.Controls.Add( this.rdoSaveFileNameDateTypeFileCreate );
            this.grpSaveFileNameDateType.Controls.Add( this.rdoSaveFileNameDateTypeCondition );
            resources.ApplyResources( this.grpSaveFileNameDateType , "grpSaveFileNameDateType" );
            this.grpSaveFileNameDateType.Name = "grpSaveFileNameDateType";
            this.grpSaveFileNameDateType.TabStop = false;
            // 
            // lblSaveFileNameDateTypeFileCreate
            // 
            resources.ApplyResources( this.lblSaveFileNameDateTypeFileCreate , "lblSaveFileNameDateTypeFileCreate" );
            this.lblSaveFileNameDateTypeFileCreate.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateTypeFileCreate.Name = "lblSaveFileNameDateTypeFileCreate";
            // 
            // lblSaveFileNameDateTypeCondition
            // 
            resources.ApplyResources( this.lblSaveFileNameDateTypeCondition , "lblSaveFileNameDateTypeCondition" );
            this.lblSaveFileNameDateTypeCondition.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblSaveFileNameDateTypeCondition.Name = "lblSaveFileNameDateTypeCondition";
            // 
            // rdoSaveFileNameDateTypeFileCreate
            // 
            resources.ApplyResources( this.rdoSaveFileNameDateTypeFileCreate , "rdoSaveFileNameDateTypeFileCreate" );
            this.rdoSaveFileNameDateTypeFileCreate.BoolValue = false;
            this.rdoSaveFileNameDateTypeFileCreate.Name = "rdoSaveFileNameDateTypeFileCreate";
            this.rdoSaveFileNameDateTypeFileCreate.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameDateTypeFileCreate.CheckedChanged += new System.EventHandler( this.DataChanged );
            // 
            // rdoSaveFileNameDateTypeCondition
            // 
            resources.ApplyResources( this.rdoSaveFileNameDateTypeCondition , "rdoSaveFileNameDateTypeCondition" );
            this.rdoSaveFileNameDateTypeCondition.BoolValue = false;
            this.rdoSaveFileNameDateTypeCondition.Name = "rdoSaveFileNameDateTypeCondition";
            this.rdoSaveFileNameDateTypeCondition.UseVisualStyleBackColor = true;
            this.rdoSaveFileNameDateTypeCondition.CheckedChanged += new System.EventHandler( this.DataChanged );
            // 
            // SaveFileAddForm_Easy_RCPU
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources( this , "$this" );
            this.Controls.Add( this.grpSaveFileNameDateType );
            this.Controls.Add( this.txtSaveFileExample );
            this.Controls.Add( this.lblSaveFileExample );
            this.Controls.Add( this.chkFileAddTime );
            this.Controls.Add( this.chkFileAddDate );
            this.Controls.Add( this.chkFileAddName );
            this.Controls.Add( this.lblFileAddName );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOk );
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFileAddForm_Easy_RCPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.SaveFileAddForm_Easy_RCPU_FormClosing );
            this.Load += new System.EventHandler( this.SaveFileAddForm_Easy_RCPU_Load );
            this.grpSaveFileNameDateType.ResumeLayout( false );
            this.grpSaveFileNameDateType.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
        /// <summary>OKボタン<Rseries_Easy/>（名称変更）</summary>
        private System.Windows.Forms.Button btnOk;

        /// <summary>キャンセルボタン<Rseries_Easy/>（名称変更）</summary>
        private System.Windows.Forms.Button btnCancel;

        private System.Windows.Forms.Label lblFileAddName;

        /// <summary>ファイル名に反映カスタムチェックボックス</summary>
        private CustomCheckBox chkFileAddName;
        /// <summary>日にちに反映カスタムチェックボックス</summary>
        private CustomCheckBox chkFileAddDate;
        /// <summary>時刻に反映カスタムチェックボックス</summary>
        private CustomCheckBox chkFileAddTime;
        /// <summary>保存ファイル名の例ラベル</summary>
        private System.Windows.Forms.Label lblSaveFileExample;
        /// <summary>保存ファイル名の例カスタムテキストボックス</summary>
        private CustomCharTextBox txtSaveFileExample;
        /// <summary>ファイル名の日付の種類選択</summary>
        private System.Windows.Forms.GroupBox grpSaveFileNameDateType;
        /// <summary>日付の種類_ファイル作成日ラベル</summary>
        private System.Windows.Forms.Label lblSaveFileNameDateTypeFileCreate;
        /// <summary>日付の種類_設定ラベル</summary>
        private System.Windows.Forms.Label lblSaveFileNameDateTypeCondition;
        /// <summary>保存ファイル名の日付の種類_ファイル作成日ラジオボタン</summary>
        private CustomRadioButton rdoSaveFileNameDateTypeFileCreate;
        /// <summary>保存ファイル名の日付の種類_設定ラジオボタン</summary>
        private CustomRadioButton rdoSaveFileNameDateTypeCondition;
    }
}
