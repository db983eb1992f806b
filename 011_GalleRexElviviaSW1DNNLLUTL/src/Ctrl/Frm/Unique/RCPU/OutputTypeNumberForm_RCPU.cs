/*
 * A dialog that edits one OutputTypeData: the CSV number format (decimal, index, real decimal or
 * hex, plus a digit count of 0 to 14) and the binary output data type. The caller sets FileType,
 * DataType and OutputTypeData before the form loads, because Load and the first RedrawControls
 * pass read them. Load copies the data into the radio buttons and the digit box. RedrawControls
 * enables the group that matches the file type, and enables the digit box only for index or
 * real-decimal output. On OK, FormClosing validates and stores a new OutputTypeData for the caller
 * to read back. On Cancel with edits, it asks for confirmation first.
 */
using System;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Unique.RCPU
{
	/// <summary>
	/// 数値出力形式指定フォーム
	/// </summary>
	public partial class OutputTypeNumberForm_RCPU : DialogForm
	{
		/// <summary>
		/// クラスコード
		/// </summary>
		private const ushort CLASS_CODE = 774;

		/// <summary>
		/// データの変更がされたか
		/// </summary>
		private bool isChanged;
		/// <summary>
		/// ロギング/サンプリング設定種別
		/// </summary>
		private SettingType	_settingType;
		/// <summary>
		/// 設定インデックス
		/// </summary>
		private int			_settingIndex = -1;
		/// <summary>
		/// データ型
		/// </summary>
		private DataType	_dataType;
		/// <summary>
		/// スケーリング変換フラグ
		/// </summary>
		private bool		_isScaleTransform = false;
		/// <summary>
		/// 数値出力形式
		/// </summary>
		private OutputTypeData	_outputTypeData;
		/// <summary>
		/// エラーの出たコントロールを保存
		/// </summary>
		private Control			m_InpuCtrl;
		/// <summary>
		/// ファイルタイプ
		/// </summary>
		private FileType		_fileType;
		/// <summary>
		/// CPU種別
		/// </summary>
		private DeviceType		_deviceType = DeviceType.RCPU;

		/// <summary>
		/// インスタンス
		/// </summary>
		public OutputTypeNumberForm_RCPU()
		{
			InitializeComponent();

			// Runs after InitializeComponent, so it replaces the ItemName that the designer
			// assigned to the digit box.
			this.txtDigit.ItemName = Properties.Resources.OutputTypeNumberFormTxtDigitItemName;
			//初期化
			_isScaleTransform = false;
			isCheckActiveTextBox = false;
		}

		/// <summary>
		/// 数値出力形式設定フォームロード
		/// </summary>
		private void OutputTypeNumberForm_Load( object sender, EventArgs e )
		{
			DataManager dm = DataManager.GetInstance();

			// データがない場合は新規で作成
			if( this._outputTypeData == null )
			{
				// With no data from the caller, the defaults of a fresh OutputTypeData fill the
				// controls.
				this._outputTypeData = new OutputTypeData();
			}

			OutputTypeData dat = this._outputTypeData;

			//CSV形式設定
			rdoNumberCsvOutputTypeDecimal.BoolValue		= ( dat.NumberCsvOutputType == NumberCsvOutputType.NumberCsvOutputTypeDecimal );
			// Setting BoolValue can raise the CheckedChanged handlers wired to DataChanged, which
			// is why isChanged is cleared at the end of Load.
			rdoNumberCsvOutputTypeIndex.BoolValue		= ( dat.NumberCsvOutputType == NumberCsvOutputType.NumberCsvOutputTypeIndex );
			rdoNumberCsvOutputTypeRealDecimal.BoolValue = ( dat.NumberCsvOutputType == NumberCsvOutputType.NumberCsvOutputTypeRealDecimal );
			rdoNumberCsvOutputTypeHex.BoolValue 		= ( dat.NumberCsvOutputType == NumberCsvOutputType.NumberCsvOutputTypeHex );

			//有効精度
			this.txtDigit.IntValue = dat.IDigit;

			//バイナリ形式
			switch( this._outputTypeData.NumberBinOutputType )
			{
				// Types not listed here, such as SHORT, fall to the default case and check the Int
				// button; this mirrors the OK path, which writes SHORT for that button.
				case DataType.LONG:
					this.rdoNumberBinaryOutputTypeDInt.BoolValue = true;
					break;
				case DataType.WORD:
					this.rdoNumberBinaryOutputTypeWord.BoolValue = true;
					break;
				case DataType.DWORD:
					this.rdoNumberBinaryOutputTypeDWord.BoolValue = true;
					break;
				case DataType.FLOAT:
					this.rdoNumberBinaryOutputTypeReal.BoolValue = true;
					break;
				case DataType.DOUBLE:
					this.rdoNumberBinaryOutputTypeDReal.BoolValue = true;
					break;
				default:
					this.rdoNumberBinaryOutputTypeInt.BoolValue = true;
					break;
			}

			// A null sender makes RedrawControls run its first-layout pass as well as the
			// digit-box pass.
			this.RedrawControls( null );

			// Marks the freshly loaded state as unedited, so Cancel closes without asking until
			// the user changes something.
			this.isChanged = false;
		}

		/// <summary>
		/// 数値出力形式設定フォーム出た後
		/// </summary>
		private void OutputNumberForm_FormClosing( object sender, FormClosingEventArgs e )
		{
			// The sender is this form, so this tests the result set by the OK or Cancel button.
			if( ( ( Form )sender ).DialogResult == System.Windows.Forms.DialogResult.OK )
			{
				//O Kを押した場合
				// 入力チェック
				if( !this.CheckRequired() )
				{
					// Cancelling the close keeps the dialog open with the focus where
					// CheckRequired left it.
					e.Cancel = true;
					return;
				}

				//最新データに転送し、整合性をチェック
				OutputTypeData dat = new OutputTypeData();

				// Each checked button overwrites the value, so the last checked one in this order
				// wins; if none is checked, the value from the new OutputTypeData stays.
				if( this.rdoNumberCsvOutputTypeDecimal.BoolValue )
				{
					dat.NumberCsvOutputType = NumberCsvOutputType.NumberCsvOutputTypeDecimal;
				}
				if( rdoNumberCsvOutputTypeIndex.BoolValue )
				{
					dat.NumberCsvOutputType = NumberCsvOutputType.NumberCsvOutputTypeIndex;
				}
				if( this.rdoNumberCsvOutputTypeRealDecimal.BoolValue )
				{
					dat.NumberCsvOutputType = NumberCsvOutputType.NumberCsvOutputTypeRealDecimal;
				}
				if( this.rdoNumberCsvOutputTypeHex.BoolValue )
				{
					dat.NumberCsvOutputType = NumberCsvOutputType.NumberCsvOutputTypeHex;
				}

				//有効精度取得
				//桁数:0～14桁
				dat.IDigit = this.txtDigit.IntValue;

				// The same object receives the binary type below, and it is already stored before
				// CheckConsistency runs.
				this._outputTypeData = dat;

				if( this.rdoNumberBinaryOutputTypeInt.BoolValue )
				{
					dat.NumberBinOutputType = DataType.SHORT;
				}
				if( this.rdoNumberBinaryOutputTypeDInt.BoolValue )
				{
					dat.NumberBinOutputType = DataType.LONG;
				}
				if( this.rdoNumberBinaryOutputTypeWord.BoolValue )
				{
					dat.NumberBinOutputType = DataType.WORD;
				}
				if( this.rdoNumberBinaryOutputTypeDWord.BoolValue )
				{
					dat.NumberBinOutputType = DataType.DWORD;
				}
				if( this.rdoNumberBinaryOutputTypeReal.BoolValue )
				{
					dat.NumberBinOutputType = DataType.FLOAT;
				}
				if( this.rdoNumberBinaryOutputTypeDReal.BoolValue )
				{
					dat.NumberBinOutputType = DataType.DOUBLE;
				}

				if( !this.CheckConsistency() )
				{
					e.Cancel = true;
					return;
				}
			}
			else if( ( ( Form )sender ).DialogResult == System.Windows.Forms.DialogResult.Cancel )
			{
				// Without edits, Cancel closes immediately.
				if( isChanged )
				{
					// キャンセル確認メッセージ表示
					CtrlError ctrlError = new CtrlError(
						(GuiIconIdType)IconIdType.QuestionIconType,
						CLASS_CODE,
						( ushort )0,
						Properties.Resources.DialogCancelConfirmMessage );
					// Only Yes accepts discarding the edits; any other answer keeps the dialog
					// open.
					DialogResult result = ctrlError.ShowMessageBox( MessageBoxButtons.YesNo );
					//YES以外
					if( result != System.Windows.Forms.DialogResult.Yes )
					{
						if( m_InpuCtrl != null )
						{
							// The typed text is saved, the box rolls back to its last valid value,
							// and after focusing it the typed text is shown again fully selected,
							// so the user resumes editing what they entered.
							string historyStr = "";

							// 入力中の文字列を退避し、直前の有効な値に戻す
							if(m_InpuCtrl is Ctrl.Component.CustomTextBox)
							{
								historyStr = ((Ctrl.Component.CustomTextBox)m_InpuCtrl).Text;
								((Ctrl.Component.CustomTextBox)m_InpuCtrl).RollbackText();
							}

							// フォーカスを当てる
							m_InpuCtrl.Focus();
							// 退避した文字列を再度表示する
							if(m_InpuCtrl is Ctrl.Component.CustomTextBox)
							{
								((Ctrl.Component.CustomTextBox)m_InpuCtrl).Text = historyStr;
								((Ctrl.Component.CustomTextBox)m_InpuCtrl).Select(0, historyStr.Length);
							}
						}

						e.Cancel = true;
						return;
					}
				}
				// Once the cancel goes ahead, the control saved by txtDigit_Validating is dropped.
				m_InpuCtrl		= null;
			}
		}

		/// <summary>
		/// 必須チェック(入力チェック： [Ok]押下時)
		/// </summary>
		/// <returns>
		/// 入力チェック結果
		/// </returns>
		private bool CheckRequired()
		{
			bool ret = true;

			// The digit count is required only for index or real-decimal output with the box
			// enabled; other CSV types skip this check.
			if( this.rdoNumberCsvOutputTypeIndex.BoolValue || this.rdoNumberCsvOutputTypeRealDecimal.BoolValue )
			{
				if( this.txtDigit.Enabled )		//有効精度入力部分の場合。
				{
					// On failure, the box shows the same error message whichever check fails, and
					// the focus returns to it.
					ret = this.txtDigit.TextBoxValidating(
												"" ,
												(GuiIconIdType)IconIdType.InformationIconType,
												Properties.Resources.OutputTypNumErrMsg ,
												(GuiIconIdType)IconIdType.InformationIconType,
												Properties.Resources.OutputTypNumErrMsg ,
												(GuiIconIdType)IconIdType.InformationIconType );
					if( !ret )
					{
						this.txtDigit.Focus();
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// 整合性チェック(入力チェック： [Ok]押下時)
		/// </summary>
		/// <returns>
		/// 入力チェック結果
		/// </returns>
		private bool CheckConsistency()
		{
			bool ret = true;

			return ret;
		}

		/// <summary>
		/// チェックボタンチェック状態変更
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			//再描画
			this.RedrawControls( sender );

			//データの変更がされたフラグ
			this.isChanged = true;
		}


		/// <summary>
		/// 画面部分の再描画
		/// </summary>
		private void RedrawControls( object sender )
		{
			// 画面表示部分
			// 初回レイアウト
			if( sender == null )
			{
				// Hex output is offered only when the data type is WORD or DWORD; for example,
				// FLOAT disables it. This runs only on the first layout, so nothing here
				// re-enables it.
				if(( this._dataType != DataType.WORD )
				&& ( this._dataType != DataType.DWORD ))
				{
					this.rdoNumberCsvOutputTypeHex.Enabled = false;
				}

				// ファイルタイプ別状態
				//		BINARYファイルの場合
				if( this._fileType == FileType.BINARY )
				{
					// Only BINARY counts as binary; every other file type enables the CSV group
					// instead.
					this.grpCsv.Enabled = false;
					this.grpBinary.Enabled = true;
				}
				else
				{
					//		CSVファイルの場合
					this.grpCsv.Enabled = true;
					this.grpBinary.Enabled = false;
				}
			}
			// CSV形式(実数)チェック時出力
			// Index出力チェック時出力
			if( sender == null || sender == this.rdoNumberCsvOutputTypeRealDecimal || sender == this.rdoNumberCsvOutputTypeIndex )
			{
				// For binary files the digit box keeps whatever state it had.
				if( this._fileType != FileType.BINARY )
				{
					if( this.rdoNumberCsvOutputTypeRealDecimal.Checked ||
						this.rdoNumberCsvOutputTypeIndex.Checked )
					{
						this.txtDigit.Enabled = true;
					}
					else
					{
						// 無効な状態になる前にテキストボックスの値が不正な場合、初期化する
						if(this.txtDigit.TextBoxValidating() != 0u)
						{
							this.txtDigit.IntValue = 0;
						}
						this.txtDigit.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// ロギング/サンプリング設定種別
		/// </summary>
		public SettingType SettingType
		{
			set
			{
				this._settingType = value;
			}
		}

		/// <summary>
		/// 設定インデックス
		/// </summary>
		public int SettingIndex
		{
			set
			{
				this._settingIndex = value;
			}
		}

		/// <summary>
		/// データ型
		/// </summary>
		public DataType DataType
		{
			set
			{
				// Read only in the first RedrawControls pass, to decide whether hex is allowed.
				this._dataType = value;
			}
		}

		/// <summary>
		/// スケーリング変換フラグ
		/// </summary>
		public bool IsScaleTransform
		{
			set
			{
				this._isScaleTransform = value;
			}
		}

		/// <summary>
		/// 数値出力形式
		/// </summary>
		public OutputTypeData OutputTypeData
		{
			get
			{
				// After an OK close, this returns the new object built in FormClosing, not the one
				// the caller passed in.
				return this._outputTypeData;
			}
			set
			{
				this._outputTypeData = value;
			}
		}

		/// <summary>
		/// ファイルタイプ
		/// </summary>
		public FileType FileType
		{
			get
			{
				return this._fileType;
			}
			set
			{
				// Decides which group the first RedrawControls pass enables.
				this._fileType = value;
			}
		}

		/// <summary>
		/// CPU種別
		/// </summary>
		public DeviceType DeviceType
		{
			get
			{
				return this._deviceType;
			}
			set
			{
				this._deviceType = value;
			}
		}

		/// <summary>
		/// 有効精度
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtDigit_Validating( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// キャンセルボタンへの遷移時はチェックせずにコントロールを保存
			if ( this.ActiveControl == this.btnCancel )
			{
				// The value is not checked here, so an invalid entry cannot block the Cancel
				// button; the saved control lets FormClosing restore and refocus it if the user
				// declines to discard.
				m_InpuCtrl = this.txtDigit;
			}
			else if( (this.ActiveControl != this.rdoNumberCsvOutputTypeDecimal)
					&& (this.ActiveControl != this.rdoNumberCsvOutputTypeHex) )
			{
				//チェック
				if( !this.txtDigit.TextBoxValidating(
												"" ,
												(GuiIconIdType)IconIdType.InformationIconType,
												Properties.Resources.OutputTypNumErrMsg ,
												(GuiIconIdType)IconIdType.InformationIconType,
												Properties.Resources.OutputTypNumErrMsg ,
												(GuiIconIdType)IconIdType.InformationIconType ) )
				{
					// Cancelling validation keeps the focus in the digit box until it holds a
					// valid count.
					e.Cancel = true;
					return;
				}
			}
		}
	}
}
