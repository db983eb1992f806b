/*
 * Implements the adapter's operations on top of the platform's communication objects. Initialize
 * allocates the open-settings block, sets the registry root, creates the objects and loads stored
 * settings; Terminate frees all of them. Connect gives every object a handle to one shared
 * SimulatedCpu, so operations reach the same CPU state whichever object they read. Most operations
 * check IsConnected, make the platform call, and turn its outcome into 1 or 0, keeping the failure
 * code in m_dwLastError for GetErrorMessage to turn into text. Connection settings move between
 * the open block and the current user's registry, under the root path plus a series key.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using CpuPlatform;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using ESAdapterStruct = GalleRex.Elvivia.SW1DNN_LLUTL.ESAdapter.ESAdapterStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.CommunicationAdapter
{
    public partial class ESAdapter
    {
        /// <summary>
        /// Adapter results: 1 for success and 0 for failure; the last-error code is set when no
        /// stored settings exist.
        /// </summary>
        private const int ESIFRESULT_OK = 1;
        private const int ESIFRESULT_NG = 0;
        private const uint ESADAPTER_NOSTARTUPDATA = 0x10000007;

        /// <summary>
        /// Sets up the connection for one PLC series: the registry path of the connection settings,
        /// the settings stored under lpszCnctKey, and the platform's communication objects.
        /// </summary>
        public unsafe int Initialize(string lpszCnctKey)
        {
            // Terminate runs first, so a second Initialize frees the previous objects and buffers
            // before replacing them.
            this.Terminate();
            // The open block lives on the global heap and is zeroed, so lpszHostAddress starts
            // null; SetCnctInfo and Terminate rely on that before freeing it.
            this.m_lpstEcmOpen = (_STWECMOPEN*)Module1.gf((uint)sizeof(_STWECMOPEN));
            *this.m_lpstEcmOpen = new _STWECMOPEN();
            fixed (char* lpszPath = @"Software\MELVIRIX\SWnDN-LLUTL\PC")
            {
                // This comes before loading, because LoadRegistryStartupData reads under
                // m_lpszPath and fails while it is null.
                this.SetRegistryPathInformation(lpszPath);
            }
            this.Connect();
            // A series never connected before has no stored settings yet; that is no failure here:
            // it starts from the connection dialogs' timeout of 30 seconds.
            if (this.LoadRegistryStartupData(lpszCnctKey) != ESIFRESULT_OK)
            {
                this.m_lpstEcmOpen->lTimeOut = 30000;
            }
            // Clearing here means a missing-settings code from the load does not outlive
            // Initialize.
            this.m_dwLastError = 0;
            return ESIFRESULT_OK;
        }

        private unsafe void Connect()
        {
            // One SimulatedCpu backs all eight objects, and each holds its own GCHandle to it, so
            // Disconnect must release every one to free those handles.
            SimulatedCpu cpu = new SimulatedCpu();
            this.m_pOnlineCommunicationDataLogging = ESObject.Create<ESCommunicationW>(cpu);
            this.m_pOnlineDataLogging = ESObject.Create<ESDataLoggingW>(cpu);
            this.m_pOnlineFile = ESObject.Create<ESFileW>(cpu);
            this.m_pOnlineDeviceBlock = ESObject.Create<ESDeviceBlockW>(cpu);
            this.m_pOnlineMemory = ESObject.Create<ESMemoryW>(cpu);
            this.m_pOnlineCpuSystem = ESObject.Create<ESCpuSystemW>(cpu);
            this.m_pOnlineSystem = ESObject.Create<ESSystemW>(cpu);
            this.m_pESDeviceCodeW = ESObject.Create<ESDeviceCodeW>(cpu);
        }

        private unsafe void Disconnect()
        {
            // Release frees the handle and the native block. The pointers are nulled below, so a
            // second Disconnect does nothing and IsConnected reports no connection.
            ESObject.Release(this.m_pOnlineCommunicationDataLogging);
            ESObject.Release(this.m_pOnlineDataLogging);
            ESObject.Release(this.m_pOnlineFile);
            ESObject.Release(this.m_pOnlineDeviceBlock);
            ESObject.Release(this.m_pOnlineMemory);
            ESObject.Release(this.m_pOnlineCpuSystem);
            ESObject.Release(this.m_pOnlineSystem);
            ESObject.Release(this.m_pESDeviceCodeW);
            this.m_pOnlineCommunicationDataLogging = null;
            this.m_pOnlineDataLogging = null;
            this.m_pOnlineFile = null;
            this.m_pOnlineDeviceBlock = null;
            this.m_pOnlineMemory = null;
            this.m_pOnlineCpuSystem = null;
            this.m_pOnlineSystem = null;
            this.m_pESDeviceCodeW = null;
        }

        /// <summary>
        /// Releases the communication objects and every native buffer; safe to call twice.
        /// </summary>
        public unsafe void Terminate()
        {
            this.Disconnect();
            if (this.m_lpstEcmOpen != null)
            {
                // The host address string is owned by the open block and is freed before the block
                // itself.
                if (this.m_lpstEcmOpen->lpszHostAddress != null)
                {
                    Module1.delete(this.m_lpstEcmOpen->lpszHostAddress);
                }
                Module1.delete(this.m_lpstEcmOpen);
                this.m_lpstEcmOpen = null;
            }
            if (this.m_lpszPath != null)
            {
                Module1.delete(this.m_lpszPath);
                this.m_lpszPath = null;
            }
            if (this.m_lpszRemotePassword != null)
            {
                Marshal.FreeHGlobal((IntPtr)this.m_lpszRemotePassword);
                this.m_lpszRemotePassword = null;
            }
            // Clears the logging open flag that DataLoggingOpen sets.
            this.m_bOpenFlg = false;
        }

        /// <summary>
        /// Keeps the failure of a platform call as the last error and returns the adapter result.
        /// </summary>
        private int Result(bool bSuccess, SimulatedCpu cpu)
        {
            if (bSuccess)
            {
                return ESIFRESULT_OK;
            }
            this.m_dwLastError = cpu.LastError;
            return ESIFRESULT_NG;
        }

        private unsafe bool IsConnected()
        {
            // Only the first object is checked, because Connect and Disconnect set and clear all
            // eight together; 0x10000003 has the "connection settings are not set" text.
            if (this.m_pOnlineCommunicationDataLogging == null)
            {
                this.m_dwLastError = 0x10000003;
                return false;
            }
            return true;
        }

        #region Connection settings

        public unsafe int SetCnctInfo(int lUnitType, int lProtocolType, string lpszHostAddress, int lIONumber, int lTimeOut, ushort wRetryCnt, int lMultiSetting, int lPortNumber, int lBaudRate)
        {
            // Needs Initialize first: without the open block the call fails with 0x10000003.
            if (this.m_lpstEcmOpen == null)
            {
                this.m_dwLastError = 0x10000003;
                return ESIFRESULT_NG;
            }
            _STWECMOPEN* lpstEcmOpen = this.m_lpstEcmOpen;
            lpstEcmOpen->lUnitType = lUnitType;
            lpstEcmOpen->lProtocolType = lProtocolType;
            lpstEcmOpen->lIONumber = lIONumber;
            lpstEcmOpen->lTimeOut = lTimeOut;
            lpstEcmOpen->lPortNumber = lPortNumber;
            lpstEcmOpen->lBaudRate = lBaudRate;
            // The previous host address is freed before it is replaced; a null or empty new
            // address leaves the field null.
            if (lpstEcmOpen->lpszHostAddress != null)
            {
                Module1.delete(lpstEcmOpen->lpszHostAddress);
                lpstEcmOpen->lpszHostAddress = null;
            }
            if (!string.IsNullOrEmpty(lpszHostAddress))
            {
                // The buffer holds Length + 1 characters of 2 bytes each: "host" takes 10 bytes,
                // and wcscpy_s is limited to the same 5 characters so the terminator fits.
                lpstEcmOpen->lpszHostAddress = (char*)Module1.gf((uint)(lpszHostAddress.Length + 1) * 2);
                fixed (char* lpszSrc = lpszHostAddress)
                {
                    Module1.wcscpy_s(lpstEcmOpen->lpszHostAddress, (uint)lpszHostAddress.Length + 1, lpszSrc);
                }
            }
            // Retry count and multi setting are kept on the adapter, not in the open block.
            this.m_wRetryCnt = wRetryCnt;
            this.m_lMultiSetting = lMultiSetting;
            return ESIFRESULT_OK;
        }

        private unsafe string RegistryPath(string lpszCnctKey)
        {
            // m_lpszPath is read as a null-terminated wide string, and the series key is appended
            // after a backslash.
            return new string(this.m_lpszPath) + @"\" + lpszCnctKey;
        }

        /// <summary>
        /// Reads the connection settings kept under the series key; 0x10000007 when none are stored.
        /// </summary>
        public unsafe int LoadRegistryStartupData(string lpszCnctKey)
        {
            if (this.m_lpszPath == null)
            {
                this.m_dwLastError = 0x10000003;
                return ESIFRESULT_NG;
            }
            // A missing series key is the normal case for a series never saved, and gives
            // 0x10000007.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(this.RegistryPath(lpszCnctKey)))
            {
                if (key == null)
                {
                    this.m_dwLastError = ESADAPTER_NOSTARTUPDATA;
                    return ESIFRESULT_NG;
                }
                // Missing values read as 0 and a missing host address as empty, so a partly
                // written key still loads.
                Func<string, int> value = name => Convert.ToInt32(key.GetValue(name, 0));
                // Loaded values go through SetCnctInfo, so its host-address handling applies;
                // RetryCount is cut to 16 bits.
                return this.SetCnctInfo(value("UnitType"), value("ProtocolType"), (string)key.GetValue("HostAddress", string.Empty), value("IONumber"), value("TimeOut"), (ushort)value("RetryCount"), value("MultiSetting"), value("PortNumber"), value("BaudRate"));
            }
        }

        public unsafe int SaveRegistryStartupData(string lpszCnctKey)
        {
            if (this.m_lpszPath == null || this.m_lpstEcmOpen == null)
            {
                this.m_dwLastError = 0x10000003;
                return ESIFRESULT_NG;
            }
            _STWECMOPEN* lpstEcmOpen = this.m_lpstEcmOpen;
            // CreateSubKey opens the key or creates it, so saving also creates the series entry
            // that a later load finds.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(this.RegistryPath(lpszCnctKey)))
            {
                key.SetValue("UnitType", lpstEcmOpen->lUnitType);
                key.SetValue("ProtocolType", lpstEcmOpen->lProtocolType);
                // A null host address is saved as an empty string, which loading turns back into a
                // null address.
                key.SetValue("HostAddress", lpstEcmOpen->lpszHostAddress == null ? string.Empty : new string(lpstEcmOpen->lpszHostAddress));
                key.SetValue("IONumber", lpstEcmOpen->lIONumber);
                key.SetValue("TimeOut", lpstEcmOpen->lTimeOut);
                key.SetValue("RetryCount", (int)this.m_wRetryCnt);
                key.SetValue("MultiSetting", this.m_lMultiSetting);
                key.SetValue("PortNumber", lpstEcmOpen->lPortNumber);
                key.SetValue("BaudRate", lpstEcmOpen->lBaudRate);
            }
            return ESIFRESULT_OK;
        }

        /// <summary>
        /// Drops the Ethernet direct connection and connects again.
        /// </summary>
        public int SetCompulsionReconnectEtherDirect()
        {
            // Disconnect then Connect leaves the objects pointing at a new SimulatedCpu instance.
            this.Disconnect();
            this.Connect();
            return ESIFRESULT_OK;
        }

        #endregion

        #region CPU

        public unsafe int GetCnctCPU(ref string strCpuType)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            strCpuType = ESObject.Cpu(this.m_pOnlineCpuSystem).Model;
            return ESIFRESULT_OK;
        }

        /// <summary>
        /// Checks that the connected CPU is of the series of the project's CPU type.
        /// </summary>
        public unsafe int CheckCpuType(string strProjectCpuType)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineCpuSystem);
            return this.Result(cpu.CheckModel(strProjectCpuType), cpu);
        }

        public unsafe int DeviceRead(string strDevice, uint dwCount, uint[] lpdwData)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineDeviceBlock);
            // At most the shorter of the returned words and lpdwData is copied; a null result
            // copies nothing and Result records the CPU's last error.
            uint[] words = cpu.ReadWords(strDevice, (int)dwCount);
            if (words != null)
            {
                Array.Copy(words, lpdwData, Math.Min(words.Length, lpdwData.Length));
            }
            return this.Result(words != null, cpu);
        }

        public unsafe int ConvertDeviceName(string strDevice, EDeviceName stDevice)
        {
            byte code;
            uint number;
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            if (!SimulatedCpu.ParseDevice(strDevice, out code, out number))
            {
                this.m_dwLastError = SimulatedCpu.ErrDeviceName;
                return ESIFRESULT_NG;
            }
            // The parsed number is split into two 16-bit halves: 0x00012345 gives wDevNo 0x2345
            // and wExtNo 0x0001.
            stDevice.cDevCode = code;
            stDevice.wDevNo = (ushort)number;
            stDevice.wExtNo = (ushort)(number >> 16);
            return ESIFRESULT_OK;
        }

        #endregion

        #region Data logging

        public int DataLoggingOpen()
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            // Only sets the flag; no platform call is made.
            this.m_bOpenFlg = true;
            return ESIFRESULT_OK;
        }

        public int DataLoggingClose()
        {
            this.m_bOpenFlg = false;
            return ESIFRESULT_OK;
        }

        /// <summary>
        /// Runs an operation for every logging setting whose bit (1 to 10) is set in wLoggingID; the
        /// first failure is kept as the last error.
        /// </summary>
        private unsafe int ForEachLogging(ushort wLoggingID, Func<SimulatedCpu, int, uint> operation)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineDataLogging);
            uint dwError = 0;
            // Bit n of wLoggingID selects logging n, so bit 0 is ignored: 0x0006 runs loggings 1
            // and 2.
            for (int id = 1; id <= 10; id++)
            {
                if ((wLoggingID & (1 << id)) != 0)
                {
                    uint dwResult = operation(cpu, id);
                    // Later loggings still run after a failure; only the first nonzero code is
                    // kept.
                    dwError = dwError == 0 ? dwResult : dwError;
                }
            }
            // With no failure, the previous last error is left as it was.
            this.m_dwLastError = dwError != 0 ? dwError : this.m_dwLastError;
            return dwError == 0 ? ESIFRESULT_OK : ESIFRESULT_NG;
        }

        public int DataLoggingRun(ushort wLoggingID)
        {
            return this.ForEachLogging(wLoggingID, (cpu, id) => cpu.Run(id));
        }

        /// <summary>
        /// Pauses the selected loggings.
        /// </summary>
        public int DataLoggingStop(ushort wLoggingID)
        {
            return this.ForEachLogging(wLoggingID, (cpu, id) => cpu.Pause(id));
        }

        /// <summary>
        /// Stops the selected loggings.
        /// </summary>
        public int DataLoggingFree(ushort wLoggingID)
        {
            return this.ForEachLogging(wLoggingID, (cpu, id) => cpu.Stop(id));
        }

        /// <summary>
        /// Registers a logging's setting file, kept on the current drive.
        /// </summary>
        public int DataLoggingRegist(ushort wLoggingID, string strSettingPath)
        {
            // The single id becomes its bit, so 3 becomes 0x0008 and only logging 3 is registered;
            // an id above 10 selects nothing and succeeds.
            return this.ForEachLogging((ushort)(1 << wLoggingID), (cpu, id) => cpu.Register(id, this.m_lDriveName, strSettingPath));
        }

        /// <summary>
        /// Fills a logging's setting file and title, and gives the drive it was registered on and
        /// its state; a logging never registered is looked for at strDefaultPath on the current
        /// drive, and lState is -1 when its setting file is not there.
        /// </summary>
        public unsafe int GetLoggingStatus(ushort wLoggingID, string strDefaultPath, STWORKDEVICE_NO65_INDIVIDUAL stStatus, ref int lDriveNo, ref int lState)
        {
            string strPath;
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineDataLogging);
            LoggingState state = cpu.GetState(wLoggingID, out lDriveNo, out strPath);
            // A negative drive means the logging was never registered; the current drive and the
            // default path are used instead.
            if (lDriveNo < 0)
            {
                lDriveNo = this.m_lDriveName;
                strPath = strDefaultPath;
            }
            // The state is reported only when the setting file exists on that drive; otherwise
            // lState is -1.
            lState = cpu.Exists(lDriveNo, strPath) ? (int)state : -1;
            stStatus.strFilePath = strPath;
            stStatus.strFileTitle = System.IO.Path.GetFileNameWithoutExtension(strPath);
            return ESIFRESULT_OK;
        }

        #endregion

        #region Files

        public unsafe int FileRead(string strPath, ref byte[] abData)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineFile);
            abData = cpu.ReadFile(this.m_lDriveName, strPath);
            return this.Result(abData != null, cpu);
        }

        public unsafe int FileWrite(string strPath, byte* lpbData, int lSize)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            // The native buffer is copied into a managed array of lSize bytes before the platform
            // call.
            byte[] abData = new byte[lSize];
            Marshal.Copy((IntPtr)lpbData, abData, 0, lSize);
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineFile);
            return this.Result(cpu.WriteFile(this.m_lDriveName, strPath, abData), cpu);
        }

        public unsafe int FileDelete(string strPath)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineFile);
            return this.Result(cpu.Delete(this.m_lDriveName, strPath), cpu);
        }

        public unsafe int DeleteDirectory(string strPath)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            // Same platform deletion as FileDelete, reached through the memory object.
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineMemory);
            return this.Result(cpu.Delete(this.m_lDriveName, strPath), cpu);
        }

        /// <summary>
        /// The platform deletes a folder at once, so there is never a deletion left to cancel.
        /// </summary>
        public unsafe int DeleteDirectoryCancel()
        {
            return this.IsConnected() ? ESIFRESULT_OK : ESIFRESULT_NG;
        }

        /// <summary>
        /// Lists a folder of the current drive; attribute 0x10 marks a folder, 0x20 a file, and the
        /// time and date are in the packed FAT form.
        /// </summary>
        public unsafe int GetFileList(string strFolder, ref ESAdapterStruct.STFILELIST_LLUTIL[] astFileList)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineMemory);
            CpuFile[] files = cpu.List(this.m_lDriveName, strFolder);
            if (files == null)
            {
                return this.Result(false, cpu);
            }
            // Time packs hour, minute and halved second: 14:30:58 gives (14<<11)|(30<<5)|29 =
            // 0x73DD, so odd seconds round down. The date keeps the year counted from 1980 in the
            // top 7 bits.
            astFileList = files.Select(f => new ESAdapterStruct.STFILELIST_LLUTIL
            {
                szFileName = f.Name,
                szLongFileName = f.Name,
                cAttribute = (byte)(f.IsDirectory ? 0x10 : 0x20),
                lFileSize = (int)f.Size,
                wLastTime = (ushort)((f.LastWrite.Hour << 11) | (f.LastWrite.Minute << 5) | (f.LastWrite.Second / 2)),
                wLastDay = (ushort)(((f.LastWrite.Year - 1980) << 9) | (f.LastWrite.Month << 5) | f.LastWrite.Day),
            }).ToArray();
            return ESIFRESULT_OK;
        }

        #endregion

        #region Forward (FTP)

        public unsafe int GetForwardState(ushort wLoggingID, ESAdapterStruct.STFORDSTATE_LLUTIL stState)
        {
            string strServer;
            uint dwComp, dwErr;
            ushort wErrCode;
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            ESObject.Cpu(this.m_pOnlineSystem).GetForward(wLoggingID, out strServer, out dwComp, out dwErr, out wErrCode);
            // The log name is LOG plus two digits: logging 3 gives LOG03.
            stState.strLogName = string.Format("LOG{0:D2}", wLoggingID);
            stState.strIPAdressName = strServer;
            // The one server string fills both the IP and the host name.
            stState.strHostName = strServer;
            stState.dwCompNum = dwComp;
            stState.dwErrNum = dwErr;
            stState.wErrCode = wErrCode;
            // A logging with a forward server transfers (EXEC) while it runs.
            stState.wState = (ushort)(strServer.Length > 0 && ESObject.Cpu(this.m_pOnlineSystem).GetState(wLoggingID, out int drive, out string path) == LoggingState.Running ? 3 : 0);
            return ESIFRESULT_OK;
        }

        public unsafe int GetForwardHistory(ref ESAdapterStruct.STFORDHISTORY_LLUTIL[] astHistory)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            // Every entry is reported as error type 1, with its time split into separate fields.
            astHistory = ESObject.Cpu(this.m_pOnlineSystem).GetForwardErrors().Select(e => new ESAdapterStruct.STFORDHISTORY_LLUTIL
            {
                wErrType = 1,
                wYear = (ushort)e.Time.Year,
                bvteMonth = (byte)e.Time.Month,
                bvteDay = (byte)e.Time.Day,
                bvteHour = (byte)e.Time.Hour,
                bvteMinu = (byte)e.Time.Minute,
                bvteSec = (byte)e.Time.Second,
                wLogNo = (ushort)e.LoggingId,
                strFileName = e.FileName,
                strSrvName = e.Server,
                wErrCode = e.Code,
            }).ToArray();
            return ESIFRESULT_OK;
        }

        public unsafe int FTPTransferTest(ushort wLoggingID, string strServer, string strDirectory)
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            SimulatedCpu cpu = ESObject.Cpu(this.m_pOnlineSystem);
            // A zero code from ForwardTest is success; otherwise Result records the CPU's last
            // error, not the returned code.
            return this.Result(cpu.ForwardTest(wLoggingID, strServer, strDirectory) == 0, cpu);
        }

        public unsafe int ClearFTPTransferError()
        {
            if (!this.IsConnected())
            {
                return ESIFRESULT_NG;
            }
            ESObject.Cpu(this.m_pOnlineSystem).ClearForwardErrors();
            return ESIFRESULT_OK;
        }

        #endregion

        #region Messages

        /// <summary>
        /// Looks up the text of an adapter code (0x1xxxxxxx) or of a platform code; 0 when the code
        /// has none.
        /// </summary>
        public unsafe int GetErrorMessage(uint dwErrorCode, ref string strMsg)
        {
            char* lpszMsg = null;
            int lFound;
            // Codes with top nibble 1 are the adapter's own. Other codes go to the platform's
            // texts when IsESError accepts them, and the rest to the extended lookup, which
            // answers only for top byte 0x15.
            if ((dwErrorCode & 0xF0000000) == 0x10000000)
            {
                lFound = this.GetESAdapterMessage(dwErrorCode, &lpszMsg);
            }
            else if (this.IsESError(dwErrorCode) != 0)
            {
                lFound = this.GetDNaviMessage(dwErrorCode, &lpszMsg);
            }
            else
            {
                lFound = this.GetDNaviExMessage(dwErrorCode, &lpszMsg);
            }
            // The lookups return text on the global heap, so it is copied into a managed string
            // and freed here.
            strMsg = lFound != 0 ? new string(lpszMsg) : string.Empty;
            if (lpszMsg != null)
            {
                Marshal.FreeHGlobal((IntPtr)lpszMsg);
            }
            return lFound;
        }

        /// <summary>
        /// Shows the text of the code to the user; 0 when the code has no text.
        /// </summary>
        public int ShowNaviErrorMessage(uint dwErrorCode)
        {
            string strMsg = string.Empty;
            if (this.GetErrorMessage(dwErrorCode, ref strMsg) == 0)
            {
                return ESIFRESULT_NG;
            }
            // The box shows the text and the code as eight hex digits, for example (0x10000003),
            // under the application's product name.
            MessageBox.Show(string.Format("{0}\n(0x{1:X8})", strMsg, dwErrorCode), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return ESIFRESULT_OK;
        }

        #endregion
    }
}
