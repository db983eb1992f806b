/*
 * Lets a caller drive a simulated CPU through native client blocks: Initialize creates the client
 * manager once, and CreateProject then creates the project ID and the client that every CPU call
 * goes through, so most methods return DZCLILIB_UNINITIALIZE until both exist. Project series and
 * type, connection settings and the host address live under fixed keys in the current user's
 * registry. Logging requests run through ForEachID, which walks a bitmask of setting IDs and keeps
 * per-ID failures in fields that GiveResult and the result and progress getters read afterwards.
 * One read buffer is shared by DataLoggingRead, DataLoggingGetSize and DataLoggingGetData. CPU
 * failure codes are stored in the client's dwLastError and mapped through m_lpdzErr.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using CpuPlatform;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib
{
    public partial class CDZClientlib
    {
        /// <summary>
        /// Ends in a backslash so a key name can be appended directly; SetStrPLCSeriesParameterReg
        /// trims that backslash to open the path's own key.
        /// </summary>
        internal const string REGISTRY_PATH = @"Software\MELVIRIX\SWnDN-LLUTL\PC\";
        private const string CNCT_KEY = "LQCPUCnctInfo";
        private const string PROJECT_KEY = "LQCPUProject";
        /// <summary>
        /// Settings are numbered 1 to 10 and ID 0 is the common file, so arrays indexed by ID have
        /// LOGGING_ID_MAX + 1 slots.
        /// </summary>
        private const int LOGGING_ID_MAX = 10;

        // Result of the last file read, write, registration or deletion request.
        private byte[] m_abReadData;
        /// <summary>
        /// The first nonzero code of the last multi-ID request, or the CPU's last code after a
        /// read; DataLoggingGetProgress reports it while no read data is held.
        /// </summary>
        private uint m_dwRequestError;
        /// <summary>
        /// Bit n is set when ID n failed in the last ForEachID run; zero means every selected ID
        /// succeeded.
        /// </summary>
        private ushort m_usResultSts;
        /// <summary>
        /// Indexed by ID; each failed ID holds the low 16 bits of its code, and every other slot is
        /// 0.
        /// </summary>
        private readonly int[] m_aiResultError = new int[LOGGING_ID_MAX + 1];
        /// <summary>
        /// Holds the Plcchg_Result entries of the last ChangePLCType call only, since that call
        /// clears it first.
        /// </summary>
        private readonly ArrayList m_alChangeResult = new ArrayList();

        public CDZClientlib()
        {
            // Every path that turns a platform code into a library code goes through this mapper.
            m_lpdzErr = new CDZClientlibErr();
        }

        #region Platform and project

        /// <summary>
        /// Starts the platform and opens the project, so the library is ready for the CPU.
        /// </summary>
        public unsafe uint Initialize(IntPtr hwnd, int lCodePage, string lpszProcessName)
        {
            // Stored before the manager exists, so a failed CreateProject still leaves the code
            // page and window handle set.
            m_lCodePage = lCodePage;
            m_Handle = hwnd.ToPointer();
            if (null == m_lpdzClientManager)
            {
                // Created only on the first call; a later Initialize keeps the manager and its
                // last error but still replaces the project.
                m_lpdzClientManager = CDZClient.Create<CDZClientManager>();
            }
            // The result of Initialize is the result of CreateProject.
            return CreateProject();
        }

        /// <summary>
        /// Opens a new project (and its client) in place of the current one.
        /// </summary>
        public unsafe uint CreateProject()
        {
            if (null == m_lpdzClientManager)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // Frees the previous client and the project and connection IDs first, so calling
            // CreateProject again does not leave the old blocks allocated.
            CloseProject();
            stObjID stID = new stObjID();
            // Every project gets a new GUID, so two projects never share an ID.
            stID.idObject = Guid.NewGuid();
            m_lpstProjectID = (STOBJECTID*)Marshal.AllocHGlobal(sizeof(STOBJECTID)).ToPointer();
            // The 48-byte stObjID is read through an STOBJECTID pointer and copied into the native
            // block allocated just above.
            STOBJECTID.CopyFrom(m_lpstProjectID, (STOBJECTID*)&stID);
            // Create zeroes the block and puts a handle to a new SimulatedCpu in its first field,
            // so lDriveNo starts at 0 and SetDriveData has to be called again after each new
            // project.
            m_lpdzClient = CDZClient.Create<CDZClient>();
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public uint CreatePLCSeriesSettingProject(string stPLCSeries, string stPLCType)
        {
            // The registry is written before CreateProject checks the manager, so the series and
            // type are kept even when the result is DZCLILIB_UNINITIALIZE.
            SetStrPLCSeriesParameterReg(stPLCSeries);
            SetStrPLCTypeParameterReg(stPLCType);
            return CreateProject();
        }

        public unsafe uint CloseProject()
        {
            // CDZClient.Delete ignores null, so CloseProject can be called when nothing is open.
            CDZClient.Delete(m_lpdzClient);
            m_lpdzClient = null;
            // FreeNative always returns null, so each assignment frees the block and clears its
            // field in one step.
            m_lpstProjectID = (STOBJECTID*)FreeNative(m_lpstProjectID);
            m_lpstCnctID = (STOBJECTID*)FreeNative(m_lpstCnctID);
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Opens the client that the cabinet transfers use, in place of any earlier one.
        /// </summary>
        public unsafe uint CreateCabClient()
        {
            if (null == m_lpdzClientManager)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // Any earlier cabinet client is freed first, so only one exists at a time.
            DeleteCabClient();
            m_lpdzCabClient = CDZClient.Create<CDZClient>();
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public unsafe uint DeleteCabClient()
        {
            CDZClient.Delete(m_lpdzCabClient);
            m_lpdzCabClient = null;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        private unsafe uint TerminatePlatform()
        {
            // CDZClient.Delete frees the GCHandle held in the block's first field; for the manager
            // that is hPlatform, which Create filled with a SimulatedCpu handle.
            CDZClient.Delete(m_lpdzClientManager);
            m_lpdzClientManager = null;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Frees every native block still held; the platform objects are left to the steps of
        /// DestroyClient, since their handles are managed.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            // The logging block is freed with its own Delete, because its entries hold further
            // native blocks that a plain FreeHGlobal would not free.
            m_lpstProjectID = (STOBJECTID*)FreeNative(m_lpstProjectID);
            m_lpstCnctID = (STOBJECTID*)FreeNative(m_lpstCnctID);
            if (null != m_lpstLoggingParaFile)
            {
                _STLOGGINGPARAFILEDUM_WRAP2.Delete(m_lpstLoggingParaFile);
                m_lpstLoggingParaFile = null;
            }
        }

        /// <summary>
        /// Frees a native block if there is one; returns null for the field that held it.
        /// </summary>
        private static unsafe void* FreeNative(void* lpBlock)
        {
            if (null != lpBlock)
            {
                Marshal.FreeHGlobal((IntPtr)lpBlock);
            }
            return null;
        }

        public unsafe uint SetDriveData(ushort wDriveNo)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // The ushort drive number is widened and kept in the client, where every later file
            // call on this client reads it.
            m_lpdzClient->lDriveNo = wDriveNo;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Maps the client's last platform code; a failure that left no code is an internal error.
        /// </summary>
        private unsafe uint GetPlatformErrorCode(CDZClient* lpClient)
        {
            // A failure that left dwLastError at 0 still has to be reported, so it becomes
            // DNaviZERO_INTERNALERR rather than a code that could look like success.
            uint dwCode = lpClient->dwLastError;
            return 0 == dwCode ? CDZClientlibErr.DNaviZERO_INTERNALERR : m_lpdzErr.ChgErrCode(dwCode);
        }

        private unsafe uint GetDZClientManagerLastError()
        {
            return m_lpdzErr.ChgErrCode(m_lpdzClientManager->dwLastError);
        }

        /// <summary>
        /// Keeps the CPU's last code in the client and maps it.
        /// </summary>
        private unsafe uint Fail(SimulatedCpu cpu)
        {
            // Always writes into the project client, so GetPlatformErrorCode afterwards maps the
            // code just taken from the CPU.
            m_lpdzClient->dwLastError = cpu.LastError;
            return GetPlatformErrorCode(m_lpdzClient);
        }

        /// <summary>
        /// Checks that the connected CPU belongs to the project's series.
        /// </summary>
        private unsafe uint CheckSupportCPU()
        {
            // Both start empty and the Get calls leave them so when the registry value is missing.
            string strType = string.Empty;
            string strSeries = string.Empty;
            GetStrProjectPLCType(ref strType);
            GetStrProjectPLCSeries(ref strSeries);
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            // The type is checked when one is set and the series otherwise; on a mismatch Fail
            // keeps the CPU's own code and maps it.
            return cpu.CheckModel(strType.Length != 0 ? strType : strSeries) ? CDZClientlibErr.DZCLILIB_SUCCESS : Fail(cpu);
        }

        #endregion

        #region Registry

        internal static object ReadRegistry(string strKey, string strName)
        {
            // Opened read-only; a missing key gives null, which the Get methods treat as a setting
            // that was never made.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_PATH + strKey))
            {
                return key == null ? null : key.GetValue(strName);
            }
        }

        internal static void WriteRegistry(string strKey, string strName, object value)
        {
            // CreateSubKey opens the key or creates it along with any missing parent keys.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_PATH + strKey))
            {
                key.SetValue(strName, value);
            }
        }

        /// <summary>
        /// Keeps the project's series, also as the last series used, which the next start reads.
        /// </summary>
        public uint SetStrPLCSeriesParameterReg(string stProjectPLCSeriesData)
        {
            // Null is stored as an empty string, so later Get calls report success with an empty
            // value rather than DZCLILIB_NOCOMMONFILE.
            WriteRegistry(PROJECT_KEY, "PLCSeries", stProjectPLCSeriesData ?? string.Empty);
            // TrimEnd removes the trailing backslash, so this key is the path itself and the
            // series is written a second time one level above LQCPUProject.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_PATH.TrimEnd('\\')))
            {
                key.SetValue("PLCSeries", stProjectPLCSeriesData ?? string.Empty);
            }
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public uint SetStrPLCTypeParameterReg(string stProjectPLCTypeData)
        {
            WriteRegistry(PROJECT_KEY, "PLCType", stProjectPLCTypeData ?? string.Empty);
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// The project's series; DZCLILIB_NOCOMMONFILE while none was set.
        /// </summary>
        public uint GetStrProjectPLCSeries(ref string szProjectPLCSeries)
        {
            // A value of a type other than string also reads as null here and counts as unset.
            string value = ReadRegistry(PROJECT_KEY, "PLCSeries") as string;
            if (value == null)
            {
                return CDZClientlibErr.DZCLILIB_NOCOMMONFILE;
            }
            szProjectPLCSeries = value;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public uint GetStrProjectPLCType(ref string szProjectPLCType)
        {
            string value = ReadRegistry(PROJECT_KEY, "PLCType") as string;
            if (value == null)
            {
                return CDZClientlibErr.DZCLILIB_NOCOMMONFILE;
            }
            szProjectPLCType = value;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// The series a CPU type belongs to, from the type's name: R, FX5, L or Q.
        /// </summary>
        public uint GetStrProjectPLCSeriesFromPLCType(string szProjectPLCType, ref string szProjectPLCSeries)
        {
            if (string.IsNullOrEmpty(szProjectPLCType))
            {
                return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
            }
            // The family name gets "CPU" appended: a family of L would give "LCPU".
            szProjectPLCSeries = SimulatedCpu.Family(szProjectPLCType) + "CPU";
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// The project file's connection area: the stored connection settings.
        /// </summary>
        public uint GetConnectionDataReg(ref byte[] data)
        {
            // A value that is not binary also reads as null and gives DZCLILIB_NOCOMMONFILE.
            data = ReadRegistry(CNCT_KEY, "ConnectionData") as byte[];
            return data == null ? CDZClientlibErr.DZCLILIB_NOCOMMONFILE : CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public uint SetConnectionDataReg(ref byte[] data)
        {
            if (data == null)
            {
                return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
            }
            WriteRegistry(CNCT_KEY, "ConnectionData", data);
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        #endregion

        #region Connection route

        private static string GetRoute()
        {
            // A missing host address becomes an empty string, so the callers never see null.
            return ReadRegistry(CNCT_KEY, "HostAddress") as string ?? string.Empty;
        }

        /// <summary>
        /// Lets the user enter the connection route (the CPU's host address) and keeps it; a
        /// cancelled dialog gives DNaviZERO_USERCANCEL.
        /// </summary>
        public unsafe uint OpenMainConnectDlg()
        {
            if (null == m_lpdzClientManager)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // The using blocks dispose the form and its controls on both the cancel return and the
            // normal exit.
            using (Form form = new Form())
            using (Label label = new Label())
            using (TextBox text = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                form.Text = "Connection Destination";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.ClientSize = new System.Drawing.Size(320, 72);
                label.SetBounds(12, 15, 90, 20);
                label.Text = "Host address";
                text.SetBounds(108, 12, 200, 20);
                // Starts with the stored route, so OK without editing keeps it.
                text.Text = GetRoute();
                ok.SetBounds(152, 40, 75, 23);
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                cancel.SetBounds(233, 40, 75, 23);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                // Enter presses OK and Escape presses Cancel.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Closing the dialog from its title bar is not OK either, so it also gives
                // DNaviZERO_USERCANCEL.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return CDZClientlibErr.DNaviZERO_USERCANCEL;
                }
                // Stored trimmed; an empty entry clears the route, which GetStatusBarCnctString
                // then shows as the CPU's root directory.
                WriteRegistry(CNCT_KEY, "HostAddress", text.Text.Trim());
            }
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public uint GetPropertyOfConnectionRouteRegistration(ref STCNCTPROPERTY stProperty)
        {
            // The single route is always named after the connection key and always reported as
            // both the main and the active route.
            stProperty.strName = CNCT_KEY;
            stProperty.strRoute = GetRoute();
            stProperty.strPLC_IF = SimulatedCpu.RootDirectory;
            stProperty.bMainRoute = 1;
            stProperty.bActiveRoute = 1;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public uint GetConnectionData(STCNCTDATA stCnctdata)
        {
            stCnctdata.strHostAddress = GetRoute();
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public uint GetStatusBarCnctString(ref string lpszStatusBarString)
        {
            string strRoute = GetRoute();
            // With no host address stored, the status bar shows SimulatedCpu.RootDirectory instead
            // of an empty string.
            lpszStatusBarString = strRoute.Length == 0 ? SimulatedCpu.RootDirectory : strRoute;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        #endregion

        #region PLC type

        public uint ChangePLCType(int lPLCTypeID)
        {
            // Cleared on every call, so calling again with the current ID leaves an empty result
            // list.
            m_alChangeResult.Clear();
            if (lPLCTypeID != m_PLCTypeID)
            {
                Plcchg_Result result = new Plcchg_Result();
                result.lChangeType = lPLCTypeID;
                // Changing from 3 to 5 records one entry with lChangeType 5 and a message naming
                // both IDs.
                result.szMsg = string.Format("The PLC type ID was changed from {0} to {1}.", m_PLCTypeID, lPLCTypeID);
                m_alChangeResult.Add(result);
                m_PLCTypeID = lPLCTypeID;
            }
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public uint GetPLCTypeChangeResult(ref ArrayList alResultData)
        {
            // A copy, so changes the caller makes do not reach the stored results.
            alResultData = new ArrayList(m_alChangeResult);
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        #endregion

        #region Data logging

        private static string SettingFolder(int lDriveNo)
        {
            // Drive 2 keeps its setting files in \LOGGING\; every other drive keeps them in the
            // root folder.
            return lDriveNo == 2 ? @"\LOGGING\" : @"\";
        }

        /// <summary>
        /// A name without a folder stands for a file in the logging setting folder of the drive.
        /// </summary>
        private static string CpuPath(int lDriveNo, string strFileName)
        {
            // On drive 2 "LOG01.QLG" becomes "\LOGGING\LOG01.QLG", while any name that already
            // holds a slash or backslash is used unchanged.
            return strFileName.IndexOfAny(new[] { '\\', '/' }) < 0 ? SettingFolder(lDriveNo) + strFileName : strFileName;
        }

        private static string SettingFile(int lDriveNo, int id)
        {
            // The ID is padded to two digits: ID 3 on drive 0 gives "\LOG03.QLG".
            return SettingFolder(lDriveNo) + string.Format("LOG{0:D2}.QLG", id);
        }

        /// <summary>
        /// Runs an operation for every setting whose bit is set (bit 0: the common file, bit n:
        /// setting n) and keeps the failed bits and their codes as the request's result.
        /// </summary>
        private unsafe uint ForEachID(ushort usLoggingID, int lFirstID, Func<SimulatedCpu, int, uint> operation)
        {
            // Returns DZCLILIB_UNINITIALIZE before touching the result fields, so the previous
            // request's results stay readable.
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            m_usResultSts = 0;
            m_dwRequestError = 0;
            // Cleared so IDs that were not selected, or that succeeded, report 0.
            Array.Clear(m_aiResultError, 0, m_aiResultError.Length);
            // An lFirstID of 0 includes the common file at bit 0, while 1 skips bit 0; bits above
            // 10 are never examined.
            for (int id = lFirstID; id <= LOGGING_ID_MAX; id++)
            {
                // For usLoggingID 0x0006 only IDs 1 and 2 run; if ID 2 fails with 0x12345,
                // m_usResultSts becomes 0x0004 and m_aiResultError[2] becomes 0x2345.
                if ((usLoggingID & (1 << id)) != 0)
                {
                    // The operation returns 0 for success and otherwise the code of the failure.
                    uint dwCode = operation(cpu, id);
                    if (dwCode != 0)
                    {
                        m_usResultSts |= (ushort)(1 << id);
                        m_aiResultError[id] = (int)(dwCode & 0xFFFF);
                        // Only the first failing ID's full code is kept; later failures show up
                        // only in the per-ID fields.
                        m_dwRequestError = m_dwRequestError == 0 ? dwCode : m_dwRequestError;
                    }
                }
            }
            // Leaves the first failure, or 0, in the client so GetPlatformErrorCode can map it
            // later.
            m_lpdzClient->dwLastError = m_dwRequestError;
            // Success here only means the walk ran; callers decide from m_usResultSts whether any
            // ID failed.
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        private void GiveResult(ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            usLoggingIDSts = m_usResultSts;
            // The caller gets a clone, so its array does not alias the stored results.
            iIDError = (int[])m_aiResultError.Clone();
        }

        public unsafe uint DataLoggingOpen()
        {
            // Opening also needs the manager and a project ID, so it fails before CreateProject
            // has run.
            if (null == m_lpdzClient || null == m_lpdzClientManager || null == m_lpstProjectID)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // The result of opening is the result of checking the CPU against the project's type
            // or series.
            return CheckSupportCPU();
        }

        public unsafe uint DataLoggingClose()
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // Frees the native copies kept from the last write and drops the read buffer, so
            // DataLoggingGetSize returns DZCLILIB_DISHONESTDATA until the next read.
            if (null != m_lpstLoggingParaFile)
            {
                _STLOGGINGPARAFILEDUM_WRAP2.Delete(m_lpstLoggingParaFile);
                m_lpstLoggingParaFile = null;
            }
            m_abReadData = null;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Writes the selected setting files (entry n for bit n) into the logging setting folder of
        /// the drive; files that fail are reported by DataLoggingGetWriteResult.
        /// </summary>
        public unsafe uint DataLoggingWrite(int iMode, int iOperation, ushort usLoggingID, STLOGGINGPARAFILEDUM[] stLoggingParaFile)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // Entries are indexed by ID 0 to 10, so fewer than eleven entries are refused before
            // anything is freed or written.
            if (stLoggingParaFile == null || stLoggingParaFile.Length < _STLOGGINGPARAFILEDUM_WRAP2.ENTRY_MAX)
            {
                return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
            }
            if (null != m_lpstLoggingParaFile)
            {
                // The previous write's block and its file copies are freed before a new block
                // replaces them.
                _STLOGGINGPARAFILEDUM_WRAP2.Delete(m_lpstLoggingParaFile);
            }
            // The new block is zeroed, so the entries of unselected IDs keep null pointers that
            // Delete skips.
            m_lpstLoggingParaFile = _STLOGGINGPARAFILEDUM_WRAP2.Create();
            // The lambda indexes from this pointer; it stays valid because ForEachID runs the
            // lambda before this method returns.
            _STLOGGINGPARAFILEDUM* lpEntry = &m_lpstLoggingParaFile->stFirst;
            int lDriveNo = m_lpdzClient->lDriveNo;
            return ForEachID(usLoggingID, 0, (cpu, id) =>
            {
                STLOGGINGPARAFILEDUM file = stLoggingParaFile[id];
                // The size is capped at the array's length and is 0 without data: an lFileDataSize
                // of 500 with a 300-byte array gives 300.
                int lSize = file.lpbFileData == null ? 0 : Math.Min(file.lFileDataSize, file.lpbFileData.Length);
                lpEntry[id].lFileDataSize = lSize;
                // At least one byte is allocated, so even an empty file gets a non-null pointer
                // that Delete frees later.
                lpEntry[id].lpbFileData = (byte*)Marshal.AllocHGlobal(Math.Max(lSize, 1)).ToPointer();
                Marshal.Copy(file.lpbFileData ?? new byte[0], 0, (IntPtr)lpEntry[id].lpbFileData, lSize);
                // The bytes sent to the CPU are copied back out of the native entry, so the CPU
                // receives what the native block holds.
                byte[] abData = new byte[lpEntry[id].lFileDataSize];
                Marshal.Copy((IntPtr)lpEntry[id].lpbFileData, abData, 0, abData.Length);
                // A write that fails reports the CPU's last code as this ID's failure.
                return cpu.WriteFile(lDriveNo, CpuPath(lDriveNo, file.strFileName), abData) ? 0 : cpu.LastError;
            });
        }

        /// <summary>
        /// Requests complete at once, so there is never one left to cancel.
        /// </summary>
        public unsafe uint DataLoggingRequestCancel()
        {
            // Only checks that a client exists.
            return null == m_lpdzClient ? CDZClientlibErr.DZCLILIB_UNINITIALIZE : CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Progress of the last request: 100 once done; a failed read reports its error.
        /// </summary>
        public unsafe uint DataLoggingGetProgress(ref int iProgress)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // While no read data is held, any kept request failure is reported here, including the
            // first failure of a write or of another ForEachID request.
            if (m_abReadData == null && m_dwRequestError != 0)
            {
                m_lpdzClient->dwLastError = m_dwRequestError;
                return GetPlatformErrorCode(m_lpdzClient);
            }
            // Otherwise the request counts as complete.
            iProgress = 100;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// The settings whose files failed in the last write, with their codes; an error when any
        /// did.
        /// </summary>
        public unsafe uint DataLoggingGetWriteResult(ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            GiveResult(ref usLoggingIDSts, ref iIDError);
            // Any failed ID makes the result the mapped first failure, which ForEachID left in the
            // client.
            return m_usResultSts == 0 ? CDZClientlibErr.DZCLILIB_SUCCESS : GetPlatformErrorCode(m_lpdzClient);
        }

        /// <summary>
        /// Registers the setting files of the selected loggings; refusals come back per setting.
        /// </summary>
        public unsafe uint DataLoggingRegist(ushort usLoggingID, ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            // Starts at ID 1, since the common file is not registered; each setting registers its
            // LOGnn.QLG on the client's drive.
            uint dwReturn = ForEachID(usLoggingID, 1, (cpu, id) => cpu.Register(id, m_lpdzClient->lDriveNo, SettingFile(m_lpdzClient->lDriveNo, id)));
            // The per-ID results are handed out even when some IDs failed; the return value alone
            // does not show those failures.
            GiveResult(ref usLoggingIDSts, ref iIDError);
            return dwReturn;
        }

        public unsafe uint DataLoggingRun(ushort usLoggingID)
        {
            uint dwReturn = ForEachID(usLoggingID, 1, (cpu, id) => cpu.Run(id));
            // ForEachID returns success even when IDs failed, so any set failure bit turns the
            // result into the mapped first failure.
            return dwReturn == CDZClientlibErr.DZCLILIB_SUCCESS && m_usResultSts != 0 ? GetPlatformErrorCode(m_lpdzClient) : dwReturn;
        }

        /// <summary>
        /// A trigger is accepted by running loggings only.
        /// </summary>
        public unsafe uint DataLoggingTriggerOn(ushort usLoggingID)
        {
            uint dwReturn = ForEachID(usLoggingID, 1, (cpu, id) =>
            {
                int lDriveNo;
                string strPath;
                // A setting that is not running fails with ErrLoggingExecute, which becomes its
                // per-ID code.
                return cpu.GetState(id, out lDriveNo, out strPath) == LoggingState.Running ? 0 : SimulatedCpu.ErrLoggingExecute;
            });
            return dwReturn == CDZClientlibErr.DZCLILIB_SUCCESS && m_usResultSts != 0 ? GetPlatformErrorCode(m_lpdzClient) : dwReturn;
        }

        /// <summary>
        /// Pauses the selected loggings.
        /// </summary>
        public unsafe uint DataLoggingStop(ushort usLoggingID)
        {
            uint dwReturn = ForEachID(usLoggingID, 1, (cpu, id) => cpu.Pause(id));
            return dwReturn == CDZClientlibErr.DZCLILIB_SUCCESS && m_usResultSts != 0 ? GetPlatformErrorCode(m_lpdzClient) : dwReturn;
        }

        /// <summary>
        /// Stops the selected loggings.
        /// </summary>
        public unsafe uint DataLoggingFree(int iMode, ushort usLoggingID, ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            // Per-ID failures are reported only through the out values; the return value is
            // ForEachID's own.
            uint dwReturn = ForEachID(usLoggingID, 1, (cpu, id) => cpu.Stop(id));
            GiveResult(ref usLoggingIDSts, ref iIDError);
            return dwReturn;
        }

        /// <summary>
        /// Reads a file from the CPU into the library's buffer (DataLoggingGetSize/GetData).
        /// </summary>
        public unsafe uint DataLoggingRead(string strFileName)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            // Each read replaces the buffer; a failed read leaves it null.
            m_abReadData = cpu.ReadFile(m_lpdzClient->lDriveNo, CpuPath(m_lpdzClient->lDriveNo, strFileName));
            // Kept even after a successful read, so DataLoggingGetProgress can report it after a
            // failed one.
            m_dwRequestError = cpu.LastError;
            return m_abReadData != null ? CDZClientlibErr.DZCLILIB_SUCCESS : Fail(cpu);
        }

        public unsafe uint DataLoggingDeletion(int iMode, int iOperation, ushort usLoggingID, STLOGGINGPARAFILEDUM[] stLoggingParaFile, ref ushort usLoggingIDSts, ref int[] iIDError)
        {
            if (stLoggingParaFile == null || stLoggingParaFile.Length < _STLOGGINGPARAFILEDUM_WRAP2.ENTRY_MAX)
            {
                return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
            }
            // Starts at ID 0 so the common file can be deleted too; each name comes from its entry
            // and goes through CpuPath.
            uint dwReturn = ForEachID(usLoggingID, 0, (cpu, id) => cpu.Delete(m_lpdzClient->lDriveNo, CpuPath(m_lpdzClient->lDriveNo, stLoggingParaFile[id].strFileName)) ? 0 : cpu.LastError);
            GiveResult(ref usLoggingIDSts, ref iIDError);
            return dwReturn == CDZClientlibErr.DZCLILIB_SUCCESS && m_usResultSts != 0 ? GetPlatformErrorCode(m_lpdzClient) : dwReturn;
        }

        public unsafe uint Delete(string strFileName)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            // The name is used as given, without CpuPath.
            return cpu.Delete(m_lpdzClient->lDriveNo, strFileName) ? CDZClientlibErr.DZCLILIB_SUCCESS : Fail(cpu);
        }

        public uint DeleteDirectory(string strFileName)
        {
            // Folders are deleted through the same call as files.
            return Delete(strFileName);
        }

        /// <summary>
        /// A folder is deleted at once, so there is never a deletion left to cancel.
        /// </summary>
        public unsafe uint DeleteDirectoryCancel()
        {
            return null == m_lpdzClient ? CDZClientlibErr.DZCLILIB_UNINITIALIZE : CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public unsafe uint DataLoggingGetSize(ref int iSize)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // There is no data before the first successful read, after a failed read, or after
            // DataLoggingClose.
            if (m_abReadData == null)
            {
                return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
            }
            iSize = m_abReadData.Length;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Copies up to iSize bytes of the read file from iOffset; both are advanced by what was
        /// copied.
        /// </summary>
        public unsafe uint DataLoggingGetData(ref int iOffset, ref int iSize, byte[] abFileData)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // An offset equal to the length is allowed and copies nothing, which lets a caller
            // detect the end.
            if (m_abReadData == null || abFileData == null || iOffset < 0 || iOffset > m_abReadData.Length)
            {
                return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
            }
            // With a 1000-byte file, iOffset 900, iSize 256 and a 256-byte buffer, 100 bytes are
            // copied to the start of the buffer, iOffset becomes 1000 and iSize 100.
            int lCopy = Math.Min(Math.Min(iSize, abFileData.Length), m_abReadData.Length - iOffset);
            Array.Copy(m_abReadData, iOffset, abFileData, 0, lCopy);
            iOffset += lCopy;
            iSize = lCopy;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Logging information (number 65): the drive of the loggings and, per setting, its state
        /// (0 no setting file, 1 stopped, 2 running, 3 paused) and setting file.
        /// </summary>
        public unsafe uint WorkDevice065Read(ref STWORKDEVICE_NO65 stWorkDevice65)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            // The client's drive is the default and is replaced below by the drive of a logging
            // that is not stopped.
            stWorkDevice65.cCommonData.wDriveNo = (ushort)m_lpdzClient->lDriveNo;
            for (int id = 1; id <= LOGGING_ID_MAX; id++)
            {
                int lDriveNo;
                string strPath;
                // Entry id - 1 describes setting id.
                STWORKDEVICE_NO65_INDIVIDUAL stInfo = stWorkDevice65.acIndividualData[id - 1];
                LoggingState state = cpu.GetState(id, out lDriveNo, out strPath);
                // A negative drive is taken as nothing reported for this setting, so its default
                // file LOGnn.QLG on the client's drive is shown.
                if (lDriveNo < 0)
                {
                    lDriveNo = m_lpdzClient->lDriveNo;
                    strPath = SettingFile(lDriveNo, id);
                }
                else if (state != LoggingState.Stopped)
                {
                    // When several loggings are not stopped, the one with the highest ID sets the
                    // drive.
                    stWorkDevice65.cCommonData.wDriveNo = (ushort)lDriveNo;
                }
                stInfo.strFilePath = strPath;
                stInfo.strFileTitle = Path.GetFileNameWithoutExtension(strPath);
                // A setting whose file is missing reports 0 whatever its state; otherwise running
                // gives 2, paused 3 and anything else 1.
                stInfo.wLoggingStatus = (ushort)(!cpu.Exists(lDriveNo, strPath) ? 0 : state == LoggingState.Running ? 2 : state == LoggingState.Paused ? 3 : 1);
            }
            // The count is always ten, matching the loop.
            stWorkDevice65.cCommonData.wIndiviDataSize = LOGGING_ID_MAX;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Reads an information block as bytes: number 65 gives the ten logging states as words.
        /// </summary>
        public uint WorkDeviceRead(int lInfomationNumber, ref int lplSize, ref byte[] lpvData)
        {
            // Only information number 65 is supported; any other number gives
            // DZCLILIB_DISHONEST_PARA.
            if (lInfomationNumber != 65)
            {
                return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
            }
            STWORKDEVICE_NO65 stWorkDevice65 = new STWORKDEVICE_NO65();
            uint dwReturn = WorkDevice065Read(ref stWorkDevice65);
            if (dwReturn == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                // Each status becomes two bytes from BitConverter in the machine's byte order, in
                // ID order, so the size is two bytes per entry.
                lpvData = stWorkDevice65.acIndividualData.SelectMany(i => BitConverter.GetBytes(i.wLoggingStatus)).ToArray();
                lplSize = lpvData.Length;
            }
            return dwReturn;
        }

        #endregion

        #region Files and devices

        public unsafe uint GetAllFileListForLFNForIQ(string Dir, ref STFILELIST_LLUTIL[] stFileListAry, ref int FileCount)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            // A null list means the CPU could not list the folder, and its code is mapped by Fail.
            CpuFile[] files = cpu.List(m_lpdzClient->lDriveNo, Dir);
            if (files == null)
            {
                return Fail(cpu);
            }
            // FileCount is the most entries wanted on entry and the number returned on exit; 0
            // gives an empty array.
            stFileListAry = files.Take(FileCount).Select(f => new STFILELIST_LLUTIL
            {
                szFileName = f.Name,
                szLongFileName = f.Name,
                cAttribute = (byte)(f.IsDirectory ? 0x10 : 0x20),
                lFileSize = (int)f.Size,
                wLastTime = (ushort)((f.LastWrite.Hour << 11) | (f.LastWrite.Minute << 5) | (f.LastWrite.Second / 2)),
                wLastDay = (ushort)(((f.LastWrite.Year - 1980) << 9) | (f.LastWrite.Month << 5) | f.LastWrite.Day),
            }).ToArray();
            FileCount = stFileListAry.Length;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public unsafe uint DeviceAllRead(uint uiLength, string strDevice, ref uint[] lpvData)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            // A null result means the read failed, and the CPU's code is mapped by Fail.
            uint[] words = cpu.ReadWords(strDevice, (int)uiLength);
            if (words == null)
            {
                return Fail(cpu);
            }
            lpvData = words;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Reads devices after checking the CPU.
        /// </summary>
        public uint DeviceAllReadRun(uint uiLength, string strDevice, ref uint[] lpvData)
        {
            // Reads only after CheckPLCType succeeds; otherwise its code is returned and nothing
            // is read.
            uint dwReturn = CheckPLCType();
            return dwReturn == CDZClientlibErr.DZCLILIB_SUCCESS ? DeviceAllRead(uiLength, strDevice, ref lpvData) : dwReturn;
        }

        public unsafe uint ConvertToEDevCodeFromString(string strDeviceName, EDeviceName stEdevName)
        {
            byte code;
            uint number;
            if (null == m_lpdzClientManager)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // A bad name is reported through the manager's last error, since this call needs only
            // the manager and no client.
            if (!SimulatedCpu.ParseDevice(strDeviceName, out code, out number))
            {
                m_lpdzClientManager->dwLastError = SimulatedCpu.ErrDeviceName;
                return GetDZClientManagerLastError();
            }
            stEdevName.cDevCode = code;
            // The device number is split in two: 0x12345 gives wDevNo 0x2345 and wExtNo 1.
            stEdevName.wDevNo = (ushort)number;
            stEdevName.wExtNo = (ushort)(number >> 16);
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Functions of the unit: the extended save format (2) always; file browse and transfer (FTP, 1)
        /// and the SD card buffer (4) with an SD card in the CPU (SM600).
        /// </summary>
        public uint GetUnitFunc(ref uint uiFuncNo)
        {
            uint[] words = new uint[38];
            // Reads 38 words from SM0; at sixteen bits to a word, word 37 bit 8 is SM600.
            uint dwReturn = DeviceAllRead(38, "SM0", ref words);
            if (dwReturn == CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                // With that bit set all three functions are given (1 | 2 | 4 = 7); without it only
                // 2 is.
                uiFuncNo = (words[37] & 0x0100) != 0 ? 7u : 2u;
            }
            return dwReturn;
        }

        #endregion

        #region Forward (FTP)

        public unsafe uint GetForwardState(ref STFORDSTATE_LLUTIL[] stFordStateDataAry)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            // One entry per setting, at index id - 1.
            stFordStateDataAry = new STFORDSTATE_LLUTIL[LOGGING_ID_MAX];
            for (int id = 1; id <= LOGGING_ID_MAX; id++)
            {
                STFORDSTATE_LLUTIL state = new STFORDSTATE_LLUTIL();
                // The server name, counts and error code of the forward come straight from the
                // CPU.
                cpu.GetForward(id, out state.strSrvName, out state.dwCompNum, out state.dwErrNum, out state.wErrCode);
                state.strLogName = string.Format("LOG{0:D2}", id);
                state.strHostName = state.strSrvName;
                // A logging with a forward server transfers while it runs.
                state.wState = (ushort)(state.strSrvName.Length > 0 && cpu.GetState(id, out int drive, out string path) == LoggingState.Running ? STFORDSTATE_LLUTIL.Types.STATUS.EXEC : STFORDSTATE_LLUTIL.Types.STATUS.NONE);
                // Each entry gets the name LOGnn for its ID.
                stFordStateDataAry[id - 1] = state;
            }
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public unsafe uint GetErrHistoryData(ref STFORDHISTORY_LLUTIL[] stErrHisDataAry)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // Every entry from the CPU history is given error type 1.
            STFORDHISTORY_LLUTIL[] found = m_lpdzClient->Cpu.GetForwardErrors().Select(e => new STFORDHISTORY_LLUTIL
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
            // The history fills the caller's table (one entry per row); the rows past it stay empty.
            Array.Resize(ref found, stErrHisDataAry.Length);
            // Entries past the caller's length are dropped, and missing ones are left null.
            stErrHisDataAry = found;
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public unsafe uint ClearFTPTransferError()
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            m_lpdzClient->Cpu.ClearForwardErrors();
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        public unsafe uint FTPTransferTest(ushort uiLogID, string strServerName, string strUserName, string strPassword, string strDirectory, int iFtpMode)
        {
            if (null == m_lpdzClient)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            SimulatedCpu cpu = m_lpdzClient->Cpu;
            // A nonzero test result is a failure whose code is then taken from the CPU by Fail.
            return cpu.ForwardTest(uiLogID, strServerName, strDirectory) == 0 ? CDZClientlibErr.DZCLILIB_SUCCESS : Fail(cpu);
        }

        #endregion

        #region Messages

        public unsafe uint GetErrorMessageFromErrCode(uint dwLastErrorCode, ref string strMsg)
        {
            if (null == m_lpdzClientManager)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            // A code with no text gives an empty message and still succeeds.
            strMsg = SimulatedCpu.ErrorText(dwLastErrorCode);
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// The text of the last platform error, or of the mapped result when it is one the
        /// callers act on (no support CPU).
        /// </summary>
        public uint GetErrorMessage(ref string strMsg)
        {
            // The message is for the raw platform code, while the check below uses the mapped
            // code.
            uint dwCode = m_lpdzErr.GetLastErrorCode();
            uint dwReturn = GetErrorMessageFromErrCode(dwCode, ref strMsg);
            // When the raw code maps to DNaviZERO_NO_SUPPORT_CPU, that result replaces success so
            // callers can tell it apart while still getting the text.
            return dwReturn == CDZClientlibErr.DZCLILIB_SUCCESS && m_lpdzErr.ChgErrCode(dwCode) == CDZClientlibErr.DNaviZERO_NO_SUPPORT_CPU ? CDZClientlibErr.DNaviZERO_NO_SUPPORT_CPU : dwReturn;
        }

        #endregion

        #region Memory card system file

        /// <summary>
        /// Writes the card's system file: version, CPU code of the project's type, memory kind and
        /// the names of the setting files on the card.
        /// </summary>
        public uint UpdateSystemDataToWrite(string stSystemFile, ArrayList stLoggingFileList, int ITagetMemorySelectIndex)
        {
            string strType = string.Empty;
            GetStrProjectPLCType(ref strType);
            // Upper-casing first makes the prefix tests ignore case.
            strType = strType.ToUpperInvariant();
            // The prefixes are tested in order, and an L26 type also checks for BT: "l26cpu-bt"
            // gives 162, while any type without a matching prefix gives 0.
            ushort wCpuCode = (ushort)(strType.StartsWith("L02") ? 161 : strType.StartsWith("L06") ? 165 : strType.StartsWith("L26") ? (strType.Contains("BT") ? 162 : 164) : 0);
            using (BinaryWriter writer = new BinaryWriter(File.Create(stSystemFile), Encoding.ASCII))
            {
                // Four words come first: version 0, CPU code, memory index and name count;
                // AnalysisingSystemDataToRead reads them back in that order.
                writer.Write((ushort)0);
                writer.Write(wCpuCode);
                writer.Write((ushort)ITagetMemorySelectIndex);
                writer.Write((ushort)stLoggingFileList.Count);
                foreach (object name in stLoggingFileList)
                {
                    // BinaryWriter writes each name with a length prefix, which ReadString on the
                    // reading side expects.
                    writer.Write(name.ToString());
                }
            }
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        /// <summary>
        /// Reads the card's system file: slot n of the list gets setting file LOGnn, slot 0 the
        /// common file.
        /// </summary>
        public uint AnalysisingSystemDataToRead(string stSearchSystemFile, ref string[] stLoggingFileList, ref uint lgetcompStatus, ref uint lgetpcFlg, ref int ISystemFileCount, ref int IFileVersion)
        {
            if (!File.Exists(stSearchSystemFile))
            {
                // A missing file gives the same code as a missing registry setting.
                return CDZClientlibErr.DZCLILIB_NOCOMMONFILE;
            }
            try
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(stSearchSystemFile), Encoding.ASCII))
                {
                    IFileVersion = reader.ReadUInt16();
                    // The second word, the CPU code when written by UpdateSystemDataToWrite, is
                    // returned as lgetpcFlg, and the third, the memory index, as lgetcompStatus.
                    lgetpcFlg = reader.ReadUInt16();
                    lgetcompStatus = reader.ReadUInt16();
                    ISystemFileCount = reader.ReadUInt16();
                    for (int i = 0; i < ISystemFileCount; i++)
                    {
                        string name = reader.ReadString();
                        int id;
                        // Characters 3 and 4 give the slot: "LOG07.QLG" goes to slot 7, while a
                        // name that does not parse, or gives an ID outside 1 to the list's last
                        // index, goes to slot 0.
                        if (!(name.Length >= 5 && int.TryParse(name.Substring(3, 2), out id) && id >= 1 && id < stLoggingFileList.Length))
                        {
                            id = 0;
                        }
                        // Names that map to the same slot overwrite each other, so the last one in
                        // the file is kept.
                        stLoggingFileList[id] = name;
                    }
                }
            }
            catch (EndOfStreamException)
            {
                // A file shorter than its header or its name count gives DZCLILIB_DISHONESTDATA,
                // with the out values read so far already set.
                return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
            }
            return CDZClientlibErr.DZCLILIB_SUCCESS;
        }

        #endregion
    }
}
