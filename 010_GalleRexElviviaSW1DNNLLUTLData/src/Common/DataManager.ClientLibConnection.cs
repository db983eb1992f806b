/*
 * Routes PLC connection-library operations through the m_DZClient field of the DataManager
 * singleton, which holds either a CDZClientlib2 or an older CDZClientlib. Most methods first
 * return DNaviZERO_INTERNALERR when there is no client, then test for CDZClientlib2 and otherwise
 * cast to CDZClientlib, so a single call site serves both library types. Some operations exist for
 * only one type and return an error code for the other. Extra routing values for connection setup
 * are kept locally in m_cnctInfoEx. ChangePcSeriese rebuilds the client when the project's PLC
 * series changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.Components.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using DZStruct = GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    public partial class DataManager
    {
        /// <summary>
        /// Shows the library's error text in a message box owned by the last entry in
        /// Application.OpenForms and returns the GetErrorMessage result. If that result is
        /// DNaviZERO_NO_SUPPORT_CPU, a CPU-support message is shown instead. If it is
        /// DZCLILIB_SUCCESS, the chosen text is shown. Any other result throws. A user cancel on
        /// CDZClientlib2 returns at once and shows nothing.
        /// </summary>
        public uint ShowNaviErrorMessage()
        {
            // This runs before the null check. The `is` test is false for null, so a null client
            // moves on to the next check without a cast.
            if (m_DZClient is CDZClientlib2 && CDZClientlibErr.DNaviZERO_USERCANCEL == ((CDZClientlib2)m_DZClient).GetNaviErrorCode())
            {
                return CDZClientlibErr.DNaviZERO_USERCANCEL;
            }
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            // Brings the most recently opened form to the front, the same form that owns the boxes
            // below. At least one form must be open, because with none the index is -1.
            Application.OpenForms[Application.OpenForms.Count - 1].Select();            
            string strErrMsg = "";
            // This is the default text, kept only when the library gives no message and the navi
            // code does not match below.
            strErrMsg = Properties.Resources.OtherCpuTypeErrMsg;

            String tempErrMessage = "";
            uint retVal; 
            if (m_DZClient is CDZClientlib2)
            {
                // retVal is the status of fetching the message text, not the navi error code. The
                // branches at the end choose on retVal.
                retVal = ((CDZClientlib2)m_DZClient).GetErrorMessage(ref tempErrMessage);
            }
            else
            {
                retVal = ((CDZClientlib)m_DZClient).GetErrorMessage(ref tempErrMessage);
            }

            // A null or empty library text leaves the default in place.
            if (!String.IsNullOrEmpty(tempErrMessage))
            {
                strErrMsg = tempErrMessage;
            }
            uint errorCode;
            if (m_DZClient is CDZClientlib2)
            {
                errorCode = ((CDZClientlib2)m_DZClient).GetNaviErrorCode();
            }
            else
            {
                errorCode = ((CDZClientlib)m_DZClient).GetNaviErrorCode();
            }
            // When the navi error code equals 0x4053001, the TimeOutErrorMessage resource replaces
            // both the default and any library text.
            if (errorCode == 0x4053001)
            {
                strErrMsg = Properties.Resources.TimeOutErrorMessage;
            }


            // This branch ignores strErrMsg. FX5 projects get NoSupportLoggignFuncErrMsg and every
            // other project gets OtherCpuTypeErrMsg.
            if (CDZClientlibErr.DNaviZERO_NO_SUPPORT_CPU == retVal)
            {
                string registErrMsg = Properties.Resources.OtherCpuTypeErrMsg;

                if (GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
                {
                    registErrMsg = Properties.Resources.NoSupportLoggignFuncErrMsg;
                }

                MessageBox.Show(
                                Application.OpenForms[Application.OpenForms.Count - 1],
                                registErrMsg,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return retVal;
            }
            else if (CDZClientlibErr.DZCLILIB_SUCCESS == retVal)
            {


                // A successful fetch shows the text chosen above: default, library text or timeout
                // text.
                MessageBox.Show(
                                Application.OpenForms[Application.OpenForms.Count - 1],
                                strErrMsg,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }
            else
            {
                // The message carries errorCode, not retVal, in lowercase hex with no leading
                // zeros. For example, 0x1A2B becomes "UnKnown ErrorCode : 0x1a2b".
                Exception e = new Exception(String.Format("UnKnown ErrorCode : 0x{0}",
                                         Convert.ToString(errorCode, 16)));
                throw e;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the client's last navi error code, or DNaviZERO_INTERNALERR when there is no
        /// client.
        /// </summary>
        public uint GetNaviErrorCode()
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).GetNaviErrorCode();
            }
            return ((CDZClientlib)m_DZClient).GetNaviErrorCode();
        }

        /// <summary>
        /// 文字列をEDevCodeに変換する
        /// </summary>
        public uint ConvertToEDevCodeFromString(string strDeviceName, ref DZStruct.EDeviceName stEdevName)
        {
            // The EDeviceName overload works only with CDZClientlib.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            // CDZClientlib2 callers must use the EDeviceName2 overload. This one returns
            // DNaviZERO_INTERNALERR for them.
            if (m_DZClient is CDZClientlib2)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            // stEdevName is passed to the library without `ref`.
            return ((CDZClientlib)m_DZClient).ConvertToEDevCodeFromString(strDeviceName, stEdevName);
        }

        /// <summary>
        /// 文字列をEDevCodeに変換する
        /// </summary>
        public uint ConvertToEDevCodeFromString(string strDeviceName, ref DZStruct.EDeviceName2 stEdevName)
        {
            // The EDeviceName2 overload is the counterpart of the one above: it serves only
            // CDZClientlib2, and CDZClientlib gets DNaviZERO_INTERNALERR.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                // The newer library also needs the project's PLC series name, read from the
                // singleton's project data at call time.
                return ((CDZClientlib2)m_DZClient).ConvertToEDevCodeFromString(GetInstance().ProjectData.ProjectFileData.GetPLCSeriesName(), strDeviceName, stEdevName);
            }
            return CDZClientlibErr.DNaviZERO_INTERNALERR;
        }

        /// <summary>
        /// DeviceAllRead(片方連続デバイス読み込み)
        /// </summary>
        public uint DeviceAllRead(uint uiLength, string strDevice, ref uint[] lpvData)
        {
            // Reads uiLength consecutive points starting at strDevice into lpvData. The array is
            // passed by ref, so the library may replace it.
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DeviceAllRead(uiLength, strDevice, ref lpvData);
            }
            return ((CDZClientlib)m_DZClient).DeviceAllRead(uiLength, strDevice, ref lpvData);
        }

        /// <summary>
        /// GetAllFileListForLFN
        /// </summary>
        public static uint GetAllFileListForLFN(string Dir, ref DZStruct.STFILELIST_LLUTIL[] stFileListAry, ref int FileCount)
        {
            // Static entry point: it works on the singleton rather than on an instance.
            DataManager dm = DataManager.GetInstance();

            if (dm.m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (dm.m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)(dm.m_DZClient)).GetAllFileListForLFN(Dir, ref stFileListAry, ref FileCount);
            }
            // The older library is served by its ForIQ variant, which takes the same arguments.
            return ((CDZClientlib)(dm.m_DZClient)).GetAllFileListForLFNForIQ(Dir, ref stFileListAry, ref FileCount);
        }

        /// <summary>
        /// CheckPLCType
        /// </summary>
        public static uint CheckPLCType()
        {
            // Static and available to both library types. It returns the library status unchanged.
            DataManager dm = DataManager.GetInstance();

            if (dm.m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (dm.m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)(dm.m_DZClient)).CheckPLCType();
            }
            return ((CDZClientlib)(dm.m_DZClient)).CheckPLCType();
        }

        /// <summary>
        /// GetCnctCPU
        /// </summary>
        public static uint GetCnctCPU(ref string PlcType)
        {
            // For CDZClientlib, DZCLILIB_SUCCESS is returned and PlcType is left as the caller
            // passed it. Callers cannot tell from the status that no CPU was read.
            uint ret = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dm = DataManager.GetInstance();

            if (dm.m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (dm.m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)(dm.m_DZClient)).GetCnctCPU(ref PlcType);
            }
            return ret;
        }

        /// <summary>
        /// SetCompulsionReconnectEtherDirect
        /// </summary>
        public static uint SetCompulsionReconnectEtherDirect()
        {
            // The forced Ethernet-direct reconnect exists only on CDZClientlib2. The older library
            // reports DZCLILIB_SUCCESS without doing anything.
            uint ret = CDZClientlibErr.DZCLILIB_SUCCESS;
            DataManager dm = DataManager.GetInstance();

            if (dm.m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (dm.m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)(dm.m_DZClient)).SetCompulsionReconnectEtherDirect();
            }
            return ret;
        }

        /// <summary>
        /// IsLoggingDir
        /// </summary>
        public static uint IsLoggingDir()
        {
            // Returns DZCLILIB_SUCCESS only when the card ROM/flash drive is selected and a file
            // listing of PcRootPath succeeds. Otherwise it returns the first failing status, or
            // DNaviZERO_INTERNALERR when there is no client.
            uint ret = CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR;
            DataManager dm = DataManager.GetInstance();


            if (dm.m_DZClient == null)
            {
                ret = CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else
            {
                //ドライブセットする必要あるので
                uint retSetDrive = dm.SetDriveData(PLCDriveNo.eCARD_ROM_FLASH);
                // A failed drive selection is returned as-is, and no listing is tried.
                if (CDZClientlibErr.DZCLILIB_SUCCESS != retSetDrive)
                {
                    ret = retSetDrive;
                }
                else
                {
                    if (dm.m_DZClient is CDZClientlib2)
                    {
                        // The list and count are local and thrown away. Only the listing's return
                        // code decides the result.
                        DZStruct.STFILELIST_LLUTIL[] stFileListAry = new DZStruct.STFILELIST_LLUTIL[0];
                        // FileCount is passed in as 1000 and may be overwritten by the library
                        // through ref.
                        int FileCount = 1000;
                        retSetDrive = ((CDZClientlib2)dm.m_DZClient).GetAllFileListForLFN(Properties.Resources.PcRootPath, ref stFileListAry, ref FileCount);
                    }
                    else
                    {
                        DZStruct.STFILELIST_LLUTIL[] stFileListAry = new DZStruct.STFILELIST_LLUTIL[0];
                        int FileCount = 1000;
                        // The older library again uses the ForIQ listing with the same root path.
                        retSetDrive = ((CDZClientlib)dm.m_DZClient).GetAllFileListForLFNForIQ(Properties.Resources.PcRootPath, ref stFileListAry, ref FileCount);
                    }
                    if (CDZClientlibErr.DZCLILIB_SUCCESS != retSetDrive)
                    {
                        ret = retSetDrive;
                    }
                    else
                    {
                        ret = CDZClientlibErr.DZCLILIB_SUCCESS;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The null check reads the singleton's client, but the calls below use this instance's
        /// m_DZClient.
        /// </summary>
        public uint DeviceAllReadRun(uint pointNum, string device, ref uint[] ValueAry)
        {
            DataManager dm = DataManager.GetInstance();
            if (dm.m_DZClient == null)
            {
                return (uint)CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).DeviceAllReadRun(pointNum, device, ref ValueAry);
            }
            return ((CDZClientlib)m_DZClient).DeviceAllReadRun(pointNum, device, ref ValueAry);
        }

        /// <summary>
        /// Fills data through ref. CDZClientlib2 also receives the project's PLC series name, and
        /// CDZClientlib does not.
        /// </summary>
        public uint GetConnectionDataReg(ref byte[] data)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).GetConnectionDataReg(ref data, GetInstance().ProjectData.ProjectFileData.GetPLCSeriesName());
            }
            return ((CDZClientlib)m_DZClient).GetConnectionDataReg(ref data);
        }

        /// <summary>
        /// This mirrors GetConnectionDataReg: the same byte array is written back, and the series
        /// name is added only for CDZClientlib2.
        /// </summary>
        public uint SetConnectionDataReg(ref byte[] data)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).SetConnectionDataReg(ref data, GetInstance().ProjectData.ProjectFileData.GetPLCSeriesName());
            }
            return ((CDZClientlib)m_DZClient).SetConnectionDataReg(ref data);
        }

        /// <summary>
        /// Forwards to SetStrPLCSeriesParameterReg on either library type. Both types have a method
        /// of the same name.
        /// </summary>
        public uint SetStrPCSeriesParameter(string stProjectPLCSeriesData)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).SetStrPLCSeriesParameterReg(stProjectPLCSeriesData);
            }
            return ((CDZClientlib)m_DZClient).SetStrPLCSeriesParameterReg(stProjectPLCSeriesData);
        }

        /// <summary>
        /// Forwards to SetStrPLCTypeParameterReg on either library type.
        /// </summary>
        public uint SetStrPCTypeParameter(string stProjectPLCTypeData)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).SetStrPLCTypeParameterReg(stProjectPLCTypeData);
            }
            return ((CDZClientlib)m_DZClient).SetStrPLCTypeParameterReg(stProjectPLCTypeData);
        }

        /// <summary>
        /// lretcomp starts as DZCLILIB_SUCCESS, so the else-if always holds once the client is
        /// non-null. uiFuncNo is written only by the library.
        /// </summary>
        public uint GetUnitFunc(ref uint uiFuncNo)
        {
            uint lretcomp = CDZClientlibErr.DZCLILIB_SUCCESS;
            if (m_DZClient == null)
            {
                lretcomp = CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            else if (lretcomp == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                if (m_DZClient is CDZClientlib2)
                {
                    lretcomp = ((CDZClientlib2)m_DZClient).GetUnitFunc(ref uiFuncNo);
                }
                else
                {
                    lretcomp = ((CDZClientlib)m_DZClient).GetUnitFunc(ref uiFuncNo);
                }
            }
            return lretcomp;
        }

        /// <summary>
        /// Lets the library fill or replace stFordStateDataAry through ref and returns its status.
        /// The same pattern is used by GetErrHistoryData below.
        /// </summary>
        public uint GetForwardState(ref DZStruct.STFORDSTATE_LLUTIL[] stFordStateDataAry)
        {
            uint lretcomp = CDZClientlibErr.DZCLILIB_SUCCESS;
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (lretcomp == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                if (m_DZClient is CDZClientlib2)
                {
                    lretcomp = ((CDZClientlib2)m_DZClient).GetForwardState(ref stFordStateDataAry);
                }
                else
                {
                    lretcomp = ((CDZClientlib)m_DZClient).GetForwardState(ref stFordStateDataAry);
                }
            }
            return lretcomp;
        }

        /// <summary>
        /// Returns the library's error-history array through ref.
        /// </summary>
        public uint GetErrHistoryData(ref DZStruct.STFORDHISTORY_LLUTIL[] stErrHisDataAry)
        {
            uint lretcomp = CDZClientlibErr.DZCLILIB_SUCCESS;
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (lretcomp == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                if (m_DZClient is CDZClientlib2)
                {
                    lretcomp = ((CDZClientlib2)m_DZClient).GetErrHistoryData(ref stErrHisDataAry);
                }
                else
                {
                    lretcomp = ((CDZClientlib)m_DZClient).GetErrHistoryData(ref stErrHisDataAry);
                }
            }
            return lretcomp;
        }

        /// <summary>
        /// Clearing the error history is done by ClearFTPTransferError on both library types.
        /// </summary>
        public uint ClearErrHistory()
        {
            uint lretcomp = CDZClientlibErr.DZCLILIB_SUCCESS;
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (lretcomp == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                if (m_DZClient is CDZClientlib2)
                {

                    lretcomp = ((CDZClientlib2)m_DZClient).ClearFTPTransferError();

                }
                else
                {

                    lretcomp = ((CDZClientlib)m_DZClient).ClearFTPTransferError();

                }
            }
            return lretcomp;
        }

        /// <summary>
        /// Runs a transfer test for one log ID using the settings in ftpData. The two library types
        /// take different argument lists.
        /// </summary>
        public uint ExecForwardTest(ushort uiLogID, FtpData ftpData)
        {
            uint lretcomp = CDZClientlibErr.DZCLILIB_SUCCESS;
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (lretcomp == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                if (m_DZClient is CDZClientlib2)
                {

                    // CDZClientlib2 also gets the server type and port number. The enum values are
                    // passed as ints.
                    lretcomp = ((CDZClientlib2)m_DZClient).FTPTransferTest(
                                                                                    uiLogID,
                                                                                    (int)ftpData.FtpServerType,
                                                                                    ftpData.StrFtpServerName,
                                                                                    ftpData.StrLoginUserName,
                                                                                    ftpData.StrLoginPassword,
                                                                                    ftpData.StrDirectry,
                                                                                    (int)ftpData.FtpModeType,
                                                                                    ftpData.IPortNumber);

                }
                else
                {

                    // The older library gets no server type or port, so those ftpData fields have
                    // no effect here.
                    lretcomp = ((CDZClientlib)m_DZClient).FTPTransferTest(
                                                                                    uiLogID,
                                                                                    ftpData.StrFtpServerName,
                                                                                    ftpData.StrLoginUserName,
                                                                                    ftpData.StrLoginPassword,
                                                                                    ftpData.StrDirectry,
                                                                                    (int)ftpData.FtpModeType);

                }
            }
            return lretcomp;
        }

        /// <summary>
        /// Parses the system file named by stSearchSystemFile. The logging file list, status, PC
        /// flag, system file count and file version all come back through ref.
        /// </summary>
        public uint AnalysisingSystemDataToRead(string stSearchSystemFile,
                                ref string[] stLoggingFileList,
                                ref uint lgetcompStatus,
                                ref uint lgetpcFlg,
                                ref int iSystemFileCount,
                                ref int iFileVersion)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).AnalysisingSystemDataToRead(stSearchSystemFile, ref stLoggingFileList, ref lgetcompStatus, ref lgetpcFlg, ref iSystemFileCount, ref iFileVersion);
            }
            return ((CDZClientlib)m_DZClient).AnalysisingSystemDataToRead(stSearchSystemFile, ref stLoggingFileList, ref lgetcompStatus, ref lgetpcFlg, ref iSystemFileCount, ref iFileVersion);
        }

        /// <summary>
        /// Writes the entries of LloggingList into stSystemFile for the selected target type. This
        /// is forwarded unchanged to either library type.
        /// </summary>
        public uint UpdateSystemDataToWrite(string stSystemFile, System.Collections.ArrayList LloggingList, int ItargetTypeSelectIndex)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).UpdateSystemDataToWrite(stSystemFile, LloggingList, ItargetTypeSelectIndex);
            }
            return ((CDZClientlib)m_DZClient).UpdateSystemDataToWrite(stSystemFile, LloggingList, ItargetTypeSelectIndex);
        }

        /// <summary>
        /// Same arguments as UpdateSystemDataToWrite, but it calls the library's
        /// UpdateNewSystemDataToWrite.
        /// </summary>
        public uint UpdateNewSystemDataToWrite(string stSystemFile, System.Collections.ArrayList LloggingList, int ItargetTypeSelectIndex)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).UpdateNewSystemDataToWrite(stSystemFile, LloggingList, ItargetTypeSelectIndex);
            }
            return ((CDZClientlib)m_DZClient).UpdateNewSystemDataToWrite(stSystemFile, LloggingList, ItargetTypeSelectIndex);
        }

        /// <summary>
        /// The nine-value SetCnctInfo is supported only by CDZClientlib2. The older library gets
        /// DZCLILIB_ERR, which differs from the DNaviZERO_INTERNALERR returned when there is no
        /// client.
        /// </summary>
        public uint SetCnctInfo(int lUnitType, int lProtocolType, string lpszHostAddress, int lIONumber, int lTimeOut, ushort wRetryCnt, int multiSetting, int portNumber, int baudRate)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).SetCnctInfo(lUnitType, lProtocolType, lpszHostAddress, lIONumber, lTimeOut, wRetryCnt, multiSetting, portNumber, baudRate);
            }
            return CDZClientlibErr.DZCLILIB_ERR;
        }

        /// <summary>
        /// Compares the stored _pojectPLCSeriesNo with the project's PCSeriesData. When they
        /// differ, it terminates the current connection, clears m_DZClient and reinitialises with
        /// the window handle, code page and process name saved earlier.
        /// </summary>
        public void ChangePcSeriese()
        {
            DataManager dm = DataManager.GetInstance();
            if (_pojectPLCSeriesNo != dm.ProjectData.ProjectFileData.PCSeriesData)
            {
                // Terminate runs while m_DZClient is still set. The field is cleared only
                // afterwards, just before InitilizeDZ.
                dm.Terminate();
                m_DZClient = null;
                dm.InitilizeDZ(_hwnd, _iCodePage, _strProcessName);
            }
        }

        /// <summary>
        /// Reads the nine values back through ref on CDZClientlib2 only. The older library returns
        /// DZCLILIB_ERR and leaves the arguments untouched.
        /// </summary>
        public uint GetCnctInfo(ref int unitType, ref int protcolType, ref string hostAddress, ref int IONumber, ref int timeout, ref ushort retryCount, ref int multiSetting, ref int portNumber, ref int baudRate)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                return ((CDZClientlib2)m_DZClient).GetCnctInfo(ref unitType, ref protcolType, ref hostAddress, ref IONumber, ref timeout, ref retryCount, ref multiSetting, ref portNumber, ref baudRate);
            }
            return CDZClientlibErr.DZCLILIB_ERR;
        }

        /// <summary>
        /// 通信ライブラリが持たない接続情報(ネットワーク番号・局番等と相手ポート番号)。14引数のSetCnctInfoで設定する
        /// </summary>
        private int[] m_cnctInfoEx = new int[5];

        /// <summary>
        /// 接続情報を設定する(通信ライブラリの9項目に加え、PC側/ユニット側のネットワーク番号・局番と相手ポート番号を保持する)
        /// </summary>
        public uint SetCnctInfo(int lUnitType, int lProtocolType, string lpszHostAddress, int lIONumber, int lTimeOut, ushort wRetryCnt, int multiSetting, int portNumber, int baudRate,
            int pcNetworkNo, int pcStationNo, int unitNetworkNo, int unitStationNo, int destinationPortNumber)
        {
            // The five values are stored in index order 0–4: PC network, PC station, unit network,
            // unit station, destination port. They are stored before the library call, so they are
            // kept even if that call fails or there is no client.
            m_cnctInfoEx = new int[] { pcNetworkNo, pcStationNo, unitNetworkNo, unitStationNo, destinationPortNumber };
            // The remaining nine values go through the library-backed overload, whose status is
            // returned.
            return SetCnctInfo(lUnitType, lProtocolType, lpszHostAddress, lIONumber, lTimeOut, wRetryCnt, multiSetting, portNumber, baudRate);
        }

        /// <summary>
        /// 接続情報を取得する(9項目に続けて経路の4項目を返す)
        /// </summary>
        public uint GetCnctInfo(ref int unitType, ref int protcolType, ref string hostAddress, ref int IONumber, ref int timeout, ref ushort retryCount, ref int multiSetting, ref int portNumber, ref int baudRate,
            ref int route1, ref int route2, ref int route3, ref int route4)
        {
            // route1–route4 map to indexes 0–3: PC network, PC station, unit network, unit
            // station. They are zero until the 14-argument SetCnctInfo has run. They are filled
            // even when the library call below fails.
            route1 = m_cnctInfoEx[0];
            route2 = m_cnctInfoEx[1];
            route3 = m_cnctInfoEx[2];
            route4 = m_cnctInfoEx[3];
            return GetCnctInfo(ref unitType, ref protcolType, ref hostAddress, ref IONumber, ref timeout, ref retryCount, ref multiSetting, ref portNumber, ref baudRate);
        }

        /// <summary>
        /// 接続情報を取得する(9項目に続けて相手ポート番号と経路の4項目を返す)
        /// </summary>
        public uint GetCnctInfo(ref int unitType, ref int protcolType, ref string hostAddress, ref int IONumber, ref int timeout, ref ushort retryCount, ref int multiSetting, ref int portNumber, ref int baudRate,
            ref int destinationPortNumber, ref int route1, ref int route2, ref int route3, ref int route4)
        {
            // Index 4 holds the destination port from the 14-argument SetCnctInfo. The four route
            // values and the nine library values are then filled by the overload above.
            destinationPortNumber = m_cnctInfoEx[4];
            return GetCnctInfo(ref unitType, ref protcolType, ref hostAddress, ref IONumber, ref timeout, ref retryCount, ref multiSetting, ref portNumber, ref baudRate,
                ref route1, ref route2, ref route3, ref route4);
        }

        /// <summary>
        /// Loads the registry startup data for the series name chosen from plcSeriesNo, on
        /// CDZClientlib2 only. The older library gets DZCLILIB_ERR.
        /// </summary>
        public uint LoadRegistryStartupData(ProjectPLCSeriesNo plcSeriesNo)
        {
            if (m_DZClient == null)
            {
                return CDZClientlibErr.DNaviZERO_INTERNALERR;
            }
            if (m_DZClient is CDZClientlib2)
            {
                string strPlcSeriesName = "";
                DataManager dataManager = GetInstance();
                //レジストリ設定用の引数判定　優先順位　１：RCPU
                if (dataManager.ProjectData.ProjectFileData.IsRCPUProjectPLCSeriesNo(plcSeriesNo))
                {
                    // RCPU is tested first, so a series number matching both tests is treated as
                    // RCPU.
                    strPlcSeriesName = Properties.Resources.RCPUSeriesName;
                }
                else if (dataManager.ProjectData.ProjectFileData.IsFX5CPUProjectPLCSeriesNo(plcSeriesNo))
                {
                    strPlcSeriesName = Properties.Resources.FX5CPUSeriesName;
                }
                else
                {
                    // Any series that is neither RCPU nor FX5 also falls back to the RCPU series
                    // name.
                    strPlcSeriesName = Properties.Resources.RCPUSeriesName;
                }

                return ((CDZClientlib2)m_DZClient).LoadRegistryStartupData(strPlcSeriesName);
            }
            return CDZClientlibErr.DZCLILIB_ERR;
        }
    }
}
