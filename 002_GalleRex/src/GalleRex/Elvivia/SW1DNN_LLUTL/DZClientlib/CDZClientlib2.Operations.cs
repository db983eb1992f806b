using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct;
using ESAdapterStruct = GalleRex.Elvivia.SW1DNN_LLUTL.ESAdapter.ESAdapterStruct;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib
{
using ESAdapter = GalleRex.Elvivia.SW1DNN_LLUTL.CommunicationAdapter.ESAdapter;

public unsafe partial class CDZClientlib2
{
	private const string SETTING_FOLDER = @"\$MELPRJ$\";
	private const int LOGGING_ID_MAX = 10;

	// Result of the last file read, write, registration or deletion request.
	private byte[]			m_abReadData;
	private uint			m_dwRequestError;
	private ushort			m_usResultSts;
	private readonly int[]	m_aiResultError = new int[LOGGING_ID_MAX + 1];

	/// <summary>
	/// Closes the connection; the adapter stays, so the library can be initialized again.
	/// </summary>
	public uint Terminate()
	{
		if ( null != m_lpESAdapter ) {
			m_lpESAdapter.Terminate();
		}
		m_abReadData = null;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	private string SeriesName
	{
		get { return ( 528 == m_PLCTypeID ) ? "FX5CPU" : "RCPU"; }
	}

	/// <summary>
	/// Checks that the connected CPU belongs to the project's series (its CPU type, else the
	/// series name).
	/// </summary>
	private uint CheckSupportCPU()
	{
		string strType = string.Empty;
		GetStrProjectPLCType( SeriesName, ref strType );
		if ( ESIFRESULT_OK != m_lpESAdapter.CheckCpuType( strType.Length != 0 ? strType : SeriesName ) ) {
			return GetPlatformErrorCode();
		}
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	#region Registry

	/// <summary>
	/// Keeps the project's series, also as the last series used, which the next start reads.
	/// </summary>
	public uint SetStrPLCSeriesParameterReg( string stProjectPLCSeriesData )
	{
		CDZClientlib.WriteRegistry( SeriesName + "Project", "PLCSeries", stProjectPLCSeriesData ?? string.Empty );
		using ( RegistryKey key = Registry.CurrentUser.CreateSubKey( CDZClientlib.REGISTRY_PATH.TrimEnd( '\\' ) ) ) {
			key.SetValue( "PLCSeries", stProjectPLCSeriesData ?? string.Empty );
		}
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// Keeps the project's CPU type under the series the type belongs to.
	/// </summary>
	public uint SetStrPLCTypeParameterReg( string stProjectPLCTypeData )
	{
		string strSeries = SeriesName;
		if ( !string.IsNullOrEmpty( stProjectPLCTypeData ) ) {
			GetStrProjectPLCSeriesFromPLCType( stProjectPLCTypeData, ref strSeries );
		}
		CDZClientlib.WriteRegistry( strSeries + "Project", "PLCType", stProjectPLCTypeData ?? string.Empty );
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// The CPU type kept for a series; while none was set, the type that stands for the series in
	/// project files (FX5U, R120).
	/// </summary>
	public uint GetStrProjectPLCType( string szProjectPLCSeries, ref string szProjectPLCType )
	{
		string value = CDZClientlib.ReadRegistry( szProjectPLCSeries + "Project", "PLCType" ) as string;
		if ( null == value ) {
			value = ( "FX5CPU" == szProjectPLCSeries ) ? "FX5U" : "R120";
		}
		szProjectPLCType = value;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// The series of a CPU type, from the type's name: FX5CPU, RCPU, LCPU or QCPU.
	/// </summary>
	public uint GetStrProjectPLCSeriesFromPLCType( string szProjectPLCType, ref string szProjectPLCSeries )
	{
		if ( string.IsNullOrEmpty( szProjectPLCType ) ) {
			return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
		}
		string strType = szProjectPLCType.ToUpperInvariant();
		szProjectPLCSeries = strType.StartsWith( "FX5" ) ? "FX5CPU" : strType.StartsWith( "R" ) ? "RCPU" : strType.StartsWith( "L" ) ? "LCPU" : "QCPU";
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// The project file's connection area: the series' connection settings, as SetCnctInfo takes
	/// them.
	/// </summary>
	public uint GetConnectionDataReg( ref byte[] data, string szProjectPLCSeries )
	{
		int unitType = 0, protocolType = 0, ioNumber = 0, timeOut = 0, multiSetting = 0, portNumber = 0, baudRate = 0;
		ushort retryCount = 0;
		string hostAddress = string.Empty;
		uint dwReturn = GetCnctInfo( ref unitType, ref protocolType, ref hostAddress, ref ioNumber, ref timeOut, ref retryCount, ref multiSetting, ref portNumber, ref baudRate );
		if ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn ) {
			using ( System.IO.MemoryStream stream = new System.IO.MemoryStream() )
			using ( System.IO.BinaryWriter writer = new System.IO.BinaryWriter( stream ) ) {
				foreach ( int value in new[] { unitType, protocolType, ioNumber, timeOut, retryCount, multiSetting, portNumber, baudRate } ) {
					writer.Write( value );
				}
				writer.Write( hostAddress );
				writer.Flush();
				data = stream.ToArray();
			}
		}
		return dwReturn;
	}

	/// <summary>
	/// Takes a project file's connection area as the series' connection settings and keeps them.
	/// </summary>
	public uint SetConnectionDataReg( ref byte[] data, string szProjectPLCSeries )
	{
		if ( null == data ) {
			return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
		}
		int[] values = new int[8];
		string hostAddress;
		try {
			using ( System.IO.BinaryReader reader = new System.IO.BinaryReader( new System.IO.MemoryStream( data ) ) ) {
				for ( int i = 0; i < values.Length; i++ ) {
					values[i] = reader.ReadInt32();
				}
				hostAddress = reader.ReadString();
			}
		}
		catch ( System.IO.EndOfStreamException ) {
			return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
		}
		uint dwReturn = SetCnctInfo( values[0], values[1], hostAddress, values[2], values[3], (ushort)values[4], values[5], values[6], values[7] );
		return ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn ) ? SaveRegistryStartupData( szProjectPLCSeries ) : dwReturn;
	}

	#endregion

	#region Connection

	public uint SetCnctInfo( int lUnitType, int lProtocolType, string lpszHostAddress, int lIONumber, int lTimeOut, ushort wRetryCnt, int multiSetting, int portNumber, int baudRate )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		if ( ESIFRESULT_OK != m_lpESAdapter.SetCnctInfo( lUnitType, lProtocolType, lpszHostAddress, lIONumber, lTimeOut, wRetryCnt, multiSetting, portNumber, baudRate ) ) {
			return m_lpESAdapter.GetLastError();
		}
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	public uint GetCnctInfo( ref int unitType, ref int protcolType, ref string hostAddress, ref int IONumber, ref int timeout, ref ushort retryCount, ref int multiSetting, ref int portNumber, ref int baudRate )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		int lUnitType, lProtocolType, lIONumber, lTimeOut, lMultiSetting, lPortNumber, lBaudRate;
		ushort wRetryCnt;
		char* lpszHost = null;
		if ( ESIFRESULT_OK != m_lpESAdapter.GetCnctInfo( &lUnitType, &lProtocolType, &lpszHost, &lIONumber, &lTimeOut, &wRetryCnt, &lMultiSetting, &lPortNumber, &lBaudRate ) ) {
			return m_lpESAdapter.GetLastError();
		}
		unitType = lUnitType;
		protcolType = lProtocolType;
		hostAddress = ( null == lpszHost ) ? string.Empty : new string( lpszHost );
		if ( null != lpszHost ) {
			global::Module1.gp( lpszHost );
		}
		IONumber = lIONumber;
		timeout = lTimeOut;
		retryCount = wRetryCnt;
		multiSetting = lMultiSetting;
		portNumber = lPortNumber;
		baudRate = lBaudRate;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// The connection destination for the status bar: the host address, else the CPU number.
	/// </summary>
	public uint GetStatusBarCnctString( ref string lpszStatusBarString )
	{
		int unitType = 0, protocolType = 0, ioNumber = 0, timeOut = 0, multiSetting = 0, portNumber = 0, baudRate = 0;
		ushort retryCount = 0;
		string hostAddress = string.Empty;
		uint dwReturn = GetCnctInfo( ref unitType, ref protocolType, ref hostAddress, ref ioNumber, ref timeOut, ref retryCount, ref multiSetting, ref portNumber, ref baudRate );
		if ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn ) {
			lpszStatusBarString = ( hostAddress.Length != 0 ) ? hostAddress : string.Format( "{0} No.{1}", SeriesName, ioNumber );
		}
		return dwReturn;
	}

	/// <summary>
	/// The model of the connected CPU, after checking it against the project (a CPU without a
	/// model takes the project's).
	/// </summary>
	public uint GetCnctCPU( ref string PlcType )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		uint dwReturn = CheckSupportCPU();
		if ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn && ESIFRESULT_OK != m_lpESAdapter.GetCnctCPU( ref PlcType ) ) {
			dwReturn = GetPlatformErrorCode();
		}
		return dwReturn;
	}

	#endregion

	#region Data logging

	/// <summary>
	/// Runs an adapter call for every setting whose bit is set (bit 0: the common file, bit n:
	/// setting n) and keeps the failed bits and their codes as the request's result.
	/// </summary>
	private uint ForEachID( ushort usLoggingID, int lFirstID, Func<int, int> operation )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		m_usResultSts = 0;
		m_dwRequestError = 0;
		Array.Clear( m_aiResultError, 0, m_aiResultError.Length );
		for ( int id = lFirstID; id <= LOGGING_ID_MAX; id++ ) {
			if ( 0 != ( usLoggingID & ( 1 << id ) ) && ESIFRESULT_OK != operation( id ) ) {
				uint dwCode = m_lpESAdapter.GetLastError();
				m_usResultSts |= (ushort)( 1 << id );
				m_aiResultError[id] = (int)( dwCode & 0xFFFF );
				m_dwRequestError = ( 0 == m_dwRequestError ) ? dwCode : m_dwRequestError;
			}
		}
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	private void GiveResult( ref ushort usLoggingIDSts, ref int[] iIDError )
	{
		usLoggingIDSts = m_usResultSts;
		iIDError = (int[])m_aiResultError.Clone();
	}

	/// <summary>
	/// The request's first failure, mapped; success when every setting succeeded.
	/// </summary>
	private uint RequestResult()
	{
		return ( 0 == m_usResultSts ) ? CDZClientlibErr.DZCLILIB_SUCCESS : GetPlatformErrorCode();
	}

	private static string CpuPath( string strFileName )
	{
		return ( strFileName.IndexOfAny( new[] { '\\', '/' } ) < 0 ) ? SETTING_FOLDER + strFileName : strFileName;
	}

	private static string SettingFile( int id )
	{
		return SETTING_FOLDER + string.Format( "LOG{0:D2}.LIS", id );
	}

	/// <summary>
	/// Writes the selected setting files (entry n for bit n) into the logging setting folder,
	/// keeping them in the retained logging-condition block meanwhile.
	/// </summary>
	public uint DataLoggingWrite( int iMode, int iOperation, ushort usLoggingID, STLOGGINGPARAFILEDUM[] stLoggingParaFile )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		if ( null == stLoggingParaFile || stLoggingParaFile.Length < LOGGINGPARAFILE_POSITION_MAX ) {
			return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
		}
		DestoryLoggingParaFile();
		m_lpstwLoggingParaFile = (_STWLOGGINGPARAFILE*)Marshal.AllocHGlobal( sizeof( _STWLOGGINGPARAFILE ) ).ToPointer();
		*m_lpstwLoggingParaFile = new _STWLOGGINGPARAFILE();
		byte* lpBlock = (byte*)m_lpstwLoggingParaFile;
		ForEachID( usLoggingID, 0, id => {
			STLOGGINGPARAFILEDUM file = stLoggingParaFile[id];
			int lSize = ( null == file.lpbFileData ) ? 0 : Math.Min( file.lFileDataSize, file.lpbFileData.Length );
			byte* lpData = (byte*)Marshal.AllocHGlobal( Math.Max( lSize, 1 ) ).ToPointer();
			Marshal.Copy( file.lpbFileData ?? new byte[0], 0, (IntPtr)lpData, lSize );
			*(int*)( lpBlock + id * LOGGINGPARAFILE_POSITION_SIZE ) = lSize;
			*(byte**)( lpBlock + id * LOGGINGPARAFILE_POSITION_SIZE + 4 ) = lpData;
			return m_lpESAdapter.FileWrite( CpuPath( file.strFileName ), lpData, lSize );
		} );
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// Progress of the last request: 100 once done; a failed read reports its error.
	/// </summary>
	public uint DataLoggingGetProgress( ref int iProgress )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		if ( null == m_abReadData && 0 != m_dwRequestError ) {
			return GetPlatformErrorCode();
		}
		iProgress = 100;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	public uint DataLoggingGetWriteResult( ref ushort usLoggingIDSts, ref int[] iIDError )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		GiveResult( ref usLoggingIDSts, ref iIDError );
		return RequestResult();
	}

	/// <summary>
	/// Registers the setting files of the selected loggings; refusals come back per setting.
	/// </summary>
	public uint DataLoggingRegist( ushort usLoggingID, ref ushort usLoggingIDSts, ref int[] iIDError )
	{
		uint dwReturn = ForEachID( usLoggingID, 1, id => m_lpESAdapter.DataLoggingRegist( (ushort)id, SettingFile( id ) ) );
		GiveResult( ref usLoggingIDSts, ref iIDError );
		return dwReturn;
	}

	/// <summary>
	/// Stops the selected loggings.
	/// </summary>
	public uint DataLoggingFree( int iMode, ushort usLoggingID, ref ushort usLoggingIDSts, ref int[] iIDError )
	{
		uint dwReturn = ForEachID( usLoggingID, 1, id => m_lpESAdapter.DataLoggingFree( (ushort)( 1 << id ) ) );
		GiveResult( ref usLoggingIDSts, ref iIDError );
		return dwReturn;
	}

	/// <summary>
	/// Reads a file from the CPU into the library's buffer (DataLoggingGetSize/GetData).
	/// </summary>
	public uint DataLoggingRead( string strFileName )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		m_abReadData = null;
		m_dwRequestError = 0;
		if ( ESIFRESULT_OK != m_lpESAdapter.FileRead( CpuPath( strFileName ), ref m_abReadData ) ) {
			m_dwRequestError = m_lpESAdapter.GetLastError();
			return GetPlatformErrorCode();
		}
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	public uint DataLoggingDeletion( int iMode, int iOperation, ushort usLoggingID, STLOGGINGPARAFILEDUM[] stLoggingParaFile, ref ushort usLoggingIDSts, ref int[] iIDError )
	{
		if ( null == stLoggingParaFile || stLoggingParaFile.Length < LOGGINGPARAFILE_POSITION_MAX ) {
			return CDZClientlibErr.DZCLILIB_DISHONEST_PARA;
		}
		uint dwReturn = ForEachID( usLoggingID, 0, id => m_lpESAdapter.FileDelete( CpuPath( stLoggingParaFile[id].strFileName ) ) );
		GiveResult( ref usLoggingIDSts, ref iIDError );
		return ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn ) ? RequestResult() : dwReturn;
	}

	public uint Delete( string strFileName )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		return ( ESIFRESULT_OK == m_lpESAdapter.FileDelete( strFileName ) ) ? CDZClientlibErr.DZCLILIB_SUCCESS : GetPlatformErrorCode();
	}

	public uint DeleteDirectory( string strFileName )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		return ( ESIFRESULT_OK == m_lpESAdapter.DeleteDirectory( strFileName ) ) ? CDZClientlibErr.DZCLILIB_SUCCESS : GetPlatformErrorCode();
	}

	public uint DataLoggingGetSize( ref int iSize )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		if ( null == m_abReadData ) {
			return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
		}
		iSize = m_abReadData.Length;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// Copies up to iSize bytes of the read file from iOffset; both are advanced by what was copied.
	/// </summary>
	public uint DataLoggingGetData( ref int iOffset, ref int iSize, byte[] abFileData )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		if ( null == m_abReadData || null == abFileData || iOffset < 0 || iOffset > m_abReadData.Length ) {
			return CDZClientlibErr.DZCLILIB_DISHONESTDATA;
		}
		int lCopy = Math.Min( Math.Min( iSize, abFileData.Length ), m_abReadData.Length - iOffset );
		Array.Copy( m_abReadData, iOffset, abFileData, 0, lCopy );
		iOffset += lCopy;
		iSize = lCopy;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// Logging information (number 85): the drive of the loggings and, per setting, its state
	/// (0 no setting file, 1 recording stopped, 32 recording, 18 paused) and setting file.
	/// </summary>
	public uint WorkDevice085Read( string plcSerieString, ref STWORKDEVICE_NO85 stWorkDevice85 )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		stWorkDevice85.cCommonData.wIndiviDataSize = LOGGING_ID_MAX;
		for ( int id = 1; id <= LOGGING_ID_MAX; id++ ) {
			STWORKDEVICE_NO65_INDIVIDUAL stStatus = new STWORKDEVICE_NO65_INDIVIDUAL();
			STWORKDEVICE_NO85_INDIVIDUAL stInfo = stWorkDevice85.acIndividualData[id - 1];
			int lDriveNo = 0, lState = 0;
			if ( ESIFRESULT_OK != m_lpESAdapter.GetLoggingStatus( (ushort)id, SettingFile( id ), stStatus, ref lDriveNo, ref lState ) ) {
				return GetPlatformErrorCode();
			}
			if ( 0 < lState || 1 == id ) {
				stWorkDevice85.cCommonData.wDriveNo = (ushort)lDriveNo;
			}
			stInfo.strFilePath = stStatus.strFilePath;
			stInfo.strFileTitle = stStatus.strFileTitle;
			stInfo.wLoggingStatus = (ushort)( ( lState < 0 ) ? 0 : ( 1 == lState ) ? 32 : ( 2 == lState ) ? 18 : 1 );
		}
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// Folder deletion (number 90): a deletion ends at once (wState 1), with its result (SD638)
	/// as the end status.
	/// </summary>
	public uint WorkDevice090Read( ref STWORKDEVICE_NO90 stWorkDevice90 )
	{
		uint[] words = new uint[1];
		uint dwReturn = DeviceAllRead( 1, "SD638", ref words );
		if ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn ) {
			stWorkDevice90.wEndStatus = (ushort)words[0];
			stWorkDevice90.wState = 1;
		}
		return dwReturn;
	}

	/// <summary>
	/// Redundant system state (number 104): the simulated CPU is a single CPU, so neither the
	/// directly connected nor another system reports a state, error, move or change.
	/// </summary>
	public uint WorkDevice104Read( ref STWORKDEVICE_NO104 stWorkDevice104 )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		stWorkDevice104 = new STWORKDEVICE_NO104();
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	#endregion

	#region Files and devices

	public uint GetAllFileListForLFN( string Dir, ref STFILELIST_LLUTIL[] stFileListAry, ref int FileCount )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		ESAdapterStruct.STFILELIST_LLUTIL[] astList = new ESAdapterStruct.STFILELIST_LLUTIL[0];
		if ( ESIFRESULT_OK != m_lpESAdapter.GetFileList( Dir, ref astList ) ) {
			return GetPlatformErrorCode();
		}
		stFileListAry = astList.Take( FileCount ).Select( f => new STFILELIST_LLUTIL {
			wFileType = f.wFileType,
			szFileName = f.szFileName,
			szLongFileName = f.szLongFileName,
			cAttribute = f.cAttribute,
			wLastTime = f.wLastTime,
			wLastDay = f.wLastDay,
			lFileSize = f.lFileSize,
			szTitleData = f.szTitleData,
		} ).ToArray();
		FileCount = stFileListAry.Length;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	public uint DeviceAllRead( uint uiLength, string strDevice, ref uint[] lpvData )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		uint[] words = new uint[uiLength];
		if ( ESIFRESULT_OK != m_lpESAdapter.DeviceRead( strDevice, uiLength, words ) ) {
			return GetPlatformErrorCode();
		}
		lpvData = words;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// Reads devices after checking the CPU.
	/// </summary>
	public uint DeviceAllReadRun( uint uiLength, string strDevice, ref uint[] lpvData )
	{
		uint dwReturn = CheckPLCType();
		return ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn ) ? DeviceAllRead( uiLength, strDevice, ref lpvData ) : dwReturn;
	}

	public uint ConvertToEDevCodeFromString( string szPLCSeries, string strDeviceName, EDeviceName2 stEdevName )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		EDeviceName stDevice = new EDeviceName();
		if ( ESIFRESULT_OK != m_lpESAdapter.ConvertDeviceName( strDeviceName, stDevice ) ) {
			return GetPlatformErrorCode();
		}
		stEdevName.cDevCode = stDevice.cDevCode;
		stEdevName.cExtCode = stDevice.cExtCode;
		stEdevName.wDevNo = (uint)( stDevice.wExtNo << 16 | stDevice.wDevNo );
		stEdevName.wExtNo = 0;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// Functions of the unit: the extended save format (2) always; file browse and transfer (FTP, 1)
	/// and the SD card buffer (4) with an SD card in the CPU (SM600).
	/// </summary>
	public uint GetUnitFunc( ref uint uiFuncNo )
	{
		uint[] words = new uint[38];
		uint dwReturn = DeviceAllRead( 38, "SM0", ref words );
		if ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn ) {
			uiFuncNo = ( 0 != ( words[37] & 0x0100 ) ) ? 7u : 2u;
		}
		return dwReturn;
	}

	#endregion

	#region Forward (FTP)

	public uint GetForwardState( ref STFORDSTATE_LLUTIL[] stFordStateDataAry )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		STFORDSTATE_LLUTIL[] astState = new STFORDSTATE_LLUTIL[LOGGING_ID_MAX];
		for ( int id = 1; id <= LOGGING_ID_MAX; id++ ) {
			ESAdapterStruct.STFORDSTATE_LLUTIL stState = new ESAdapterStruct.STFORDSTATE_LLUTIL();
			if ( ESIFRESULT_OK != m_lpESAdapter.GetForwardState( (ushort)id, stState ) ) {
				return GetPlatformErrorCode();
			}
			astState[id - 1] = new STFORDSTATE_LLUTIL {
				strLogName = stState.strLogName,
				strSrvName = stState.strIPAdressName,
				strHostName = stState.strHostName,
				dwCompNum = stState.dwCompNum,
				dwErrNum = stState.dwErrNum,
				dwRetryNum = stState.dwRetryNum,
				wState = stState.wState,
				wErrCode = stState.wErrCode,
			};
		}
		stFordStateDataAry = astState;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	public uint GetErrHistoryData( ref STFORDHISTORY_LLUTIL[] stErrHisDataAry )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		ESAdapterStruct.STFORDHISTORY_LLUTIL[] astHistory = new ESAdapterStruct.STFORDHISTORY_LLUTIL[0];
		if ( ESIFRESULT_OK != m_lpESAdapter.GetForwardHistory( ref astHistory ) ) {
			return GetPlatformErrorCode();
		}
		STFORDHISTORY_LLUTIL[] found = astHistory.Select( h => new STFORDHISTORY_LLUTIL {
			wErrType = h.wErrType,
			wYear = h.wYear,
			bvteMonth = h.bvteMonth,
			bvteDay = h.bvteDay,
			bvteHour = h.bvteHour,
			bvteMinu = h.bvteMinu,
			bvteSec = h.bvteSec,
			wLogNo = h.wLogNo,
			strFileName = h.strFileName,
			strSrvName = h.strSrvName,
			wErrCode = h.wErrCode,
		} ).ToArray();
		// The history fills the caller's table (one entry per row); the rows past it stay empty.
		Array.Resize( ref found, stErrHisDataAry.Length );
		stErrHisDataAry = found;
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	public uint FTPTransferTest( ushort uiLogID, int iServerType, string strServerName, string strUserName, string strPassword, string strDirectory, int iFtpMode, int iPortNumber )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		return ( ESIFRESULT_OK == m_lpESAdapter.FTPTransferTest( uiLogID, strServerName, strDirectory ) ) ? CDZClientlibErr.DZCLILIB_SUCCESS : GetPlatformErrorCode();
	}

	#endregion

	#region Messages

	public uint GetErrorMessageFromErrCode( uint dwLastErrorCode, ref string strMsg )
	{
		if ( null == m_lpESAdapter ) {
			return CDZClientlibErr.DZCLILIB_UNINITIALIZE;
		}
		m_lpESAdapter.GetErrorMessage( dwLastErrorCode, ref strMsg );
		return CDZClientlibErr.DZCLILIB_SUCCESS;
	}

	/// <summary>
	/// The text of the adapter's last error, or the no-support-CPU result when the error maps to it.
	/// </summary>
	public uint GetErrorMessage( ref string strMsg )
	{
		uint dwReturn = GetErrorMessageFromErrCode( GetNaviErrorCode(), ref strMsg );
		if ( CDZClientlibErr.DZCLILIB_SUCCESS == dwReturn && CDZClientlibErr.DNaviZERO_NO_SUPPORT_CPU == m_lpdzErr.ChgErrCode( m_lpESAdapter.GetLastError() ) ) {
			dwReturn = CDZClientlibErr.DNaviZERO_NO_SUPPORT_CPU;
		}
		return dwReturn;
	}

	#endregion
}
}
