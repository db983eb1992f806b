/*
 * A dialog for choosing one of five binary number output types (I16, I32, U16, U32, F32), which it
 * stores in an OutputTypeData object. The caller sets the properties, most importantly
 * OutputTypeData, before showing the form. On load, the stored type is shown by checking the
 * matching radio button, and the change flag is cleared. When the dialog closes with OK, the
 * checked button's type is written back. When it closes with Cancel after a change, a Yes/No
 * confirmation appears, and any answer other than Yes keeps the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.MOD.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.MOD.Common.MessageSource;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Owner.Command.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Owner.Command.Common.Parameters;
using GalleRex.Elvivia.SW1DNN_LLUTL.Owner.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Owner.DTO;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Classification;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.ClassificationMD;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Config.Factory;
using GalleRex.Elvivia.SW1DNN_LLUTL.Config.Definition;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.FX5CPU
{
	public class OutputTypeNumberForm_FX5CPU : DialogForm
	{

		/// <summary>
		/// Passed to CtrlError, together with the message id below, when showing the cancel
		/// confirmation.
		/// </summary>
		private const UInt16 CLASS_CODE = 774;

		/// <summary>
		/// エラー表示の固有コード
		/// </summary>
		private static class MessageIdDefine
		{
			public const ushort CTRL_ERROR_ID00000 = 0;
		}

		/// <summary>
		/// Set by DataChanged whenever any radio button's CheckedChanged fires, and cleared at the
		/// end of Load. It decides whether Cancel asks for confirmation.
		/// </summary>
		private bool isChanged = false;
		private SettingType _settingType;
		private int _settingIndex = -1;
		private DataType _dataType;
		private bool _isScaleTransform;
		private OutputTypeData _outputTypeData;
		private FileType _fileType = FileType.Binary;
		private DeviceType _deviceType = DeviceType.MC;
		private Control m_InpuCtrl = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private CustomRadioButton rdoNumberBinaryOutputTypeReal;
		private CustomRadioButton rdoNumberBinaryOutputTypeDWord;
		private CustomRadioButton rdoNumberBinaryOutputTypeWord;
		private CustomRadioButton rdoNumberBinaryOutputTypeDInt;
		private CustomRadioButton rdoNumberBinaryOutputTypeInt;

		#region Constructor

		public OutputTypeNumberForm_FX5CPU()
		{
			// スケール変換有無初期化
			this._isScaleTransform = false;

			InitializeComponent();

			this.isCheckActiveTextBox = false;
		}

		#endregion

		#region EventProc

		private void OutputTypeNumberForm_Load(object sender, EventArgs e)
		{
			DataManager dm = DataManager.GetInstance();
			if (this._outputTypeData == null)
			{
				this._outputTypeData = new OutputTypeData();
			}
			// Any value not listed here, including I16, selects the Int button.
			switch (this._outputTypeData.NumberBinOutputType)
			{
				case DataType.I32:
					rdoNumberBinaryOutputTypeDInt.BoolValue = true;
					break;
				case DataType.U16:
					rdoNumberBinaryOutputTypeWord.BoolValue = true;
					break;
				case DataType.U32:
					rdoNumberBinaryOutputTypeDWord.BoolValue = true;
					break;
				case DataType.F32:
					rdoNumberBinaryOutputTypeReal.BoolValue = true;
					break;
				case DataType.I16:
				default:
					rdoNumberBinaryOutputTypeInt.BoolValue = true;
					break;
			}

			// Cleared after the buttons are set so that the selection made by Load itself is not
			// treated as a user edit.
			this.isChanged = false;
		}

		private void OutputNumberForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The sender is this form, so DialogResult here is the value set by the clicked
			// button.
			Form fm = sender as Form;
			if (fm.DialogResult == DialogResult.OK)
			{
				// If the caller supplied no OutputTypeData, a new one is created, and the result
				// can be read back through the property.
				if (_outputTypeData == null) (_outputTypeData) = new OutputTypeData();
				// All five buttons share one parent, so only one is checked; if several were, the
				// last matching line would win.
				if (rdoNumberBinaryOutputTypeInt.BoolValue) _outputTypeData.NumberBinOutputType = DataType.I16;
				if (rdoNumberBinaryOutputTypeDInt.BoolValue) _outputTypeData.NumberBinOutputType = DataType.I32;
				if (rdoNumberBinaryOutputTypeWord.BoolValue) _outputTypeData.NumberBinOutputType = DataType.U16;
				if (rdoNumberBinaryOutputTypeDWord.BoolValue) _outputTypeData.NumberBinOutputType = DataType.U32;
				if (rdoNumberBinaryOutputTypeReal.BoolValue) _outputTypeData.NumberBinOutputType = DataType.F32;


				// 入力チェック
				bool result = CheckConsistency();
				if (!result)
				{
					// Cancelling the close keeps the dialog open.
					e.Cancel = true;
					return;
				}

			}
			else if (fm.DialogResult == DialogResult.Cancel)
			{
				// The confirmation appears only if something changed; answering Yes lets the close
				// continue.
				if (this.isChanged &&
					new CtrlError(
					  GuiIconIdType.Confirm
					, CLASS_CODE
					, MessageIdDefine.CTRL_ERROR_ID00000
					, Properties.Resources.DialogCancelConfirmMessage
					).ShowMessageBox(MessageBoxButtons.YesNo) != DialogResult.Yes
				)
				{
					// The text is saved before RollbackText and restored afterwards. The control
					// gets focus again with its current input kept and fully selected.
					if (this.m_InpuCtrl != null)
					{
						string sOriginalBuff = "";
						//-------------------------------------------------------
						// 入力中の値をロールバックする
						if (this.m_InpuCtrl is CustomTextBox)
						{
							sOriginalBuff = ((CustomTextBox)m_InpuCtrl).Text;// 変更される前の文字を覚えておく
							((CustomTextBox)m_InpuCtrl).RollbackText();
						}
						//-------------------------------------------------------
						this.m_InpuCtrl.Focus();
						//----------------------------------------------------------------------------------
						// 入力中の文字と選択状態を復元する
						if (this.m_InpuCtrl is CustomTextBox)
						{
							((CustomTextBox)m_InpuCtrl).Text = sOriginalBuff;
							((CustomTextBox)m_InpuCtrl).Select(0, sOriginalBuff.Length);
						}
						//----------------------------------------------------------------------------------

					}

					e.Cancel = true;
					return;
				}
				// Cleared only when the close actually goes ahead.
				m_InpuCtrl = null;
			}
		}
		#endregion

		#region Method

		private bool CheckConsistency()
		{
			return true;
		}

		/// <summary>
		/// The components container also owns the five radio buttons, because each was constructed
		/// with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void DataChanged(object sender, EventArgs e)
		{
			this.isChanged = true;
		}

		/// <summary>
		/// Both buttons carry a DialogResult, so clicking one sets the form's result before
		/// FormClosing reads it. AcceptButton makes Enter behave like OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTypeNumberForm_FX5CPU));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.rdoNumberBinaryOutputTypeReal = new CustomRadioButton(this.components);
			this.rdoNumberBinaryOutputTypeDWord = new CustomRadioButton(this.components);
			this.rdoNumberBinaryOutputTypeWord = new CustomRadioButton(this.components);
			this.rdoNumberBinaryOutputTypeDInt = new CustomRadioButton(this.components);
			this.rdoNumberBinaryOutputTypeInt = new CustomRadioButton(this.components);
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
			// OutputTypeNumberForm_FX5CPU
			// 
			this.AcceptButton = this.btnOk;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.rdoNumberBinaryOutputTypeReal);
			this.Controls.Add(this.rdoNumberBinaryOutputTypeDWord);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.rdoNumberBinaryOutputTypeWord);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.rdoNumberBinaryOutputTypeDInt);
			this.Controls.Add(this.rdoNumberBinaryOutputTypeInt);
			this.DialogAcceptButton = this.btnOk;
			this.DialogCancelButton = this.btnCancel;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OutputTypeNumberForm_FX5CPU";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OutputTypeNumberForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutputNumberForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region プロパティ
		/// <summary>
		/// 設定種別
		/// </summary>
		public SettingType SettingType
		{
			set { _settingType = value; }
		}

		/// <summary>
		/// 設定インデックス
		/// </summary>
		public int SettingIndex
		{
			set
			{
				_settingIndex = value;
			}
		}
		/// <summary>
		/// 型区分
		/// </summary>
		public DataType DataType
		{
			set { _dataType = value; }
		}

		/// <summary>
		/// スケール変換有無
		/// </summary>
		public bool IsScaleTransform
		{
			set { _isScaleTransform = value; }
		}
		/// <summary>
		/// OutputTypeData
		/// </summary>
		public OutputTypeData OutputTypeData
		{
			// When an instance is passed in, OK modifies that same object in place.
			set
			{
				this._outputTypeData = value;
			}
			get
			{
				return this._outputTypeData;
			}
		}
		/// <summary>
		/// FileType
		/// </summary>
		public FileType FileType
		{
			set
			{
				this._fileType = value;
			}
			get
			{
				return this._fileType;
			}
		}
		/// <summary>
		/// DeviceType
		/// </summary>
		public DeviceType DeviceType
		{
			set
			{
				this._deviceType = value;
			}
			get
			{
				return this._deviceType;
			}
		}
		#endregion
	}
}
