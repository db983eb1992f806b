/*
 * Runs one online logging-setting operation against a PLC drive. Subclasses supply three hook
 * steps; this base class handles confirmation, the progress dialog, the two-system write path and
 * the user messages for each result code. Execute is the entry point. It picks the general or
 * write path through ExecutingOnlineSetting, and every path ends in ExecuteGenerally, which runs
 * BeforeExecute, opens the progress dialog, calls __Execute, and then always runs AfterExecute and
 * closes the dialog. Results are uint codes compared with CDZClientlibErr constants. Per-setting
 * failures are left in m_iIDError and m_cDZdata, which Execute reads afterwards to build messages
 * and, for reads, to revert or rename settings held by DataManager.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Restore;
using Resources = GalleRex.Elvivia.SW1DNN_LLUTL.Properties.Resources;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
	internal abstract class PLCCommunicationBase
	{
		/// <summary>
		/// Drive passed to DataManager.SetDriveData during BeforeExecute.
		/// </summary>
		protected PLCDriveNo m_eDriveNo;

		/// <summary>
		/// Confirmation text. For every operation except delete, the connect route and the route
		/// message are appended before it is shown.
		/// </summary>
		protected string m_szConfirmationString;

		/// <summary>
		/// Default text for the final message box; it is replaced whenever the result code maps to
		/// a more specific message.
		/// </summary>
		protected string m_szCompliteString;

		/// <summary>
		/// Base of the progress dialog title; CreateProgressDlgTitleString may append a suffix
		/// built from the CPU selection.
		/// </summary>
		protected string m_szProgressTitle;

		protected string m_szProgressMessage;

		/// <summary>
		/// Static, so every instance shares it and each constructor overwrites it. The Show*
		/// helpers fall back to the first open form when it is null or hidden.
		/// </summary>
		public static Form m_fOwner;

		protected DZClientlibCommunication m_cDZcom;

		/// <summary>
		/// Null whenever no progress dialog is open. ShowProgressDlg creates it lazily and
		/// CloseProgressDlg sets it back to null.
		/// </summary>
		protected CtrlProgressDlg m_cProgressDlg;

		/// <summary>
		/// Error codes per logging setting, with length equal to the maximum setting count plus
		/// one. Index 0 covers common data, meaning auto logging and buffer, and indexes 1 to max
		/// cover settings 1 to max; this is one ahead of the zero-based arrays in m_cDZdata.
		/// </summary>
		public int[] m_iIDError;

		/// <summary>
		/// Per-slot flags, file names and kinds from the last transfer, plus the common-data flags.
		/// Execute reads them on several result paths and clears each flag it reports, so the
		/// object must be populated before those paths run.
		/// </summary>
		public DZClientlibCommunicationData m_cDZdata;

		/// <summary>
		/// When true, Execute does not show the standby-system failure message at its end.
		/// </summary>
		public bool errRedundant;

		/// <summary>
		/// Which side of a two-system write is currently running. It is set to PATH_CONTROL before
		/// the first side and PATH_STANDBY before the second, and BothWriteErrMsg chooses its
		/// prefix from it.
		/// </summary>
		private SelectIONumber writeIONumber;

		/// <summary>
		/// Set once the user chooses to write both systems, and it stays set for the rest of this
		/// instance's life.
		/// </summary>
		private bool writeBoth;

		/// <summary>
		/// Called inside BeforeExecute after the confirmation steps and before the drive is
		/// selected; a non-success code aborts the operation.
		/// </summary>
		protected abstract uint __BeforeExecut();

		/// <summary>
		/// Performs the actual transfer. It runs only after BeforeExecute succeeded and the
		/// progress dialog is open.
		/// </summary>
		protected abstract uint __Execute();

		/// <summary>
		/// Called by AfterExecute once data logging is closed. ExecuteGenerally discards its return
		/// value.
		/// </summary>
		protected abstract uint __AfterExecute();

		/// <summary>
		/// Stores the texts and owner, defaults the write side to PATH_CONTROL, and sizes
		/// m_iIDError from the project's maximum setting count. For example, a maximum of 10 gives
		/// 11 zeroed entries, with index 0 for common data and 1 to 10 for the settings.
		/// </summary>
		public PLCCommunicationBase(Form fOwner, PLCDriveNo eDriveNo, string szConfirmationString, string szCompliteString, string szProgressTitle, string szProgressMessage)
		{
			writeIONumber = SelectIONumber.PATH_CONTROL;

			m_fOwner = fOwner;

			m_eDriveNo = eDriveNo;

			m_szConfirmationString = szConfirmationString;

			m_szCompliteString = szCompliteString;

			m_szProgressTitle = szProgressTitle;

			m_szProgressMessage = szProgressMessage;

			m_cProgressDlg = null;

			m_cDZcom = new DZClientlibCommunication();

			m_iIDError = new int[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount() + 1];

			for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount() + 1; i++)
			{
				m_iIDError[i] = 0;
			}
		}

		/// <summary>
		/// Prepares the operation and returns the first non-success code from its steps. Only when
		/// MsgFlg is true does it show the confirmation, call StartUseCab and check the I/O
		/// selection. The hook, drive selection and DataLoggingOpen always run, so the second side
		/// of a two-system write, called with false, skips the dialogs but still opens logging.
		/// </summary>
		protected uint BeforeExecute(bool MsgFlg)
		{
			uint num = CDZClientlibErr.DZCLILIB_SUCCESS;

			DataManager instance = DataManager.GetInstance();

			if (MsgFlg)
			{
				DialogResult dialogResult = DialogResult.No;

				MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;

				// For delete, the default button is No, so pressing Enter does not confirm the
				// deletion.
				if (this is PLCCommunicationDelete)
				{
					defaultButton = MessageBoxDefaultButton.Button2;

					dialogResult = MessageBox.Show(m_szConfirmationString, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, defaultButton);
				}
				else
				{
					dialogResult = MessageBox.Show(m_szConfirmationString + DataManager.GetInstance().AttachedData.ConnectSettingData.StrConnectRoute + Resources.RouteOnlineConnectMsg, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, defaultButton);
				}

				// Any answer other than Yes returns the user-cancel code, which Execute handles
				// without showing any message.
				if (DialogResult.Yes != dialogResult)
				{
					return CDZClientlibErr.DNaviZERO_USERCANCEL;
				}


				// Repaints the owner before the blocking calls that follow.
				if (m_fOwner != null)
				{
					m_fOwner.Refresh();
				}

				num = instance.StartUseCab();
				if (CDZClientlibErr.DZCLILIB_SUCCESS != num)
				{
					return num;
				}

				// For delete and read, a changed CPU I/O selection aborts with CHANGESELECTIO;
				// Execute maps that code to a message specific to the operation.
				if (this is PLCCommunicationDelete || this is PLCCommunicationRead)
				{
					ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();
					bool flag = resetConnectSettingValue.IsChangedSelectCPUIONumber();
					if (flag)
					{
						return CDZClientlibErr.DNaviZERO_CHANGESELECTIO;
					}
				}
			}

			num = __BeforeExecut();
			if (CDZClientlibErr.DZCLILIB_SUCCESS != num)
			{
				return num;
			}

			num = instance.SetDriveData(m_eDriveNo);
			if (CDZClientlibErr.DZCLILIB_SUCCESS != num)
			{
				return num;
			}

			num = instance.DataLoggingOpen();
			if (CDZClientlibErr.DZCLILIB_SUCCESS != num)
			{
				return num;
			}

			return num;
		}

		/// <summary>
		/// Runs the operation, then turns the resulting code and the per-setting error state into
		/// messages and returns the code. For reads it also reconciles the read settings with the
		/// current ones, and it may return DZCLILIB_SHOW_UPDATES when data was reverted.
		/// </summary>
		public uint Execute(bool MsgFlg)
		{
			uint num = CDZClientlibErr.DZCLILIB_SUCCESS;

			SettingData settingData = null;

			// Keeps a reference to the SettingData object in place before the read; the read
			// post-processing restores mismatching entries from it.
			if (this is PLCCommunicationRead)
			{
				settingData = DataManager.GetInstance().SettingData;
			}

			bool standbyError = false;

			bool cnctBeforeError = false;

			num = ExecutingOnlineSetting(MsgFlg, ref standbyError, ref cnctBeforeError);

			// Connection setup failed before any transfer, so the code is returned without a
			// message.
			if (cnctBeforeError)
			{
				return num;
			}

			// A user cancel skips every message here, but the standby check at the end still runs.
			if (CDZClientlibErr.DNaviZERO_USERCANCEL != num)
			{
				// The navi error code selects a dedicated message for a few known codes; for any
				// other code, ShowNaviErrorMessage displays it. For the write-protect case, only
				// delete and write replace the generic communication text.
				if (CDZClientlibErr.DNaviZERO_COMMUNICATIONERROR == num)
				{
					string szAlertMsg = Resources.OnlineLoggingSetting_CommunicationErrMsg;

					uint naviErrorCode = DataManager.GetInstance().GetNaviErrorCode();

					switch (naviErrorCode)
					{
						case 17449251:
							if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
							{
								szAlertMsg = Resources.OnlineLoggingSettingDriveAccessErr_RCPU;
							}
							else
							{
								szAlertMsg = Resources.OnlineLoggingSettingDriveAccessErr;
							}
							MessageBox.Show(m_fOwner, szAlertMsg, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							break;
						case 17449423:
							szAlertMsg = Resources.OnlineLoggingCapacityErr;
							MessageBox.Show(m_fOwner, szAlertMsg, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							break;
						case 17449439:
							if (this is PLCCommunicationDelete)
							{
								szAlertMsg = Resources.WirteDrivePotectDeleteMsg;
							}
							if (this is PLCCommunicationWirte)
							{
								szAlertMsg = Resources.WirteDrivePotectWriteMsg;
							}
							MessageBox.Show(m_fOwner, szAlertMsg, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							break;
						default:
							DataManager.GetInstance().ShowNaviErrorMessage();
							break;
					}
				}
				else
				{
					// Starts from the completion text, and each matching result code below
					// overrides it.
					string szAlertMsg = m_szCompliteString;

					if (CDZClientlibErr.DNaviZERO_TIMEOUT == num)
					{
						szAlertMsg = Resources.OnlineCommunicationTimeout;
					}
					else if (CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR == num)
					{
						szAlertMsg = Resources.OnlineLoggingSettingDriveErr;
					}
					else if (CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR == num)
					{
						szAlertMsg = Resources.OnlineCommunicationErrorFileNotFound;
					}
					else if (CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE == num)
					{
						szAlertMsg = Resources.OnlineLoggingSetting_WritingErrMsg2;
					}
					else if (CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE == num)
					{
						// Lists every setting slot flagged in m_cDZdata, numbered from 1, and
						// clears each flag as it is listed. For example, if flags 0 and 2 are set,
						// the list gets lines for settings 1 and 3.
						string oldFileMsg = "";
						for (int i = 0; i <= DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount() - 1; i++)
						{
							if (m_cDZdata.isLoggingSetting[i])
							{
								oldFileMsg += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, new object[3]
								{
									i + 1,
									m_cDZdata.loggingSettingFilename[i],
									m_cDZdata.loggingSettingKind[i]
								});
								m_cDZdata.isLoggingSetting[i] = false;
							}
						}

						// The common-data line is added once, whether one or both of auto logging
						// and buffer were flagged.
						if (m_cDZdata.isAutoLogging || m_cDZdata.isBuffer)
						{
							oldFileMsg = oldFileMsg + Resources.MessagePointText + Resources.OnlineLoggingSettingDataCommon + "\n";

							m_cDZdata.isAutoLogging = false;

							m_cDZdata.isBuffer = false;
						}

						if (this is PLCCommunicationDelete)
						{
							if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
							{
								szAlertMsg = string.Format(Resources.OnlineLoggingSetting_DeleteErrMsg_NoAutoLogging, oldFileMsg);
							}
							else
							{
								szAlertMsg = string.Format(Resources.OnlineLoggingSetting_DeleteErrMsg, oldFileMsg);
							}
						}

						if (this is PLCCommunicationWirte)
						{
							string str = BothWriteErrMsg();

							if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
							{
								szAlertMsg = string.Format(str + Resources.OnlineLoggingSetting_WritingErrMsg_NoAutoLogging, oldFileMsg);
							}
							else
							{
								szAlertMsg = string.Format(str + Resources.OnlineLoggingSetting_WritingErrMsg, oldFileMsg);
							}

							// Clears the standby flag so that the end of Execute does not show a
							// second standby message on top of this one.
							standbyError = false;
						}
					}
					else if (CDZClientlibErr.DZCLILIB_NAMECONERR == num)
					{
						szAlertMsg = Resources.OnlineCommunicationNameConvErr;
					}
					else if (CDZClientlibErr.DZCLILIB_NOCOMMONFILE == num)
					{
						szAlertMsg = Resources.OnlineLoggingSetting_ErrMsgCFNoWrite;
					}
					else if (CDZClientlibErr.DNaviZERO_NO_SUPPORT_CPU == num)
					{
						szAlertMsg = Resources.OtherCpuTypeErrMsg;
					}
					else if (CDZClientlibErr.DNaviZERO_CHANGESELECTIO == num)
					{
						if (this is PLCCommunicationRead)
						{
							szAlertMsg = Resources.CHANGESELECTIO_READ_ERRMSG;
						}
						else if (this is PLCCommunicationDelete)
						{
							szAlertMsg = Resources.CHANGESELECTIO_DELETE_ERRMSG;
						}
						else
						{
							// A write with a changed selection falls back to the text for the
							// current navi error code, written through the ref argument.
							uint naviErrorCode2 = DataManager.GetInstance().GetNaviErrorCode();

							DataManager.GetInstance().GetErrorMessageFromErrCode(naviErrorCode2, ref szAlertMsg);
						}
					}
					else if (CDZClientlibErr.DZCLILIB_SUCCESS != num)
					{
						uint naviErrorCode3 = DataManager.GetInstance().GetNaviErrorCode();

						DataManager.GetInstance().GetErrorMessageFromErrCode(naviErrorCode3, ref szAlertMsg);
					}
					else
					{
						// Success path: look for per-setting failures recorded in m_iIDError.
						string oldFileMsg2 = "";

						bool mFlag = false;

						for (int j = 1; j <= DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); j++)
						{
							if (m_cDZdata.isLoggingSetting[j - 1])
							{
								string str2 = string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, new object[3]
								{
									j,
									m_cDZdata.loggingSettingFilename[j - 1],
									m_cDZdata.loggingSettingKind[j - 1]
								});

								// A flagged slot with a nonzero code is either listed, with its
								// flag cleared, or, for code 16699, sets mFlag and stops the scan.
								// In the 16699 case that slot's flag and all later slots are left
								// untouched.
								if (m_iIDError[j] != 0)
								{
									if (m_iIDError[j] == 16699)
									{
										mFlag = true;
										break;
									}
									else
									{
										oldFileMsg2 += str2;
									}

									m_cDZdata.isLoggingSetting[j - 1] = false;
								}
							}
						}

						// A nonzero common entry adds the common-data line and clears both common
						// flags.
						if (m_iIDError[0] != 0)
						{
							oldFileMsg2 = oldFileMsg2 + Resources.MessagePointText + Resources.OnlineLoggingSettingDataCommon + "\n";

							m_cDZdata.isAutoLogging = false;

							m_cDZdata.isBuffer = false;
						}

						// An error text replaces the completion text only when something was
						// listed or mFlag was set. For delete and write, mFlag chooses the same
						// text; for read, the definition-version text wins.
						if (oldFileMsg2.Length > 0 || mFlag)
						{
							if (this is PLCCommunicationDelete)
							{
								if (mFlag)
								{
									szAlertMsg = Resources.OnlineLoggingSetting_SameTime_DeleteErrMsg;
								}
								else if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
								{
									szAlertMsg = string.Format(Resources.OnlineLoggingSetting_DeleteErrMsg_NoAutoLogging, oldFileMsg2);
								}
								else
								{
									szAlertMsg = string.Format(Resources.OnlineLoggingSetting_DeleteErrMsg, oldFileMsg2);
								}
							}

							if (this is PLCCommunicationWirte)
							{
								if (mFlag)
								{
									szAlertMsg = Resources.OnlineLoggingSetting_SameTime_DeleteErrMsg;
								}
								else
								{
									string msgtmp2 = BothWriteErrMsg();

									if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
									{
										szAlertMsg = string.Format(msgtmp2 + Resources.OnlineLoggingSetting_WritingErrMsg_NoAutoLogging, oldFileMsg2);
									}
									else
									{
										szAlertMsg = string.Format(msgtmp2 + Resources.OnlineLoggingSetting_WritingErrMsg, oldFileMsg2);
									}

									standbyError = false;
								}
							}
							if (this is PLCCommunicationRead)
							{
								szAlertMsg = string.Format(Resources.OnlineLoggingSettingErrMsgDefVersion, oldFileMsg2);
							}
						}
						// Read reconciliation, done between StartChange and Commit on DataManager.
						// Each read slot is normalised on both the read copy and the current copy,
						// then compared; a mismatch reverts the slot to the pre-read object,
						// clears its flag and lists it. The arrays collect file names and logging
						// names: array and array2 for slots that were not read, array3 and array4
						// for slots that were read.
						if (this is PLCCommunicationRead)
						{
							string text = "";

							DataManager instance = DataManager.GetInstance();

							instance.StartChange();

							string[] array = new string[instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

							string[] array2 = new string[instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

							string[] array3 = new string[instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

							string[] array4 = new string[instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

							for (int k = 0; k < instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); k++)
							{
								if (m_cDZdata.isLoggingSetting[k])
								{
									RestoreErrLoggingSettings restoreErrLoggingSettings = new RestoreErrLoggingSettings();
									restoreErrLoggingSettings.RestoreDeviceData(ref m_cDZdata.m_LoggingSettingData[k]);
									restoreErrLoggingSettings.RestoreDeviceData(ref instance.SettingData.LoggingSettingDataArray[k]);
									restoreErrLoggingSettings.RestoreCSVData(ref m_cDZdata.m_LoggingSettingData[k], k);
									restoreErrLoggingSettings.RestoreCSVData(ref instance.SettingData.LoggingSettingDataArray[k], k);

									LoggingSettingData loggingSettingData = instance.SettingData.LoggingSettingDataArray[k];

									if (!loggingSettingData.Compare(m_cDZdata.m_LoggingSettingData[k]))
									{
										instance.SettingData.LoggingSettingDataArray[k] = settingData.LoggingSettingDataArray[k];

										m_cDZdata.isLoggingSetting[k] = false;

										text += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, new object[3]
										{
											k + 1,
											m_cDZdata.loggingSettingFilename[k],
											m_cDZdata.loggingSettingKind[k]
										});
									}
								}
								if (instance.SettingData.LoggingSettingDataArray[k] != null)
								{
									if (m_cDZdata.isLoggingSetting[k])
									{
										array3[k] = instance.SettingData.LoggingSettingDataArray[k].LoggingSaveData.StrFileName;

										array4[k] = instance.SettingData.LoggingSettingDataArray[k].StrLoggingName;
									}
									else
									{
										array[k] = instance.SettingData.LoggingSettingDataArray[k].LoggingSaveData.StrFileName;

										array2[k] = instance.SettingData.LoggingSettingDataArray[k].StrLoggingName;
									}
								}
							}

							// Auto-start data is compared only for Drive0. A mismatch reverts it
							// from the pre-read settings, and the line chosen depends on whether
							// the CPU is RCPU or FX5.
							if (m_cDZdata.isAutoLogging && m_cDZdata.DriveNo == PLCDriveNo.Drive0 && !instance.SettingData.SystemSettingData.AutoStartData.Compare(m_cDZdata.m_AutoStartData))
							{
								instance.SettingData.SystemSettingData.AutoStartData = settingData.SystemSettingData.AutoStartData;

								m_cDZdata.isAutoLogging = false;

								if (instance.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
								{
									text = text + Resources.MessagePointText + Resources.OnlineLoggingSettingDataAutoLogging2;
								}
								else
								{
									text = text + Resources.MessagePointText + Resources.OnlineLoggingSettingDataAutoLogging;
								}

								text += "\n";
							}

							// Any single buffer-capacity mismatch reverts the whole buffer array,
							// not just the differing entry.
							if (m_cDZdata.isBuffer)
							{
								bool flag = true;

								for (int l = 0; l < instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); l++)
								{
									BufferCapacityData[] bufferCapacityDataArray = instance.SettingData.SystemSettingData.BufferCapacityDataArray;

									if (!bufferCapacityDataArray[l].Compare(m_cDZdata.m_bufferCapacityDataArray[l]))
									{
										flag = false;
										break;
									}
								}

								if (!flag)
								{
									instance.SettingData.SystemSettingData.BufferCapacityDataArray = settingData.SystemSettingData.BufferCapacityDataArray;

									m_cDZdata.isBuffer = false;

									text = text + Resources.MessagePointText + Resources.OnlineLoggingSettingDataBuffer + "\n";
								}
							}

							string s = "";

							string s2 = "";

							// Each read slot gets a file name that does not duplicate the names in
							// array, limited to 120 characters with EasySocketW and 32 otherwise,
							// and a logging name limited to 64 or 32. Because array and array2 are
							// updated after each slot, later slots are also checked against
							// earlier adjusted names. Any changed value is listed under its
							// 1-based slot number.
							for (int m = 0; m < instance.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); m++)
							{
								if (m_cDZdata.isLoggingSetting[m])
								{
									instance.SettingData.LoggingSettingDataArray[m].LoggingSaveData.StrFileName = DataManager.GetStringNotDuplicateSameLS(array, array3[m], instance.ProjectData.ProjectFileData.IsSupportEasySocketW() ? 120 : 32, instance.SettingData.LoggingSettingDataArray[m].LoggingSaveData.BFileAddName, instance.SettingData.LoggingSettingDataArray[m].LoggingSaveData.BFileAddDate, instance.SettingData.LoggingSettingDataArray[m].LoggingSaveData.BFileAddTime);

									array[m] = instance.SettingData.LoggingSettingDataArray[m].LoggingSaveData.StrFileName;

									if (array[m] != array3[m])
									{
										s2 += string.Format(Resources.RedundantDataLoggingMsgFormatRead2, new object[3]
										{
											m + 1,
											Resources.RedundantDataLoggingSaveDir,
											array[m]
										});
									}

									int maxSize = 0;

									if (instance.ProjectData.ProjectFileData.IsSupportEasySocketW())
									{
										maxSize = 64;
									}
									else
									{
										maxSize = 32;
									}

									instance.SettingData.LoggingSettingDataArray[m].StrLoggingName = DataManager.GetStringNotDuplicate(array2, array4[m], maxSize, false, false, false, false);

									array2[m] = instance.SettingData.LoggingSettingDataArray[m].StrLoggingName;

									if (array2[m] != array4[m])
									{
										s += string.Format(Resources.RedundantDataLoggingMsgFormatRead2, new object[3]
										{
											m + 1,
											Resources.RedundantDataLoggingName,
											array2[m]
										});
									}
								}
							}

							// Commits the reverted and renamed settings before any message is
							// shown.
							instance.Commit();

							// When anything was reverted or renamed, up to four message boxes are
							// shown and the method returns early. That early return skips the
							// final message and the standby-system check.
							if (s != "" || s2 != "" || !string.IsNullOrEmpty(text))
							{
								// The error box appears only when slots were listed; an mFlag-only
								// result is not shown here.
								if (!string.IsNullOrEmpty(oldFileMsg2))
								{
									MessageBox.Show(m_fOwner, szAlertMsg, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}
								if (!string.IsNullOrEmpty(text))
								{
									MessageBox.Show(m_fOwner, string.Format(Resources.OnlineLoggingSettingErrMsgDefReadData, text), Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									// Tells the caller that the stored settings differ from what
									// was read.
									num = CDZClientlibErr.DZCLILIB_SHOW_UPDATES;
								}

								string text2 = "";

								if (s != "")
								{
									text2 += string.Format(Resources.RedundantDataLoggingMsgFormatRead1, Resources.RedundantDataLoggingName, s);
									MessageBox.Show(m_fOwner, text2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}

								if (s2 != "")
								{
									if (instance.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
									{
										text2 = string.Format(Resources.RedundantDataLoggingMsgFormatRead3_RCPU, new object[2]
										{

											Resources.RedundantDataLoggingSaveDir,
											s2
										});
									}
									else
									{
										text2 = string.Format(Resources.RedundantDataLoggingMsgFormatRead3, new object[2]
										{
											Resources.RedundantDataLoggingSaveDir,
											s2
										});
									}

									MessageBox.Show(m_fOwner, text2, Resources.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								}

								m_fOwner.BringToFront();

								return num;
							}
						}
					}

					// Shows the one final message: the completion text or the mapped error.
					m_fOwner.BringToFront();

					MessageBox.Show(m_fOwner, szAlertMsg, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			// standbyError is set only when the second side of a two-system write failed. The
			// error paths above clear it when they report the failure themselves.
			if (standbyError && !errRedundant)
			{
				ShowCommunicationInfoMessage(Resources.WriteBothSystemStandbyErrorMsg);
			}

			return num;
		}

		/// <summary>
		/// Returns an empty prefix unless this is a write in two-system mode. writeIONumber is set
		/// before each side runs, so a failure on the first side gives the control text and a
		/// failure on the second side gives the backup text.
		/// </summary>
		public string BothWriteErrMsg()
		{
			string result = string.Empty;

			if (!(this is PLCCommunicationWirte))
			{
				return result;
			}

			if (!writeBoth)
			{
				return result;
			}

			switch (writeIONumber)
			{
				case SelectIONumber.PATH_CONTROL:
					result = Resources.WriteBothSysytemCtrlErrMsg;
					break;
				case SelectIONumber.PATH_STANDBY:
					result = Resources.WriteBothSysytemBackupErrMsg;
					break;
				default:
					break;
			}

			return result;
		}

		/// <summary>
		/// Only write operations can take the two-system path; every other operation goes straight
		/// to the general run.
		/// </summary>
		private uint ExecutingOnlineSetting(bool MsgFlg, ref bool standbyError, ref bool cnctBeforeError)
		{
			if (!(this is PLCCommunicationWirte))
			{
				return ExecuteGenerally(MsgFlg);
			}
			return ExecuteWriteGenerally(MsgFlg, ref standbyError, ref cnctBeforeError);
		}

		/// <summary>
		/// Without a multi-setting connection, this is the plain general run. Otherwise it reads
		/// the direct path's CPU selection: backup mode leads to the two-system prompt, and any
		/// other mode re-applies the I/O number and runs once. The finally block calls
		/// RollBackConnectSetting on every exit, including the return from the backup branch inside
		/// the try.
		/// </summary>
		private uint ExecuteWriteGenerally(bool MsgFlg, ref bool standbyError, ref bool cnctBeforeError)
		{
			uint num = CDZClientlibErr.DZCLILIB_SUCCESS;

			ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();

			bool flag = resetConnectSettingValue.IsMultiSetting();

			if (!flag)
			{
				return ExecuteGenerally(MsgFlg);
			}

			uint result;
			try
			{
				CommunicationEnum.SelectCPUIONumber selectCPUIONumber = CommunicationEnum.SelectCPUIONumber.NOTHING;

				bool flag2 = resetConnectSettingValue.GetSelectCPUIONumberForPATH_DIRECT(ref selectCPUIONumber);
				if (!flag2)
				{
					cnctBeforeError = true;

					// The navi error code itself is returned, together with cnctBeforeError, so
					// Execute returns it without a message.
					result = DataManager.GetInstance().GetNaviErrorCode();

					return result;
				}

				bool flag3 = resetConnectSettingValue.IsBackUpMode(selectCPUIONumber);

				if (flag3)
				{
					return ExecuteWriteTargetBackupMode(selectCPUIONumber, false, ref standbyError, ref cnctBeforeError);
				}
				resetConnectSettingValue.RollBackConnectSetting();

				bool flag4 = resetConnectSettingValue.ChangeConnectSettingIONumber();

				if (!flag4)
				{
					cnctBeforeError = true;

					// Returns the initial success code. Because cnctBeforeError is set, Execute
					// returns it without showing anything.
					result = num;

					return result;
				}

				result = ExecuteGenerally(MsgFlg);
			}
			finally
			{
				resetConnectSettingValue.RollBackConnectSetting();
			}

			return result;
		}

		/// <summary>
		/// Yes writes both systems and sets writeBoth, No writes one side, and Cancel returns the
		/// user-cancel code. The caller passes false for msgFlg, so BeforeExecute shows no second
		/// confirmation and skips StartUseCab.
		/// </summary>
		private uint ExecuteWriteTargetBackupMode(CommunicationEnum.SelectCPUIONumber selectCPUIONumber, bool msgFlg, ref bool standbyError, ref bool cnctBeforeError)
		{
			DialogResult dialogResult = ShowCommunicationWarnYesNoCancelMessage(Resources.OnlineLoggingSetting_BothWritingConfirmation + DataManager.GetInstance().AttachedData.ConnectSettingData.StrConnectRoute + Resources.ConfirmWritingBothSystemMsg, MessageBoxDefaultButton.Button1);

			if (dialogResult == DialogResult.Yes)
			{
				writeBoth = true;

				return WriteForBothSystem(selectCPUIONumber, msgFlg, ref standbyError, ref cnctBeforeError);
			}
			if (dialogResult == DialogResult.No)
			{
				return WriteForOneSideSystem(msgFlg, ref cnctBeforeError);
			}

			return CDZClientlibErr.DNaviZERO_USERCANCEL;
		}

		/// <summary>
		/// Returns true when the direct path's current CPU selection is not in backup mode;
		/// WriteForBothSystem then refuses the write.
		/// </summary>
		private bool CheckBeforeWriteForSeparateMode(CommunicationEnum.SelectCPUIONumber selectCPUIONumber)
		{
			ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();

			CommunicationEnum.SelectCPUIONumber selectCPUIONumber2 = resetConnectSettingValue.GetSelectCPUIONumber(SelectIONumber.PATH_DIRECT);

			if (!resetConnectSettingValue.IsBackUpMode(selectCPUIONumber2))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Finds the CPU selection of the system opposite the one reached directly. When
		/// GetDirectOtherSystem reports PATH_DIRECT, PATH_OTHER is read; otherwise PATH_DIRECT is
		/// read.
		/// </summary>
		private CommunicationEnum.SelectCPUIONumber CheckBeforeWriteForBothSystem(CommunicationEnum.SelectCPUIONumber selectCPUIONumber)
		{
			ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();

			SelectIONumber directOtherSystem = resetConnectSettingValue.GetDirectOtherSystem(selectCPUIONumber);

			CommunicationEnum.SelectCPUIONumber result = CommunicationEnum.SelectCPUIONumber.NOTHING;

			if (directOtherSystem == SelectIONumber.PATH_DIRECT)
			{
				result = resetConnectSettingValue.GetSelectCPUIONumber(SelectIONumber.PATH_OTHER);
			}
			else
			{
				result = resetConnectSettingValue.GetSelectCPUIONumber(SelectIONumber.PATH_DIRECT);
			}

			return result;
		}

		/// <summary>
		/// Re-applies the connection, refuses separate mode, and asks for confirmation when the
		/// other system's selection is unknown. It then writes the control side first and the
		/// standby side second. A failure on the first side returns at once and leaves the standby
		/// side unwritten. A failure on the second side only sets standbyError, and that side's
		/// code is returned.
		/// </summary>
		private uint WriteForBothSystem(CommunicationEnum.SelectCPUIONumber selectCPUIONumber, bool msgFlg, ref bool standbyError, ref bool cnctBeforeError)
		{
			uint num = CDZClientlibErr.DZCLILIB_SUCCESS;

			ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();

			resetConnectSettingValue.RollBackConnectSetting();

			bool flag = resetConnectSettingValue.ChangeConnectSettingIONumber();

			if (!flag)
			{
				cnctBeforeError = true;
				return num;
			}
			if (CheckBeforeWriteForSeparateMode(selectCPUIONumber))
			{
				ShowCommunicationInfoMessage(Resources.WriteBothSystemSeparateErrMsg);

				cnctBeforeError = true;

				return num;
			}

			CommunicationEnum.SelectCPUIONumber selectCPUIONumber2 = CommunicationEnum.SelectCPUIONumber.NOTHING;

			selectCPUIONumber2 = CheckBeforeWriteForBothSystem(selectCPUIONumber);

			switch (selectCPUIONumber2)
			{
				// With no usable selection on the other system, the user may accept writing just
				// the current side; No returns user-cancel.
				case CommunicationEnum.SelectCPUIONumber.NOTHING:
				case CommunicationEnum.SelectCPUIONumber.BACKUP_NOTHING_NOTHING:
				case CommunicationEnum.SelectCPUIONumber.SEPARATE_NOTHING_NOTHING:
					{
						DialogResult dialogResult = ShowCommunicationWarnYesNoMessage(Resources.WriteBothSystemBeforeMsg, MessageBoxDefaultButton.Button1);

						if (dialogResult == DialogResult.Yes)
						{
							resetConnectSettingValue.RollBackConnectSetting();

							flag = resetConnectSettingValue.ChangeConnectSettingIONumber();

							if (!flag)
							{
								cnctBeforeError = true;

								return num;
							}
							return ExecuteGenerally(msgFlg);
						}
						return CDZClientlibErr.DNaviZERO_USERCANCEL;
					}
			}
			// In control mode the directly connected CPU is the control side, so the direct path
			// is written first; otherwise the other path is written first.
			if (resetConnectSettingValue.IsControlMode(selectCPUIONumber))
			{
				resetConnectSettingValue.ChangeSelectPath(SelectIONumber.PATH_DIRECT);

				writeIONumber = SelectIONumber.PATH_CONTROL;

				num = ExecuteGenerally(msgFlg);

				if (CDZClientlibErr.DNaviZERO_USERCANCEL == num || num != CDZClientlibErr.DZCLILIB_SUCCESS || IsErrorLoggingSetting())
				{
					return num;
				}
				resetConnectSettingValue.ChangeSelectPath(SelectIONumber.PATH_OTHER);

				writeIONumber = SelectIONumber.PATH_STANDBY;

				// The second side runs with MsgFlg false, so it gets no confirmation or CAB start
				// but still runs the hooks and opens logging.
				num = ExecuteGenerally(false);

				if (CDZClientlibErr.DNaviZERO_USERCANCEL == num || num != CDZClientlibErr.DZCLILIB_SUCCESS || IsErrorLoggingSetting())
				{
					standbyError = true;
				}

				return num;
			}
			resetConnectSettingValue.ChangeSelectPath(SelectIONumber.PATH_OTHER);

			writeIONumber = SelectIONumber.PATH_CONTROL;

			num = ExecuteGenerally(msgFlg);

			if (CDZClientlibErr.DNaviZERO_USERCANCEL == num || num != CDZClientlibErr.DZCLILIB_SUCCESS || IsErrorLoggingSetting())
			{
				return num;
			}
			resetConnectSettingValue.ChangeSelectPath(SelectIONumber.PATH_DIRECT);

			writeIONumber = SelectIONumber.PATH_STANDBY;

			num = ExecuteGenerally(false);

			if (CDZClientlibErr.DNaviZERO_USERCANCEL == num || num != CDZClientlibErr.DZCLILIB_SUCCESS || IsErrorLoggingSetting())
			{
				standbyError = true;
			}

			return num;
		}

		/// <summary>
		/// Returns true if any slot flagged in m_cDZdata has a nonzero code at its 1-based index in
		/// m_iIDError; the common entry at index 0 is not checked. For example, if
		/// isLoggingSetting[2] is set and m_iIDError[3] is 5, the result is true.
		/// </summary>
		private bool IsErrorLoggingSetting()
		{
			for (int i = 1; i <= DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
			{
				if (m_cDZdata.isLoggingSetting[i - 1] && m_iIDError[i] != 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Rolls back and re-applies the connection I/O number, then runs once with the given flag.
		/// </summary>
		private uint WriteForOneSideSystem(bool msgFlg, ref bool cnctBeforeError)
		{
			uint num = CDZClientlibErr.DZCLILIB_SUCCESS;

			ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();

			resetConnectSettingValue.RollBackConnectSetting();

			bool flag = resetConnectSettingValue.ChangeConnectSettingIONumber();

			if (!flag)
			{
				cnctBeforeError = true;

				return num;
			}
			return ExecuteGenerally(msgFlg);
		}

		/// <summary>
		/// AfterExecute runs only when BeforeExecute succeeded. The finally block then closes
		/// logging and the dialog even if __Execute throws.
		/// </summary>
		private uint ExecuteGenerally(bool MsgFlg)
		{
			uint num = CDZClientlibErr.DZCLILIB_SUCCESS;

			num = BeforeExecute(MsgFlg);

			if (CDZClientlibErr.DZCLILIB_SUCCESS == num)
			{
				num = ShowProgressDlg();

				if (CDZClientlibErr.DZCLILIB_SUCCESS == num)
				{
					try
					{
						num = __Execute();
					}
					finally
					{
						AfterExecute();

						CloseProgressDlg();
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Closes data logging before the subclass hook, and returns the hook's code.
		/// </summary>
		protected uint AfterExecute()
		{
			DataManager instance = DataManager.GetInstance();

			instance.DataLoggingClose();

			return __AfterExecute();
		}

		/// <summary>
		/// Creates the dialog only once, with a 0 to 100 range, and shows the existing dialog on
		/// later calls.
		/// </summary>
		protected uint ShowProgressDlg()
		{
			if (m_cProgressDlg == null)
			{
				m_cProgressDlg = new CtrlProgressDlg();

				m_cProgressDlg.Title = CreateProgressDlgTitleString();

				m_cProgressDlg.Minimum = 0;

				m_cProgressDlg.Maximum = 100;

				m_cProgressDlg.Value = 0;

				m_cProgressDlg.Message = m_szProgressMessage;
			}
			m_cProgressDlg.Show(m_fOwner);
			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		/// <summary>
		/// Appends the control text and system-path text for the current I/O selection, for example
		/// "&lt;X[Y]&gt;" for control text X and path Y. If either text is empty, the plain title
		/// is returned.
		/// </summary>
		private string CreateProgressDlgTitleString()
		{
			ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();

			SelectIONumber ioNumber = resetConnectSettingValue.GetIONumber();

			CommunicationEnum.SelectCPUIONumber selectCPUIONumber = resetConnectSettingValue.GetSelectCPUIONumber(ioNumber);

			string text = string.Empty;

			string text2 = string.Empty;

			CommunicationEnum.SelectCPUCtrlIONumber ctrlIONumber = ResetConnectSettingValue.GetCtrlIONumber(selectCPUIONumber);

			text = ResetConnectSettingValue.GetCtrlString(ctrlIONumber);

			CommunicationEnum.SelectCPUABIONumber aBIONumber = ResetConnectSettingValue.GetABIONumber(selectCPUIONumber);

			text2 = ResetConnectSettingValue.GetSystemPathString(aBIONumber);

			if (text2 == string.Empty || text == string.Empty)
			{
				return m_szProgressTitle;
			}
			return string.Format(m_szProgressTitle + "{0}", "<" + text + "[" + text2 + "]>");
		}

		/// <summary>
		/// Polls the progress about every 100 ms until the raw value reaches 100, and returns any
		/// progress error at once. The deadline is checked after each sleep and before the loop
		/// condition, so a poll that reaches 100 after the deadline still returns TIMEOUT. With 5
		/// seconds, roughly 50 polls run before the timeout.
		/// </summary>
		protected uint WaitCompliteAndUpdateDspProgressDlg(double dTimeOutSec)
		{
			uint gProgress = CDZClientlibErr.DZCLILIB_SUCCESS;

			int iDispProgress = 0;

			int iPureProgress = 0;

			DateTime dateTime = DateTime.Now.AddSeconds(dTimeOutSec);

			if (m_cProgressDlg == null)
			{
				ShowProgressDlg();
			}

			do
			{
				gProgress = GetProgress(ref iPureProgress, ref iDispProgress);

				if (CDZClientlibErr.DZCLILIB_SUCCESS != gProgress)
				{
					return gProgress;
				}
				m_cProgressDlg.Value = iDispProgress;

				Thread.Sleep(100);

				if (dateTime < DateTime.Now)
				{
					return CDZClientlibErr.DNaviZERO_TIMEOUT;
				}
			}
			while (100 > iPureProgress);

			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		/// <summary>
		/// The base version shows the raw progress value unchanged; subclasses can override it to
		/// display a different value.
		/// </summary>
		protected virtual uint GetProgress(ref int iPureProgress, ref int iDispProgress)
		{
			uint result = DataManager.GetInstance().DataLoggingGetProgress(ref iPureProgress);

			iDispProgress = iPureProgress;

			return result;
		}

		/// <summary>
		/// Clears the field so that the next ShowProgressDlg creates a fresh dialog.
		/// </summary>
		protected uint CloseProgressDlg()
		{
			if (m_cProgressDlg != null)
			{
				m_cProgressDlg.Dispose();

				m_cProgressDlg.Close();

				m_cProgressDlg = null;
			}
			return CDZClientlibErr.DZCLILIB_SUCCESS;
		}

		/// <summary>
		/// Uses m_fOwner as the owner when it exists and is visible; otherwise it uses the first
		/// form in Application.OpenForms.
		/// </summary>
		public static void ShowCommunicationInfoMessage(string msgText)
		{
			Form form = new Form();

			if (m_fOwner == null || !m_fOwner.Visible)
			{
				form = Application.OpenForms[0];
			}
			else
			{
				form = m_fOwner;
			}

			MessageBox.Show(form, msgText, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Same owner choice as ShowCommunicationInfoMessage; returns the button the user pressed.
		/// </summary>
		public DialogResult ShowCommunicationWarnYesNoMessage(string msgText, MessageBoxDefaultButton defBtn)
		{
			Form form = new Form();

			if (m_fOwner == null || !m_fOwner.Visible)
			{
				form = Application.OpenForms[0];
			}
			else
			{
				form = m_fOwner;
			}

			DialogResult result = MessageBox.Show(form, msgText, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, defBtn);

			return result;
		}

		/// <summary>
		/// Same owner choice, with a Cancel button added; ExecuteWriteTargetBackupMode branches on
		/// all three answers.
		/// </summary>
		public DialogResult ShowCommunicationWarnYesNoCancelMessage(string msgText, MessageBoxDefaultButton defBtn)
		{
			Form form = new Form();

			if (m_fOwner == null || !m_fOwner.Visible)
			{
				form = Application.OpenForms[0];
			}
			else
			{
				form = m_fOwner;
			}

			DialogResult result = MessageBox.Show(form, msgText, Resources.OnlineLoggingSettingMessagetitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, defBtn);

			return result;
		}
	}
}
