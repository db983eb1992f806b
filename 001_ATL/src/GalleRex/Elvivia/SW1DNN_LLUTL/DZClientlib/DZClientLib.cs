/*
 * Turns native client error codes into library codes, keeps the last native error, and runs
 * teardown and status queries over native client objects held as raw pointers. CDZClientlibErr
 * looks native values up in a dictionary that Initialize fills, and falls back to an
 * internal-error code for any value it does not know. CDZClientlib keeps one such instance and
 * reads its stored code when it reports errors. Several client methods check the pointers they
 * need and return DZCLILIB_UNINITIALIZE when one is zero. Teardown frees the cab client, then the
 * project, then the platform; Terminate collects their failures, while Dispose ignores them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using ATL;

using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Configuration;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib
{
    public class CDZClientlibErr : System.IDisposable 
    {
        /// <summary>
        /// Library codes fall into two bands: DZCLILIB_* codes are 0x10000000 plus an offset and
        /// DNaviZERO_* codes are 0x20000000 plus an offset. For example, DNaviZERO_TIMEOUT is
        /// 0x20000009, and success is 0.
        /// </summary>
        public static uint DZCLILIB_SUCCESS = 0;
        public static uint DZCLILIB_ERR = (0x10000000);
        public static uint DNaviZERO_ERR = (0x20000000);
        public static uint DZCLILIB_INTERNALERR = DZCLILIB_ERR + 1;
        public static uint DZCLILIB_COMERR = DZCLILIB_ERR + 2;
        public static uint DZCLILIB_UNINITIALIZE = DZCLILIB_ERR + 3;
        public static uint DZCLILIB_MEMORYALLOCERR = DZCLILIB_ERR + 4;
        public static uint DZCLILIB_DISHONESTDATA = DZCLILIB_ERR + 5;
        public static uint DZCLILIB_NAMECONERR = DZCLILIB_ERR + 6;
        public static uint DZCLILIB_NOCOMMONFILE = DZCLILIB_ERR + 7;
        public static uint DZCLILIB_DISHONEST_PARA = DZCLILIB_ERR + 8;
        public static uint DZCLILIB_SHOW_UPDATES = DZCLILIB_ERR + 9 ;
        public static uint DNaviZERO_INTERNALERR = DNaviZERO_ERR + 1;
        public static uint DNaviZERO_MEMORY_ALLOC_FAIL = DNaviZERO_ERR + 2;
        public static uint DNaviZERO_INIT_FAIL = DNaviZERO_ERR + 3;
        public static uint DNaviZERO_ALREADY_DIF_OPEN = DNaviZERO_ERR + 4;
        public static uint DNaviZERO_NO_SUPPORT_CPU = DNaviZERO_ERR + 5;
        public static uint DNaviZERO_DEVICEDATA_FAIL = DNaviZERO_ERR + 6;
        public static uint DNaviZERO_DEVICEDATA_CNT_FAIL = DNaviZERO_ERR + 7;
        public static uint DNaviZERO_USERCANCEL = DNaviZERO_ERR + 8;
        public static uint DNaviZERO_TIMEOUT = DNaviZERO_ERR + 9;
        public static uint DNaviZERO_DIFFERENT_CPU = DNaviZERO_ERR + 10;
        public static uint DNaviZERO_COMMUNICATIONERROR = DNaviZERO_ERR + 11;
        public static uint DNaviZERO_FILENOTFOUNDERR = DNaviZERO_ERR + 12;
        public static uint DNaviZERO_LOGGINGEXECUTE = DNaviZERO_ERR + 13;
        public static uint DNaviZERO_DRIVENOTFOUNDERR = DNaviZERO_ERR + 14;
        public static uint DNaviZERO_AUTOLOGGINGEXECUTE = DNaviZERO_ERR + 15;  
        public static uint DNaviZERO_ERRHISDISHONESTY = DNaviZERO_ERR + 16;
        public static uint DNaviZERO_CHANGESELECTIO = DNaviZERO_ERR + 17;

        /// <summary>
        /// Holds the last nonzero native code passed in. A zero input never overwrites it; only
        /// Initialize and ClearLastErrorCode reset it.
        /// </summary>
        protected uint m_DZLastErrorCode;

        /// <summary>
        /// Keys are native codes and values are library codes. Several native keys map to the same
        /// library code, but each key appears only once.
        /// </summary>
        protected readonly Dictionary<uint, uint> m_cErrorCodeMap = new Dictionary<uint, uint>();

        public CDZClientlibErr()
        {
            Initialize();
            return;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when a key is already present, so calling this a
        /// second time needs Terminate or Dispose to clear the map first.
        /// </summary>
        public void Initialize()
        {
            this.m_DZLastErrorCode = 0;

            this.m_cErrorCodeMap.Add(0, 0);
            this.m_cErrorCodeMap.Add(738590721, CDZClientlibErr.DNaviZERO_MEMORY_ALLOC_FAIL);
            this.m_cErrorCodeMap.Add(738590722, CDZClientlibErr.DNaviZERO_INIT_FAIL);
            this.m_cErrorCodeMap.Add(738590723, CDZClientlibErr.DNaviZERO_ALREADY_DIF_OPEN);
            this.m_cErrorCodeMap.Add(738590736, CDZClientlibErr.DNaviZERO_NO_SUPPORT_CPU);
            this.m_cErrorCodeMap.Add(738590737, CDZClientlibErr.DNaviZERO_DEVICEDATA_FAIL);
            this.m_cErrorCodeMap.Add(738590738, CDZClientlibErr.DNaviZERO_DEVICEDATA_CNT_FAIL);
            this.m_cErrorCodeMap.Add(352719105, CDZClientlibErr.DNaviZERO_DIFFERENT_CPU);
            this.m_cErrorCodeMap.Add(352731589, CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR);
            this.m_cErrorCodeMap.Add(17449415, CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR);
            this.m_cErrorCodeMap.Add(17449455, CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR);
            this.m_cErrorCodeMap.Add(17449456, CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR);
            this.m_cErrorCodeMap.Add(17449457, CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR);
            this.m_cErrorCodeMap.Add(17449470, CDZClientlibErr.DNaviZERO_DRIVENOTFOUNDERR);
            this.m_cErrorCodeMap.Add(17449056, CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE);
            this.m_cErrorCodeMap.Add(17449585, CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE);
            this.m_cErrorCodeMap.Add(17449432, CDZClientlibErr.DNaviZERO_LOGGINGEXECUTE);
            this.m_cErrorCodeMap.Add(17449589, CDZClientlibErr.DNaviZERO_AUTOLOGGINGEXECUTE);
        }

        public void Terminate()
        {
            this.m_cErrorCodeMap.Clear();
        }

        ~CDZClientlibErr()
        {
            Dispose(false);
        }

        /// <summary>
        /// Example: an input of 0 leaves the last error unchanged and maps to 0 (success). An
        /// unmapped input such as 5 is stored as the last error and returns DNaviZERO_INTERNALERR,
        /// 0x20000001.
        /// </summary>
        public uint ChgErrCode(uint dwDNaviZEROErr)
        {
            if (0 != dwDNaviZEROErr)
            {
                this.m_DZLastErrorCode = dwDNaviZEROErr;
            }

            uint dwErrCode = DNaviZERO_INTERNALERR;
            // On a miss, TryGetValue writes 0 into dwErrCode, so the fallback has to be assigned
            // again here; without it an unknown code would come back as success.
            if (m_cErrorCodeMap.TryGetValue(dwDNaviZEROErr, out dwErrCode) != true)
            {
                dwErrCode = DNaviZERO_INTERNALERR;
            }
            return dwErrCode;
        }

        public void SetLastErrorCode(uint dwDNaviZEROErr)
        {
            if (0 != dwDNaviZEROErr)
            {
                this.m_DZLastErrorCode = dwDNaviZEROErr;
            }
        }

        public uint GetLastErrorCode()
        {
            return this.m_DZLastErrorCode;
        }

        public void ClearLastErrorCode()
        {
            this.m_DZLastErrorCode = 0;
        }

        #region IDispose

        /// <summary>
        /// With disposing false (the finalizer path) the map is left untouched, because other
        /// managed objects may already have been finalized.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				m_cErrorCodeMap.Clear();
			}
        }

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		#endregion
	}
	public partial class CDZClientlib : System.IDisposable
    {
        /// <summary>
        /// These pointers refer to native objects. Zero means the object is not created or already
        /// released, and the methods below test for zero before using them.
        /// </summary>
        private unsafe CDZClientManager* m_lpdzClientManager;
		private unsafe CDZClient* m_lpdzClient;
        private unsafe CDZClient* m_lpdzCabClient;
        private unsafe STOBJECTID* m_lpstProjectID;
        private unsafe STOBJECTID* m_lpstCnctID;
        private unsafe _STLOGGINGPARAFILEDUM_WRAP2* m_lpstLoggingParaFile;
        private int m_PLCTypeID;
        private unsafe void* m_Handle;
        private int m_lCodePage;
        private readonly CDZClientlibErr m_lpdzErr;

        private int m_bGX2bootFlg = 0;

        private int m_lRetryCount;

        ~CDZClientlib()
        {
            Dispose(false);
        }

        /// <summary>
        /// Frees the cab client, then the project, then the platform, then native memory. The
        /// return codes are discarded here, unlike in Terminate.
        /// </summary>
        private void DestroyClient()
        {
            DeleteCabClient();
            CloseProject();
            TerminatePlatform();
            ReleaseNativeResources();
        }

        /// <summary>
        /// Returns the last nonzero result of the three steps, so a later failure hides an earlier
        /// one. Example: cab client returns A, project returns 0, platform returns B, so the result
        /// is B. Native memory is not released here.
        /// </summary>
        public uint Terminate()
		{
			uint num3 = 0;
			uint num2 = DeleteCabClient();
			if (0 != num2)
			{
				num3 = num2;
			}

			uint num4 = CloseProject();
			if (0 != num4)
			{
				num3 = num4;
			}

			uint num = TerminatePlatform();
			if (0 != num)
			{
				num3 = num;
			}
			return num3;
		}

        /// <summary>
        /// Maps the current UI culture to a code page. Example: LCID 0x411 gives 932 and 0x409
        /// gives 1252.
        /// </summary>
        public int GetCodePageByThreadCulture()
        {
			// Both the short IDs and the full IDs are listed, so 0x11 and 0x411 both give 932.
			switch (System.Threading.Thread.CurrentThread.CurrentUICulture.CompareInfo.LCID)
			{
				case 0x11:
				case 0x411:
					return 932;

				case 0x12:
				case 0x412:
					return 949;

				case 0x4:
				case 0x404:
				case 0x804:
				case 0xc04:
				case 0x1004:
				case 0x1404:
				case 0x7c04:
					return 936;

				case 0x7:
				case 0x407:
				case 0x807:
				case 0xc07:
				case 0x1007:
				case 0x1407:
					return 20106;

				case 0x9:
				case 0x409:
				case 0x809:
				case 0xc09:
				case 0x1009:
				case 0x1409:
				case 0x1809:
				case 0x1c09:
				case 0x2009:
				case 0x2409:
				case 0x2809:
				case 0x2c09:
				case 0x3009:
				case 0x3409:
					return 1252;
			}
			// Any LCID not listed, such as 0x40C, gives 0, meaning no mapping.
			return 0;
        }

        // methods
        public unsafe int IsProjectOpened()
		{
			int num = 1;
			// Returns 1 only when both the client pointer and the project ID pointer are set; if
			// either is zero it returns 0.
			if ((0L == (nint) this.m_lpdzClient) || (0L == (nint) this.m_lpstProjectID))
			{
				num = 0;
			}
			return num;
		}

        /// <summary>
        /// Needs the client manager. It traces the stored last error in hex, passes it to
        /// Module1.dah, and chooses the return value from the code and from that call's int result.
        /// </summary>
        public unsafe uint ShowNaviErrorMessage()
        {
            uint num2;
            uint num = 0;
            if (0L == (nint) this.m_lpdzClientManager)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }

            num2 = m_lpdzErr.GetLastErrorCode();

            Trace.WriteLine(string.Format("[{0}] {1}.", "CDZClientlib::ShowNaviErrorMessage", string.Format("LastErrorCode=0x{0:X}", num2)));

            int num3 = Module1.dah(this.m_lpdzClientManager, num2);
            // These two codes are returned unchanged whatever the native call returned. For any
            // other code, a zero native result makes the method return the manager's own last
            // error, and a nonzero result gives 0.
            if ((17449439 == num2) || (17449251 == num2))
            {
                return num2;
            }
            if (num3 == 0)
            {
                num = this.GetDZClientManagerLastError();
            }
            return num;
        }

        private uint TerminatePlatformProject()
        {
            return 0;
        }

        #region IDispose
        /// <summary>
        /// On explicit dispose the full teardown runs, and the finally block disposes the error
        /// object even if teardown throws. From the finalizer only native memory is released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DestroyClient();
				}
				finally
				{
					((IDisposable) this.m_lpdzErr).Dispose();
				}
			}
			else
			{
				this.ReleaseNativeResources();
			}
		}
		#endregion

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Forwards to the overload with the main client pointer, which may be zero.
        /// </summary>
        private unsafe uint GetPlatformErrorCode()
        {
            return GetPlatformErrorCode((CDZClient *) this.m_lpdzClient);
        }

        #region Method

        /// <summary>
        /// Returns DZCLILIB_UNINITIALIZE (0x10000003) when no manager exists; otherwise returns the
        /// last nonzero native code stored, or 0 if none has been stored.
        /// </summary>
        public unsafe uint GetNaviErrorCode()
        {
            if (0L == (nint) this.m_lpdzClientManager)
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            return this.m_lpdzErr.GetLastErrorCode();
        }

        /// <summary>
        /// The client, the client manager and the project ID must all be set before the CPU check
        /// runs.
        /// </summary>
        public unsafe uint CheckPLCType()
        {
            if ((((0L == (nint) this.m_lpdzClient) || (0L == (nint) this.m_lpdzClientManager)) || (0L == (nint) this.m_lpstProjectID)))
            {
                return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
            }
            return this.CheckSupportCPU();
        }

        public uint UpdateNewSystemDataToWrite(string stSystemFile, ArrayList stLoggingFileList, int ITagetMemorySelectIndex)
        {
            return 0;
        }

        #endregion

    }
}
