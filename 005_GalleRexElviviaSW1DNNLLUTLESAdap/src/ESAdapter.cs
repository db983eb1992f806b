/*
 * Defines plain data classes whose constructors set every field to zero, an empty string, null or
 * a new nested object, along with an adapter class that holds unmanaged settings, strings and
 * interface pointers. The adapter's GetCnctInfo copies values out of the open-settings block at
 * fixed byte offsets into caller-supplied pointers, and it duplicates the host string into a newly
 * allocated buffer. Setters store a drive number, a copied registry path and an unmanaged copy of
 * a remote password. GetLastError returns the code stored by GetCnctInfo's latest failure. Two
 * helpers classify error codes by their top byte or their low 16 bits, and disposal ends in
 * Terminate.
 */
using System;
using System.Runtime.InteropServices;
using System.Resources;
using System.Globalization;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct
{
    /// <summary>
    /// Result holder with a numeric change type and a message, which start as 0 and an empty
    /// string, so readers never see a null message on a fresh instance.
    /// </summary>
    public class Plcchg_Result
    {
        public int lChangeType;
        public string szMsg;

        public unsafe Plcchg_Result()
        {
            lChangeType = 0;
            szMsg = string.Empty;
        }
    }

    /// <summary>
    /// Device name split into a main part and an extension part: a code byte, a number and a mode
    /// word for each, all zero on construction.
    /// </summary>
    public class EDeviceName
    {
        public byte cDevCode;
        public byte cExtCode;
        public ushort wDevNo;
        public ushort wExtNo;
        public ushort wDevMod;
        public ushort wExtMod;

        public EDeviceName()
        {
            cDevCode = 0;
            cExtCode = 0;
            wDevNo = 0;
            wExtNo = 0;
            wDevMod = 0;
            wExtMod = 0;
        }
    }

    /// <summary>
    /// The file data array starts as null and the size as 0; the two fields are set separately, so
    /// nothing here keeps lFileDataSize equal to the array length.
    /// </summary>
    public class STLOGGINGPARAFILEDUM
    {
        public string strFileName;
        public byte[] lpbFileData;
        public int lFileDataSize;

        public unsafe STLOGGINGPARAFILEDUM()
        {
            strFileName = string.Empty;
            lpbFileData = null;
            lFileDataSize = 0;
        }
    }

    /// <summary>
    /// Timestamp split into ushort parts, including a day of week; a new instance holds all zeros,
    /// which is not a valid calendar date.
    /// </summary>
    public class STUPDATETIME_CS
    {
        public ushort usYear;
        public ushort usMonth;
        public ushort usDayOfWeek;
        public ushort usDay;
        public ushort usHour;
        public ushort usMinute;
        public ushort usSecond;
        public ushort usMilliseconds;

        public STUPDATETIME_CS()
        {
            usYear = 0;
            usMonth = 0;
            usDayOfWeek = 0;
            usDay = 0;
            usHour = 0;
            usMinute = 0;
            usSecond = 0;
            usMilliseconds = 0;
        }
    }

    public class STCNCTPROPERTY
    {
        public uint dwTotalSize;
        public uint dwVersion;
        public string strName;
        public string strTitle;
        public string strComment;
        public STUPDATETIME_CS stLastUpdate;
        public int bMainRoute;
        public int bActiveRoute;
        public string strRoute;
        public string strImageFile;
        public string strRouteInformation;
        public string strPC_IF;
        public string strPLC_IF;
        public string strNet_Route1;
        public string strNet_Route2;
        public string strMultiCpu;
        public string strRedundantCpu;

        public unsafe STCNCTPROPERTY()
        {
            dwTotalSize = 0;
            dwVersion = 0;
            strName = string.Empty;
            strTitle = string.Empty;
            strComment = string.Empty;
            // The nested timestamp is created here, so stLastUpdate is never null on a newly built
            // instance and its fields can be written straight away.
            stLastUpdate = new STUPDATETIME_CS();
            bMainRoute = 0;
            bActiveRoute = 0;
            strRoute = string.Empty;
            strImageFile = string.Empty;
            strRouteInformation = string.Empty;
            strPC_IF = string.Empty;
            strPLC_IF = string.Empty;
            strNet_Route1 = string.Empty;
            strNet_Route2 = string.Empty;
            strMultiCpu = string.Empty;
            strRedundantCpu = string.Empty;
        }
    }

    /// <summary>
    /// Header values shared by a work-device record; the record below pairs one of these with its
    /// individual entries.
    /// </summary>
    public class STWORKDEVICE_COMMON
    {
        public ushort wDriveNo;
        public ushort wIndiviDataSize;

        public STWORKDEVICE_COMMON()
        {
            wDriveNo = 0;
            wIndiviDataSize = 0;
        }
    }

    /// <summary>
    /// One individual entry of the work-device record; wProgres starts at 0 along with the logging
    /// type and status.
    /// </summary>
    public class STWORKDEVICE_NO65_INDIVIDUAL
    {
        public string strFilePath;
        public string strFileTitle;
        public ushort wLoggingType;
        public ushort wLoggingStatus;
        public ushort wProgres;

        public STWORKDEVICE_NO65_INDIVIDUAL()
        {
            wLoggingType = 0;
            wLoggingStatus = 0;
            strFilePath = string.Empty;
            strFileTitle = string.Empty;
            wProgres = 0;
        }
    }

}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.ESAdapter.ESAdapterStruct
{
    /// <summary>
    /// Pairs one common header with a fixed array of individual entries.
    /// </summary>
    public class STWORKDEVICE_NO65
    {
        public STWORKDEVICE_COMMON cCommonData;
        public STWORKDEVICE_NO65_INDIVIDUAL[] acIndividualData;

        public STWORKDEVICE_NO65()
        {
            cCommonData = new STWORKDEVICE_COMMON();
            // The array always has exactly 10 slots, and the loop fills every one, so callers can
            // index 0 to 9 without a null check; any other index throws.
            acIndividualData = new STWORKDEVICE_NO65_INDIVIDUAL[10];

            for (int inx = 0; inx < 10; inx++)
            {
                acIndividualData[inx] = new STWORKDEVICE_NO65_INDIVIDUAL();
            }
        }
    }

    /// <summary>
    /// File list entry with short and long names, an attribute byte, time and day words and a size,
    /// all empty or zero by default.
    /// </summary>
    public class STFILELIST_LLUTIL
    {
        public ushort wFileType;
        public string szFileName;
        public string szLongFileName;
        public byte cAttribute;
        public ushort wLastTime;
        public ushort wLastDay;
        public int lFileSize;
        public string szTitleData;

        public unsafe STFILELIST_LLUTIL()
        {
            wFileType = 0;
            szFileName = string.Empty;
            szLongFileName = string.Empty;
            cAttribute = 0;
            wLastTime = 0;
            wLastDay = 0;
            lFileSize = 0;
            szTitleData = string.Empty;
        }
    }

    public class STPROJECTPARAMETER
    {
        public string szCpuTypeName;
        public string szProjectName;
        public string szSeriesName;
        public int lCodePage;
        public int lProjectMode;

        public unsafe STPROJECTPARAMETER()
        {
            szCpuTypeName = string.Empty;
            szProjectName = string.Empty;
            szSeriesName = string.Empty;
            lCodePage = 0;
            lProjectMode = 0;
        }
    }

    /// <summary>
    /// Status record holding names, three uint counters, a state and an error code, all starting at
    /// zero or empty.
    /// </summary>
    public class STFORDSTATE_LLUTIL
    {
        public string strLogName;
        public string strIPAdressName;
        public string strHostName;
        public uint dwCompNum;
        public uint dwErrNum;
        public uint dwRetryNum;
        public ushort wState;
        public ushort wErrCode;

        public unsafe STFORDSTATE_LLUTIL()
        {
            strLogName = string.Empty;
            strIPAdressName = string.Empty;
            strHostName = string.Empty;
            dwCompNum = 0;
            dwErrNum = 0;
            dwRetryNum = 0;
            wState = 0;
            wErrCode = 0;
        }
    }

    /// <summary>
    /// History entry whose date and time are split into a ushort year and separate byte fields,
    /// with a log number and names alongside.
    /// </summary>
    public class STFORDHISTORY_LLUTIL
    {
        public ushort wErrType;
        public ushort wYear;
        public byte bvteMonth;
        public byte bvteDay;
        public byte bvteHour;
        public byte bvteMinu;
        public byte bvteSec;
        public ushort wLogNo;
        public string strFileName;
        public string strSrvName;
        public ushort wErrCode;

        public unsafe STFORDHISTORY_LLUTIL()
        {
            wErrType = 0;
            wYear = 0;
            bvteMonth = 0;
            bvteDay = 0;
            bvteHour = 0;
            bvteMinu = 0;
            bvteSec = 0;
            wLogNo = 0;
            strFileName = string.Empty;
            strSrvName = string.Empty;
            wErrCode = 0;
        }
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.CommunicationAdapter
{
    public partial class ESAdapter : IDisposable
    {
        private int m_lDriveName;
        /// <summary>
        /// Open-settings block that GetCnctInfo reads by raw byte offsets; while it is null,
        /// GetCnctInfo fails.
        /// </summary>
        private unsafe _STWECMOPEN* m_lpstEcmOpen;
        private bool m_bOpenFlg;
        private ushort m_wRetryCnt;
        /// <summary>
        /// Set by GetCnctInfo when it fails and returned unchanged by GetLastError, so it reflects
        /// the latest failure rather than the latest call.
        /// </summary>
        private uint m_dwLastError;
        /// <summary>
        /// Owned copy of the registry path; SetRegistryPathInformation releases the old buffer
        /// before storing a new one.
        /// </summary>
        private unsafe char* m_lpszPath;
        private ushort m_wLanguageID;
        private unsafe char* m_lpszCnctString;
        private int m_lMultiSetting;
        private bool m_bRmtFlag;
        private CultureInfo m_cultureInfo;
        private ResourceManager m_resourceManager;
        /// <summary>
        /// Unmanaged copy made by SetRemotePassword, which also sets m_bRmtFlag at the same time.
        /// </summary>
        private unsafe char* m_lpszRemotePassword;

        private unsafe ESCommunicationW* m_pOnlineCommunicationDataLogging;
        private unsafe ESDataLoggingW* m_pOnlineDataLogging;
        private unsafe ESFileW* m_pOnlineFile;
        private unsafe ESDeviceBlockW* m_pOnlineDeviceBlock;
        private unsafe ESMemoryW* m_pOnlineMemory;
        private unsafe ESCpuSystemW* m_pOnlineCpuSystem;
        private unsafe ESSystemW* m_pOnlineSystem;
        private unsafe ESDeviceCodeW* m_pESDeviceCodeW;

        public unsafe ESAdapter()
        {
            m_lpstEcmOpen = null;
            m_lpszPath = null;
            m_lpszCnctString = null;
            m_pOnlineCommunicationDataLogging = null;
            m_pOnlineDataLogging = null;
            m_pESDeviceCodeW = null;
        }

        private void ReleaseManaged()
        {
        }

        private void ReleaseUnmanaged()
        {
            this.Terminate();
        }

        /// <summary>
        /// Returns 1 after filling the outputs, or 0 after storing a code in m_dwLastError. Only
        /// the first two pointers and the timeout and retry pointers are checked for null;
        /// lpszHostAddress, lIONumber, lplMultiSetting, lpPortNumber and lpBaudRate are written
        /// without a check, so callers must pass valid pointers for them.
        /// </summary>
        public unsafe int GetCnctInfo(int* lplUnitType, int* lplProtocolType, char** lpszHostAddress, int* lIONumber, int* lplTimeOut, ushort* lpwRetryCnt, int* lplMultiSetting, int* lpPortNumber, int* lpBaudRate)
        {
            if (lplUnitType != null && lplProtocolType != null && lplTimeOut != null && lpwRetryCnt != null)
            {
                uint dwSizeInByte;
                uint dwSize;
                _STWECMOPEN* lpstEcmOpen = this.m_lpstEcmOpen;

                // With valid pointers but no open-settings block there is nothing to read, so this
                // failure uses a different code from the null-argument failure at the end.
                if (lpstEcmOpen == null)
                {
                    m_dwLastError = 0x10000003;
                    return 0;
                }

                *lplUnitType = *(int*)((byte*)lpstEcmOpen + 28);
                *lplProtocolType = *(int*)((byte*)m_lpstEcmOpen + 36);
                // The pointer at offset 64 of the open settings is read as the address of a wide host
                // string. When it is zero, no buffer is allocated and *lpszHostAddress is left as
                // the caller set it.
                char* lpszHost = *(char**)((byte*)m_lpstEcmOpen + 64);
                if (lpszHost != null)
                {
                    // The count includes the terminating null. For example, a host string "abc"
                    // gives lstrlenW 3, dwSize 4 and 8 bytes requested.
                    dwSize = (uint)(Module1.lstrlenW(lpszHost) + 1);
                    // Doubling a count above 2147483647 would overflow uint, so the byte count
                    // saturates at 0xFFFFFFFF instead of wrapping to a small number.
                    if (dwSize > 2147483647)
                    {
                        dwSizeInByte = 0xFFFFFFFF;
                    }
                    else
                    {
                        dwSizeInByte = dwSize << 1;
                    }
                    *lpszHostAddress = (char*)Module1.gf(dwSizeInByte);
                    // The string address is read again before copying.
                    lpszHost = *(char**)((byte*)m_lpstEcmOpen + 64);
                    // The copy limit is the string length plus one in characters, which matches
                    // the buffer sized just above as long as the string has not changed in
                    // between.
                    Module1.wcscpy_s(*lpszHostAddress, (uint)(Module1.lstrlenW(lpszHost) + 1), lpszHost);
                }
                *lplTimeOut = *(int*)((byte*)m_lpstEcmOpen + 72);
                *lpwRetryCnt = this.m_wRetryCnt;
                *lIONumber = *(int*)((byte*)m_lpstEcmOpen + 20);
                *lplMultiSetting = this.m_lMultiSetting;
                *lpPortNumber = *(int*)((byte*)m_lpstEcmOpen + 40);
                *lpBaudRate = *(int*)((byte*)m_lpstEcmOpen + 44);

                return 1;
            }
            m_dwLastError = 0x10000001;
            return 0;
        }

        public void SetDrive(int lDriveName)
        {
            this.m_lDriveName = lDriveName;
        }

        public uint GetLastError()
        {
            return m_dwLastError;
        }

        /// <summary>
        /// lpszPath is measured with lstrlenW and copied in full, so it must point to a
        /// null-terminated wide string. The previous copy is deleted first, which means repeated
        /// calls keep only one buffer in this field.
        /// </summary>
        public unsafe void SetRegistryPathInformation(char* lpszPath)
        {
            uint dwMaxValue;
            uint dwSize;

            if (this.m_lpszPath != null)
                Module1.delete((void*)this.m_lpszPath);

            dwSize = (uint)(Module1.lstrlenW(lpszPath) + 1);
            // The same saturating size rule as in GetCnctInfo: for example, a 10-character path
            // gives 11 characters, which is 22 bytes.
            if (dwSize > 2147483647)
            {
                dwMaxValue = 0xFFFFFFFF;
            }
            else
            {
                dwMaxValue = dwSize << 1;
            }
            this.m_lpszPath = (char*)Module1.gf(dwMaxValue);
            Module1.wcscpy_s(this.m_lpszPath, (uint)(Module1.lstrlenW(lpszPath) + 1), lpszPath);
        }

        public unsafe void SetRemotePassword(string strRmtPass)
        {
            IntPtr ptr;
            
            // StringToHGlobalUni makes a null-terminated UTF-16 copy in unmanaged memory, and that
            // pointer is stored directly in the field.
            ptr = Marshal.StringToHGlobalUni(strRmtPass);
            this.m_lpszRemotePassword = (char*)ptr.ToPointer();
            this.m_bRmtFlag = true;
        }

        /// <summary>
        /// Returns 0 when the top byte of the code is 0x15, and 1 for any other value. For example,
        /// 0x15001234 masks to 0x15000000 and gives 0, while 0x10000001 gives 1.
        /// </summary>
        private int IsESError(uint dwErrorCode)
        {
            int flag;
            if ((dwErrorCode & 0xFF000000) == 0x15000000)
            {
                flag = 0;
            }
            else
            {
                flag = 1;
            }
            return flag;
        }

        private unsafe int GetESAdapterMessage(uint dwMsgID, char** lpszMsg)
        {
            // A new loader is built on every call, and its result is returned unchanged; the two
            // methods below work the same way for their own message sets.
            DatFileLoader.DatFileLoader datFileLoader = new DatFileLoader.DatFileLoader();
            return datFileLoader.GetESAdapterMessage(dwMsgID, lpszMsg);
        }

        private unsafe int GetDNaviMessage(uint dwMsgID, char** lpszMsg)
        {
            DatFileLoader.DatFileLoader datFileLoader = new DatFileLoader.DatFileLoader();
            return datFileLoader.GetDNaviMessage(dwMsgID, lpszMsg);
        }

        private unsafe int GetDNaviExMessage(uint dwMsgID, char** lpszMsg)
        {
            DatFileLoader.DatFileLoader datFileLoader = new DatFileLoader.DatFileLoader();
            return datFileLoader.GetDNaviExMessage(dwMsgID, lpszMsg);
        }

        /// <summary>
        /// Only the low 16 bits are compared, so any upper bits are ignored. For example,
        /// 0x7FFFC200 masks to 0xC200, which is 49664 and returns 1. Fourteen values return 1, and
        /// everything else returns 0.
        /// </summary>
        private int IsRemotePasswordErrorCode(int errorCode)
        {
            switch ((errorCode & 65535))
            {
                case 49664:
                case 49665:
                case 16752:
                case 16753:
                case 33809:
                case 51216:
                case 51217:
                case 51218:
                case 51219:
                case 51220:
                case 51221:
                case 51222:
                case 57856:
                case 57857:
                    return 1;
                default:
                    return 0;
            }

        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Terminate runs on both paths. Managed release runs only when disposing is true.
            if (disposing)
            {
                this.ReleaseManaged();
            }
            this.ReleaseUnmanaged();
        }

        /// <summary>
        /// Runs the full release with disposing set to true, then suppresses finalization so the
        /// release does not run a second time from the finalizer.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
