/*
 * Edits the save settings of one logging entry, chosen by _settingControl.SettingIndex, inside the
 * DataManager singleton. EnterPage calls StartChange, loads the stored LoggingSaveData into the
 * controls, sets numeric limits by memory type, and then checks the file name and format. Every
 * edit goes through DataChanged to RedrawControls, which enables or disables the dependent inputs
 * and rebuilds the preview file and folder names. The Validating handlers check single boxes as
 * focus leaves them. LeavePage runs CheckRequired, builds a new LoggingSaveData from the screen,
 * stores it in the shared array, runs CheckConsistency and then calls Commit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.PageCtrl.Unique.LHCPU
{
	/// <summary>ロギングの保存設定のレイアウトコントロールです。</summary>
	public class LoggingSaveControl_LHCPU : PageControl
	{
		// クラスコード
		private const ushort CLASS_CODE = 1291;

		// refCodeExc.vb				
		private const int SIMPLE_GRID_ROW = 1;     ///< 単項目設定グリッドの行
		/// <summary>
		/// These lower bounds only feed the min/max labels built in EnterPage. The text boxes get
		/// their own Min in InitializeComponent: FILE_MIN_SIZE for file size and a literal 1 for
		/// lines and count. Keep both places in step when changing a bound.
		/// </summary>
		public const int FILE_MIN_COUNT = 1;       ///< ファイル数の最小値（ログ設定）
		public const int LINE_MIN_COUNT = 1;       ///< 行数の最小値（ログ設定）
		public const int FILE_MIN_SIZE = 10;       ///< ファイル容量の最小値（ログ設定） 

        //*** SD120027
		public const int SD_MEMORY_FILE_MAX_COUNT = 65535;				///< ファイル数の最大値（ログ設定）
		/// <summary>
		/// EnterPage uses these limits whenever the memory type is not FunctionRegister. The file
		/// size and line values are also the designer-time Max of their boxes.
		/// </summary>
		public const int SD_MEMORY_LINE_MAX_COUNT = 65500;				///< 行数の最大値（ログ設定）
		public const int SD_MEMORY_FILE_MAX_SIZE = 16384;				///< ファイル容量の最大値（ログ設定）

        /// <summary>
        /// These limits are chosen when the memory type is FunctionRegister. The file count limit
        /// equals the SD one, so only the file size and line limits differ between the two memory
        /// types.
        /// </summary>
        public const int FUNCTION_MEMORY_FILE_MAX_COUNT = 65535;        ///< ファイル数の最大値（ログ設定）ファンクションメモリ
        public const int FUNCTION_MEMORY_LINE_MAX_COUNT = 12000;        ///< 行数の最大値（ログ設定）ファンクションメモリ
        public const int FUNCTION_MEMORY_FILE_MAX_SIZE = 1024;          ///< ファイル容量の最大値（ログ設定）ファンクションメモリ

		/// <summary>
		/// This container is passed to every custom radio and check box when it is created, and
		/// Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblLoggingSaveTitle;
		private System.Windows.Forms.GroupBox grpSaveFile;
		private System.Windows.Forms.GroupBox grpFileChange;
		private System.Windows.Forms.Label lblFileChange;
		private System.Windows.Forms.Label lblFileChangeTypeFileSize;
		private System.Windows.Forms.Label lblFileChangeTypeLine;
		private System.Windows.Forms.Label lblLineSizeUnit;
		private System.Windows.Forms.Label lblFileSizeUnit;
		private CustomRadioButton rdoFileChangeTypeFileSize;
		private CustomRadioButton rdoFileChangeTypeLine;
		private System.Windows.Forms.GroupBox grpSaveFileCount;
		private System.Windows.Forms.Label lblFileExcessTypeStop;
		private System.Windows.Forms.Label lblSaveFileCount;
		private System.Windows.Forms.Label lblFileExcessTypeOverwrite;
		private CustomRadioButton rdoFileExcessTypeStop;
		private System.Windows.Forms.Label lblFileExcessType;
		private CustomRadioButton rdoFileExcessTypeOverwrite;
		private System.Windows.Forms.Label lblFileCount;
		private System.Windows.Forms.GroupBox grpFileNameAdd;
		private System.Windows.Forms.Label lblFileNameAdd;
		private System.Windows.Forms.Label lblSaveFileExample;
		/// <summary>
		/// This read-only preview of the resulting file name is the length gauge for several
		/// checks. Whenever its TextLength exceeds its MaxLength, the edit that caused it is
		/// refused.
		/// </summary>
		private CustomCharTextBox txtSaveFileExample;
		private CustomCheckBox chkFileAddName;
		private System.Windows.Forms.GroupBox grpFileName;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.Label lblFileNameFooter;
		private CustomIntegerTextBox txtFileSize;
		private CustomIntegerTextBox txtLineSize;
		private CustomIntegerTextBox txtFileCount;
		private System.Windows.Forms.Label lblFileNameHeader;
		private CustomCheckBox chkFileAddTime;
		private CustomCheckBox chkFileAddDate;
		private System.Windows.Forms.GroupBox groupBox1;
		private CustomRadioButton rdoEasySetting;
		private System.Windows.Forms.Label lblFileFormat;
		private CustomRadioButton rdoUserSetting;
		private System.Windows.Forms.Label lblUserSettingDetail;
		private System.Windows.Forms.GroupBox grpSaveFolder;
		private System.Windows.Forms.Label lblSaveFolder;
		private System.Windows.Forms.Label lblSaveFolderExample;
		private CustomCharTextBox txtSaveFolderExample;
		private CustomCheckBox chkFolderAddTime;
		private CustomCheckBox chkFolderAddDate;
		private System.Windows.Forms.GroupBox grpSaveFileNameDateType;
		private System.Windows.Forms.Label lblSaveFileNameDateTypeFileCreate;
		private System.Windows.Forms.Label lblSaveFileNameDateTypeCondition;
		private CustomRadioButton rdoSaveFileNameDateTypeFileCreate;
		private CustomRadioButton rdoSaveFileNameDateTypeCondition;
		private CustomFileTextBoxRCPU txtFileName;
		private CustomFileFormatTextBoxRCPU txtFileFormat;
		private System.Windows.Forms.Label lblLineSizeUnitMinMax;
		private System.Windows.Forms.Label lblFileSizeUnitMinMax;
		private System.Windows.Forms.Label lblFileCountUnitMinMax;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public LoggingSaveControl_LHCPU()
		{
			// InitializeComponent must run first, because every following line sets properties on
			// controls it creates.
			InitializeComponent();

			// These replace the placeholder ItemName values set in the designer with the item
			// names from the resources.
			this.txtFileSize.ItemName			= Properties.Resources.LoggingSaveControlTxtFileSizeItemName;
			this.txtLineSize.ItemName			= Properties.Resources.LoggingSaveControlTxtLineSizeItemName;
			this.txtFileCount.ItemName			= Properties.Resources.LoggingSaveControlTxtFileCountItemName;
			this.txtSaveFileExample.ItemName	= Properties.Resources.LoggingSaveControlTxtSaveFileExampleItemName;
			this.txtFileName.ItemName			= Properties.Resources.LoggingSaveControlTxtFileNameItemName;
			// The character caps for the file name and format boxes are fixed here, not in the
			// designer.
			this.txtFileName.MaxLength			= 60;
			this.txtFileFormat.MaxLength		= 153;
		}

		/// <summary>
		///  ページに入る時の処理です。
		/// </summary>
		public override void EnterPage()
		{
			// The base class runs first. Everything below overwrites the control state from the
			// stored settings.
			base.EnterPage();

			// This flag is set back to true only when the file name or format check at the end of
			// this method fails.
			_isValidateErr = false;
			DataManager tempData = DataManager.GetInstance();
            // This starts the change set that LeavePage finishes with tempData.Commit once all
            // checks have passed.
            tempData.StartChange();

			// This index selects the LoggingSettingDataArray entry that the page edits. Every
			// later read and write uses the same slot.
			int iSettingIndex = _settingControl.SettingIndex;
			LoggingSaveData tempLoggingSaveData = tempData.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingSaveData;
			LoggingTypeData tempLoggingType = tempData.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingTypeData;

            int FileMaxSize;                               //*** ファイル容量の最大値
			int LineMaxCount;                              //*** 行数の最大値
			// The initial 65535 is overwritten in both branches below.
			int FileMaxCount = 65535;                       //*** ファイル数の最大値(固定)

            // For example, FunctionRegister gives a file size max of 1024 and a line max of 12000.
            // Any other memory type gives 16384 and 65500. The file count max is 65535 either way.
            if (tempLoggingType.MemoryType == MemoryType.FunctionRegister)       //*** ファンクションメモリの場合
            {
                FileMaxSize = FUNCTION_MEMORY_FILE_MAX_SIZE;
                LineMaxCount = FUNCTION_MEMORY_LINE_MAX_COUNT;
                FileMaxCount = FUNCTION_MEMORY_FILE_MAX_COUNT;
            }
            else                                              //*** SDメモリ
            {
                FileMaxSize = SD_MEMORY_FILE_MAX_SIZE;
                LineMaxCount = SD_MEMORY_LINE_MAX_COUNT;
                FileMaxCount = SD_MEMORY_FILE_MAX_COUNT;
            }

			// 値の範囲の最大値初期化
			this.txtFileSize.Max	= FileMaxSize;
			this.txtLineSize.Max	= LineMaxCount;
			this.txtFileCount.Max	= FileMaxCount;

			// 文字数制限初期化（指定域での一緒に保存）
			this.txtFileSize.MaxLength = FileMaxSize.ToString().Length;
			this.txtLineSize.MaxLength = LineMaxCount.ToString().Length;
			this.txtFileCount.MaxLength = FileMaxCount.ToString().Length;

			// 文字列初期化（値の範囲として存在）
			this.lblFileSizeUnitMinMax.Text = string.Format(Properties.Resources.FileSizeUnitMinMaxFormat, FILE_MIN_SIZE, FileMaxSize);
			this.lblLineSizeUnitMinMax.Text = string.Format(Properties.Resources.LineSizeUnitMinMaxFormat, LINE_MIN_COUNT, LineMaxCount);
			this.lblFileCountUnitMinMax.Text = string.Format(Properties.Resources.FileCountUnitMinMaxFormat, FILE_MIN_COUNT, FileMaxCount);
			// The message uses the box's Min from the designer (10) and the Max just set. For
			// example, a function-memory page reports 10 to 1024.
			this.txtFileSize.StrNumberCheckErrMsg = tempLoggingType.MemoryType == MemoryType.FunctionRegister ? string.Format(Properties.Resources.LoggingSaveFileSizeErrMsg3_FunctionMemory, this.txtFileSize.Min, this.txtFileSize.Max) : string.Format(Properties.Resources.LoggingSaveFileSizeErrMsg3, this.txtFileSize.Min, this.txtFileSize.Max);
			this.txtLineSize.StrNumberCheckErrMsg = tempLoggingType.MemoryType == MemoryType.FunctionRegister ? string.Format(Properties.Resources.LoggingSaveRowErrMsg3_FunctionMemory, this.txtLineSize.Min, this.txtLineSize.Max) : string.Format(Properties.Resources.LoggingSaveRowErrMsg3, this.txtLineSize.Min, this.txtLineSize.Max);
			// The file count message does not depend on the memory type, because the limit is the
			// same for both.
			this.txtFileCount.StrNumberCheckErrMsg = string.Format(Properties.Resources.LoggingSaveFileNumErrMsg3, this.txtFileCount.Min, this.txtFileCount.Max);

			// From here the stored LoggingSaveData is copied onto the controls. Each radio pair is
			// set from an enum comparison, so a value that matches neither option leaves both
			// unchecked.
			this.txtFileName.StringValue = tempLoggingSaveData.StrFileName;
			this.rdoFileChangeTypeLine.BoolValue			= (tempLoggingSaveData.FileChangeType == FileChangeType.Line);
			this.rdoFileChangeTypeFileSize.BoolValue		= (tempLoggingSaveData.FileChangeType == FileChangeType.FileSize);
			// Only the Defined logging type lets the user choose the file change type and the
			// excess behaviour. Every other type locks these radios.
			if (tempData.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingTypeData.LoggingType == LoggingType.Defined)
			{
				this.rdoFileChangeTypeLine.Enabled				= true;
				this.rdoFileChangeTypeFileSize.Enabled			= true;
				this.rdoFileExcessTypeOverwrite.Enabled			= true;
				this.rdoFileExcessTypeStop.Enabled				= true;
				this.lblFileExcessType.Enabled					= true;
			}
			else
			{
				this.rdoFileChangeTypeLine.Enabled				= false;
				this.rdoFileChangeTypeFileSize.Enabled			= false;
				this.rdoFileExcessTypeOverwrite.Enabled			= false;
				// For any logging type other than Defined, the excess behaviour is forced to
				// overwrite and the choice is disabled. BoolValue is set again further down from
				// the stored data, keeping overwrite for these types.
				this.rdoFileExcessTypeOverwrite.Checked			= true;		// 常時のみ渡す
				this.rdoFileExcessTypeStop.Enabled				= false;
				this.lblFileExcessType.Enabled					= false;
			}

			// Both sizes are loaded even though only one box ends up enabled. RedrawControls,
			// called below with null, then enables the box that matches the selected change type.
			this.txtLineSize.IntValue						= tempLoggingSaveData.ILineSize;
			this.txtFileSize.IntValue						= tempLoggingSaveData.IFileSize;
			this.chkFileAddName.BoolValue					= tempLoggingSaveData.BFileAddName;
			this.chkFileAddDate.BoolValue					= tempLoggingSaveData.BFileAddDate;
			this.chkFileAddTime.BoolValue					= tempLoggingSaveData.BFileAddTime;
			this.txtFileCount.IntValue						= tempLoggingSaveData.IFileCount;
			// For example, a stored value of Stop with a type other than Defined loads as
			// overwrite checked and stop unchecked.
			this.rdoFileExcessTypeOverwrite.BoolValue		= (tempLoggingSaveData.FileExcessType == FileExcessType.Overwrite) || (tempLoggingType.LoggingType != LoggingType.Defined);
			this.rdoFileExcessTypeStop.BoolValue			= (tempLoggingSaveData.FileExcessType == FileExcessType.Stop) && (tempLoggingType.LoggingType == LoggingType.Defined);

			// The easy and user options are set from SaveFileSettingType. The format box is filled
			// through Text even when the easy option will disable it.
			this.rdoEasySetting.BoolValue = (tempLoggingSaveData.SaveFileSettingType == SaveFileSettingType.Easy);
			this.rdoUserSetting.BoolValue = (tempLoggingSaveData.SaveFileSettingType == SaveFileSettingType.User);
			this.txtFileFormat.Text = tempLoggingSaveData.strSaveFileFormat;

			this.chkFolderAddDate.BoolValue					= tempLoggingSaveData.BFolderAddDate;
			this.chkFolderAddTime.BoolValue					= tempLoggingSaveData.BFolderAddTime;

			// The date-type radios are loaded here. RedrawControls later decides, through
			// GetSaveFileNameDateTypeEnabled, whether their group is enabled.
			this.rdoSaveFileNameDateTypeCondition.BoolValue		= (tempLoggingSaveData.SaveFileNameDateType == SaveFileNameDateType.Condition);
			this.rdoSaveFileNameDateTypeFileCreate.BoolValue	= (tempLoggingSaveData.SaveFileNameDateType == SaveFileNameDateType.FileCreate);

			// コントロールの再描画
			RedrawControls(null);

			// 各コントロールの状態を退避
			_isChanged = false;

			// _isChanged has been cleared after the redraw, so change events raised while loading
			// do not count as edits. When the user option is loaded without a connected PLC
			// series, selection moves to the easy option and the name and format checks below are
			// skipped.
			if (this.rdoUserSetting.BoolValue && !CheckSelectingUserSetting())
			{
				this.Select();
				this.Focus();
				this.rdoEasySetting.Select();
				return;
			}

			// This records the loaded text, so RollbackText after a failed check restores the
			// stored value instead of leaving an empty or partial edit.
			this.txtFileName.BackupText();
			// Check input of file name.
			if (this.txtFileName.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage4, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
			{
				// On failure the text is restored, selected and flagged through _isValidateErr.
				// Returning here skips the format check and the final SetText.
				this.txtFileName.RollbackText();
				this.txtFileName.SelectAll();
				_isValidateErr = true;
				return;
			}

			// The format text gets the same backup-then-validate treatment as the file name, and
			// its own error message.
			this.txtFileFormat.BackupText();
			// Check input of file format.
			if (this.txtFileFormat.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage5, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
			{
				this.txtFileFormat.RollbackText();
				this.txtFileFormat.Focus();
				this.txtFileFormat.SelectAll();
				_isValidateErr = true;
				return;
			}

			// The file name is written back through SetText only when both checks have passed.
			this.txtFileName.SetText(this.txtFileName.StringValue);
		}

		/// <summary>
		///  ページを出る時の処理です。
		/// </summary>
		/// <param name="isCanceled">true入力ページ変更可能、false入力ページ変えることキャンセル。</param>
		/// <param name="isRequiredCheck">必須チェックのチェックを行うかどうか。</param>
		public override void LeavePage(ref bool isCanceled, bool isRequiredCheck)
		{
			// The base class may already cancel the page change. In that case nothing on this page
			// is checked or written.
			base.LeavePage(ref isCanceled, isRequiredCheck);

			// 入力不正の場合
			if (isCanceled == true)
			{
				return;
			}

			// 入力チェック
			if (CheckRequired() == false)
			{
				// 入力不正状態でページ変更可能
				isCanceled = true;
				// CheckRequired has shown its own message and moved focus. Setting isCanceled
				// keeps the user on the page, and nothing is stored in DataManager.
				return;
			}

			DataManager tempData = DataManager.GetInstance();
			int iSettingIndex = _settingControl.SettingIndex;
			// A new object replaces the stored one wholesale. Any field not assigned below keeps
			// its constructor default. For example, strSaveFileFormat is only filled in when the
			// user option is selected.
			LoggingSaveData tempLoggingSaveData = new LoggingSaveData();

			tempLoggingSaveData.StrFileName = this.txtFileName.StringValue;

			// These independent ifs leave FileChangeType at its default when neither radio is
			// checked.
			if (this.rdoFileChangeTypeLine.BoolValue == true)
				tempLoggingSaveData.FileChangeType = FileChangeType.Line;

			if (this.rdoFileChangeTypeFileSize.BoolValue == true)
				tempLoggingSaveData.FileChangeType = FileChangeType.FileSize;

			// Both sizes are stored whichever mode is active. The disabled box holds either its
			// last value or the reset value (1000 or 512) that RedrawControls put in before
			// disabling it.
			tempLoggingSaveData.ILineSize = this.txtLineSize.IntValue;
			tempLoggingSaveData.IFileSize = this.txtFileSize.IntValue;

			// ユーザー設定のとき、chkFileAddName, chkFileAddDate, chkFileAddTimeを使用しない
			if (this.rdoUserSetting.Checked == true)
			{
				// With the user format the add-name, add-date and add-time flags are always stored
				// as false, whatever the disabled checkboxes still show.
				tempLoggingSaveData.BFileAddName = false;
				tempLoggingSaveData.BFileAddDate = false;
				tempLoggingSaveData.BFileAddTime = false;
			}
			else
			{
				tempLoggingSaveData.BFileAddName = this.chkFileAddName.BoolValue;
				tempLoggingSaveData.BFileAddDate = this.chkFileAddDate.BoolValue;
				tempLoggingSaveData.BFileAddTime = this.chkFileAddTime.BoolValue;
			}

			tempLoggingSaveData.IFileCount = this.txtFileCount.IntValue;

			if (this.rdoFileExcessTypeOverwrite.BoolValue == true)
				tempLoggingSaveData.FileExcessType = FileExcessType.Overwrite;

			if (this.rdoFileExcessTypeStop.BoolValue == true)
				tempLoggingSaveData.FileExcessType = FileExcessType.Stop;

			if (this.rdoEasySetting.BoolValue == true)
				tempLoggingSaveData.SaveFileSettingType = SaveFileSettingType.Easy;

			// The format text is stored only when the user option is selected. With the easy
			// option the field keeps the LoggingSaveData default.
			if (this.rdoUserSetting.BoolValue == true)
			{
				tempLoggingSaveData.SaveFileSettingType = SaveFileSettingType.User;
				tempLoggingSaveData.strSaveFileFormat = this.txtFileFormat.Text;
			}

			tempLoggingSaveData.BFolderAddDate = this.chkFolderAddDate.BoolValue;
			tempLoggingSaveData.BFolderAddTime = this.chkFolderAddTime.BoolValue;

			if (this.rdoSaveFileNameDateTypeCondition.BoolValue == true)
				tempLoggingSaveData.SaveFileNameDateType = SaveFileNameDateType.Condition;

			if (this.rdoSaveFileNameDateTypeFileCreate.BoolValue == true)
				tempLoggingSaveData.SaveFileNameDateType = SaveFileNameDateType.FileCreate;

			// The new data goes into the shared array before CheckConsistency, because that check
			// only receives the setting type and reads the names from DataManager.
			tempData.SettingData.LoggingSettingDataArray[iSettingIndex].LoggingSaveData = tempLoggingSaveData;

			// チェック
			// 画面以外の状態で、一貫性チェック（RunLog設定の一緒の保存）
			if (CheckConsistency() == false)
			{
				isCanceled = true;
				return;
			}

			// 保存
			try
			{
				// Commit only runs once every check has passed. An AppException is shown under
				// CLASS_CODE and keeps the user on the page.
				tempData.Commit();
			}
			catch (AppException ex)
			{
				ex.ShowMessageBox(CLASS_CODE, 0);
				isCanceled = true;
				return;
			}
		}

		/// <summary>
		/// 入力必須チェック
		/// </summary>
		/// <returns>エラーが何もない場合はtrue、そうでない場合はfalseを返却する。</returns>
		private bool CheckRequired()
		{
			// The checks run in a fixed order: file name, line count, file size, file count,
			// preview length, format required, format valid, then total length. The first failure
			// shows a message, moves focus and returns false. Disabled boxes are skipped.
			if (this.txtFileName.Enabled == true)
			{
				// ファイル名のチェック
				if (this.txtFileName.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage4, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
				{
					this.txtFileName.RollbackText();
					this.txtFileName.Focus();
					return false;
				}
				else
				{
					// The duplicate check compares the entered name with the StrFileName of every
					// other logging slot.
					DataManager tempData = DataManager.GetInstance();
					int settingIndex = _settingControl.SettingIndex;

					// The name comparison only runs when this page's own slot exists in the array.
					if (tempData.SettingData.LoggingSettingDataArray[settingIndex] != null)
					{
						// The array is sized by GetLogginSettingMaxCount. Empty slots stay null,
						// and this page's own slot is then blanked so the name is never compared
						// with itself.
						string[] strLoggingSaveFileName = new string[tempData.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

						for (int i = 0; i < tempData.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
						{
							if (tempData.SettingData.LoggingSettingDataArray[i] != null
								&& tempData.SettingData.LoggingSettingDataArray[i].LoggingSaveData != null)
							{
								strLoggingSaveFileName[i] = tempData.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
							}
						}

						// ファイル名に関しては空文字列にする
						strLoggingSaveFileName[settingIndex] = "";

						// ファイル名の重複チェック
						if (this.txtFileName.StringValue != DataManager.GetStringNotDuplicateSameLS(strLoggingSaveFileName, this.txtFileName.StringValue, 120, false, false, false))
						{
							// When GetStringNotDuplicateSameLS returns a string different from the
							// entered name, the name counts as a duplicate. The duplicate error is
							// shown and the name is rolled back.
							AppError appError = new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(CLASS_CODE, (ushort)0));
							AppCheckResult appCheckResult = new DataManagerCheckResult(appError);
							appCheckResult.ShowMessageBox(CLASS_CODE, (ushort)0);
							this.txtFileName.RollbackText();
							this.txtFileName.Focus();
							return false;
						}

                        // A name rejected by ChkReservWordForFolder gets a plain information box
                        // with the file-name error text instead of an AppError.
                        if (SettingFileBinOut.ChkReservWordForFolder(txtFileName.StringValue) == false)
                        {
                            System.Windows.Forms.MessageBox.Show(Properties.Resources.SaveProjectFileErrorMessage4, Properties.Resources.MessageBoxCaption,
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            this.txtFileName.RollbackText();
                            this.txtFileName.Focus();
                            return false;
                        }
					}
				}
			}

            // Skipping disabled boxes is safe only because RedrawControls resets an invalid value
            // before it disables a box.
            if (this.txtLineSize.Enabled == true)
            {
                if (this.txtLineSize.TextBoxValidating("", GuiIconIdType.Error, this.txtLineSize.StrNumberCheckErrMsg, GuiIconIdType.Error, this.txtLineSize.StrNumberCheckErrMsg, GuiIconIdType.Error) == false)
				{
					this.txtLineSize.RollbackText();
					this.txtLineSize.Focus();
					return false;
				}
			}

			if (this.txtFileSize.Enabled == true)
			{
				// ファイルサイズのチェック
				if (this.txtFileSize.TextBoxValidating("", GuiIconIdType.Error, this.txtFileSize.StrNumberCheckErrMsg, GuiIconIdType.Error, this.txtFileSize.StrNumberCheckErrMsg, GuiIconIdType.Error) == false)
				{
					this.txtFileSize.RollbackText();
					this.txtFileSize.Focus();
					return false;
				}
			}

			if (this.txtFileCount.Enabled == true)
			{
				// ファイル数のチェック
				if (this.txtFileCount.TextBoxValidating("", GuiIconIdType.Error, this.txtFileCount.StrNumberCheckErrMsg, GuiIconIdType.Error, this.txtFileCount.StrNumberCheckErrMsg, GuiIconIdType.Error) == false)
				{
					this.txtFileCount.RollbackText();
					this.txtFileCount.Focus();
					return false;
				}
			}

            //*** 保存ファイル名表示
			if (this.chkFileAddName.Checked == true 
                && this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
			{
                // When names are appended and the preview exceeds its MaxLength, the file name is
                // rolled back. This check runs only when the add-name box is checked.
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, (ushort)0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength)).ShowMessageBox();
                this.txtFileName.RollbackText(); ;
				this.txtFileName.Focus();
				return false;
			}

			// ファイルフォーマット必須
			this.txtFileFormat.BackupText();

			// An empty format is an error only while the format box is enabled, that is, with the
			// user option. The backup taken just before means a rollback here returns to the
			// current text.
			if (this.txtFileFormat.Enabled == true &&
				string.IsNullOrEmpty(this.txtFileFormat.Text) == true)
			{
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.SaveFileFormatRequiredError, 0)).ShowMessageBox();
				this.txtFileFormat.RollbackText();
				this.txtFileFormat.Focus();
				return false;
            }

            // Unlike the required check above, this validation also runs while the format box is
            // disabled.
            if (this.txtFileFormat.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage5, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
            {
				this.txtFileFormat.RollbackText();
                this.txtFileFormat.Focus();
                return false;
            }

			// The combined-length check only applies when an enabled format or file name has text,
			// and when the 2 bit is set in this slot's BExtendForwardSetting.
			if ((this.txtFileFormat.Enabled == true && string.IsNullOrEmpty(this.txtFileFormat.Text) == false)
				|| (this.txtFileName.Enabled == true && string.IsNullOrEmpty(this.txtFileName.Text) == false))
			{
				DataManager tempData = DataManager.GetInstance();
				if ((tempData.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingForwardSetting.BExtendForwardSetting & 2) == 2)
				{
					// 文字制限チェック
					string strMsg = "";

					// The branch follows the stored BFormatSettingEnable, not the radio on screen.
					// The easy branch builds the preview from the file name and the three
					// checkboxes. The other branch uses the format text with no additions.
					if (tempData.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSaveData.BFormatSettingEnable == SaveFileSettingType.Easy)
					{
						strMsg = DataManager.GetSaveFileExample(SettingType.Logging, _settingControl.SettingIndex, this.txtFileName.Text,
							this.chkFileAddName.Checked, this.chkFileAddDate.Checked, this.chkFileAddTime.Checked);
						strMsg = "C_" + strMsg;
					}
					else
					{
						string dataFilename = "";
						dataFilename = this.txtFileFormat.Text.ToString();
						strMsg = DataManager.GetSaveFileExample(SettingType.Logging, _settingControl.SettingIndex, dataFilename, false, false, false);
						strMsg = "C_" + strMsg;
					}

					// "C_" is prefixed before the limit is measured. For example, a 63-character
					// preview becomes 65 characters and fails the 64 limit.
					if (strMsg.Length > 64)
					{
						// This error uses class code 0 and moves no focus.
						new CtrlError(GuiIconIdType.Error, 0, 0, Properties.Resources.LoggingUserSaveNameLengthErrMsg2).ShowMessageBox();
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// 一貫性チェック
		/// </summary>
		/// <returns>エラーが何もない場合はtrue、そうでない場合はfalseを返却する。</returns>
		private bool CheckConsistency()
		{
			// AppErrorリストを初期化
			List<AppError> listErrors = new List<AppError>();
			// DataManager
			DataManager tempData = DataManager.GetInstance();
			// インデックス
			_ = this._settingControl.SettingIndex;

			// 変数
			AppCheckResult result;

			// チェック呼び出し：ログ収集設定-保存ファイル名
			result = DataManager.CheckSaveDataFileNameDuplicate(this._settingControl.SettingType);
			// Only the file name duplicate check of the setting type runs here. Its errors are
			// collected into a list and shown in one message box.
			if (result.IsError == true)
			{
				listErrors.AddRange(result.ErrorList);
			}

			// エラー格納
			result = new AppCheckResult(listErrors);

			// エラーが存在する場合、メッセージボックスを表示
			if (result.IsError)
			{
				result.ShowMessageBox(CLASS_CODE, 0);
				return false;
			}

			// OK
			return true;
		}

		/// <summary>
		/// 内容が変更された時の処理です。
		/// </summary>
		/// <param name="sender">イベント発生控え</param>
		/// <param name="e">イベント情報</param>
		private void DataChanged(object sender, EventArgs e)
		{
			// コントロールの再描画
			RedrawControls(sender);

			// 変更された場合
			_isChanged = true;
		}

		/// <summary>
		/// コントロールの再描画です。
		/// </summary>
		/// <param name="sender">イベント発生控え</param>
		void RedrawControls(object sender)
		{
			//  初期化
			if (sender == null)
			{
				// A null sender means a full redraw. The four senders are replayed in this order.
				// The user-setting branch covers both format states, and the file name branch also
				// refreshes the folder preview through RedrawLabels.
				RedrawControls(this.rdoFileChangeTypeLine);
				RedrawControls(this.rdoFileChangeTypeFileSize);
				RedrawControls(this.txtFileName);
				RedrawControls(this.rdoUserSetting);
			}

			#region rdoFileChangeTypeLine 行数指定で変更
			if (sender == rdoFileChangeTypeLine)
			{
				// When the user switches to file-size mode, the line box is tested first. An
				// invalid value is replaced by 1000 before the box is disabled, so the skipped
				// check in CheckRequired can never hide a bad stored value.
				if (this.rdoFileChangeTypeLine.Checked == true)
				{
					// 「行数指定で変更」にチェックの場合、
					// 「行数」を活性
					this.txtLineSize.Enabled = true;
				}
				else
				{
					// 「行数指定で変更」のチェックを解除する場合
					// 「行数」のチェックが可能性があるので、
					// 1000にリセットして、
					// ガードする
					if (this.txtLineSize.TextBoxValidating() != 0)
						this.txtLineSize.IntValue = 1000;
					// While disabled, the box keeps its last valid value or 1000. LeavePage still
					// stores that value in ILineSize.
					this.txtLineSize.Enabled = false;
				}
			}
			#endregion

			#region rdoFileChangeTypeFileSize ファイルサイズ指定で変更
			if (sender == rdoFileChangeTypeFileSize)
			{
				if (this.rdoFileChangeTypeFileSize.Checked == true)
				{
					// 「ファイルサイズ指定で変更」にチェックの場合、
					// 「ファイルサイズ」を活性
					this.txtFileSize.Enabled = true;
				}
				else
				{
					// 「ファイルサイズ指定で変更」のチェックを解除する場合
					// 「ファイルサイズ」のチェックが可能性があるので、
					// 512にリセットして、
					if (this.txtFileSize.TextBoxValidating() != 0)
						this.txtFileSize.IntValue = 512;
					// This mirrors the line case with a reset value of 512, which lies inside both
					// file size ranges (10 to 1024 and 10 to 16384).
					this.txtFileSize.Enabled = false;
				}
			}

			#endregion

			#region ファイル名の追加 ファイル名
			// ・ファイル名の追加
			// ・ファイル名
			if (sender == chkFileAddName || sender == chkFileAddDate || sender == chkFileAddTime
				|| sender == txtFileName)
			{
				// ユーザー設定選択時はここでの保存ファイル名は更新しない
				if (rdoUserSetting.Checked == true)
				{
				}
				else
				{
					// With the easy option, the preview is backed up and then rebuilt by
					// RedrawLabels from the name and the three checkboxes.
					txtSaveFileExample.BackupText();
                    this.RedrawLabels(sender);

					if (sender == chkFileAddName || sender == chkFileAddDate || sender == chkFileAddTime)
					{
						// Only a checkbox sender is undone. Unchecking it raises CheckedChanged
						// again, which rebuilds a shorter preview. A too-long preview caused by
						// the file name is left for txtFileName_Validating and CheckRequired.
						if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
						{
							new CtrlError(GuiIconIdType.Error, CLASS_CODE, (ushort)0,
								string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength)).ShowMessageBox();
							((CheckBox)sender).Checked = false;
							((CheckBox)sender).Focus();
						}
					}
				}
			}
			#endregion

			#region 簡易設定 ユーザー設定 ファイル書式 保存ファイル名
			// ・簡易設定
			// ・ユーザー設定
			// ・ファイル書式
			// ・保存ファイル名
			if (sender == rdoEasySetting)
			{
				// With the easy option, the checkboxes are enabled and the format box is disabled.
				// When the easy option is cleared, an empty format is filled with the default
				// pattern.
				if (rdoEasySetting.Checked == true)
				{
					// 簡易設定の場合
					this.txtFileFormat.Enabled = false;
					this.chkFileAddName.Enabled = true;
					this.chkFileAddDate.Enabled = true;
					this.chkFileAddTime.Enabled = true;
					this.txtSaveFileExample.ResetText();
				}
				else
				{
					// フォーマット記載子設定の場合
					this.chkFileAddName.Enabled = false;
					this.chkFileAddDate.Enabled = false;
					this.chkFileAddTime.Enabled = false;
					this.txtFileFormat.Enabled = true;
					if (this.txtFileFormat.Text == string.Empty)
						this.txtFileFormat.Text = "YYYYMMDD_ddd_hhmmss";
					this.txtSaveFileExample.ResetText();
				}
			}

			// When the user option is cleared, an invalid format is replaced by the default
			// pattern before the box is disabled. This mirrors the size resets above.
			if (sender == rdoUserSetting)
			{
				if (rdoUserSetting.Checked == true)
				{
					// ユーザー設定の場合
					this.txtFileFormat.Enabled = true;
					this.chkFileAddName.Enabled = false;
					this.chkFileAddDate.Enabled = false;
					this.chkFileAddTime.Enabled = false;
					this.txtSaveFileExample.ResetText();
				}
				else
				{
					// Easy設定の場合
					if (this.txtFileFormat.TextBoxValidating() != 0)
						this.txtFileFormat.Text = "YYYYMMDD_ddd_hhmmss";
					this.chkFileAddName.Enabled = true;
					this.chkFileAddDate.Enabled = true;
					this.chkFileAddTime.Enabled = true;
					this.txtFileFormat.Enabled = false;
					this.txtSaveFileExample.ResetText();
				}
			}

			// SaveFileNameDataFromScreen stores a new LoggingSaveData in the shared array on every
			// mode or format change. Fields it does not copy, such as the file name and sizes,
			// stay at their defaults there until LeavePage stores the full object.
			if (sender == rdoEasySetting || sender == rdoUserSetting || sender == txtFileFormat)
			{
				SaveFileNameDataFromScreen();
				this.RedrawLabels(sender);
			}

			if (sender == rdoUserSetting)
			{
                // Choosing the user option without a connected PLC series shows an error and moves
                // selection back to the easy option. The return skips the date-type update below.
                if (rdoUserSetting.Checked == true && CheckSelectingUserSetting() == false)
                {
                    this.Select();
                    this.Focus();
                    this.rdoEasySetting.Select();
                    return;
                }
            }
			#endregion

			#region ファイル名 フォーマット 保存フォルダ名の追加
			// ・ファイル名
			// ・フォーマット
			// ・保存フォルダ名の追加
			if (sender == txtFileName || sender == this.chkFolderAddDate || sender == this.chkFolderAddTime)
			{
				// Changes to the file name or the folder checkboxes only need their labels and
				// previews recomputed.
				RedrawLabels(sender);
			}

			if (sender == rdoUserSetting || sender == chkFileAddDate || sender == chkFileAddTime || sender == txtFileFormat)
			{
				// The date-type group is enabled from the screen data. Calling
				// SaveFileNameDataFromScreen here also writes that data into the shared array
				// again.
				if (DataManager.GetSaveFileNameDateTypeEnabled(SaveFileNameDataFromScreen()))
				{
					this.grpSaveFileNameDateType.Enabled = true;
				}
				else
				{
					this.grpSaveFileNameDateType.Enabled = false;
				}
			}

			#endregion
		}

		/// <summary>
		/// コントロールの再描画です。
		/// </summary>
		/// <param name="sender">イベント発生控え</param>
		void RedrawLabels(object sender)
		{
			if (sender == this.txtFileName)
			{
				// The footer label only changes when the file name itself changed.
				this.lblFileNameFooter.Text = string.Format(Properties.Resources.SaveFileNameFooterCsvFormat, this.txtFileName.Text);
			}

            //*** 保存ファイル名表示
			if (this.rdoEasySetting.Checked == true)
			{
				// The easy preview combines the file name with the three add flags.
				this.txtSaveFileExample.Text = DataManager.GetSaveFileExample(_settingControl.SettingType, _settingControl.SettingIndex, this.txtFileName.StringValue,
					this.chkFileAddName.BoolValue, this.chkFileAddDate.BoolValue, this.chkFileAddTime.BoolValue);
			}
			else if (this.rdoUserSetting.Checked == true)
			{
				// The user preview is built from the format text. The flags of the disabled
				// checkboxes are still passed in.
				this.txtSaveFileExample.Text = DataManager.GetSaveFileExample(_settingControl.SettingType, _settingControl.SettingIndex,
					this.txtFileFormat.StringValue, this.chkFileAddName.BoolValue, this.chkFileAddDate.BoolValue, this.chkFileAddTime.BoolValue);
			}

			// The folder preview is rebuilt on every call from the two folder checkboxes.
			this.txtSaveFolderExample.Text = DataManager.GetSaveFolderExample(this.chkFolderAddDate.BoolValue, this.chkFolderAddTime.BoolValue);
		}

		#region 入力チェック
		/// <summary>
		/// 行数入力ボックスのチェック
		/// </summary>
		/// <param name="sender">イベント発生控え</param>
		/// <param name="e">イベント情報</param>
		void txtLineSize_Validating(object sender, CancelEventArgs e)
		{
			// _bleavePage starts true and is set false only when this handler cancels the focus
			// change.
			this._bleavePage = true;
			// No check runs when focus has gone nowhere and the cancel button of the owning
			// logging control is focused. The cast requires _settingControl to be a
			// LoggingControl_LHCPU.
			if (this.ActiveControl == null && ((FrmCtrl.Unique.LHCPU.LoggingControl_LHCPU)(this._settingControl)).IsCancelBtmFocused(this.txtLineSize))
			{
				return;
			}

			// No check runs while the parent BaseForm reports a form change in progress.
			if ((this.ParentForm is Frm.Common.BaseForm) == true && ((Frm.Common.BaseForm)(this.ParentForm)).IsChangeForm() == true)
			{
				return;
			}

			// When focus is moving to the file-size radio the check is skipped, so the user can
			// switch mode without fixing the value first. RedrawControls then resets it.
			if (this.ActiveControl != this.rdoFileChangeTypeFileSize &&
				this.txtLineSize.TextBoxValidating("", GuiIconIdType.Error, this.txtLineSize.StrNumberCheckErrMsg, GuiIconIdType.Error, this.txtLineSize.StrNumberCheckErrMsg, GuiIconIdType.Error) == false)
			{
				this.txtLineSize.RollbackText();
				e.Cancel = true;
				this._bleavePage = false;
			}
		}

		/// <summary>
		/// ファイル容量入力ボックスのチェック
		/// </summary>
		/// <param name="sender">イベント発生控え</param>
		/// <param name="e">イベント情報</param>
		void txtFileSize_Validating(object sender, CancelEventArgs e)
		{
			this._bleavePage = true;
			if (this.ActiveControl == null && ((FrmCtrl.Unique.LHCPU.LoggingControl_LHCPU)(this._settingControl)).IsCancelBtmFocused(this.txtFileSize))
			{
				return;
			}

			if ((this.ParentForm is Frm.Common.BaseForm) == true && ((Frm.Common.BaseForm)(this.ParentForm)).IsChangeForm() == true)
			{
				return;
			}

			if (this.ActiveControl != this.rdoFileChangeTypeLine &&
				this.txtFileSize.TextBoxValidating("", GuiIconIdType.Error, this.txtFileSize.StrNumberCheckErrMsg, GuiIconIdType.Error, this.txtFileSize.StrNumberCheckErrMsg, GuiIconIdType.Error) == false)
			{
				// Unlike the line handler, the typed text stays in the box when the change is
				// cancelled.
				e.Cancel = true;
				this._bleavePage = false;
			}
		}

		/// <summary>
		/// ファイル数入力ボックスのチェック
		/// </summary>
		/// <param name="sender">イベント発生控え</param>
		/// <param name="e">イベント情報</param>
		void txtFileCount_Validating(object sender, CancelEventArgs e)
		{
			// The file count has no mode radio to skip for, so after the cancel and form-change
			// tests it is always checked.
			this._bleavePage = true;
			if (this.ActiveControl == null && ((FrmCtrl.Unique.LHCPU.LoggingControl_LHCPU)(this._settingControl)).IsCancelBtmFocused(this.txtFileCount))
			{
				return;
			}

			if ((this.ParentForm is Frm.Common.BaseForm) == true && ((Frm.Common.BaseForm)(this.ParentForm)).IsChangeForm() == true)
			{
				return;
			}

			if (this.txtFileCount.TextBoxValidating("", GuiIconIdType.Error, this.txtFileCount.StrNumberCheckErrMsg, GuiIconIdType.Error, this.txtFileCount.StrNumberCheckErrMsg, GuiIconIdType.Error) == false)
			{
				e.Cancel = true;
				this._bleavePage = false;
			}
		}

		/// <summary>
		/// 保存ファイル名の追加 年月日＿曜日のチェック
		/// </summary>
		/// <param name="sender">イベント発生控え</param>
		/// <param name="e">イベント情報</param>
		void txtFileFormat_Validating(object sender, CancelEventArgs e)
		{
			// This handles the format box. It validates the format and then the preview length.
			this._bleavePage = true;
			if (this.ActiveControl == null && ((FrmCtrl.Unique.LHCPU.LoggingControl_LHCPU)(this._settingControl)).IsCancelBtmFocused(this.txtFileName))
			{
				return;
			}

			if ((this.ParentForm is Frm.Common.BaseForm) == true && ((Frm.Common.BaseForm)(this.ParentForm)).IsChangeForm() == true)
			{
				return;
			}

			// 保存ファイル名表示
			if (this.ActiveControl != this.rdoEasySetting &&
				this.txtFileFormat.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage5, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
			{
				// When focus is moving to the easy radio, the format check is skipped, because
				// selecting the easy option disables the format box.
				e.Cancel = true;
				this._bleavePage = false;
			}

			// The preview length is checked separately from the format check above. On failure the
			// format is rolled back.
			if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
			{
				new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength)).ShowMessageBox();
				this.txtFileFormat.RollbackText();
				e.Cancel = true;
				this._bleavePage = false;
			}
		}

		/// <summary>
		/// ファイル名入力ボックスのチェック
		/// </summary>
		/// <param name="sender">イベント発生控え</param>
		/// <param name="e">イベント情報</param>
		void txtFileName_Validating(object sender, CancelEventArgs e)
		{
			// These are the same file name checks as in CheckRequired: format, duplicate against
			// the other slots, and reserved word. Here a failure cancels the focus change instead
			// of returning false.
			this._bleavePage = true;
			if (this.ActiveControl == null && ((FrmCtrl.Unique.LHCPU.LoggingControl_LHCPU)(this._settingControl)).IsCancelBtmFocused(this.txtFileName))
			{
				return;
			}

			if ((this.ParentForm is Frm.Common.BaseForm) == true && ((Frm.Common.BaseForm)(this.ParentForm)).IsChangeForm() == true)
			{
				return;
			}

			if (this.txtFileName.TextBoxValidating("", GuiIconIdType.Error, Properties.Resources.SaveProjectFileErrorMessage4, GuiIconIdType.Error, "", GuiIconIdType.Error) == false)
			{
				e.Cancel = true;
				this._bleavePage = false;
				return;
			}
			else
			{
				// ファイル名と既にセットしている値が重複するかどうかチェックする                                   
				DataManager dm = DataManager.GetInstance();
				int settingIndex = this._settingControl.SettingIndex;

				if (dm.SettingData.LoggingSettingDataArray[settingIndex] != null)
				{
					string[] strLoggingSaveFileName = new string[dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

					for (int i = 0; i < dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
					{
						if (dm.SettingData.LoggingSettingDataArray[i] != null &&
							dm.SettingData.LoggingSettingDataArray[i].LoggingSaveData != null)
						{
							strLoggingSaveFileName[i] = dm.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
						}
					}

					// ファイル名に関しては空文字列にする
					strLoggingSaveFileName[settingIndex] = "";

					// ファイル名の重複チェック
					if (this.txtFileName.StringValue != DataManager.GetStringNotDuplicateSameLS(strLoggingSaveFileName, this.txtFileName.StringValue, 120, false, false, false))
					{
						AppError appError = new SaveDataFileNameDuplicateCheckError(new DataManagerErrorCode(CLASS_CODE, (ushort)0));
						AppCheckResult appCheckResult = new DataManagerCheckResult(appError);
						appCheckResult.ShowMessageBox(CLASS_CODE, (ushort)0);
						this.txtFileName.RollbackText();
						this.txtFileName.Focus();
						e.Cancel = true;
						this._bleavePage = false;
						return;
					}

					// A reserved-word failure does not return, so the preview length check below
					// still runs.
					if (SettingFileBinOut.ChkReservWordForFolder(txtFileName.StringValue) == false)
					{
						System.Windows.Forms.MessageBox.Show(Properties.Resources.SaveProjectFileErrorMessage4, Properties.Resources.MessageBoxCaption,
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
						this.txtFileName.RollbackText();
						e.Cancel = true;
						this._bleavePage = false;
					}

					//*** 保存ファイル名表示
					if (this.txtSaveFileExample.TextLength > this.txtSaveFileExample.MaxLength)
					{
						new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, string.Format(Properties.Resources.LoggingSaveLengthErrMsg, this.txtSaveFileExample.MaxLength)).ShowMessageBox();

						if (sender == txtFileFormat)
							this.txtFileFormat.RollbackText();
						else
							this.txtFileName.RollbackText();

						e.Cancel = true;
						this._bleavePage = false;
					}
				}
			}
		}

		/// <summary>
		/// 保存ファイル名に関する情報を画面上の情報から取得
		/// </summary>
		/// <returns>保存ファイルに関する情報</returns>
		private LoggingSaveData SaveFileNameDataFromScreen()
		{
			// Builds a LoggingSaveData from the name-related controls only. It stores that object
			// in this page's slot of the shared array and returns the same instance to the caller.
			DataManager tempData = DataManager.GetInstance();
			LoggingSaveData tempLoggingSaveData = new LoggingSaveData();

			if (this.rdoEasySetting.BoolValue == true)
				tempLoggingSaveData.SaveFileSettingType = SaveFileSettingType.Easy;

			if (this.rdoUserSetting.BoolValue == true)
				tempLoggingSaveData.SaveFileSettingType = SaveFileSettingType.User;

			tempLoggingSaveData.BFileAddName = this.chkFileAddName.BoolValue;
			tempLoggingSaveData.BFileAddDate = this.chkFileAddDate.BoolValue;
			tempLoggingSaveData.BFileAddTime = this.chkFileAddTime.BoolValue;
			tempLoggingSaveData.strSaveFileFormat = this.txtFileFormat.StringValue;

			if (this.rdoSaveFileNameDateTypeCondition.BoolValue == true)
				tempLoggingSaveData.SaveFileNameDateType = SaveFileNameDateType.Condition;

			if (this.rdoSaveFileNameDateTypeFileCreate.BoolValue == true)
				tempLoggingSaveData.SaveFileNameDateType = SaveFileNameDateType.FileCreate;

			tempData.SettingData.LoggingSettingDataArray[_settingControl.SettingIndex].LoggingSaveData = tempLoggingSaveData;
			return tempLoggingSaveData;
		}

        /// <summary>
        /// 画面項目以外のデータ取得
        /// </summary>
        /// <returns>LoggingSaveData</returns>
		LoggingSaveData GetSaveFileNameData()
		{
			DataManager tempData = DataManager.GetInstance();

			LoggingSaveData tempLoggingSaveData = null;

			// This reads slot 0, not the page's SettingIndex. A missing entry is created empty and
			// stored back through SetSaveFileNameData.
			tempLoggingSaveData = tempData.SettingData.LoggingSettingDataArray[0].LoggingSaveData;
			if (tempLoggingSaveData == null)
			{
				tempLoggingSaveData = new LoggingSaveData();
				SetSaveFileNameData(tempLoggingSaveData);
			}

			return tempLoggingSaveData;
		}

		/// <summary>
		/// 保存ファイル名に関する情報を格納
		/// </summary>
		/// <param name="logSaveData"></param>
		private void SetSaveFileNameData(LoggingSaveData logSaveData)
		{
			DataManager tempData = DataManager.GetInstance();
			// This always writes slot 0 of the array.
			tempData.SettingData.LoggingSettingDataArray[0].LoggingSaveData = logSaveData;
		}

        /// <summary>
        /// PLCシリーズ未接続でユーザ設定が選択された状態でページから離れる操作が行われたのか
        /// </summary>
        /// <returns>true :許可（ページから離れてOK）  false :不許可（ページから離れたらNG）</returns>
        bool CheckSelectingUserSetting()
		{
			// The user format is refused while the project's PLC series is NotConnectedSeries. The
			// error is shown, focus goes to the user radio, and the callers then move selection to
			// the easy option.
			if (DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData == ProjectPLCSeriesNo.NotConnectedSeries)
			{
                new CtrlError(GuiIconIdType.Error, CLASS_CODE, 0, Properties.Resources.UserSettingErrorMessage).ShowMessageBox();
                this.rdoUserSetting.Focus();
                return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit dispose. The base class then releases
			// the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// Creates and lays out the controls and wires the handlers. TextChanged and CheckedChanged
		/// lead to DataChanged, and five text boxes get Validating handlers. The ItemName, error
		/// message and Max values set here are placeholders that the constructor and EnterPage
		/// overwrite.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSaveControl_LHCPU));
			this.lblLoggingSaveTitle = new System.Windows.Forms.Label();
			this.grpSaveFile = new System.Windows.Forms.GroupBox();
			this.grpFileChange = new System.Windows.Forms.GroupBox();
			this.txtFileSize = new CustomIntegerTextBox();
			this.txtLineSize = new CustomIntegerTextBox();
			this.lblFileChange = new System.Windows.Forms.Label();
			this.lblFileChangeTypeFileSize = new System.Windows.Forms.Label();
			this.lblFileChangeTypeLine = new System.Windows.Forms.Label();
			this.lblLineSizeUnitMinMax = new System.Windows.Forms.Label();
			this.lblLineSizeUnit = new System.Windows.Forms.Label();
			this.lblFileSizeUnitMinMax = new System.Windows.Forms.Label();
			this.lblFileSizeUnit = new System.Windows.Forms.Label();
			this.rdoFileChangeTypeFileSize = new CustomRadioButton(this.components);
			this.rdoFileChangeTypeLine = new CustomRadioButton(this.components);
			this.grpSaveFileCount = new System.Windows.Forms.GroupBox();
			this.txtFileCount = new CustomIntegerTextBox();
			this.lblFileExcessTypeStop = new System.Windows.Forms.Label();
			this.lblSaveFileCount = new System.Windows.Forms.Label();
			this.lblFileExcessTypeOverwrite = new System.Windows.Forms.Label();
			this.rdoFileExcessTypeStop = new CustomRadioButton(this.components);
			this.lblFileExcessType = new System.Windows.Forms.Label();
			this.rdoFileExcessTypeOverwrite = new CustomRadioButton(this.components);
			this.lblFileCountUnitMinMax = new System.Windows.Forms.Label();
			this.lblFileCount = new System.Windows.Forms.Label();
			this.grpFileNameAdd = new System.Windows.Forms.GroupBox();
			this.txtFileFormat = new CustomFileFormatTextBoxRCPU();
			this.grpSaveFileNameDateType = new System.Windows.Forms.GroupBox();
			this.lblSaveFileNameDateTypeFileCreate = new System.Windows.Forms.Label();
			this.lblSaveFileNameDateTypeCondition = new System.Windows.Forms.Label();
			this.rdoSaveFileNameDateTypeFileCreate = new CustomRadioButton(this.components);
			this.rdoSaveFileNameDateTypeCondition = new CustomRadioButton(this.components);
			this.chkFileAddTime = new CustomCheckBox(this.components);
			this.chkFileAddDate = new CustomCheckBox(this.components);
			this.lblUserSettingDetail = new System.Windows.Forms.Label();
			this.lblFileNameAdd = new System.Windows.Forms.Label();
			this.lblFileFormat = new System.Windows.Forms.Label();
			this.lblSaveFileExample = new System.Windows.Forms.Label();
			this.txtSaveFileExample = new CustomCharTextBox();
			this.chkFileAddName = new CustomCheckBox(this.components);
			this.rdoUserSetting = new CustomRadioButton(this.components);
			this.rdoEasySetting = new CustomRadioButton(this.components);
			this.grpFileName = new System.Windows.Forms.GroupBox();
			this.txtFileName = new CustomFileTextBoxRCPU();
			this.lblFileNameHeader = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.lblFileNameFooter = new System.Windows.Forms.Label();
			this.grpSaveFolder = new System.Windows.Forms.GroupBox();
			this.lblSaveFolderExample = new System.Windows.Forms.Label();
			this.txtSaveFolderExample = new CustomCharTextBox();
			this.chkFolderAddTime = new CustomCheckBox(this.components);
			this.chkFolderAddDate = new CustomCheckBox(this.components);
			this.lblSaveFolder = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.grpSaveFile.SuspendLayout();
			this.grpFileChange.SuspendLayout();
			this.grpSaveFileCount.SuspendLayout();
			this.grpFileNameAdd.SuspendLayout();
			this.grpSaveFileNameDateType.SuspendLayout();
			this.grpFileName.SuspendLayout();
			this.grpSaveFolder.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblLoggingSaveTitle
			// 
			resources.ApplyResources(this.lblLoggingSaveTitle, "lblLoggingSaveTitle");
			this.lblLoggingSaveTitle.Name = "lblLoggingSaveTitle";
			// 
			// grpSaveFile
			// 
			resources.ApplyResources(this.grpSaveFile, "grpSaveFile");
			this.grpSaveFile.Controls.Add(this.grpFileChange);
			this.grpSaveFile.Controls.Add(this.grpSaveFileCount);
			this.grpSaveFile.Name = "grpSaveFile";
			this.grpSaveFile.TabStop = false;
			// 
			// grpFileChange
			// 
			resources.ApplyResources(this.grpFileChange, "grpFileChange");
			this.grpFileChange.Controls.Add(this.txtFileSize);
			this.grpFileChange.Controls.Add(this.txtLineSize);
			this.grpFileChange.Controls.Add(this.lblFileChange);
			this.grpFileChange.Controls.Add(this.lblFileChangeTypeFileSize);
			this.grpFileChange.Controls.Add(this.lblFileChangeTypeLine);
			this.grpFileChange.Controls.Add(this.lblLineSizeUnitMinMax);
			this.grpFileChange.Controls.Add(this.lblLineSizeUnit);
			this.grpFileChange.Controls.Add(this.lblFileSizeUnitMinMax);
			this.grpFileChange.Controls.Add(this.lblFileSizeUnit);
			this.grpFileChange.Controls.Add(this.rdoFileChangeTypeFileSize);
			this.grpFileChange.Controls.Add(this.rdoFileChangeTypeLine);
			this.grpFileChange.Name = "grpFileChange";
			this.grpFileChange.TabStop = false;
			// 
			// txtFileSize
			// 
			resources.ApplyResources(this.txtFileSize, "txtFileSize");
			this.txtFileSize.BaseWndPrcFlg = false;
			this.txtFileSize.InputKanaFlg = false;
			this.txtFileSize.IntValue = 0;
			this.txtFileSize.IsRequired = true;
			this.txtFileSize.ItemName = Properties.Resources.FileBrowseErrMsg;
			this.txtFileSize.Max = SD_MEMORY_FILE_MAX_SIZE;
			this.txtFileSize.Min = FILE_MIN_SIZE;
			this.txtFileSize.Name = "txtFileSize";
			this.txtFileSize.StringValue = "default";
			this.txtFileSize.StrNumberCheckErrMsg = Properties.Resources.FileBrowseErrMsg;
			this.txtFileSize.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtFileSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileSize_Validating);
			// 
			// txtLineSize
			// 
			resources.ApplyResources(this.txtLineSize, "txtLineSize");
			this.txtLineSize.BaseWndPrcFlg = false;
			this.txtLineSize.InputKanaFlg = false;
			this.txtLineSize.IntValue = 1;
			this.txtLineSize.IsRequired = true;
			this.txtLineSize.ItemName = Properties.Resources.FileBrowseErrMsg;
			this.txtLineSize.Max = SD_MEMORY_LINE_MAX_COUNT;
			this.txtLineSize.Min = 1;
			this.txtLineSize.Name = "txtLineSize";
			this.txtLineSize.StringValue = "1";
			this.txtLineSize.StrNumberCheckErrMsg = Properties.Resources.FileBrowseErrMsg;
			this.txtLineSize.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtLineSize.Validating += new System.ComponentModel.CancelEventHandler(this.txtLineSize_Validating);
			// 
			// lblFileChange
			// 
			resources.ApplyResources(this.lblFileChange, "lblFileChange");
			this.lblFileChange.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblFileChange.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileChange.Name = "lblFileChange";
			// 
			// lblFileChangeTypeFileSize
			// 
			resources.ApplyResources(this.lblFileChangeTypeFileSize, "lblFileChangeTypeFileSize");
			this.lblFileChangeTypeFileSize.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblFileChangeTypeFileSize.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileChangeTypeFileSize.Name = "lblFileChangeTypeFileSize";
			// 
			// lblFileChangeTypeLine
			// 
			resources.ApplyResources(this.lblFileChangeTypeLine, "lblFileChangeTypeLine");
			this.lblFileChangeTypeLine.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblFileChangeTypeLine.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileChangeTypeLine.Name = "lblFileChangeTypeLine";
			// 
			// lblLineSizeUnitMinMax
			// 
			resources.ApplyResources(this.lblLineSizeUnitMinMax, "lblLineSizeUnitMinMax");
			this.lblLineSizeUnitMinMax.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblLineSizeUnitMinMax.Name = "lblLineSizeUnitMinMax";
			// 
			// lblLineSizeUnit
			// 
			resources.ApplyResources(this.lblLineSizeUnit, "lblLineSizeUnit");
			this.lblLineSizeUnit.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblLineSizeUnit.Name = "lblLineSizeUnit";
			// 
			// lblFileSizeUnitMinMax
			// 
			resources.ApplyResources(this.lblFileSizeUnitMinMax, "lblFileSizeUnitMinMax");
			this.lblFileSizeUnitMinMax.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileSizeUnitMinMax.Name = "lblFileSizeUnitMinMax";
			// 
			// lblFileSizeUnit
			// 
			resources.ApplyResources(this.lblFileSizeUnit, "lblFileSizeUnit");
			this.lblFileSizeUnit.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileSizeUnit.Name = "lblFileSizeUnit";
			// 
			// rdoFileChangeTypeFileSize
			// 
			resources.ApplyResources(this.rdoFileChangeTypeFileSize, "rdoFileChangeTypeFileSize");
			this.rdoFileChangeTypeFileSize.BoolValue = false;
			this.rdoFileChangeTypeFileSize.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.rdoFileChangeTypeFileSize.Name = "rdoFileChangeTypeFileSize";
			this.rdoFileChangeTypeFileSize.TabStop = true;
			this.rdoFileChangeTypeFileSize.UseVisualStyleBackColor = true;
			this.rdoFileChangeTypeFileSize.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoFileChangeTypeLine
			// 
			resources.ApplyResources(this.rdoFileChangeTypeLine, "rdoFileChangeTypeLine");
			this.rdoFileChangeTypeLine.BoolValue = false;
			this.rdoFileChangeTypeLine.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.rdoFileChangeTypeLine.Name = "rdoFileChangeTypeLine";
			this.rdoFileChangeTypeLine.TabStop = true;
			this.rdoFileChangeTypeLine.UseVisualStyleBackColor = true;
			this.rdoFileChangeTypeLine.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// grpSaveFileCount
			// 
			resources.ApplyResources(this.grpSaveFileCount, "grpSaveFileCount");
			this.grpSaveFileCount.Controls.Add(this.txtFileCount);
			this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeStop);
			this.grpSaveFileCount.Controls.Add(this.lblSaveFileCount);
			this.grpSaveFileCount.Controls.Add(this.lblFileExcessTypeOverwrite);
			this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeStop);
			this.grpSaveFileCount.Controls.Add(this.lblFileExcessType);
			this.grpSaveFileCount.Controls.Add(this.rdoFileExcessTypeOverwrite);
			this.grpSaveFileCount.Controls.Add(this.lblFileCountUnitMinMax);
			this.grpSaveFileCount.Controls.Add(this.lblFileCount);
			this.grpSaveFileCount.Name = "grpSaveFileCount";
			this.grpSaveFileCount.TabStop = false;
			// 
			// txtFileCount
			// 
			resources.ApplyResources(this.txtFileCount, "txtFileCount");
			this.txtFileCount.BaseWndPrcFlg = false;
			this.txtFileCount.InputKanaFlg = false;
			this.txtFileCount.IntValue = 0;
			this.txtFileCount.IsRequired = true;
			this.txtFileCount.ItemName = Properties.Resources.FileBrowseErrMsg;
			this.txtFileCount.Max = 65535;
			this.txtFileCount.Min = 1;
			this.txtFileCount.Name = "txtFileCount";
			this.txtFileCount.StringValue = "default";
			this.txtFileCount.StrNumberCheckErrMsg = Properties.Resources.FileBrowseErrMsg;
			this.txtFileCount.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtFileCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileCount_Validating);
			// 
			// lblFileExcessTypeStop
			// 
			resources.ApplyResources(this.lblFileExcessTypeStop, "lblFileExcessTypeStop");
			this.lblFileExcessTypeStop.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblFileExcessTypeStop.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileExcessTypeStop.Name = "lblFileExcessTypeStop";
			// 
			// lblSaveFileCount
			// 
			resources.ApplyResources(this.lblSaveFileCount, "lblSaveFileCount");
			this.lblSaveFileCount.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblSaveFileCount.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblSaveFileCount.Name = "lblSaveFileCount";
			// 
			// lblFileExcessTypeOverwrite
			// 
			resources.ApplyResources(this.lblFileExcessTypeOverwrite, "lblFileExcessTypeOverwrite");
			this.lblFileExcessTypeOverwrite.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblFileExcessTypeOverwrite.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileExcessTypeOverwrite.Name = "lblFileExcessTypeOverwrite";
			// 
			// rdoFileExcessTypeStop
			// 
			resources.ApplyResources(this.rdoFileExcessTypeStop, "rdoFileExcessTypeStop");
			this.rdoFileExcessTypeStop.BoolValue = false;
			this.rdoFileExcessTypeStop.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.rdoFileExcessTypeStop.Name = "rdoFileExcessTypeStop";
			this.rdoFileExcessTypeStop.UseVisualStyleBackColor = true;
			this.rdoFileExcessTypeStop.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblFileExcessType
			// 
			resources.ApplyResources(this.lblFileExcessType, "lblFileExcessType");
			this.lblFileExcessType.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileExcessType.Name = "lblFileExcessType";
			// 
			// rdoFileExcessTypeOverwrite
			// 
			resources.ApplyResources(this.rdoFileExcessTypeOverwrite, "rdoFileExcessTypeOverwrite");
			this.rdoFileExcessTypeOverwrite.BoolValue = false;
			this.rdoFileExcessTypeOverwrite.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.rdoFileExcessTypeOverwrite.Name = "rdoFileExcessTypeOverwrite";
			this.rdoFileExcessTypeOverwrite.UseVisualStyleBackColor = true;
			this.rdoFileExcessTypeOverwrite.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblFileCountUnitMinMax
			// 
			resources.ApplyResources(this.lblFileCountUnitMinMax, "lblFileCountUnitMinMax");
			this.lblFileCountUnitMinMax.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileCountUnitMinMax.Name = "lblFileCountUnitMinMax";
			// 
			// lblFileCount
			// 
			resources.ApplyResources(this.lblFileCount, "lblFileCount");
			this.lblFileCount.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileCount.Name = "lblFileCount";
			// 
			// grpFileNameAdd
			// 
			resources.ApplyResources(this.grpFileNameAdd, "grpFileNameAdd");
			this.grpFileNameAdd.Controls.Add(this.txtFileFormat);
			this.grpFileNameAdd.Controls.Add(this.grpSaveFileNameDateType);
			this.grpFileNameAdd.Controls.Add(this.chkFileAddTime);
			this.grpFileNameAdd.Controls.Add(this.chkFileAddDate);
			this.grpFileNameAdd.Controls.Add(this.lblUserSettingDetail);
			this.grpFileNameAdd.Controls.Add(this.lblFileNameAdd);
			this.grpFileNameAdd.Controls.Add(this.lblFileFormat);
			this.grpFileNameAdd.Controls.Add(this.lblSaveFileExample);
			this.grpFileNameAdd.Controls.Add(this.txtSaveFileExample);
			this.grpFileNameAdd.Controls.Add(this.chkFileAddName);
			this.grpFileNameAdd.Controls.Add(this.rdoUserSetting);
			this.grpFileNameAdd.Controls.Add(this.rdoEasySetting);
			this.grpFileNameAdd.Name = "grpFileNameAdd";
			this.grpFileNameAdd.TabStop = false;
			// 
			// txtFileFormat
			// 
			resources.ApplyResources(this.txtFileFormat, "txtFileFormat");
			this.txtFileFormat.InputKanaFlg = false;
			this.txtFileFormat.IsRequired = false;
			this.txtFileFormat.ItemName = "Could not create a temporary folder for drag-and-drop operations.";
			this.txtFileFormat.Name = "txtFileFormat";
			this.txtFileFormat.StringValue = "YYYYMMDD_ddd_hhmmss";
			this.txtFileFormat.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtFileFormat.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileFormat_Validating);
			// 
			// grpSaveFileNameDateType
			// 
			resources.ApplyResources(this.grpSaveFileNameDateType, "grpSaveFileNameDateType");
			this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateTypeFileCreate);
			this.grpSaveFileNameDateType.Controls.Add(this.lblSaveFileNameDateTypeCondition);
			this.grpSaveFileNameDateType.Controls.Add(this.rdoSaveFileNameDateTypeFileCreate);
			this.grpSaveFileNameDateType.Controls.Add(this.rdoSaveFileNameDateTypeCondition);
			this.grpSaveFileNameDateType.Name = "grpSaveFileNameDateType";
			this.grpSaveFileNameDateType.TabStop = false;
			// 
			// lblSaveFileNameDateTypeFileCreate
			// 
			resources.ApplyResources(this.lblSaveFileNameDateTypeFileCreate, "lblSaveFileNameDateTypeFileCreate");
			this.lblSaveFileNameDateTypeFileCreate.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblSaveFileNameDateTypeFileCreate.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblSaveFileNameDateTypeFileCreate.Name = "lblSaveFileNameDateTypeFileCreate";
			// 
			// lblSaveFileNameDateTypeCondition
			// 
			resources.ApplyResources(this.lblSaveFileNameDateTypeCondition, "lblSaveFileNameDateTypeCondition");
			this.lblSaveFileNameDateTypeCondition.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblSaveFileNameDateTypeCondition.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblSaveFileNameDateTypeCondition.Name = "lblSaveFileNameDateTypeCondition";
			// 
			// rdoSaveFileNameDateTypeFileCreate
			// 
			resources.ApplyResources(this.rdoSaveFileNameDateTypeFileCreate, "rdoSaveFileNameDateTypeFileCreate");
			this.rdoSaveFileNameDateTypeFileCreate.BoolValue = false;
			this.rdoSaveFileNameDateTypeFileCreate.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.rdoSaveFileNameDateTypeFileCreate.Name = "rdoSaveFileNameDateTypeFileCreate";
			this.rdoSaveFileNameDateTypeFileCreate.UseVisualStyleBackColor = true;
			this.rdoSaveFileNameDateTypeFileCreate.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoSaveFileNameDateTypeCondition
			// 
			resources.ApplyResources(this.rdoSaveFileNameDateTypeCondition, "rdoSaveFileNameDateTypeCondition");
			this.rdoSaveFileNameDateTypeCondition.BoolValue = false;
			this.rdoSaveFileNameDateTypeCondition.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.rdoSaveFileNameDateTypeCondition.Name = "rdoSaveFileNameDateTypeCondition";
			this.rdoSaveFileNameDateTypeCondition.UseVisualStyleBackColor = true;
			this.rdoSaveFileNameDateTypeCondition.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// chkFileAddTime
			// 
			resources.ApplyResources(this.chkFileAddTime, "chkFileAddTime");
			this.chkFileAddTime.BoolValue = false;
			this.chkFileAddTime.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.chkFileAddTime.Name = "chkFileAddTime";
			this.chkFileAddTime.UseVisualStyleBackColor = true;
			this.chkFileAddTime.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// chkFileAddDate
			// 
			resources.ApplyResources(this.chkFileAddDate, "chkFileAddDate");
			this.chkFileAddDate.BoolValue = false;
			this.chkFileAddDate.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.chkFileAddDate.Name = "chkFileAddDate";
			this.chkFileAddDate.UseVisualStyleBackColor = true;
			this.chkFileAddDate.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblUserSettingDetail
			// 
			resources.ApplyResources(this.lblUserSettingDetail, "lblUserSettingDetail");
			this.lblUserSettingDetail.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblUserSettingDetail.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblUserSettingDetail.Name = "lblUserSettingDetail";
			// 
			// lblFileNameAdd
			// 
			resources.ApplyResources(this.lblFileNameAdd, "lblFileNameAdd");
			this.lblFileNameAdd.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblFileNameAdd.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileNameAdd.Name = "lblFileNameAdd";
			// 
			// lblFileFormat
			// 
			resources.ApplyResources(this.lblFileFormat, "lblFileFormat");
			this.lblFileFormat.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileFormat.Name = "lblFileFormat";
			// 
			// lblSaveFileExample
			// 
			resources.ApplyResources(this.lblSaveFileExample, "lblSaveFileExample");
			this.lblSaveFileExample.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblSaveFileExample.Name = "lblSaveFileExample";
			// 
			// txtSaveFileExample
			// 
			resources.ApplyResources(this.txtSaveFileExample, "txtSaveFileExample");
			this.txtSaveFileExample.BaseWndPrcFlg = false;
			this.txtSaveFileExample.InputKanaFlg = false;
			this.txtSaveFileExample.IsRequired = false;
			this.txtSaveFileExample.ItemName = Properties.Resources.FileBrowseErrMsg;
			this.txtSaveFileExample.Name = "txtSaveFileExample";
			this.txtSaveFileExample.ReadOnly = true;
			this.txtSaveFileExample.StringValue = "default";
			this.txtSaveFileExample.TabStop = false;
			// 
			// chkFileAddName
			// 
			resources.ApplyResources(this.chkFileAddName, "chkFileAddName");
			this.chkFileAddName.BoolValue = false;
			this.chkFileAddName.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.chkFileAddName.Name = "chkFileAddName";
			this.chkFileAddName.UseVisualStyleBackColor = true;
			this.chkFileAddName.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoUserSetting
			// 
			resources.ApplyResources(this.rdoUserSetting, "rdoUserSetting");
			this.rdoUserSetting.BoolValue = false;
			this.rdoUserSetting.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.rdoUserSetting.Name = "rdoUserSetting";
			this.rdoUserSetting.TabStop = true;
			this.rdoUserSetting.UseVisualStyleBackColor = true;
			this.rdoUserSetting.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// rdoEasySetting
			// 
			resources.ApplyResources(this.rdoEasySetting, "rdoEasySetting");
			this.rdoEasySetting.BoolValue = false;
			this.rdoEasySetting.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.rdoEasySetting.Name = "rdoEasySetting";
			this.rdoEasySetting.TabStop = true;
			this.rdoEasySetting.UseVisualStyleBackColor = true;
			this.rdoEasySetting.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// grpFileName
			// 
			resources.ApplyResources(this.grpFileName, "grpFileName");
			this.grpFileName.Controls.Add(this.txtFileName);
			this.grpFileName.Controls.Add(this.lblFileNameHeader);
			this.grpFileName.Controls.Add(this.lblFileName);
			this.grpFileName.Controls.Add(this.lblFileNameFooter);
			this.grpFileName.Name = "grpFileName";
			this.grpFileName.TabStop = false;
			// 
			// txtFileName
			// 
			resources.ApplyResources(this.txtFileName, "txtFileName");
			this.txtFileName.InputKanaFlg = false;
			this.txtFileName.IsRequired = true;
			this.txtFileName.ItemName = "Could not create a temporary folder for drag-and-drop operations.";
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.StringValue = "default";
			this.txtFileName.TextChanged += new System.EventHandler(this.DataChanged);
			this.txtFileName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFileName_Validating);
			// 
			// lblFileNameHeader
			// 
			resources.ApplyResources(this.lblFileNameHeader, "lblFileNameHeader");
			this.lblFileNameHeader.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileNameHeader.Name = "lblFileNameHeader";
			// 
			// lblFileName
			// 
			resources.ApplyResources(this.lblFileName, "lblFileName");
			this.lblFileName.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblFileName.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileName.Name = "lblFileName";
			// 
			// lblFileNameFooter
			// 
			resources.ApplyResources(this.lblFileNameFooter, "lblFileNameFooter");
			this.lblFileNameFooter.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblFileNameFooter.Name = "lblFileNameFooter";
			// 
			// grpSaveFolder
			// 
			resources.ApplyResources(this.grpSaveFolder, "grpSaveFolder");
			this.grpSaveFolder.Controls.Add(this.lblSaveFolderExample);
			this.grpSaveFolder.Controls.Add(this.txtSaveFolderExample);
			this.grpSaveFolder.Controls.Add(this.chkFolderAddTime);
			this.grpSaveFolder.Controls.Add(this.chkFolderAddDate);
			this.grpSaveFolder.Controls.Add(this.lblSaveFolder);
			this.grpSaveFolder.Name = "grpSaveFolder";
			this.grpSaveFolder.TabStop = false;
			// 
			// lblSaveFolderExample
			// 
			resources.ApplyResources(this.lblSaveFolderExample, "lblSaveFolderExample");
			this.lblSaveFolderExample.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblSaveFolderExample.Name = "lblSaveFolderExample";
			// 
			// txtSaveFolderExample
			// 
			resources.ApplyResources(this.txtSaveFolderExample, "txtSaveFolderExample");
			this.txtSaveFolderExample.BaseWndPrcFlg = false;
			this.txtSaveFolderExample.InputKanaFlg = false;
			this.txtSaveFolderExample.IsRequired = false;
			this.txtSaveFolderExample.ItemName = Properties.Resources.FileBrowseErrMsg;
			this.txtSaveFolderExample.Name = "txtSaveFolderExample";
			this.txtSaveFolderExample.ReadOnly = true;
			this.txtSaveFolderExample.StringValue = "default";
			this.txtSaveFolderExample.TabStop = false;
			// 
			// chkFolderAddTime
			// 
			resources.ApplyResources(this.chkFolderAddTime, "chkFolderAddTime");
			this.chkFolderAddTime.BoolValue = false;
			this.chkFolderAddTime.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.chkFolderAddTime.Name = "chkFolderAddTime";
			this.chkFolderAddTime.UseVisualStyleBackColor = true;
			this.chkFolderAddTime.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// chkFolderAddDate
			// 
			resources.ApplyResources(this.chkFolderAddDate, "chkFolderAddDate");
			this.chkFolderAddDate.BoolValue = false;
			this.chkFolderAddDate.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.chkFolderAddDate.Name = "chkFolderAddDate";
			this.chkFolderAddDate.UseVisualStyleBackColor = true;
			this.chkFolderAddDate.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// lblSaveFolder
			// 
			resources.ApplyResources(this.lblSaveFolder, "lblSaveFolder");
			this.lblSaveFolder.ForeColor = System.Drawing.Color.CadetBlue;
			this.lblSaveFolder.ImageKey = Properties.Resources.LoggingSaveFileNumErrMsg3;
			this.lblSaveFolder.Name = "lblSaveFolder";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.grpSaveFolder);
			this.groupBox1.Controls.Add(this.grpFileName);
			this.groupBox1.Controls.Add(this.grpFileNameAdd);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// LoggingSaveControl_LHCPU
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblLoggingSaveTitle);
			this.Controls.Add(this.grpSaveFile);
			this.Name = "LoggingSaveControl_LHCPU";
			this.grpSaveFile.ResumeLayout(false);
			this.grpFileChange.ResumeLayout(false);
			this.grpFileChange.PerformLayout();
			this.grpSaveFileCount.ResumeLayout(false);
			this.grpSaveFileCount.PerformLayout();
			this.grpFileNameAdd.ResumeLayout(false);
			this.grpFileNameAdd.PerformLayout();
			this.grpSaveFileNameDateType.ResumeLayout(false);
			this.grpSaveFileNameDateType.PerformLayout();
			this.grpFileName.ResumeLayout(false);
			this.grpFileName.PerformLayout();
			this.grpSaveFolder.ResumeLayout(false);
			this.grpSaveFolder.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
