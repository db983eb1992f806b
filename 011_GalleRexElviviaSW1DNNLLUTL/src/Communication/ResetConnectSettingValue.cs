using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    /// <summary>
    /// Class to handle connection setting resets between control/standby system paths.
    /// </summary>
    public class ResetConnectSettingValue
    {
        /// <summary>
        /// 機能非サポートエラーコード
        /// </summary>
        private const int NO_SUPPORT_FUNCTION_ERRORCODE = 25174102;

        /// <summary>
        /// The IO number used before the connection setting was changed
        /// </summary>
        public static SelectIONumber BeforeIONumber
        {
            get
            {
                // Starts as PATH_DIRECT until SetPathDirect or SetBeforeIONumber records the real
                // configured route.
                return beforeIONumber;
            }
            set
            {
                beforeIONumber = value;
            }
        }

        /// <summary>
        /// The IO number after the connection setting was changed
        /// </summary>
        public static CommunicationEnum.SelectCPUIONumber AfterIONumber
        {
            get
            {
                // Read-only from outside; only ChangeConnectSettingIONumber assigns it. It stays
                // NOTHING until a successful multi-CPU switch.
                return afterIONumber;
            }
        }

        /// <summary>
        /// The path used before the connection setting was changed
        /// </summary>
        private static SelectIONumber beforeIONumber = SelectIONumber.PATH_DIRECT;

        /// <summary>
        /// The path used after the connection setting was changed
        /// </summary>
        private static CommunicationEnum.SelectCPUIONumber afterIONumber = CommunicationEnum.SelectCPUIONumber.NOTHING;

        /// <summary>
        /// Constructor
        /// </summary>
        public ResetConnectSettingValue()
        {
        }

        /// <summary>
        /// Determine whether the IO number corresponds to a control mode.
        /// </summary>
        /// <param name="selectCPUIONumber">The IO number to check</param>
        /// <returns>True if the IO number corresponds to control mode; false otherwise</returns>
        public bool IsControlMode(CommunicationEnum.SelectCPUIONumber selectCPUIONumber)
        {
            // Both backup and separate control readings count here; IsBackUpMode is the separate
            // test for the mode itself.
            switch (selectCPUIONumber)
            {
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determine whether the IO number corresponds to a backup mode.
        /// </summary>
        /// <param name="selectCPUIONumber">The IO number to check</param>
        /// <returns>True if the IO number corresponds to backup mode; false otherwise</returns>
        public bool IsBackUpMode(CommunicationEnum.SelectCPUIONumber selectCPUIONumber)
        {
            // BACKUP_NOTHING_NOTHING counts as backup mode even though it names no system.
            switch (selectCPUIONumber)
            {
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_NOTHING:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_NOTHING:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_NOTHING_NOTHING:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Check if multi-CPU settings are enabled.
        /// </summary>
        /// <returns>True if multi-CPU setting is on</returns>
        public bool IsMultiSetting()
        {
            int UnitType = 0;
            int ProtcolType = 0;
            string HostAddress = string.Empty;
            int IONumber = 0;
            int Timeout = 0;
            ushort RetryCount = 0;
            int MultiSetting = 0;
            int PortNumber = 0;
            int BaudRate = 0;

            GetConnectionInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref IONumber,
                              ref Timeout, ref RetryCount, ref MultiSetting, ref PortNumber, ref BaudRate);

            // If the read fails, MultiSetting stays 0 and this reports false. Only exactly 1 means
            // on.
            if (MultiSetting == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the A/B system (ABIO) number corresponding to the specified SelectCPUIONumber.
        /// </summary>
        /// <param name="IONum">Value of CommunicationEnum.SelectCPUIONumber</param>
        /// <returns>Value of CommunicationEnum.SelectCPUABIONumber</returns>
        public static CommunicationEnum.SelectCPUABIONumber GetABIONumber(CommunicationEnum.SelectCPUIONumber IONum)
        {
            // Values not listed, including NOTHING and the *_NOTHING_NOTHING readings, fall
            // through to NOTHING.
            switch (IONum)
            {
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_NOTHING:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_NOTHING:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_STANDBY:
                    {
                        return CommunicationEnum.SelectCPUABIONumber.A_SYSTEM;
                    }
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_NOTHING:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_NOTHING:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_STANDBY:
                    {
                        return CommunicationEnum.SelectCPUABIONumber.B_SYSTEM;
                    }
            }
            return CommunicationEnum.SelectCPUABIONumber.NOTHING;
        }

        /// <summary>
        /// Returns the control/standby system (ABIO) number corresponding to the specified SelectCPUIONumber.
        /// </summary>
        /// <param name="IONum">Value of CommunicationEnum.SelectCPUIONumber</param>
        /// <returns>Value of CommunicationEnum.SelectCPUCtrlIONumber</returns>
        public static CommunicationEnum.SelectCPUCtrlIONumber GetCtrlIONumber(CommunicationEnum.SelectCPUIONumber IONum)
        {
            // Role-less readings such as BACKUP_A_NOTHING map to NOTHING, as do values not listed.
            switch (IONum)
            {
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL:
                    {
                        return CommunicationEnum.SelectCPUCtrlIONumber.CTRL_SYSTEM;
                    }
                case CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY:
                case CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_STANDBY:
                case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_STANDBY:
                    {
                        return CommunicationEnum.SelectCPUCtrlIONumber.SBY_SYSTEM;
                    }
            }
            return CommunicationEnum.SelectCPUCtrlIONumber.NOTHING;
        }

        /// <summary>
        /// Get a system path string from a control / standby system ABIO number.
        /// </summary>
        /// <param name="IONumber">The ABIO number of control / standby system</param>
        /// <returns>System path string</returns>
        public static string GetCtrlString(CommunicationEnum.SelectCPUCtrlIONumber IONumber)
        {
            string ret = string.Empty;
            // Values not covered by the switch also return an empty string, the same as NOTHING.
            switch (IONumber)
            {
                case CommunicationEnum.SelectCPUCtrlIONumber.CTRL_SYSTEM:
                    ret = Resources.Systempath_Ctrl;
                    break;
                case CommunicationEnum.SelectCPUCtrlIONumber.SBY_SYSTEM:
                    ret = Resources.Systempath_StandBy;
                    break;
                case CommunicationEnum.SelectCPUCtrlIONumber.NOTHING:
                    ret = string.Empty;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Get a system path string from an A/B system ABIO number.
        /// </summary>
        /// <param name="IONumber">The ABIO number of A/B system</param>
        /// <returns>System path string</returns>
        public static string GetSystemPathString(CommunicationEnum.SelectCPUABIONumber IONumber)
        {
            string ret = string.Empty;
            // As in GetCtrlString, values outside the switch return an empty string.
            switch (IONumber)
            {
                case CommunicationEnum.SelectCPUABIONumber.A_SYSTEM:
                    ret = Resources.Systempath_A;
                    break;
                case CommunicationEnum.SelectCPUABIONumber.B_SYSTEM:
                    ret = Resources.Systempath_B;
                    break;
                case CommunicationEnum.SelectCPUABIONumber.NOTHING:
                    ret = string.Empty;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Changes the connection IO number to the direct connection path and retrieves the CPU IO number via that path.
        /// </summary>
        /// <param name="selectCPUIONumber">The IO number obtained via the direct connection route</param>
        /// <returns>True if the process succeeds; false otherwise</returns>
        public bool GetSelectCPUIONumberForPATH_DIRECT(ref CommunicationEnum.SelectCPUIONumber selectCPUIONumber)
        {
            DataManager dm = DataManager.GetInstance();
            // Only RCPU projects are probed; for any other project the method returns false and
            // selectCPUIONumber keeps the caller's value.
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
            {
                // Reset first so the caller sees NOTHING on every failure path below, not a stale
                // value.
                selectCPUIONumber = CommunicationEnum.SelectCPUIONumber.NOTHING;
                int UnitType = 0;
                int ProtcolType = 0;
                string HostAddress = string.Empty;
                // Every field starts at zero or empty, so these values are what SetConnectionInfo
                // receives if GetConnectionInfo does nothing for a non-RCPU project.
                int IONumber = 0;
                int Timeout = 0;
                ushort RetryCount = 0;
                int MultiSetting = 0;
                int PortNumber = 0;
                int BaudRate = 0;
                bool ret = GetConnectionInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref IONumber,
                                            ref Timeout, ref RetryCount, ref MultiSetting, ref PortNumber, ref BaudRate);
                if (!ret)
                {
                    return ret;
                }
                // The IO number is forced to 1023 before the register read so the state register
                // is read through that route, whatever route was configured. The change is not
                // undone here; the caller owns restoring the earlier route.
                ret = SetConnectionInfo(UnitType, ProtcolType, HostAddress, 1023,
                                        Timeout, RetryCount, MultiSetting, PortNumber, BaudRate);
                if (!ret)
                {
                    return ret;
                }
                STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
                // The read goes over the route that was just set, so it must follow the
                // SetConnectionInfo call above.
                uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
                if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    selectCPUIONumber = AnalysisWorkDevice104Value(stWorkDevice104);
                    return true;
                }
                else
                {
                    uint errorCode = DataManager.GetInstance().GetNaviErrorCode();
                    // This code from the navigation library is shown as a "multi-CPU not
                    // supported" notice rather than a generic communication error.
                    if (errorCode == NO_SUPPORT_FUNCTION_ERRORCODE)
                    {
                        PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                    }
                    else
                    {
                        DataManager.GetInstance().ShowNaviErrorMessage();
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Set the connection path to direct path.
        /// </summary>
        /// <returns>DZCLILIB_SUCCESS</returns>
        public uint SetPathDirect()
        {
            // This is always success: failures of the get and set calls below are reported by
            // those helpers through their own error messages but are not reflected in the return
            // value.
            uint ret = CDZClientlibErr.DZCLILIB_SUCCESS;
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
            {
                // The wait cursor is not reset here; the caller must restore it.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                int UnitType = 0;
                int ProtcolType = 0;
                string HostAddress = string.Empty;
                int IONumber = 0;
                int Timeout = 0;
                ushort RetryCount = 0;
                int MultiSetting = 0;
                int PortNumber = 0;
                int BaudRate = 0;
                if (!GetConnectionInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref IONumber,
                                  ref Timeout, ref RetryCount, ref MultiSetting, ref PortNumber, ref BaudRate))
                {
                    return ret;
                }
                // The IO number is recorded before it is overwritten with 1023, so
                // RollBackConnectSetting can restore it later. Reversing these two steps would
                // store 1023 as the value to roll back to.
                beforeIONumber = (SelectIONumber)IONumber;
                SetConnectionInfo(UnitType, ProtcolType, HostAddress, 1023,
                                  Timeout, RetryCount, MultiSetting, PortNumber, BaudRate);
            }
            return ret;
        }

        /// <summary>
        /// Change the value corresponding to the connection setting according to the multi-CPU setting.
        /// </summary>
        /// <returns>True if the setting succeeded; false otherwise</returns>
        public bool ChangeConnectSettingIONumber()
        {
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                int UnitType = 0;
                int ProtcolType = 0;
                string HostAddress = string.Empty;
                int IONumber = 0;
                int Timeout = 0;
                ushort RetryCount = 0;
                int MultiSetting = 0;
                int PortNumber = 0;
                int BaudRate = 0;

                bool ret = GetConnectionInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref IONumber,
                                             ref Timeout, ref RetryCount, ref MultiSetting, ref PortNumber, ref BaudRate);
                if (!ret)
                {
                    return ret;
                }
                // The register must first be read through the 1023 route, because the Setting...
                // helpers below decide from that reading whether to keep this route or switch to
                // PATH_OTHER.
                ret = SetConnectionInfo(UnitType, ProtcolType, HostAddress, 1023,
                                        Timeout, RetryCount, MultiSetting, PortNumber, BaudRate);
                if (!ret)
                {
                    return ret;
                }
                // Only a value of exactly 1 counts as multi-CPU. Any other value, including an
                // unexpected one, takes the no-multi-setting branch.
                if (MultiSetting == 1)
                {
                    // IONumber here is the value configured before the 1023 override above, so the
                    // switch follows the user's chosen route, not the temporary one.
                    switch (IONumber)
                    {
                        case 978:
                            {
                                ret = SettingIONumberForASystemPath();
                            }
                            break;
                        case 979:
                            {
                                ret = SettingIONumberForBSystemPath();
                            }
                            break;
                        case 976:
                            {
                                ret = SettingIONumberForControlSystemPath();
                            }
                            break;
                        case 977:
                            {
                                ret = SettingIONumberForStandbySystemPath();
                            }
                            break;
                        // Any IO number other than the four listed is handled as "no system path",
                        // including one already equal to 1023.
                        default:
                            {
                                ret = SettingIONumberForNoSystemPath();
                            }
                            break;
                    }
                    if (ret)
                    {
                        DataManager dm = DataManager.GetInstance();
                        STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
                        // The register is read again because the helper may have switched to
                        // PATH_OTHER; the second reading describes the CPU actually reached and
                        // becomes afterIONumber.
                        uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
                        if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            CommunicationEnum.SelectCPUIONumber selectCPUIONumber = AnalysisWorkDevice104Value(stWorkDevice104);
                            // IsProcessCPUState is checked before the NOTHING test. Otherwise a
                            // two-computer reading, which AnalysisWorkDevice104Value maps to
                            // NOTHING, would give the "no system path" message instead of "not
                            // supported".
                            if (IsProcessCPUState(stWorkDevice104))
                            {
                                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                                return false;
                            }
                            // A reading with no A/B system or no control/standby role cannot
                            // identify a target, so afterIONumber is left unchanged.
                            if ((selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.NOTHING) ||
                                (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_NOTHING_NOTHING) ||
                                (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_NOTHING_NOTHING))
                            {
                                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSettingSystempathErrorMsg);
                                return false;
                            }
                            else
                            {
                                afterIONumber = selectCPUIONumber;
                            }
                        }
                        else
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            uint errorCode = DataManager.GetInstance().GetNaviErrorCode();
                            if (errorCode == NO_SUPPORT_FUNCTION_ERRORCODE)
                            {
                                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                            }
                            else
                            {
                                DataManager.GetInstance().ShowNaviErrorMessage();
                            }
                            return false;
                        }
                    }
                    else
                    {
                        // The helper failed, so the user's original IO number is written back and
                        // the connection is not left on 1023.
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        SetConnectionInfo(UnitType, ProtcolType, HostAddress, IONumber,
                                          Timeout, RetryCount, MultiSetting, PortNumber, BaudRate);
                        return false;
                    }
                }
                else
                {
                    // No multi-system settings
                    ret = SettingIONumberForNoMultiSetting();
                    if (ret)
                    {
                        // Without a multi-CPU setting no system is recorded as the target, so
                        // IsChangedSelectCPUIONumber has nothing to compare against.
                        afterIONumber = CommunicationEnum.SelectCPUIONumber.NOTHING;
                    }
                }
                return ret;
            }
            // Non-RCPU projects need no route change and always count as success.
            return true;
        }

        /// <summary>
        /// Temporarily store the IO value used before the connection setting was changed.
        /// </summary>
        public void SetBeforeIONumber()
        {
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
            {
                int UnitType = 0;
                int ProtcolType = 0;
                string HostAddress = string.Empty;
                int IONumber = 0;
                int Timeout = 0;
                ushort RetryCount = 0;
                int MultiSetting = 0;
                int PortNumber = 0;
                int BaudRate = 0;
                GetConnectionInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref IONumber,
                                  ref Timeout, ref RetryCount, ref MultiSetting, ref PortNumber, ref BaudRate);
                beforeIONumber = (SelectIONumber)IONumber;
            }
        }

        /// <summary>
        /// Rollback the connection settings to the value before they were changed.
        /// </summary>
        public void RollBackConnectSetting()
        {
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
            {
                // The result is ignored. If restoring fails, the helpers have already shown an
                // error and the connection keeps its current route.
                ChangeSelectPath(beforeIONumber);
            }
        }

        /// <summary>
        /// Change the path selection according to the multi-CPU setting.
        /// </summary>
        /// <param name="path">The path to which the connection should be changed</param>
        /// <returns>True if the setting succeeded; false otherwise</returns>
        public bool ChangeSelectPath(SelectIONumber path)
        {
            int UnitType = 0;
            int ProtcolType = 0;
            string HostAddress = string.Empty;
            int IONumber = 0;
            int Timeout = 0;
            ushort RetryCount = 0;
            int MultiSetting = 0;
            int PortNumber = 0;
            int BaudRate = 0;
            bool ret = GetConnectionInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref IONumber,
                                         ref Timeout, ref RetryCount, ref MultiSetting, ref PortNumber, ref BaudRate);
            if (!ret)
            {
                return ret;
            }
            // The other connection fields are read back and written unchanged, so only the IO
            // number changes. If the read fails, nothing is written.
            ret = SetConnectionInfo(UnitType, ProtcolType, HostAddress, (int)path,
                                    Timeout, RetryCount, MultiSetting, PortNumber, BaudRate);
            if (!ret)
            {
                return ret;
            }
            return true;
        }

        /// <summary>
        /// Get the path (direct or other) through which the given CPU IO number is reached.
        /// </summary>
        /// <param name="selectCPUIONumber">The selected CPU IO number</param>
        /// <returns>The path as SelectIONumber, or PATH_NOTHING if neither matches</returns>
        public SelectIONumber GetDirectOtherSystem(CommunicationEnum.SelectCPUIONumber selectCPUIONumber)
        {
            CommunicationEnum.SelectCPUIONumber selectTmpCPUIONumber = CommunicationEnum.SelectCPUIONumber.NOTHING;
            // Each probe switches the route, reads the register, and restores the route, so this
            // method makes two round trips. It returns the first route whose reading equals the
            // argument; PATH_DIRECT wins when both match.
            selectTmpCPUIONumber = GetSelectCPUIONumber(SelectIONumber.PATH_DIRECT);

            if (selectCPUIONumber == selectTmpCPUIONumber)
            {
                return SelectIONumber.PATH_DIRECT;
            }

            selectTmpCPUIONumber = GetSelectCPUIONumber(SelectIONumber.PATH_OTHER);

            if (selectCPUIONumber == selectTmpCPUIONumber)
            {
                return SelectIONumber.PATH_OTHER;
            }

            // Also the result when the argument is NOTHING but neither probe returned NOTHING. If
            // a probe fails, it yields NOTHING, so a NOTHING argument can match PATH_DIRECT.
            return SelectIONumber.PATH_NOTHING;
        }

        /// <summary>
        /// Get the CPU IO number of the selected path.
        /// </summary>
        /// <param name="selectIONumber">The connection line where you want to get the CPU number</param>
        /// <returns>The obtained CPU IO number</returns>
        public CommunicationEnum.SelectCPUIONumber GetSelectCPUIONumber(SelectIONumber selectIONumber)
        {
            CommunicationEnum.SelectCPUIONumber selectCPUIONumber = CommunicationEnum.SelectCPUIONumber.NOTHING;

            DataManager dm = DataManager.GetInstance();

            if (dm.ProjectData.ProjectFileData.IsRCPU())
            {
                int UnitType = 0;
                int ProtcolType = 0;
                string HostAddress = string.Empty;
                int ORGIONumber = 0;
                int Timeout = 0;
                ushort RetryCount = 0;
                int MultiSetting = 0;
                int PortNumber = 0;
                int BaudRate = 0;
                bool gotInfo = false;
                try
                {
                    // Probing temporarily changes the connection's IO number; once the original
                    // set has been read, the finally block writes it back, even if the read throws,
                    // so callers are not left on the probed route.
                    bool ret = GetConnectionInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref ORGIONumber,
                                                 ref Timeout, ref RetryCount, ref MultiSetting, ref PortNumber, ref BaudRate);
                    if (!ret)
                    {
                        selectCPUIONumber = CommunicationEnum.SelectCPUIONumber.NOTHING;
                        return selectCPUIONumber;
                    }
                    gotInfo = true;
                    // The set is attempted only when the get succeeded. The register is read only if
                    // the set succeeded; otherwise NOTHING is returned.
                    ret = SetConnectionInfo(UnitType, ProtcolType, HostAddress, (int)selectIONumber,
                                            Timeout, RetryCount, MultiSetting, PortNumber, BaudRate);
                    if (!ret)
                    {
                        selectCPUIONumber = CommunicationEnum.SelectCPUIONumber.NOTHING;
                    }
                    if (ret)
                    {
                        STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
                        uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
                        // On a read error the result stays NOTHING and no message is shown, unlike
                        // the other read sites.
                        if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
                        {
                            selectCPUIONumber = AnalysisWorkDevice104Value(stWorkDevice104);
                        }
                    }
                }
                finally
                {
                    if (gotInfo)
                    {
                        SetConnectionInfo(UnitType, ProtcolType, HostAddress, ORGIONumber,
                                    Timeout, RetryCount, MultiSetting, PortNumber, BaudRate);
                    }
                }
            }

            return selectCPUIONumber;
        }

        /// <summary>
        /// Get the IO number of the connection setting.
        /// </summary>
        /// <returns>The IO number</returns>
        public SelectIONumber GetIONumber()
        {
            int UnitType = 0;
            int ProtcolType = 0;
            string HostAddress = string.Empty;
            int IONumber = 0;
            int Timeout = 0;
            ushort RetryCount = 0;
            int MultiSetting = 0;
            int PortNumber = 0;
            int BaudRate = 0;
            GetConnectionInfo(ref UnitType, ref ProtcolType, ref HostAddress, ref IONumber,
                              ref Timeout, ref RetryCount, ref MultiSetting, ref PortNumber, ref BaudRate);
            // If reading fails, the zero-initialised IONumber is cast as it is, so the result is
            // (SelectIONumber)0 rather than an error.
            return (SelectIONumber)IONumber;
        }

        /// <summary>
        /// Get the A/B system ABIO number corresponding to the current connection destination setting.
        /// </summary>
        /// <returns>The obtained A/B system ABIO number.</returns>
        public CommunicationEnum.SelectCPUABIONumber GetCuurentABIONumber()
        {
            SelectIONumber useIONum = GetIONumber();
            // This probes the configured route and then restores it. NOTHING from a failed read
            // becomes SelectCPUABIONumber.NOTHING below.
            CommunicationEnum.SelectCPUIONumber cpu = GetSelectCPUIONumber(useIONum);
            CommunicationEnum.SelectCPUABIONumber abio = GetABIONumber(cpu);
            return abio;
        }

        /// <summary>
        /// Check whether the CPU IO number was changed by path switching.
        /// </summary>
        /// <returns>True if the value was changed; false if not switched or cannot obtain</returns>
        public bool IsChangedSelectCPUIONumber()
        {
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
            {
                // Only control/standby routes are checked, because on those routes the CPU reached
                // can change when the systems swap roles. Direct and A/B routes always report no
                // change.
                if ((beforeIONumber == SelectIONumber.PATH_CONTROL) || (beforeIONumber == SelectIONumber.PATH_STANDBY))
                {
                    ResetConnectSettingValue resetConnectSettingValue = new ResetConnectSettingValue();
                    // The route recorded before the switch is probed again now; a result different
                    // from afterIONumber means the CPU behind that route has changed since the
                    // switch. A failed probe gives NOTHING, which also counts as changed when
                    // afterIONumber is set.
                    CommunicationEnum.SelectCPUIONumber beforeCPUIONum = resetConnectSettingValue.GetSelectCPUIONumber(beforeIONumber);
                    if (beforeCPUIONum != ResetConnectSettingValue.afterIONumber)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Analyze the backup mode value obtained from 104 work register.
        /// </summary>
        /// <param name="stWorkDevice104">The 104 work register</param>
        /// <returns>Analyzed CPU IO value</returns>
        private CommunicationEnum.SelectCPUIONumber AnalysisBackUpModeValue(STWORKDEVICE_NO104 stWorkDevice104)
        {
            // Bit tests on wDirectStateFlg: 2 means A system and 4 means B system, with A checked
            // first when both are set. Within each, 8 means control and 16 means standby, with
            // control checked first. For example, 0x0A (2+8) gives BACKUP_A_CONTROL, and 0x14
            // (4+16) gives BACKUP_B_STANDBY.
            if ((stWorkDevice104.wDirectStateFlg & 2) != 0)
            {
                if ((stWorkDevice104.wDirectStateFlg & 8) != 0)
                {
                    return CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL;
                }
                else if ((stWorkDevice104.wDirectStateFlg & 16) != 0)
                {
                    return CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY;
                }
                return CommunicationEnum.SelectCPUIONumber.BACKUP_A_NOTHING;
            }
            else if ((stWorkDevice104.wDirectStateFlg & 4) != 0)
            {
                if ((stWorkDevice104.wDirectStateFlg & 8) != 0)
                {
                    return CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL;
                }
                else if ((stWorkDevice104.wDirectStateFlg & 16) != 0)
                {
                    return CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY;
                }
                return CommunicationEnum.SelectCPUIONumber.BACKUP_B_NOTHING;
            }
            else
            {
                return CommunicationEnum.SelectCPUIONumber.BACKUP_NOTHING_NOTHING;
            }
        }

        /// <summary>
        /// Analyze the separate mode value obtained from 104 work register.
        /// </summary>
        /// <param name="stWorkDevice104">The 104 work register</param>
        /// <returns>Analyzed CPU IO value</returns>
        private CommunicationEnum.SelectCPUIONumber AnalysisSeparateModeValue(STWORKDEVICE_NO104 stWorkDevice104)
        {
            // Same bit layout as the backup analysis; the caller chooses this branch when bit 1 is
            // set. For example, 0x0B (1+2+8) gives SEPARATE_A_CONTROL.
            if ((stWorkDevice104.wDirectStateFlg & 2) != 0)
            {
                if ((stWorkDevice104.wDirectStateFlg & 8) != 0)
                {
                    return CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL;
                }
                else if ((stWorkDevice104.wDirectStateFlg & 16) != 0)
                {
                    return CommunicationEnum.SelectCPUIONumber.SEPARATE_A_STANDBY;
                }
                return CommunicationEnum.SelectCPUIONumber.SEPARATE_A_NOTHING;
            }
            else if ((stWorkDevice104.wDirectStateFlg & 4) != 0)
            {
                if ((stWorkDevice104.wDirectStateFlg & 8) != 0)
                {
                    return CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL;
                }
                else if ((stWorkDevice104.wDirectStateFlg & 16) != 0)
                {
                    return CommunicationEnum.SelectCPUIONumber.SEPARATE_B_STANDBY;
                }
                return CommunicationEnum.SelectCPUIONumber.SEPARATE_B_NOTHING;
            }
            else
            {
                // Neither system bit is set, so the caller cannot pick a target; every Setting...
                // helper treats this as "no system path".
                return CommunicationEnum.SelectCPUIONumber.SEPARATE_NOTHING_NOTHING;
            }
        }

        /// <summary>
        /// Determine whether the CPU type is an RnPCPU.
        /// </summary>
        /// <param name="plcType">The CPU type to check</param>
        /// <returns>True if the CPU is an RnPCPU; false otherwise</returns>
        private bool IsRnPCPU(string plcType)
        {
            // The match is exact and case-sensitive; only these four names are accepted, and any
            // other string, including an empty one, returns false.
            if ((plcType == "R08PCPU") || (plcType == "R16PCPU") || (plcType == "R32PCPU") || (plcType == "R120PCPU"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Analyze the value of 104 work register.
        /// </summary>
        /// <param name="stWorkDevice104">104 work register</param>
        /// <returns>Analyzed CPU IO value</returns>
        private CommunicationEnum.SelectCPUIONumber AnalysisWorkDevice104Value(STWORKDEVICE_NO104 stWorkDevice104)
        {
            // Check if it is a two-computer setup.
            if (IsProcessCPUState(stWorkDevice104))
            {
                // A two-computer reading would otherwise fall through to the bit tests and, with
                // every flag zero, map to BACKUP_NOTHING_NOTHING. Returning NOTHING keeps it apart
                // from a real backup-mode reading.
                return CommunicationEnum.SelectCPUIONumber.NOTHING;
            }

            // Bit 1 selects separate mode; when it is clear the reading is treated as backup mode,
            // so an all-zero state flag maps to BACKUP_NOTHING_NOTHING.
            if ((stWorkDevice104.wDirectStateFlg & 1) != 0)
            {
                return AnalysisSeparateModeValue(stWorkDevice104);
            }
            else
            {
                return AnalysisBackUpModeValue(stWorkDevice104);
            }
        }

        /// <summary>
        /// Get the connection information of the currently connected communication.
        /// </summary>
        /// <param name="unitType">The protocol between the personal computer and the connecting network module</param>
        /// <param name="protcolType">The protocol between the connected network module and the connecting CPU</param>
        /// <param name="hostAddress">The IP address</param>
        /// <param name="IONumber">The I/O numbers during access (by intelligent function modules)</param>
        /// <param name="timeout">The time until a timeout occurs during a communication</param>
        /// <param name="retryCount">The number of communication retries when a timeout occurs during a communication</param>
        /// <param name="multiSetting">The multi-CPU setting</param>
        /// <param name="portNumber">The port number</param>
        /// <param name="baudRate">The transmission speed for the RS-232 unit type</param>
        /// <returns>True if the process succeeded; false otherwise</returns>
        private bool GetConnectionInfo(ref int unitType, ref int protcolType, ref string hostAddress,
                                          ref int IONumber, ref int timeout, ref ushort retryCount,
                                          ref int multiSetting, ref int portNumber, ref int baudRate)
        {
            // For non-RCPU projects the ref arguments are left untouched and true is returned.
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
            {
                // On failure the error message is shown here, so callers return false without
                // showing another.
                uint DZErrorCode = DataManager.GetInstance().GetCnctInfo(ref unitType, ref protcolType, ref hostAddress, ref IONumber,
                                                                         ref timeout, ref retryCount, ref multiSetting,
                                                                         ref portNumber, ref baudRate);
                if (DZErrorCode != CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Change the connection setting settings.
        /// </summary>
        /// <param name="unitType">The protocol between the personal computer and the connecting network module</param>
        /// <param name="protcolType">The protocol between the connected network module and the connecting CPU</param>
        /// <param name="hostAddress">The IP address</param>
        /// <param name="IONumber">The I/O numbers during access (by intelligent function modules)</param>
        /// <param name="timeout">The time until a timeout occurs during a communication</param>
        /// <param name="retryCount">The number of communication retries when a timeout occurs during a communication</param>
        /// <param name="multiSetting">The multi-CPU setting</param>
        /// <param name="portNumber">The port number</param>
        /// <param name="baudRate">The transmission speed for the RS-232 unit type</param>
        /// <returns>True if the process succeeded; false otherwise</returns>
        private bool SetConnectionInfo(int unitType, int protcolType, string hostAddress, int IONumber,
                                       int timeout, ushort retryCount, int multiSetting, int portNumber, int baudRate)
        {
            // For non-RCPU projects nothing is written and true is returned, so callers cannot
            // tell that no change happened.
            if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
            {
                uint DZErrorCode = DataManager.GetInstance().SetCnctInfo(unitType, protcolType, hostAddress, IONumber,
                                                                         timeout, retryCount, multiSetting,
                                                                         portNumber, baudRate);
                if (DZErrorCode != CDZClientlibErr.DZCLILIB_SUCCESS)
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Get the type of the connected CPU.
        /// </summary>
        /// <param name="plcType">Return value of CPU type</param>
        /// <returns>True if the process succeeded; false otherwise</returns>
        private bool GetConnectCPU(ref string plcType)
        {
            // On failure the error is shown here and plcType keeps the caller's initial value.
            uint DZErrorCode = DataManager.GetCnctCPU(ref plcType);
            if (DZErrorCode != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                DataManager.GetInstance().ShowNaviErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Process to set the connection IO number used for the A system.
        /// </summary>
        private bool SettingIONumberForASystemPath()
        {
            string plcType = string.Empty;
            bool ret = GetConnectCPU(ref plcType);
            if (!ret)
            {
                return false;
            }
            // The state register is read only after the CPU model is confirmed, because the
            // process-CPU check depends on it.
            ret = IsRnPCPU(plcType);
            if (!ret)
            {
                // If the CPU is not an RnPCPU, it is not possible to check the process CPU, so this process ends.
                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                return false;
            }
            DataManager dm = DataManager.GetInstance();
            STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
            uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
            if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                // Here the two-computer check runs before the analysis; in the B, control, standby
                // and no-path helpers it runs after. The order has no effect because the analysis
                // returns NOTHING for this case anyway.
                if (IsProcessCPUState(stWorkDevice104))
                {
                    // Cannot be used because it is a 2 computer setup.
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                    return false;
                }
                CommunicationEnum.SelectCPUIONumber selectCPUIONumber = AnalysisWorkDevice104Value(stWorkDevice104);
                // The A system is already reached through the current route, so the route stays
                // unchanged. Only control and standby readings qualify; A_NOTHING goes to the "no
                // system path" message.
                if ((selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_A_STANDBY))
                {
                    return true;
                }
                else
                {
                    if ((selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL) ||
                        (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY) ||
                        (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL) ||
                        (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_B_STANDBY))
                    {
                        // The directly connected CPU is not the A system, so switch to the other path.
                        ret = ChangeSelectPath(SelectIONumber.PATH_OTHER);
                        return ret;
                    }
                    else
                    {
                        PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSettingSystempathErrorMsg);
                        return false;
                    }
                }
            }
            else
            {
                uint errorCode = DataManager.GetInstance().GetNaviErrorCode();
                if (errorCode == NO_SUPPORT_FUNCTION_ERRORCODE)
                {
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                }
                else
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                }
                return false;
            }
        }

        /// <summary>
        /// Process to set the connection IO number used for the B system.
        /// </summary>
        private bool SettingIONumberForBSystemPath()
        {
            string plcType = string.Empty;
            bool ret = GetConnectCPU(ref plcType);
            if (!ret)
            {
                return false;
            }
            ret = IsRnPCPU(plcType);
            if (!ret)
            {
                // If the CPU is not an RnPCPU, it is not possible to check the process CPU, so this process ends.
                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                return false;
            }
            DataManager dm = DataManager.GetInstance();
            STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
            uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
            if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                CommunicationEnum.SelectCPUIONumber selectCPUIONumber = AnalysisWorkDevice104Value(stWorkDevice104);
                if (IsProcessCPUState(stWorkDevice104))
                {
                    // Cannot be used because it is a 2 computer setup.
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                    return false;
                }
                // This mirrors the A-system helper with the roles reversed: an A reading means the
                // other route leads to B.
                if ((selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_A_STANDBY))
                {
                    // The directly connected CPU is not the B system, so switch to the other path.
                    ret = ChangeSelectPath(SelectIONumber.PATH_OTHER);
                    return ret;
                }
                else
                {
                    if ((selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL) ||
                        (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY) ||
                        (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL) ||
                        (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_B_STANDBY))
                    {
                        return true;
                    }
                    else
                    {
                        PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSettingSystempathErrorMsg);
                        return false;
                    }
                }
            }
            else
            {
                uint errorCode = DataManager.GetInstance().GetNaviErrorCode();
                if (errorCode == NO_SUPPORT_FUNCTION_ERRORCODE)
                {
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                }
                else
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                }
                return false;
            }
        }

        /// <summary>
        /// Process to set the IO connection number used for the control system.
        /// </summary>
        private bool SettingIONumberForControlSystemPath()
        {
            string plcType = string.Empty;
            bool ret = GetConnectCPU(ref plcType);
            if (!ret)
            {
                return false;
            }
            ret = IsRnPCPU(plcType);
            if (!ret)
            {
                // If the CPU is not an RnPCPU, it is not possible to check the process CPU, so this process ends.
                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                return false;
            }
            DataManager dm = DataManager.GetInstance();
            STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
            uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
            if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                CommunicationEnum.SelectCPUIONumber selectCPUIONumber = AnalysisWorkDevice104Value(stWorkDevice104);
                if (IsProcessCPUState(stWorkDevice104))
                {
                    // Cannot be used because it is a 2 computer setup.
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                    return false;
                }
                // Control readings keep the route and standby readings switch to PATH_OTHER.
                // Role-less readings such as BACKUP_A_NOTHING get the "no system path" message.
                switch (selectCPUIONumber)
                {
                    case CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL:
                    case CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL:
                    case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL:
                    case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL:
                        return true;
                    default:
                        switch (selectCPUIONumber)
                        {
                            case CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY:
                            case CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY:
                            case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_STANDBY:
                            case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_STANDBY:
                                // Toggle the alternate path using the value of the process CPU that is not the control system.
                                ret = ChangeSelectPath(SelectIONumber.PATH_OTHER);
                                return ret;
                            default:
                                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSettingSystempathErrorMsg);
                                return false;
                        }
                }
            }
            else
            {
                uint errorCode = DataManager.GetInstance().GetNaviErrorCode();
                if (errorCode == NO_SUPPORT_FUNCTION_ERRORCODE)
                {
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                }
                else
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                }
                return false;
            }
        }

        /// <summary>
        /// Process to set the IO connection number used for the standby system.
        /// </summary>
        private bool SettingIONumberForStandbySystemPath()
        {
            string plcType = string.Empty;
            bool ret = GetConnectCPU(ref plcType);
            if (!ret)
            {
                return false;
            }
            ret = IsRnPCPU(plcType);
            if (!ret)
            {
                // If the CPU is not an RnPCPU, it is not possible to check the process CPU, so this process ends.
                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                return false;
            }
            DataManager dm = DataManager.GetInstance();
            STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
            uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
            if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                CommunicationEnum.SelectCPUIONumber selectCPUIONumber = AnalysisWorkDevice104Value(stWorkDevice104);
                if (IsProcessCPUState(stWorkDevice104))
                {
                    // Cannot be used because it is a 2 computer setup.
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                    return false;
                }
                // This mirrors the control-system helper: standby readings keep the route and
                // control readings switch.
                switch (selectCPUIONumber)
                {
                    case CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY:
                    case CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY:
                    case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_STANDBY:
                    case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_STANDBY:
                        return true;
                    default:
                        switch (selectCPUIONumber)
                        {
                            case CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL:
                            case CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL:
                            case CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL:
                            case CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL:
                                // Toggle the alternate path using the value of the process CPU that is not the standby system.
                                ret = ChangeSelectPath(SelectIONumber.PATH_OTHER);
                                return ret;
                            default:
                                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSettingSystempathErrorMsg);
                                return false;
                        }
                }
            }
            else
            {
                uint errorCode = DataManager.GetInstance().GetNaviErrorCode();
                if (errorCode == NO_SUPPORT_FUNCTION_ERRORCODE)
                {
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                }
                else
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                }
                return false;
            }
        }

        /// <summary>
        /// Process to set the connection IO number when there is no system path.
        /// </summary>
        private bool SettingIONumberForNoSystemPath()
        {
            string plcType = string.Empty;
            bool ret = GetConnectCPU(ref plcType);
            if (!ret)
            {
                return false;
            }
            ret = IsRnPCPU(plcType);
            if (!ret)
            {
                // If the CPU is not an RnPCPU, it is not possible to check the process CPU, so this process ends.
                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                return false;
            }
            DataManager dm = DataManager.GetInstance();
            STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
            uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
            if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                CommunicationEnum.SelectCPUIONumber selectCPUIONumber = AnalysisWorkDevice104Value(stWorkDevice104);
                if (IsProcessCPUState(stWorkDevice104))
                {
                    // Cannot be used because it is a 2 computer setup.
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                    return false;
                }
                // Any reading with both a system and a role is accepted as is, and no route switch
                // is made here.
                if ((selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_A_CONTROL) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_A_STANDBY) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_B_CONTROL) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.BACKUP_B_STANDBY) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_A_CONTROL) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_A_STANDBY) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_B_CONTROL) ||
                    (selectCPUIONumber == CommunicationEnum.SelectCPUIONumber.SEPARATE_B_STANDBY))
                {
                    return true;
                }
                else
                {
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSettingSystempathErrorMsg);
                    return false;
                }
            }
            else
            {
                uint errorCode = DataManager.GetInstance().GetNaviErrorCode();
                if (errorCode == NO_SUPPORT_FUNCTION_ERRORCODE)
                {
                    PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.NoSupportMultiCPUErrorMsg);
                }
                else
                {
                    DataManager.GetInstance().ShowNaviErrorMessage();
                }
                return false;
            }
        }

        /// <summary>
        /// Processing to set the connection IO number when there is no multi-system setting.
        /// </summary>
        private bool SettingIONumberForNoMultiSetting()
        {
            string plcType = string.Empty;
            bool ret = GetConnectCPU(ref plcType);
            if (!ret)
            {
                // The wait cursor set by ChangeConnectSettingIONumber is reset on both outcomes,
                // because this branch does not reach that method's own cursor resets.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                return false;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            ret = IsRnPCPU(plcType);
            if (!ret)
            {
                // Other than RnPCPU can still be set to direct connect.
                return true;
            }
            DataManager dm = DataManager.GetInstance();
            STWORKDEVICE_NO104 stWorkDevice104 = new STWORKDEVICE_NO104();
            uint DZErrorCode = dm.WorkDevice104Read(ref stWorkDevice104);
            if (DZErrorCode == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                // A two-computer reading means there are no redundant systems, so the missing
                // multi-CPU setting is correct.
                if (IsProcessCPUState(stWorkDevice104))
                {
                    // Two-computer setup. There is no multi-system setting, so there is no problem.
                    return true;
                }
                // The register shows redundant systems but the multi-CPU setting is off, so the
                // user is told the target needs that setting.
                PLCCommunicationBase.ShowCommunicationInfoMessage(Resources.TargetMultiCPUErrorMsg);
                return false;
            }
            else
            {
                uint errorCode = DataManager.GetInstance().GetNaviErrorCode();
                // Here, unlike every other read site, the "not supported" code means success: a
                // CPU without this function is taken to have no redundant systems.
                if (errorCode == NO_SUPPORT_FUNCTION_ERRORCODE)
                {
                    // Two-computer setup.
                    // There is no multi-system setting, so there is no problem.
                    return true;
                }
                DataManager.GetInstance().ShowNaviErrorMessage();
                return false;
            }
        }

        /// <summary>
        /// Checks whether a 2-computer setup is used based on the value of the 104 working register.
        /// </summary>
        /// <param name="stWorkDevice104">104 working register</param>
        /// <returns>True if the value is a 2-computer setup; false for a multi-system setup</returns>
        private bool IsProcessCPUState(STWORKDEVICE_NO104 stWorkDevice104)
        {
            // All six fields must match exactly: both move flags 0xFF, and the error and state
            // flags zero. Any other combination, including all zeros, counts as a multi-system
            // reading.
            if ((stWorkDevice104.wDirectMoveFlg == 0xFF) &&
                (stWorkDevice104.wOtherMoveFlg == 0xFF) &&
                (stWorkDevice104.wDirectErrFlg == 0x00) &&
                (stWorkDevice104.wDirectStateFlg == 0x00) &&
                (stWorkDevice104.wOtherStateFlg == 0x00) &&
                (stWorkDevice104.wOtherErrFlg == 0x00))
            {
                // Two-computer setup
                return true;
            }
            return false;
        }
    }
}
