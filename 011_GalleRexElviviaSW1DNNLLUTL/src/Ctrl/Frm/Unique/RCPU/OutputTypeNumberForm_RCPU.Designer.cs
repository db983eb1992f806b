using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU {
	public partial class OutputTypeNumberForm_RCPU : DialogForm
	{
	    /// <summary>
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;

	    /// <summary>
	    /// Clean up any resources being used.
	    /// </summary>
	    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	    protected override void Dispose( bool disposing )
	    {
	        if( disposing && ( components != null ) )
	        {
	            components.Dispose();
	        }
	        base.Dispose( disposing );
	    }


	    #region Windows Form Designer generated code

	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
	    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTypeNumberForm_RCPU));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpCsv = new System.Windows.Forms.GroupBox();
            this.rdoNumberCsvOutputTypeRealDecimal = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoNumberCsvOutputTypeDecimal = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoNumberCsvOutputTypeIndex = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.lblDigit = new System.Windows.Forms.Label();
            this.txtDigit = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox();
            this.lblDigitUnit = new System.Windows.Forms.Label();
            this.rdoNumberCsvOutputTypeHex = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.grpBinary = new System.Windows.Forms.GroupBox();
            this.rdoNumberBinaryOutputTypeDReal = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoNumberBinaryOutputTypeReal = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoNumberBinaryOutputTypeDWord = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoNumberBinaryOutputTypeWord = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoNumberBinaryOutputTypeDInt = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.rdoNumberBinaryOutputTypeInt = new GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton(this.components);
            this.grpCsv.SuspendLayout();
            this.grpBinary.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AccessibleDescription = null;
            this.btnOk.AccessibleName = null;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.BackgroundImage = null;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpCsv
            // 
            this.grpCsv.AccessibleDescription = null;
            this.grpCsv.AccessibleName = null;
            resources.ApplyResources(this.grpCsv, "grpCsv");
            this.grpCsv.BackgroundImage = null;
            this.grpCsv.Controls.Add(this.rdoNumberCsvOutputTypeRealDecimal);
            this.grpCsv.Controls.Add(this.rdoNumberCsvOutputTypeDecimal);
            this.grpCsv.Controls.Add(this.rdoNumberCsvOutputTypeIndex);
            this.grpCsv.Controls.Add(this.lblDigit);
            this.grpCsv.Controls.Add(this.txtDigit);
            this.grpCsv.Controls.Add(this.lblDigitUnit);
            this.grpCsv.Controls.Add(this.rdoNumberCsvOutputTypeHex);
            this.grpCsv.Font = null;
            this.grpCsv.Name = "grpCsv";
            this.grpCsv.TabStop = false;
            // 
            // rdoNumberCsvOutputTypeRealDecimal
            // 
            this.rdoNumberCsvOutputTypeRealDecimal.AccessibleDescription = null;
            this.rdoNumberCsvOutputTypeRealDecimal.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberCsvOutputTypeRealDecimal, "rdoNumberCsvOutputTypeRealDecimal");
            this.rdoNumberCsvOutputTypeRealDecimal.BackgroundImage = null;
            this.rdoNumberCsvOutputTypeRealDecimal.BoolValue = false;
            this.rdoNumberCsvOutputTypeRealDecimal.Name = "rdoNumberCsvOutputTypeRealDecimal";
            this.rdoNumberCsvOutputTypeRealDecimal.TabStop = true;
            this.rdoNumberCsvOutputTypeRealDecimal.UseVisualStyleBackColor = true;
            this.rdoNumberCsvOutputTypeRealDecimal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoNumberCsvOutputTypeDecimal
            // 
            this.rdoNumberCsvOutputTypeDecimal.AccessibleDescription = null;
            this.rdoNumberCsvOutputTypeDecimal.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberCsvOutputTypeDecimal, "rdoNumberCsvOutputTypeDecimal");
            this.rdoNumberCsvOutputTypeDecimal.BackgroundImage = null;
            this.rdoNumberCsvOutputTypeDecimal.BoolValue = false;
            this.rdoNumberCsvOutputTypeDecimal.Name = "rdoNumberCsvOutputTypeDecimal";
            this.rdoNumberCsvOutputTypeDecimal.TabStop = true;
            this.rdoNumberCsvOutputTypeDecimal.UseVisualStyleBackColor = true;
            this.rdoNumberCsvOutputTypeDecimal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoNumberCsvOutputTypeIndex
            // 
            this.rdoNumberCsvOutputTypeIndex.AccessibleDescription = null;
            this.rdoNumberCsvOutputTypeIndex.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberCsvOutputTypeIndex, "rdoNumberCsvOutputTypeIndex");
            this.rdoNumberCsvOutputTypeIndex.BackgroundImage = null;
            this.rdoNumberCsvOutputTypeIndex.BoolValue = false;
            this.rdoNumberCsvOutputTypeIndex.Name = "rdoNumberCsvOutputTypeIndex";
            this.rdoNumberCsvOutputTypeIndex.TabStop = true;
            this.rdoNumberCsvOutputTypeIndex.UseVisualStyleBackColor = true;
            this.rdoNumberCsvOutputTypeIndex.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDigit
            // 
            this.lblDigit.AccessibleDescription = null;
            this.lblDigit.AccessibleName = null;
            resources.ApplyResources(this.lblDigit, "lblDigit");
            this.lblDigit.Name = "lblDigit";
            // 
            // txtDigit
            // 
            this.txtDigit.AccessibleDescription = null;
            this.txtDigit.AccessibleName = null;
            resources.ApplyResources(this.txtDigit, "txtDigit");
            this.txtDigit.BackgroundImage = null;
            this.txtDigit.BaseWndPrcFlg = false;
            this.txtDigit.InputKanaFlg = false;
            this.txtDigit.IntValue = 0;
            this.txtDigit.IsRequired = true;
            this.txtDigit.ItemName = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            this.txtDigit.Max = 14;
            this.txtDigit.Min = 0;
            this.txtDigit.Name = "txtDigit";
            this.txtDigit.StringValue = "";
            this.txtDigit.StrNumberCheckErrMsg = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources.LoggingCsvControlTxtFileCommentTxtFileComment;
            this.txtDigit.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtDigit.Validating += new System.ComponentModel.CancelEventHandler(this.txtDigit_Validating);
            // 
            // lblDigitUnit
            // 
            this.lblDigitUnit.AccessibleDescription = null;
            this.lblDigitUnit.AccessibleName = null;
            resources.ApplyResources(this.lblDigitUnit, "lblDigitUnit");
            this.lblDigitUnit.Font = null;
            this.lblDigitUnit.Name = "lblDigitUnit";
            // 
            // rdoNumberCsvOutputTypeHex
            // 
            this.rdoNumberCsvOutputTypeHex.AccessibleDescription = null;
            this.rdoNumberCsvOutputTypeHex.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberCsvOutputTypeHex, "rdoNumberCsvOutputTypeHex");
            this.rdoNumberCsvOutputTypeHex.BackgroundImage = null;
            this.rdoNumberCsvOutputTypeHex.BoolValue = false;
            this.rdoNumberCsvOutputTypeHex.Name = "rdoNumberCsvOutputTypeHex";
            this.rdoNumberCsvOutputTypeHex.TabStop = true;
            this.rdoNumberCsvOutputTypeHex.UseVisualStyleBackColor = true;
            this.rdoNumberCsvOutputTypeHex.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // grpBinary
            // 
            this.grpBinary.AccessibleDescription = null;
            this.grpBinary.AccessibleName = null;
            resources.ApplyResources(this.grpBinary, "grpBinary");
            this.grpBinary.BackgroundImage = null;
            this.grpBinary.Controls.Add(this.rdoNumberBinaryOutputTypeDReal);
            this.grpBinary.Controls.Add(this.rdoNumberBinaryOutputTypeReal);
            this.grpBinary.Controls.Add(this.rdoNumberBinaryOutputTypeDWord);
            this.grpBinary.Controls.Add(this.rdoNumberBinaryOutputTypeWord);
            this.grpBinary.Controls.Add(this.rdoNumberBinaryOutputTypeDInt);
            this.grpBinary.Controls.Add(this.rdoNumberBinaryOutputTypeInt);
            this.grpBinary.Font = null;
            this.grpBinary.Name = "grpBinary";
            this.grpBinary.TabStop = false;
            // 
            // rdoNumberBinaryOutputTypeDReal
            // 
            this.rdoNumberBinaryOutputTypeDReal.AccessibleDescription = null;
            this.rdoNumberBinaryOutputTypeDReal.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberBinaryOutputTypeDReal, "rdoNumberBinaryOutputTypeDReal");
            this.rdoNumberBinaryOutputTypeDReal.BackgroundImage = null;
            this.rdoNumberBinaryOutputTypeDReal.BoolValue = false;
            this.rdoNumberBinaryOutputTypeDReal.Name = "rdoNumberBinaryOutputTypeDReal";
            this.rdoNumberBinaryOutputTypeDReal.TabStop = true;
            this.rdoNumberBinaryOutputTypeDReal.UseVisualStyleBackColor = true;
            this.rdoNumberBinaryOutputTypeDReal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoNumberBinaryOutputTypeReal
            // 
            this.rdoNumberBinaryOutputTypeReal.AccessibleDescription = null;
            this.rdoNumberBinaryOutputTypeReal.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberBinaryOutputTypeReal, "rdoNumberBinaryOutputTypeReal");
            this.rdoNumberBinaryOutputTypeReal.BackgroundImage = null;
            this.rdoNumberBinaryOutputTypeReal.BoolValue = false;
            this.rdoNumberBinaryOutputTypeReal.Name = "rdoNumberBinaryOutputTypeReal";
            this.rdoNumberBinaryOutputTypeReal.TabStop = true;
            this.rdoNumberBinaryOutputTypeReal.UseVisualStyleBackColor = true;
            this.rdoNumberBinaryOutputTypeReal.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoNumberBinaryOutputTypeDWord
            // 
            this.rdoNumberBinaryOutputTypeDWord.AccessibleDescription = null;
            this.rdoNumberBinaryOutputTypeDWord.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberBinaryOutputTypeDWord, "rdoNumberBinaryOutputTypeDWord");
            this.rdoNumberBinaryOutputTypeDWord.BackgroundImage = null;
            this.rdoNumberBinaryOutputTypeDWord.BoolValue = false;
            this.rdoNumberBinaryOutputTypeDWord.Name = "rdoNumberBinaryOutputTypeDWord";
            this.rdoNumberBinaryOutputTypeDWord.TabStop = true;
            this.rdoNumberBinaryOutputTypeDWord.UseVisualStyleBackColor = true;
            this.rdoNumberBinaryOutputTypeDWord.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoNumberBinaryOutputTypeWord
            // 
            this.rdoNumberBinaryOutputTypeWord.AccessibleDescription = null;
            this.rdoNumberBinaryOutputTypeWord.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberBinaryOutputTypeWord, "rdoNumberBinaryOutputTypeWord");
            this.rdoNumberBinaryOutputTypeWord.BackgroundImage = null;
            this.rdoNumberBinaryOutputTypeWord.BoolValue = false;
            this.rdoNumberBinaryOutputTypeWord.Name = "rdoNumberBinaryOutputTypeWord";
            this.rdoNumberBinaryOutputTypeWord.TabStop = true;
            this.rdoNumberBinaryOutputTypeWord.UseVisualStyleBackColor = true;
            this.rdoNumberBinaryOutputTypeWord.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoNumberBinaryOutputTypeDInt
            // 
            this.rdoNumberBinaryOutputTypeDInt.AccessibleDescription = null;
            this.rdoNumberBinaryOutputTypeDInt.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberBinaryOutputTypeDInt, "rdoNumberBinaryOutputTypeDInt");
            this.rdoNumberBinaryOutputTypeDInt.BackgroundImage = null;
            this.rdoNumberBinaryOutputTypeDInt.BoolValue = false;
            this.rdoNumberBinaryOutputTypeDInt.Name = "rdoNumberBinaryOutputTypeDInt";
            this.rdoNumberBinaryOutputTypeDInt.TabStop = true;
            this.rdoNumberBinaryOutputTypeDInt.UseVisualStyleBackColor = true;
            this.rdoNumberBinaryOutputTypeDInt.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // rdoNumberBinaryOutputTypeInt
            // 
            this.rdoNumberBinaryOutputTypeInt.AccessibleDescription = null;
            this.rdoNumberBinaryOutputTypeInt.AccessibleName = null;
            resources.ApplyResources(this.rdoNumberBinaryOutputTypeInt, "rdoNumberBinaryOutputTypeInt");
            this.rdoNumberBinaryOutputTypeInt.BackgroundImage = null;
            this.rdoNumberBinaryOutputTypeInt.BoolValue = false;
            this.rdoNumberBinaryOutputTypeInt.Name = "rdoNumberBinaryOutputTypeInt";
            this.rdoNumberBinaryOutputTypeInt.TabStop = true;
            this.rdoNumberBinaryOutputTypeInt.UseVisualStyleBackColor = true;
            this.rdoNumberBinaryOutputTypeInt.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // OutputTypeNumberForm_RCPU
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.grpBinary);
            this.Controls.Add(this.grpCsv);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.DialogAcceptButton = this.btnOk;
            this.DialogCancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutputTypeNumberForm_RCPU";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.OutputTypeNumberForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputNumberForm_FormClosing);
            this.grpCsv.ResumeLayout(false);
            this.grpCsv.PerformLayout();
            this.grpBinary.ResumeLayout(false);
            this.grpBinary.PerformLayout();
            this.ResumeLayout(false);

	    }
	    #endregion

	    private System.Windows.Forms.Button btnOk;
	    private System.Windows.Forms.Button btnCancel;
	    private System.Windows.Forms.GroupBox grpCsv;
	    private System.Windows.Forms.GroupBox grpBinary;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberBinaryOutputTypeDReal;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberBinaryOutputTypeReal;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberBinaryOutputTypeDWord;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberBinaryOutputTypeWord;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberBinaryOutputTypeDInt;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberBinaryOutputTypeInt;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberCsvOutputTypeRealDecimal;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberCsvOutputTypeDecimal;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberCsvOutputTypeIndex;
	    private System.Windows.Forms.Label lblDigit;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomIntegerTextBox txtDigit;
	    private System.Windows.Forms.Label lblDigitUnit;
	    private GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component.CustomRadioButton rdoNumberCsvOutputTypeHex;
	}
}
