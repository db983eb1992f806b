/*
 * Wraps an ESAdapter behind uint-returning calls for data logging, drive selection, registry
 * startup data and error display. Initialize must run first: it creates the adapter and picks a
 * connection-info name and PLC type ID from the series string. Every public method that calls the
 * adapter first returns DZCLILIB_UNINITIALIZE while it is null. Failures of the logging, directory
 * and FTP calls are mapped to DNaviZERO codes by GetPlatformErrorCode, while the registry calls
 * return the adapter's raw last error. Several public methods return success without doing
 * anything, and Dispose frees the adapter and the native logging-parameter block.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using GalleRex.Elvivia.SW1DNN_LLUTL.CommunicationAdapter;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib
{
using ESAdapter = GalleRex.Elvivia.SW1DNN_LLUTL.CommunicationAdapter.ESAdapter;
public unsafe partial class CDZClientlib2 : IDisposable
{
	/// <summary>
	/// Adapter calls return this on success and any other value counts as failure, with
	/// ClearFTPTransferError as the one exception.
	/// </summary>
	private const int ESIFRESULT_OK = 1;

	/// <summary>
	/// The block freed by DestoryLoggingParaFile is walked as 11 entries of 12 bytes, so the walk
	/// covers bytes 0 to 131.
	/// </summary>
	private const int LOGGINGPARAFILE_POSITION_MAX = 11;
	private const int LOGGINGPARAFILE_POSITION_SIZE = 12;

	//---------------------------------------------------------------------
	// DZLogging管理Class(CDZLoggingManager)
	//---------------------------------------------------------------------
	private CDZClientManager		*m_lpdzClientManager;

	//---------------------------------------------------------------------
	// DZLogging接続管理(CDZLogging)
	//---------------------------------------------------------------------
	private CDZClient			*m_lpdzClient;

	// ユーザフォルダクリア用に生成
	private CDZClient			*m_lpdzCabClient;

	//---------------------------------------------------------------------
	// プロジェクト管理オブジェクトID
	//---------------------------------------------------------------------
	private STOBJECTID			*m_lpstProjectID;

	//---------------------------------------------------------------------
	// 接続管理オブジェクトID
	//---------------------------------------------------------------------
	private STOBJECTID			*m_lpstCnctID;

	//---------------------------------------------------------------------
	// ロギング条件保持
	//---------------------------------------------------------------------
	private _STWLOGGINGPARAFILE	*m_lpstwLoggingParaFile;

	/// <summary>
	/// Initialize sets this to 528 for the FX5CPU series and 4101 for any other; the constructor
	/// presets 528.
	/// </summary>
	private int					m_PLCTypeID;										// PLC TypeID
	private void				*m_Handle;											// コールバック情報を記憶

	//---------------------------------------------------------------------
	// ローカル環境の表示文字(CPコード)
	//---------------------------------------------------------------------
	private int					m_lCodePage;

	//---------------------------------------------------------------------
	// エラー管理クラス
	//---------------------------------------------------------------------
	private readonly CDZClientlibErr2	m_lpdzErr;

	//---------------------------------------------------------------------
	// GX2boot通信フラグ
	//---------------------------------------------------------------------
	private int	m_bGX2bootFlg;
	// ロギング管理クラス
	private ESAdapter	m_lpESAdapter;

	/// <summary>
	/// Only the error object is created here. With the adapter still null, IsProjectOpened returns
	/// 0 and the adapter-backed calls report DZCLILIB_UNINITIALIZE until Initialize runs.
	/// </summary>
	public CDZClientlib2()
	{
		m_lpdzClientManager		= null;
		m_lpdzClient			= null;
		m_lpdzCabClient			= null;
		m_lpstProjectID			= null;
		m_lpstCnctID			= null;
		m_lpstwLoggingParaFile	= null;
		m_PLCTypeID				= 528;
		m_Handle				= null;

		m_lCodePage				= 0;


		m_lpdzErr				= new CDZClientlibErr2();

		m_bGX2bootFlg			= 0;

		m_lpESAdapter			= null;
	}

	/// <summary>
	/// Runs the finalizer-only cleanup through Dispose(false).
	/// </summary>
	~CDZClientlib2()
	{
		Dispose( false );
	}

	/// <summary>
	/// Order matters: Terminate runs while the adapter still exists, then the native parameter
	/// block is freed. The adapter is disposed last and the field is cleared, so a repeated call
	/// skips it.
	/// </summary>
	private void ReleaseResources()
	{
		Terminate();
		DestoryLoggingParaFile();
		ESAdapter esAdapter = m_lpESAdapter;
		if (esAdapter != null) {
			((IDisposable)esAdapter).Dispose();
			m_lpESAdapter = null;
		}
	}

	private void ReleaseResourcesOnFinalize()
	{
		DestoryLoggingParaFile();
		ESAdapter esAdapter = m_lpESAdapter;
		if (esAdapter != null) {
			((IDisposable)esAdapter).Dispose();
			m_lpESAdapter = null;
		}
	}

	/// <summary>
	/// Stores the code page and creates a new adapter; hwnd and lpszProcessName are not read. The
	/// series test is an exact, case-sensitive compare, so "fx5cpu" or null takes the RCPU branch
	/// with type ID 4101. A failed adapter Initialize returns DNaviZERO_INTERNALERR, but the
	/// adapter is kept, so later calls no longer report uninitialized.
	/// </summary>
	public uint Initialize( IntPtr hwnd, int lCodePage, string lpszProcessName, string lpszplcSeries )
	{
		uint dwReturn			= CDZClientlibErr.DZCLILIB_SUCCESS;


		m_lCodePage = lCodePage;

		m_lpESAdapter = new ESAdapter();

		int initialize;

		if(lpszplcSeries == "FX5CPU"){
			initialize = m_lpESAdapter.Initialize("FX5CPUCnctInfo");
			m_PLCTypeID = 528;
		}
		else{
			initialize = m_lpESAdapter.Initialize("RCPUCnctInfo");
			m_PLCTypeID = 4101;
		}

		if (ESIFRESULT_OK != initialize) {
			dwReturn = CDZClientlibErr.DNaviZERO_INTERNALERR;
		}

		return dwReturn;
	}

	/// <summary>
	/// Returns DZCLILIB_SUCCESS without doing any work; several project, dialog, PLC-type,
	/// system-file and cab-client methods below follow the same pattern.
	/// </summary>
	public uint CreateProject()
	{
		uint dwReturn			= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint CreatePLCSeriesSettingProject( string stPLCSeries, string stPLCType )
	{
		uint dwReturn			= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint CloseProject()
	{
		uint dwReturn			= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	/// <summary>
	/// Returns the fixed value 932 whatever the current thread culture is.
	/// </summary>
	public int GetCodePageByThreadCulture()
	{
		return 932;
	}

	/// <summary>
	/// The drive number is widened to int and the adapter's result is not checked, so this reports
	/// success whenever an adapter exists.
	/// </summary>
	public uint SetDriveData( ushort wDriveNo )
	{
		uint dwReturn			= CDZClientlibErr.DZCLILIB_SUCCESS;
		ESAdapter esAdapter	= m_lpESAdapter;

		if (esAdapter == null) {
			dwReturn			= CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}
		esAdapter.SetDrive( (int)wDriveNo );

		return dwReturn;
	}

	/// <summary>
	/// Returns 1 once Initialize has created the adapter and 0 before that or after Dispose; no
	/// project state is consulted.
	/// </summary>
	public int IsProjectOpened()
	{
		int ret;

		if(m_lpESAdapter == null){
			ret = 0;
		}
		else{
			ret = 1;
		}

		return ret;
	}

	public uint DataLoggingOpen()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		// 初期化チェック
		if ( null == m_lpESAdapter ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;
		if ( null == m_lpESAdapter ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;

		} else {
			dwReturn = CheckSupportCPU();
		}

		// Logging is opened only when the CPU check passed. A CPU-check failure is returned
		// unchanged, while an open failure is mapped through GetPlatformErrorCode.
		if ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn ) {
			if ( ESIFRESULT_OK != m_lpESAdapter.DataLoggingOpen() ) {
				dwReturn = GetPlatformErrorCode();
			}
		}
		return dwReturn;
	}

	public uint DataLoggingClose()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		if ( null == m_lpESAdapter ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		// The parameter block is freed before the adapter closes logging, and it stays freed even
		// if the close then fails. A later free does nothing because the field is nulled.
		DestoryLoggingParaFile();

		if ( ESIFRESULT_OK != m_lpESAdapter.DataLoggingClose() ) {
			dwReturn = GetPlatformErrorCode();
		}

		return dwReturn;
	}

	public uint DataLoggingRequestCancel()
	{
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint DataLoggingRun( ushort wLoggingID )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		// ロギング管理Class存在チェック
		ESAdapter dzLog = m_lpESAdapter;
		if ( null == dzLog ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		if ( ESIFRESULT_OK != dzLog.DataLoggingRun( wLoggingID ) ) {
			dwReturn = GetPlatformErrorCode();
		}

		return dwReturn;
	}

	public uint DataLoggingTriggerOn( ushort wLoggingID )
	{
		//この関数は未使用の為、何もせずに返却する
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint DataLoggingStop( ushort wLoggingID )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		// ロギング管理Class存在チェック
		ESAdapter dzLog = m_lpESAdapter;
		if ( null == dzLog ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		if ( ESIFRESULT_OK != dzLog.DataLoggingStop( wLoggingID ) ) {
			dwReturn = GetPlatformErrorCode();
		}

		return dwReturn;
	}


	public uint DeleteDirectoryCancel()
	{
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		// ロギング管理Class存在チェック
		ESAdapter dzLog = m_lpESAdapter;
		if ( null == dzLog ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		if ( ESIFRESULT_OK != dzLog.DeleteDirectoryCancel() ) {
			dwReturn = GetPlatformErrorCode();
		}

		return dwReturn;
	}

	public uint OpenMainConnectDlg()
	{
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint GetPropertyOfConnectionRouteRegistration( ref STCNCTPROPERTY stProperty )
	{
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint GetConnectionData( STCNCTDATA stCnctdata )
	{
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint LoadRegistryStartupData( string szProjectPLCSeries )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		if ( null == m_lpESAdapter ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		int loadRegistry;

		// Uses the same exact FX5CPU match as Initialize. On failure it returns the adapter's raw
		// last error, which skips the GetPlatformErrorCode mapping; SaveRegistryStartupData below
		// does the same.
		if(szProjectPLCSeries == "FX5CPU"){
			loadRegistry = m_lpESAdapter.LoadRegistryStartupData( "FX5CPUCnctInfo" );
		}
		else{
			loadRegistry = m_lpESAdapter.LoadRegistryStartupData( "RCPUCnctInfo" );
		}

		if ( ESIFRESULT_OK != loadRegistry ) {
			dwReturn = m_lpESAdapter.GetLastError();
		}

		return dwReturn;
	}

	public uint SaveRegistryStartupData( string szProjectPLCSeries )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		if ( null == m_lpESAdapter ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		int saveRegistry;

		if(szProjectPLCSeries == "FX5CPU"){
			saveRegistry = m_lpESAdapter.SaveRegistryStartupData( "FX5CPUCnctInfo" );
		}
		else{
			saveRegistry = m_lpESAdapter.SaveRegistryStartupData( "RCPUCnctInfo" );
		}

		if ( ESIFRESULT_OK != saveRegistry ) {
			dwReturn = m_lpESAdapter.GetLastError();
		}

		return dwReturn;
	}



	public uint ChangePLCType( int lPLCTypeID )
	{
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint GetPLCTypeChangeResult( ref ArrayList alResultData )
	{
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	/*
		WorkDevice領域参照関数
	*/
	public uint WorkDeviceRead( int lInfomationNumber, ref int lplSize, ref byte[] lpvData )
	{
		// The ref arguments come back untouched, so callers get back whatever size and buffer they
		// passed in.
		uint dwReturn	= CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	/*
		CPU共通のNaviエラーメッセージを表示する
	*/
	public uint ShowNaviErrorMessage()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		ESAdapter dzLog = m_lpESAdapter;
		// ロギング管理Class存在チェック
		if ( null == dzLog ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		uint dwErrCode;
		int blRet;

		// ライブラリのエラーコードを取得
		dwErrCode = dzLog.GetLastError();
		// The code is read once before the display call, and the switch below tests that saved
		// value.
		blRet = m_lpESAdapter.ShowNaviErrorMessage(dwErrCode);

		// エラーメッセージ表示を行った場合はエラーコードを返却する
		switch(dwErrCode)
		{
			// For these two codes the saved code is returned whatever the display call reported.
			// For any other code, a zero display result returns the adapter's last error as read
			// after the call, and a nonzero one returns success.
			case 0x010A41DF:
			case 0x010A4123:
				return dwErrCode;
		}

		if (blRet == 0) {
			dwReturn = m_lpESAdapter.GetLastError();
		}

		return dwReturn;
	}

	/// <summary>
	/// Returns the adapter's raw last error without the DNaviZERO mapping and without recording it
	/// in m_lpdzErr.
	/// </summary>
	public uint GetNaviErrorCode()
	{
		ESAdapter dzLog = m_lpESAdapter;
		// ロギング管理Class存在チェック
		if ( null == dzLog ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}

		return dzLog.GetLastError();
	}

	/*
		Ethernet 直接接続用
		切断要求を送ります
	*/
	public uint SetCompulsionReconnectEtherDirect()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		ESAdapter dzLog = m_lpESAdapter;
		// ロギング管理Class存在チェック
		if ( null == dzLog ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		// The adapter's return value is ignored, so success is reported whenever an adapter
		// exists.
		dzLog.SetCompulsionReconnectEtherDirect();

		return dwReturn;
	}

	public uint CheckPLCType()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		// ロギング管理Class存在チェック
		if ( null == m_lpESAdapter ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		dwReturn = CheckSupportCPU();

		return dwReturn;
	}

	public uint AnalysisingSystemDataToRead( string stSearchSystemFile, ref string[] stLoggingFileList, ref uint lgetcompStatus, ref uint lgetpcFlg, ref int ISystemFileCount, ref int IFileVersion )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;
		return dwReturn;
	}


	public uint UpdateSystemDataToWrite( string stSystemFile, ArrayList stLoggingFileList, int ITagetMemorySelectIndex )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;
		return dwReturn;
	}

	public uint UpdateNewSystemDataToWrite( string stSystemFile, ArrayList stLoggingFileList, int ITagetMemorySelectIndex )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;
		return dwReturn;
	}

	private uint InitializePlatform( uint dwCodePage, uint dwProjectCodePage, int lApplicationType, ATL.NativeHandle *szProcessName )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	private uint TerminatePlatform()
	{
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	private uint TerminatePlatformProject()
	{
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// Callers confirm the adapter is non-null first, because it is read here without a check. The
	/// raw code is stored in m_lpdzErr before mapping, and the tests run in order, so the earliest
	/// match wins.
	/// </summary>
	private uint GetPlatformErrorCode()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		uint dwLogErrCode;

		dwLogErrCode = m_lpESAdapter.GetLastError();
		m_lpdzErr.SetLastErrorCode( dwLogErrCode );

		if ( 0 == dwLogErrCode ) {
			dwReturn = CDZClientlibErr.DNaviZERO_INTERNALERR;
		}
		// 共通エラー
		else if ( 0x15061101 == dwLogErrCode ) {
			// This exact code is tested before the 0x15 range check below, so it goes through
			// ChgErrCode instead of becoming the generic communication error.
			dwReturn = m_lpdzErr.ChgErrCode( 0x15061101 );
		}
		else if( ( 0x010A41C5 == dwLogErrCode ) || ( 0x010A4123 == dwLogErrCode ) || ( 0x010A4022 == dwLogErrCode ) ) {
			dwReturn = CDZClientlibErr.DNaviZERO_FILENOTFOUNDERR;
		}
		else if ( 0x15000000 == ( dwLogErrCode & 0xFF000000 ) ) {
			// 通信エラー
			dwReturn = CDZClientlibErr.DNaviZERO_COMMUNICATIONERROR;

		} else {
			// Example: 0x15001234 masked with 0xFF000000 gives 0x15000000, so the branch above
			// returns the communication error. 0x01800042 has top byte 0x01 and falls through to
			// here, where group 0x01800000 gives the communication error too. 0x010A4050 is not
			// one of the three file-not-found codes, so it lands in group 0x010A0000 and goes
			// through ChgErrCode, and an internal-error result is replaced by the communication
			// error.
			uint dwErrGroup = dwLogErrCode & 0xFFFF0000;
			if ( 0x01800000 == dwErrGroup ) {
				// 通信エラー
				dwReturn = CDZClientlibErr.DNaviZERO_COMMUNICATIONERROR;

			} else if ( 0x010A0000 == dwErrGroup ) {
				dwReturn = m_lpdzErr.ChgErrCode( dwLogErrCode );
				if ( CDZClientlibErr.DNaviZERO_INTERNALERR == dwReturn ) {
					dwReturn = CDZClientlibErr.DNaviZERO_COMMUNICATIONERROR;
				}
			} else {
				// 残りのエラーはここでチェック
				dwReturn = m_lpdzErr.ChgErrCode( dwLogErrCode );
			}
		}

		Trace.WriteLine( string.Format( "[{0}] {1}.", "CDZClientlib2::GetPlatformErrorCode", string.Format( "ErrorCode DZ -> Logging =0x{0:X} -> 0x{1:X}", dwLogErrCode, dwReturn ) ) );
		
		return dwReturn;
	}


	private uint GetDZClientManagerLastError()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	private uint SetESProcessVersion()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;
		return dwReturn;
	}


	private uint NeoWhoAreYou( ref int lPLCSeries, ref int lPLCType )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	private uint GetUpdateTime( stUpdateTime *lpstUpdateTime )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	/// <summary>
	/// Walks all 11 entries, passes each non-null stored pointer to Module1.gp and nulls it, then
	/// passes the block itself and clears the field. Because the field is cleared, later calls from
	/// DataLoggingClose, ReleaseResources or ReleaseResourcesOnFinalize do nothing.
	/// </summary>
	private void DestoryLoggingParaFile()
	{
		if ( null != m_lpstwLoggingParaFile ) {
			for ( int iCnt = 0; iCnt < LOGGINGPARAFILE_POSITION_MAX; iCnt++ ) {
				// Entry iCnt's pointer lies at byte offset iCnt*12+4; for example, entry 10 is at
				// 124. The pointer is read at its native width.
				void **lpPath = (void**)( (byte*)m_lpstwLoggingParaFile + iCnt * LOGGINGPARAFILE_POSITION_SIZE + 4 );
				if ( null != *lpPath ) {
					// 解放
					void *dwAddress = *lpPath;
					global::Module1.gp( dwAddress );
					*lpPath = null;
				}
			}
			global::Module1.gp( (void*)m_lpstwLoggingParaFile );
			m_lpstwLoggingParaFile = null;
		}

	}

	public uint CreateCabClient()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public uint DeleteCabClient()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		return dwReturn;
	}

	public void SetGX2bootFlg( int Flg, string PLCType )
	{
	}

	public int SaveProjectParameterReg()
	{
		int		iRet = 0;
		return iRet;
	}

	public int GetProjectParameter( STPROJECTPARAMETER lpProParam )
	{
		int		iRet = 0;
		return iRet;
	}

	public uint ClearFTPTransferError()
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;

		// ロギング管理Class存在チェック
		ESAdapter dzLog = m_lpESAdapter;
		if ( null == dzLog ) {
			dwReturn = CDZClientlibErr.DZCLILIB_UNINITIALIZE;
			return dwReturn;
		}

		// Unlike the other adapter calls, only a zero result counts as failure here, so any
		// nonzero result is reported as success, not just ESIFRESULT_OK.
		if ( 0 == dzLog.ClearFTPTransferError() ) {
			dwReturn = GetPlatformErrorCode();
		}

		return dwReturn;
	}

	public uint GetAllSystemFileDataToRead( string stSearchSystemFile, _STCPUFILELIST_WRAP *stSystemInfoList, ref uint lgetpcFlg, ref int lFileVersion )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;
		return dwReturn;
	}

	public uint CreateSystemFileNameList( ref string[] stFileNameList, _STCPUFILELIST_WRAP *stSystemInfoList, ref uint lgetcompStatus )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;
		return dwReturn;
	}

	public uint GetAllSystemFileDataToWrite( string stSearchSystemFile, _STCPUFILELIST_WRAP *stSystemInfoList, ushort *ISystemFilePcflg, int *ISystemFileVersion )
	{
		uint dwReturn = CDZClientlibErr.DZCLILIB_SUCCESS;
		return dwReturn;
	}

	/// <summary>
	/// When bDisposing is true, m_lpdzErr is disposed in a finally block, so it is released even if
	/// ReleaseResources throws. The finalizer path only frees the native block and the adapter.
	/// </summary>
	protected virtual void Dispose( [MarshalAs(UnmanagedType.U1)] bool bDisposing )
	{
		if (bDisposing) {
			try {
				ReleaseResources();
			}
			finally {
				((IDisposable)m_lpdzErr).Dispose();
			}
		}
		else {
			ReleaseResourcesOnFinalize();
		}
	}

	/// <summary>
	/// Suppresses finalization after the full cleanup, so ReleaseResourcesOnFinalize does not run
	/// later for this instance.
	/// </summary>
	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
	}
}
}
