/*
 * Prepares, performs and confirms a write of data logging settings to a PLC by overriding three
 * steps of PLCCommunicationBase. The pre-write step checks the target drive and the unit's
 * reported functions against the request, and reads the unit's current settings into a separate
 * DZClientlibCommunicationData. It then renames clashing logging and save names, and refuses the
 * write if any name changed. It leaves m_ComData holding the unit's system setting bytes, or a
 * default, which the write step sends along with m_cDZdata before waiting for completion and
 * fetching the result. ChkMixAutoFord is public and asks the user about FTP forwarding combined
 * with automatic logging.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    internal class PLCCommunicationWirte : PLCCommunicationBase
    {
        /// <summary>
        /// Unit system setting bytes shared between the steps: __BeforeExecut clears and fills it,
        /// and __Execute passes it by reference to writeSettings.
        /// </summary>
        private byte[] m_ComData = null;

        public PLCCommunicationWirte(Form fOwner, DZClientlibCommunicationData cDZdata)
            : base(fOwner, cDZdata.DriveNo,
                   Resources.OnlineLoggingSetting_WritingConfirmation,
                   Resources.OnlineLoggingSetting_WritingCompletion,
                   Resources.OnlineLoggingProgress_TitleWriting,
                   Resources.OnlineLoggingProgress_WritingMessage)
        {
            // The request is kept for both steps; its DriveNo was also handed to the base
            // constructor.
            m_cDZdata = cDZdata;
        }

        /// <summary>
        /// データ書込前処理
        /// </summary>
        protected override uint __BeforeExecut()
        {
            // Success is the starting value, so a drive other than the memory card goes straight
            // to the function checks.
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
            // Cleared first so that the fallback at the end can detect whether a read-back
            // produced bytes.
            m_ComData = null;

            if(m_eDriveNo == PLCDriveNo.MemoryCard)
            {
                iRet = DataManager.IsLoggingDir();
            }


            // With iFunc at 0, every mask test below fails unless GetUnitFunc has filled it.
            UnitFunc iFunc = 0;
            string strFtp = "";
            if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                // Each FTP-enabled slot adds one entry numbered from 1; for example, slots 0 and 2
                // give entries 1 and 3 with their file names and kinds.
                for (int i = 0; i < m_cDZdata.isLoggingFtpSettingEnable.Length; i++)
                {
                    if (m_cDZdata.isLoggingFtpSettingEnable[i] == true)
                    {
                        strFtp += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, (i + 1), m_cDZdata.loggingSettingFilename[i],m_cDZdata.loggingSettingKind[i]);
                    }
                }

                DataManager dataManager = DataManager.GetInstance();

                string strEx = "";
                string strInterrupt = "";
                string strSDBuffer = "";
                // The loop bound comes from the project, so isLoggingSetting and the name arrays
                // must have at least that many elements.
                for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    if ((dataManager.SettingData.LoggingSettingDataArray[i] != null) &&
                        (m_cDZdata.isLoggingSetting[i] == true))
                    {     
                        // strEx gathers slots with a save format or an extended forward setting,
                        // strInterrupt gathers slots whose interrupt pointer is 48 or 49, and
                        // strSDBuffer gathers slots saved to SD memory.
                        if ((SaveFileSettingType.On == dataManager.SettingData.LoggingSettingDataArray[i].LoggingSaveData.BFormatSettingEnable) ||
                            (dataManager.SettingData.LoggingSettingDataArray[i].LoggingForwardSetting.BExtendForwardSetting > 0))
                        {
                            strEx += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, (i + 1), m_cDZdata.loggingSettingFilename[i], m_cDZdata.loggingSettingKind[i]);
                        }

                        if (dataManager.SettingData.LoggingSettingDataArray[i].LoggingIntervalData.BInterrupt == true)
                        {
                            if ((dataManager.SettingData.LoggingSettingDataArray[i].LoggingIntervalData.IInterruptPointerNo == 48)
                                || (dataManager.SettingData.LoggingSettingDataArray[i].LoggingIntervalData.IInterruptPointerNo == 49))
                            {
                                strInterrupt += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, (i + 1), m_cDZdata.loggingSettingFilename[i], m_cDZdata.loggingSettingKind[i]);
                            }
                        }

                        if (dataManager.SettingData.LoggingSettingDataArray[i].LoggingTypeData.MemoryType == MemoryType.SecureDigital)
                        {
                            strSDBuffer += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, (i + 1), m_cDZdata.loggingSettingFilename[i], m_cDZdata.loggingSettingKind[i]);
                        }
                    }
                }

                // When IsRCPU_FX5CPU is true but IsRCPU is false, none of the checks in this
                // branch run.
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU() == true)
                {
                    // 中間モードのRCPUの場合は割込みポインタ番号・データログファイル保存先メモリが設定された
                    // 設定の書き込みは許可しない。
                    if ((dataManager.ProjectData.ProjectFileData.IsRCPU()) == true)
                    {
                        if (string.IsNullOrEmpty(strInterrupt) == false)
                        {
                            bool isMedleRCPU = false;
                            // A failing query leaves its error in iRet, and no refusal message is
                            // shown for it.
                            iRet = DZClientlibCommunication.IsMiddleRCPU(out isMedleRCPU);
                            if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
                            {
                                if (isMedleRCPU == true)
                                {
                                    // DNaviZERO_USERCANCEL serves as the refusal code, and
                                    // returning here skips both the read-back and the m_ComData
                                    // fallback.
                                    iRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                                    MessageBox.Show(PLCCommunicationBase.m_fOwner,
                                                    string.Format(Resources.WirteErrInterruptNoSupportMsg, strInterrupt),
                                                    Resources.MessageBoxCaption,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);

                                    return iRet;
                                }
                            }
                        }

                        if (string.IsNullOrEmpty(strSDBuffer) == false)
                        {
                            iRet = DZClientlibCommunication.GetUnitFunc(out iFunc);
                            if (iRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                            {
                                return iRet;
                            }
                            // SDメモリカードバッファ機能無しは許可しない
                            if ((((uint)iFunc) & (uint)UnitFunc.SD) == 0)
                            {
                                iRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                                MessageBox.Show(PLCCommunicationBase.m_fOwner,
                                                string.Format(Resources.WriteNoSupportFunctionDataLoggingErrMsg, strSDBuffer),
                                                Resources.MessageBoxCaption,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);

                                return iRet;
                            }
                        }

                        if (string.IsNullOrEmpty(strFtp) == false)
                        {
                            iRet = DZClientlibCommunication.GetUnitFunc(out iFunc);
                            if (iRet != CDZClientlibErr.DZCLILIB_SUCCESS)
                            {
                                return iRet;
                            }

                            // ファイル転送機能無しはエラー
                            if ((((uint)iFunc) & (uint)UnitFunc.File) == 0)
                            {
                                iRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                                MessageBox.Show(PLCCommunicationBase.m_fOwner,
                                                string.Format(Resources.FtpMixAutoFordDataLoggingMsgFormatWrite4, strFtp),
                                                Resources.MessageBoxCaption,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);

                                return iRet;
                            }
                        }
                    }
                }
                else
                {
                    //CheckPLCType
                    iRet = DataManager.CheckPLCType();
                    if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        // The unit functions are read only after the PLC type check passes.
                        iRet = DZClientlibCommunication.GetUnitFunc(out iFunc);
                    }

                    if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        // Both tests below run, so the user can see two messages; either one sets
                        // the cancel code, and neither returns early.
                        if ((string.IsNullOrEmpty(strFtp) == false) && ((((uint)iFunc) & (uint)UnitFunc.File) == 0))
                        {
                            iRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                            MessageBox.Show(PLCCommunicationBase.m_fOwner,
                                            string.Format(Resources.FtpMixAutoFordDataLoggingMsgFormatWrite4, strFtp),
                                            Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Information);

                        }

                        if ((string.IsNullOrEmpty(strEx) == false) && ((((uint)iFunc) & (uint)UnitFunc.Format) == 0))
                        {
                            iRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                            MessageBox.Show(PLCCommunicationBase.m_fOwner,
                                    string.Format(Resources.ExSaveFTPForDataLoggingMsgFormatWrite, strEx),
                                    Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                        }
                    }
                }
            }

            DZClientlibCommunicationData cRetDZdata = null;
            if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                cRetDZdata = new DZClientlibCommunicationData();
                cRetDZdata.DriveNo = m_cDZdata.DriveNo;
                // The read-back takes one of three forms: with bytes when the request uses a
                // buffer without auto logging, as a full screen read for a memory card write with
                // FTP slots and no auto logging (leaving m_ComData null), or otherwise without the
                // buffer flag.
                if ((m_cDZdata.isAutoLogging == false) && (m_cDZdata.isBuffer == true))
                {
                    iRet = m_cDZcom.getUnitDataSetting(cRetDZdata, true, out m_ComData);
                    if (m_ComData != null)
                    {
                        SystemSettingData ssDataRet;
                        DataManager manager2 = DataManager.GetInstance();

                        // The binary layout depends on the CPU family, so the parser must match
                        // the one used by the fallback below.
                        if (manager2.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            ssDataRet = CSettingBinary2.BINtoSystemSettingDataForUnit(m_ComData);
                        }
                        else
                        {
                            ssDataRet = CSettingBinary.BINtoSystemSettingDataForUnit(m_ComData);
                        }

                        // Only the auto start flag is taken from the parsed bytes; ChkMixAutoFord
                        // later reads it as the unit's state.
                        cRetDZdata.isAutoLoggingEnable = ssDataRet.AutoStartData.BAutoStart;
                    }
                }
                else if (((cRetDZdata.DriveNo == PLCDriveNo.MemoryCard) &&
                          (string.IsNullOrEmpty(strFtp) == false) &&
                          (m_cDZdata.isAutoLogging == false)))
                {
                    iRet = m_cDZcom.getUnitDataSetting(cRetDZdata, DZClientlibCommunication.ScreenType.ALL);
                }
                else
                {
                    iRet = m_cDZcom.getUnitDataSetting(cRetDZdata, false, out m_ComData);
                }
            }

            // Outside the RCPU/FX5 family, a write with no buffer and no auto logging, either on
            // the unit or in the request, is reported as DZCLILIB_NOCOMMONFILE.
            if ((iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
                && !DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU()
                && !cRetDZdata.isAutoLogging && !cRetDZdata.isBuffer
                && !m_cDZdata.isBuffer)
            {
                iRet = CDZClientlibErr.DZCLILIB_NOCOMMONFILE;
            }

            // The guarded cases compare iRet against the error values at run time; any other code
            // falls through unchanged.
            switch (iRet)
            {
                case uint _ when iRet == CDZClientlibErr.DZCLILIB_SUCCESS:
                    {
                        DataManager manager = DataManager.GetInstance();

                        string st = "";
                        string strSave = "";
                        // The names of the slots being written are blanked first, so that at slot
                        // i the array holds only names of unwritten slots plus names already given
                        // to lower written slots.
                        for (ushort w = 0; w < manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); w++)
                        {
                            if (m_cDZdata.isLoggingSetting[w] == true)
                            {
                                cRetDZdata.loggingSettingFilename[w] = "";
                                cRetDZdata.loggingSettingSaveName[w] = "";
                            }
                        }

                        for (ushort i = 0; i < manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                        {
                            if (m_cDZdata.isLoggingSetting[i] == true)
                            {
                                int length = 0;
                                // The name length limit is 64 with EasySocketW support and 32
                                // without; the save name limit is 120 or 32 on the same condition.
                                if (manager.ProjectData.ProjectFileData.IsSupportEasySocketW())
                                {
                                    length = 64;
                                }
                                else
                                {
                                    length = 32;
                                }

                                string strName = DataManager.GetStringNotDuplicate(cRetDZdata.loggingSettingFilename, manager.SettingData.LoggingSettingDataArray[i].StrLoggingName, length, false);
                                // An empty result stops the loop with DZCLILIB_NAMECONERR, but the
                                // rename check after the loop still runs.
                                if (strName == string.Empty)
                                {
                                    iRet = CDZClientlibErr.DZCLILIB_NAMECONERR;
                                    break;
                                }
                                if (manager.SettingData.LoggingSettingDataArray[i].StrLoggingName != strName)
                                {
                                    // The message uses the request's file name before the next
                                    // line overwrites it.
                                    st += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, (i + 1), m_cDZdata.loggingSettingFilename[i], m_cDZdata.loggingSettingKind[i]);
                                }
                                // Both arrays take the new name, so later slots are checked
                                // against it.
                                m_cDZdata.loggingSettingFilename[i] = strName;
                                cRetDZdata.loggingSettingFilename[i] = strName;

                                strName = DataManager.GetStringNotDuplicateSameLS(cRetDZdata.loggingSettingSaveName,
                                                                                         manager.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName,
                                                                                         manager.ProjectData.ProjectFileData.IsSupportEasySocketW() ? 120 : 32, 
                                                                                         false);
                                if (strName == string.Empty)
                                {
                                    iRet = CDZClientlibErr.DZCLILIB_NAMECONERR;
                                    break;
                                }
                                if (manager.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName != strName)
                                {
                                    // By this point the request's file name has already been
                                    // replaced, so the message shows the adjusted logging name.
                                    strSave += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, (i + 1), m_cDZdata.loggingSettingFilename[i], m_cDZdata.loggingSettingKind[i]);
                                }
                                m_cDZdata.loggingSettingSaveName[i] = strName;
                                cRetDZdata.loggingSettingSaveName[i] = strName;
                            }
                        }

                        // Any renamed name refuses the write; a name clash is reported in
                        // preference to a save name clash, and errRedundant marks the refusal for
                        // the base class.
                        if ((st != "") || (strSave != ""))
                        {
                            iRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                            string strErr = BothWriteErrMsg();
                            if (st != "")
                            {
                                MessageBox.Show(PLCCommunicationBase.m_fOwner,
                                             string.Format(strErr + Resources.RedundantDataLoggingMsgFormatWrite1, Resources.RedundantDataLoggingName, st),
                                             Resources.MessageBoxCaption,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Information);

                                errRedundant = true;
                            }
                            else if (strSave != "")
                            {
                                MessageBox.Show(PLCCommunicationBase.m_fOwner,
                                             string.Format(strErr + Resources.RedundantDataLoggingMsgFormatWrite1, Resources.RedundantDataLoggingSaveDir, strSave),
                                             Resources.MessageBoxCaption,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Information);

                                errRedundant = true;
                            }

                            return iRet;
                        }
                    }
                    break;

                case uint _ when iRet == CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR:
                    // A missing file on the unit counts as success for RCPU/FX5, or when the
                    // request uses a buffer; otherwise it becomes DZCLILIB_NOCOMMONFILE.
                    if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
                    }
                    else if (!m_cDZdata.isBuffer)
                    {
                        iRet = CDZClientlibErr.DZCLILIB_NOCOMMONFILE;
                    }
                    else
                    {
                        iRet = CDZClientlibErr.DZCLILIB_SUCCESS;
                    }

                    break;
                default:
                    break;
            }

            // Asked only when the checks above refused nothing, so a refusal or error stands.
            if (iRet == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                iRet = DZClientlibCommunication.GetUnitFunc(out iFunc);
            }
            // The reported function value is compared against File numerically rather than masked,
            // and the mixed forwarding check runs only for memory card writes.
            if ((iRet == CDZClientlibErr.DZCLILIB_SUCCESS) &&
                (((uint)iFunc) >= (uint)UnitFunc.File) &&
                (m_cDZdata.DriveNo == PLCDriveNo.MemoryCard) )
            {
                if (ChkMixAutoFord(PLCCommunicationBase.m_fOwner, cRetDZdata, m_cDZdata) == false)
                {
                    iRet = CDZClientlibErr.DNaviZERO_USERCANCEL;
                }
            }

            // When no bytes were read back, a default SystemSettingData is serialized in the
            // matching family layout, so that __Execute has a buffer to send.
            if ((iRet == CDZClientlibErr.DZCLILIB_SUCCESS) && (m_ComData == null))
            {
                DataManager manager2 = DataManager.GetInstance();
                if (manager2.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                {
                    m_ComData = CSettingBinary2.SystemSettingDatatoBINForUnit(new SystemSettingData(), null, 0);
                }
                else
                {
                    m_ComData = CSettingBinary.SystemSettingDatatoBINForUnit(new SystemSettingData(), null, 0);
                }
            }

            return iRet;
        }

        /// <summary>
        /// データ書込
        /// </summary>
        protected override uint __Execute()
        {
            uint iRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            // writeSettings may update m_iIDError and m_ComData through their references.
            iRet = m_cDZcom.writeSettings(m_cDZdata, ref m_iIDError,ref m_ComData);
            if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
            {
                // The argument 60 is passed to the wait that tracks completion and updates the
                // progress dialog.
                iRet = WaitCompliteAndUpdateDspProgressDlg(60);
            }

            if (CDZClientlibErr.DZCLILIB_SUCCESS == iRet)
            {
                ushort pMaxCount = 0;
                // The write result is fetched only after the wait succeeds; pMaxCount is filled
                // but not used here.
                iRet = DataManager.GetInstance().DataLoggingGetWriteResult(ref pMaxCount,ref m_iIDError);
            }

            return iRet;
        }

        /// <summary>
        /// データ書込後処理
        /// </summary>
        protected override uint __AfterExecute()
        {
            // Nothing is needed after the write, so this step always reports success.
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Returns false when the write must stop. unitSetting is the unit's current state and
        /// writeSetting is the request; the checks run only when the request has no auto logging or
        /// enables auto logging.
        /// </summary>
        public static bool ChkMixAutoFord(Form owner, DZClientlibCommunicationData unitSetting, DZClientlibCommunicationData writeSetting)
        {
            bool ret = true;
            if ((writeSetting.isAutoLogging == false) || (writeSetting.isAutoLoggingEnable == true))
            {
                string strFtp = "";
                for (int i = 0; i < writeSetting.isLoggingFtpSettingEnable.Length; i++)
                {
                    if (writeSetting.isLoggingFtpSettingEnable[i] == true)
                    {
                        strFtp += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, (i + 1), writeSetting.loggingSettingFilename[i],writeSetting.loggingSettingKind[i]);
                    }
                }

                // FTP slots in the request are refused outright if auto forwarding is being
                // enabled; if instead the unit already has it enabled, the user confirms, with No
                // as the default button.
                if (string.IsNullOrEmpty(strFtp) == false)
                {
                    if (writeSetting.isAutoLoggingEnable == true)
                    {
                        MessageBox.Show(owner, string.Format(Resources.FtpMixAutoFordDataLoggingMsgFormatWrite1, strFtp),
                            Resources.MessageBoxCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        ret = false;
                    }
                    else if ((writeSetting.isAutoLogging == false) &&
                             (unitSetting.isAutoLoggingEnable == true))
                    {
                        if (MessageBox.Show(owner, string.Format(Resources.FtpMixAutoFordDataLoggingMsgFormatWrite2, strFtp),
                            Resources.MessageBoxCaption,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            ret = false;
                        }
                    }
                }
                else if (writeSetting.isAutoLoggingEnable == true)
                {
                    //FTP送信予約設定なしだが、Auto ForwardはTrueになっている
                    strFtp = "";

                    // With no FTP slots in the request but auto forwarding enabled, the unit's FTP
                    // slots that this write leaves untouched are listed and the user confirms
                    // them.
                    for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                    {
                        if ((writeSetting.isLoggingSetting[i] == false) && (unitSetting.isLoggingFtpSettingEnable[i] == true))
                        {
                            strFtp += string.Format(Resources.RedundantDataLoggingMsgFormatWrite2, (i + 1),unitSetting.loggingSettingFilename[i],unitSetting.loggingSettingKind[i]);
                        }
                    }

                    if (string.IsNullOrEmpty(strFtp) == false)
                    {
                        if (MessageBox.Show(owner, string.Format(Resources.FtpMixAutoFordDataLoggingMsgFormatWrite3, strFtp),
                        Resources.MessageBoxCaption,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            ret = false;
                        }
                    }
                }
            }

            return ret;
        }
    }
}
