/*
 * Declares data holders shared with the native client library: two fixed-size, sequential-layout
 * structs whose copy and release calls are handed to Module1 functions, and managed classes for
 * work-device data, file lists, project parameters and forwarding state and history. The
 * file-list, project, state and history constructors set every string to string.Empty and every
 * number to zero. The work-device class builds its whole array up front. Callers can therefore
 * read any field or element right after construction without null checks.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using GalleRex.Elvivia.SW1DNN_LLUTL.Configuration;
using GalleRex.Elvivia.SW1DNN_LLUTL.GetProject;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;

namespace ATL
{
    /// <summary>
    /// Sequential layout with a fixed size of 4 bytes lets a pointer to this struct be passed
    /// straight to native code, since the struct declares no managed fields of its own.
    /// </summary>
    [Microsoft.VisualC.MiscellaneousBits(0x40), Microsoft.VisualC.DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size=4), NativeCppClass]
    internal struct NativeRef
    {
        /// <summary>
        /// Both arguments are raw pointers that stay owned by the caller, and nothing here checks
        /// them for null, so they must point at valid memory.
        /// </summary>
        public unsafe static void CopyFrom(NativeRef* target, NativeRef* source)
        {
            Module1.ns(target, source);
        }

        public unsafe static void Release(NativeRef* target)
        {
            Module1.dcd(target);
        }
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct
{
    /// <summary>
    /// Groups one common record with exactly ten individual records.
    /// </summary>
    public class STWORKDEVICE_NO65
    {
        public STWORKDEVICE_COMMON cCommonData;
        public STWORKDEVICE_NO65_INDIVIDUAL[] acIndividualData;

        public STWORKDEVICE_NO65()
        {
            cCommonData = new STWORKDEVICE_COMMON();

            // The length is fixed at 10 and the loop fills every slot, so indexes 0 to 9 are
            // non-null after construction and any other index throws.
            acIndividualData = new STWORKDEVICE_NO65_INDIVIDUAL[10];
            for (int i = 0; i < 10; i++)
            {
                acIndividualData[i] = new STWORKDEVICE_NO65_INDIVIDUAL();
            }
        }
    }
}

/// <summary>
/// A 48-byte sequential block; CopyFrom reinterprets the source pointer as stObjID*, so it relies
/// on both types sharing this layout.
/// </summary>
[Microsoft.VisualC.MiscellaneousBits(0x41), Microsoft.VisualC.DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size=48), NativeCppClass]
internal struct STOBJECTID
{
    public unsafe static void CopyFrom(STOBJECTID* target, STOBJECTID* source)
    {
        Module1.lb(target, (stObjID*) source);
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct
{
    public class STFILELIST_LLUTIL
    {
        public ushort wFileType;
		public string szFileName ;
		public string szLongFileName ;
        public byte cAttribute;
        public ushort wLastTime;
        public ushort wLastDay;
        public int lFileSize;
		public string szTitleData ;

        /// <summary>
        /// Strings start as string.Empty rather than null, so a caller can read Length or compare
        /// them before any data has been filled in.
        /// </summary>
        public STFILELIST_LLUTIL()
        {
			wFileType		= 0;
			szFileName		= string.Empty;
			szLongFileName	= string.Empty;
			cAttribute		= 0;
			wLastTime		= 0;
			wLastDay		= 0;
			lFileSize		= 0;
			szTitleData		= string.Empty;
        }
    }
}

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct
{
    public class STPROJECTPARAMETER
    {
        public string szCpuTypeName;
        public string szProjectName;
        public string szSeriesName;
        public int lCodePage;
        public int lProjectMode;

        public STPROJECTPARAMETER()
        {
            szCpuTypeName = string.Empty;
            szProjectName = string.Empty;
            szSeriesName = string.Empty;
            lCodePage = 0;
            lProjectMode = 0;
        }
    }

	/// <summary>
	/// Holds log, server and host names, three uint counters, and wState, a ushort that takes
	/// Types.STATUS values through a cast.
	/// </summary>
	public class STFORDSTATE_LLUTIL 
	{
        /// <summary>
        /// Values of wState, in the order of the forward-state form's states (1 is forwarded).
        /// </summary>
        public static class Types
        {
            /// <summary>
            /// Value 1 has no member, so for it Enum.IsDefined returns false and ToString gives
            /// "1".
            /// </summary>
            public enum STATUS
            {
                NONE = 0,
                RETRY = 2,
                EXEC = 3,
                WAIT = 4,
            }
        }

        public string strLogName;
		public string strSrvName ;
		public string strHostName ;
        public uint dwCompNum;
        public uint dwErrNum;
        public uint dwRetryNum;
        public ushort wState;
        public ushort wErrCode;

        public STFORDSTATE_LLUTIL()
		{
			strLogName		= string.Empty ;
			strSrvName	= string.Empty ;
			strHostName	= string.Empty ;
            dwCompNum	= 0	;
            dwErrNum		= 0	;
            dwRetryNum	= 0	;
            wState		= 0	;
            wErrCode		= 0	;
		}
	}

	/// <summary>
	/// The timestamp is kept as separate year, month, day, hour, minute and second fields rather
	/// than a DateTime, and all of them start at zero.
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
		public string strSrvName ;
        public ushort wErrCode;

        public STFORDHISTORY_LLUTIL()
		{
			wErrType		= 0 ;
			wYear			= 0 ;
			bvteMonth		= 0 ;
			bvteDay			= 0 ;
			bvteHour		= 0 ;
			bvteMinu		= 0 ;
			bvteSec			= 0 ;
			wLogNo			= 0 ;
			strFileName		= string.Empty ;
			strSrvName		= string.Empty ;
			wErrCode		= 0 ;
		}
	}
}
