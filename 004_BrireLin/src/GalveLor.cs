/*
 * Provides product lookups through one access object and six wrappers built around it. Initialize
 * creates the access object and runs its own initialization, then builds the CPU, standard,
 * special, instruction, error and connection wrappers around that same object. Almost every public
 * query checks that its wrapper exists, then passes its arguments and ref outputs through
 * unchanged and returns the wrapper's int code, where 0 means success. SetLanguage and GetDefineID
 * work on the access object directly, and GetDefineID first looks up which file and table hold a
 * define type. Initialize must succeed first; before that each query returns
 * PRODUCT_ERR_NOT_INITIALIZED and leaves its ref outputs as the caller passed them.
 */
using System;
using System.Data;

namespace BrireLin
{
	/// <summary>
	/// 製品データベース
	/// </summary>
	public class GalveLor
	{
		/// <summary>
		/// Shared access object, assigned by Initialize before any wrapper is built. SetLanguage
		/// and GetDefineID guard on this field alone, so they pass their guard once it is assigned,
		/// even if its Initialize failed and the six wrapper fields below are still null.
		/// </summary>
		protected ECAccessDataBase			m_cAccessDataBase;
		/// <summary>
		/// CPU wrapper behind nine public queries: CPU, device, user device comment, default
		/// parameter and CPU drive IDs, and the CPU, device, user device comment and default
		/// parameter records.
		/// </summary>
		protected ECCpuDataBase				m_cCpuDataBase;
		/// <summary>
		/// Standard wrapper behind eight public queries: the ID and the record lookups for memory,
		/// cable, base and power unit.
		/// </summary>
		protected ECStandardDataBase		m_cStandardDataBase;
		/// <summary>
		/// Special wrapper behind twelve public queries on SP units and on their I/O, memory and
		/// switch comment tables, including the sample comment query at the end of the class.
		/// </summary>
		protected ECSpecialDataBase			m_cSpecialDataBase;
		/// <summary>
		/// Instruction wrapper behind fifteen public queries: instruction, argument and argument
		/// device IDs and records, lists, class names, search-all variants and the language-aware
		/// Ex variants.
		/// </summary>
		protected ECInstDataBase			m_cInstDataBase;
		/// <summary>
		/// Error wrapper behind six public queries: an ID lookup and a record lookup each for CPU
		/// errors, SP unit errors and server errors.
		/// </summary>
		protected ECErrorDataBase			m_cErrorDataBase;
		/// <summary>
		/// Connection wrapper behind six public queries that walk from PC side interface to PLC
		/// side interface, connect interface, network numbers and other station numbers.
		/// </summary>
		protected ECCnctDataBase			m_cCnctDataBase;
		/// <summary>
		/// 製品データベースクラスのコンストラクタ
		/// </summary>
		public GalveLor()
		{
		}
		/// <summary>
		/// 初期化を行う
		/// </summary>
		/// <returns>0：初期化成功
		/// 0以外：エラーコード</returns>
		public int Initialize()
		{
			// Carries the access object's Initialize code; it is the only code this method can
			// return besides 0.
			int		iReturn				= 0;
			// Each call assigns a fresh access object, replacing any object an earlier call left
			// in this field.
			m_cAccessDataBase			= new ECAccessDataBase();
			iReturn						= m_cAccessDataBase.Initialize();
			// On failure the access object's code is returned as it is, before any wrapper is
			// built. The wrapper fields keep their earlier values, which are null on a first call,
			// so the wrapper-backed queries go on returning PRODUCT_ERR_NOT_INITIALIZED.
			if( iReturn != 0 ){
				return iReturn;
			}
			// The wrappers are built only after the access object's Initialize returned 0. Each
			// receives the same field by ref, so all six are constructed with the one access
			// object created above.
			m_cCpuDataBase				= new ECCpuDataBase( ref m_cAccessDataBase );
			m_cStandardDataBase			= new ECStandardDataBase( ref m_cAccessDataBase );
			m_cSpecialDataBase			= new ECSpecialDataBase( ref m_cAccessDataBase );
			m_cInstDataBase				= new ECInstDataBase( ref m_cAccessDataBase );
			m_cErrorDataBase			= new ECErrorDataBase( ref m_cAccessDataBase );
			m_cCnctDataBase				= new ECCnctDataBase( ref m_cAccessDataBase );

			// The wrapper constructors give back no code, so reaching this point always returns 0.
			return 0;
		}
		/// <summary>
		/// 言語IDを設定する
		/// </summary>
		/// <param name="iLanguage"></param>
		/// <returns></returns>
		public int SetLanguage( int iLanguage )
		{
			// The guard runs before the language is checked, so an unsupported value passed before
			// Initialize gets PRODUCT_ERR_NOT_INITIALIZED, not the parameter error.
			if( m_cAccessDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}

			// Only these six values, which are Windows code page numbers, are accepted. For
			// example, 65001 goes to default and returns PRODUCT_ERR_LANGUAGE_BAD_PARAMETER, and
			// this call never reaches the access object's SetLanguage.
			switch( iLanguage ){
				case 932 :					// 日本語(Shift-JIS)
				case 936 :					// 中国語(簡体字)
				case 949 :					// 韓国語
				case 950 :					// 中国語(繁体字)
				case 1252 :					// 英語
				case 20106 :				// ドイツ語
					break;
				default :
					return (int)EFProductDataBase.PRODUCT_ERR_LANGUAGE_BAD_PARAMETER;
			}
			// The return value of the access object's SetLanguage is not read, so any of the six
			// accepted values makes this method return 0.
			m_cAccessDataBase.SetLanguage( iLanguage );
			return 0;
		}
		/// <summary>
		/// 共通データベースから指定した種類分のdefine型idの一覧を返す
		/// </summary>
		/// <param name="iType">IN : defineのタイプ（ECDefINE.css参照）</param>
		/// <param name="dtDBIDTable">OUT: ID、名前一覧</param>
		/// <returns></returns>
		public int GetDefineID( int iType , ref System.Data.DataTable dtDBIDTable )
		{
			// Holds the code of whichever query step ran last; step one's code is checked, and
			// step two's code is returned directly.
			int								iReturn						= 0;
			string							szSQL						= "";
			string							szDataFileFullPath			= "";
			string							szTableName					= "";
			// Receives the catalog lookup. It is created here because GetDataTable takes it by
			// ref.
			DataTable						dtDBData					= new DataTable();
			// Column list for the second query, filled with ID and Name below.
			System.Collections.ArrayList	szColumnNameArrayList		= new System.Collections.ArrayList();
			System.Collections.ArrayList	szTableNameArrayList		= new System.Collections.ArrayList();
			// This list and the value list below are passed to MakeSQLString empty, so this method
			// adds no filter condition to the second query.
			System.Collections.ArrayList	szColumnNameOfConditionList = new System.Collections.ArrayList();
			System.Collections.ArrayList	ucConditionValueList = new System.Collections.ArrayList();

			// Same guard as SetLanguage. It tests only the access object, because this method does
			// not use any of the six wrappers.
			if( m_cAccessDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}

			// iType is an int, so its ToString text holds only digits and an optional minus sign.
			// For example, iType 3 gives: SELECT FileName, TableName FROM M_DefType WHERE
			// DefTypeID=3;
			szSQL								= "SELECT FileName, TableName FROM M_DefType WHERE DefTypeID=" + iType.ToString() + ";";
			// Step one reads the define-type catalog from System.mdb. A non-zero code is returned
			// unchanged, and dtDBIDTable is not touched on that path.
			iReturn								= m_cAccessDataBase.GetDataTable( "System.mdb" , false , szSQL , ref dtDBData );
			if( iReturn != 0 ){
				return iReturn;
			}
			// No catalog row for this DefTypeID means the type is unknown. This is reported as
			// PRODUCT_ERR_DEFTYPE_BAD_PARAMETER, and the second query is never run.
			if( dtDBData.Rows.Count == 0 ){
				return ((int)EFProductDataBase.PRODUCT_ERR_DEFTYPE_BAD_PARAMETER);
			}
			// Only the first row is read if several match. Column 0 is FileName and column 1 is
			// TableName, following the order of the SELECT list.
			szDataFileFullPath					= dtDBData.Rows[0].ItemArray[0].ToString();
			szTableName							= dtDBData.Rows[0].ItemArray[1].ToString();
			// ID, then Name, and the one table name from the catalog row are the inputs
			// MakeSQLString turns into the second query.
			szColumnNameArrayList.Add( "ID" );
			szColumnNameArrayList.Add( "Name" );
			szTableNameArrayList.Add( szTableName );
			// The trailing false is passed to MakeSQLString along with the column, table and empty
			// condition lists. The string it builds is then run by GetDataTable.
			szSQL								= m_cAccessDataBase.MakeSQLString( szColumnNameArrayList , szTableNameArrayList , szColumnNameOfConditionList , ucConditionValueList , false );
			// Step two runs against the file named in the catalog row, not System.mdb, and passes
			// true where step one passed false. Its code becomes this method's result, and its
			// rows land in the caller's dtDBIDTable.
			iReturn								= m_cAccessDataBase.GetDataTable( szDataFileFullPath , true , szSQL , ref dtDBIDTable );
			return iReturn;
		}

		/// <summary>
		/// CPUのIDを返す
		/// </summary>
		/// <param name="szCpuTypeName">入力：CPUの形式</param>
		/// <param name="iCpuSeriesID">入力：CPUのシリーズID</param>
		/// <param name="iBuildingTypeID">入力：外形ID</param>
		/// <param name="dtDBIDTable">出力：CPUID一覧【0=CPUID】</param>
		/// <returns></returns>
		public int GetCpuID( string szCpuTypeName , int iCpuSeriesID , int iBuildingTypeID , ref System.Data.DataTable dtDBIDTable )
		{
			// As in every wrapper-backed query below, this guard returns before forwarding, so
			// dtDBIDTable keeps whatever the caller passed in. Past the guard, the CPU wrapper's
			// code is returned unchanged.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds CPU IDs, the kind of value the iCpuID parameters of
			// later queries in this class take.
			return m_cCpuDataBase.GetCpuID( szCpuTypeName , iCpuSeriesID , iBuildingTypeID , ref dtDBIDTable );
		}

		/// <summary>
		/// デバイスのIDを返す
		/// </summary>
		/// <param name="iCpuID">入力：CPU定数データベースのＩＤ</param>
		/// <param name="szDeviceName">入力：デバイス名称</param>
		/// <param name="cDevicePcode">入力：デバイスＰＣＯＤＥ</param>
		/// <param name="cExtDevicePcode">入力：拡張デバイスＰＣＯＤＥ</param>
		/// <param name="iDeviceTypeID">入力：デバイス種別ＩＤ</param>
		/// <param name="dtDBIDTable">出力：デバイスID一覧【0=DeviceID】</param>
		/// <returns></returns>
		public int GetDeviceID( int iCpuID , string szDeviceName , byte cDevicePcode , byte cExtDevicePcode , int iDeviceTypeID , ref System.Data.DataTable dtDBIDTable )
		{
			// Device lookups share the CPU wrapper rather than having a wrapper of their own, so
			// they fail on the same uninitialized state as GetCpuID.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The two Pcode arguments are bytes, so each is limited to 0 through 255 at this
			// boundary. All five filters are forwarded together in one call.
			return m_cCpuDataBase.GetDeviceID( iCpuID , szDeviceName , cDevicePcode , cExtDevicePcode , iDeviceTypeID , ref dtDBIDTable );
		}

		/// <summary>
		/// ユーザデバイスコメントのIDを返す
		/// </summary>
		/// <param name="iCpuID">入力：CPU定数データベースのＩＤ</param>
		/// <param name="szDeviceName">入力：デバイス名称</param>
		/// <param name="iDeviceTypeID">入力：デバイス種別ＩＤ</param>
		/// <param name="dtDBIDTable">出力：ユーザデバイスコメントID一覧【0=SpDeviceCommentID】</param>
		/// <returns></returns>
		public int GetSpDeviceCommentID( int iCpuID , string szDeviceName , int iDeviceTypeID , ref System.Data.DataTable dtDBIDTable )
		{
			// The user device comment lookup also goes through the CPU wrapper, keyed by a CPU ID,
			// device name and device type ID.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds the IDs that GetSpDeviceCommentRecord takes as
			// iSpDeviceCommentID.
			return m_cCpuDataBase.GetSpDeviceCommentID( iCpuID , szDeviceName , iDeviceTypeID , ref dtDBIDTable );
		}

		/// <summary>
		/// ディフォルトパラメータＩＤを取得する。
		/// </summary>
		/// <param name="iCpuID">入力：CPU定数データベースのＩＤ</param>
		/// <param name="dtDBIDTable">出力：ディフォルトパラメータＩＤ一覧【0=DefaultParameterID】</param>
		/// <returns></returns>
		public int GetDefaultParameterID( int iCpuID , ref System.Data.DataTable dtDBIDTable )
		{
			// The default parameter lookup is keyed by CPU ID alone and served by the CPU wrapper.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The IDs in column 0 are the values GetDefaultParameterRecord takes as
			// iDefaultParameterID.
			return m_cCpuDataBase.GetDefaultParameterID( iCpuID , ref dtDBIDTable );
		}

		/// <summary>
		/// ＣＰＵ内蔵ドライブのＩＤを返す。
		/// </summary>
		/// <param name="iCpuID">入力：CPU定数データベースのＩＤ</param>
		/// <param name="dtDBIDTable">出力：CPU内蔵ドライブＩＤ一覧【0=CpuDriveID】</param>
		/// <returns></returns>
		public int GetCpuDriveID( int iCpuID , ref System.Data.DataTable dtDBIDTable )
		{
			// The CPU drive lookup is keyed by CPU ID alone and also served by the CPU wrapper.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The drive IDs come back in column 0 of dtDBIDTable, as the wrapper fills it.
			return m_cCpuDataBase.GetCpuDriveID( iCpuID , ref dtDBIDTable );
		}

		/// <summary>
		/// 命令ＩＤを返す。
		/// </summary>
		/// <param name="iCpuID">入力：CPU定数データベースのＩＤ</param>
		/// <param name="szSearchKey1">入力：検索キー１</param>
		/// <param name="szSearchKey2">入力：検索キー２</param>
		/// <param name="iInstKindID">入力：命令種別ＩＤ</param>
		/// <param name="iInstClassID">入力：命令分類ＩＤ</param>
		/// <param name="iInstDetailClassID">入力：命令詳細分類ＩＤ</param>
		/// <param name="ucClassCode">入力：クラスコード</param>
		/// <param name="ucInstCode">入力：命令コード</param>
		/// <param name="dtDBIDTable">出力：命令ID一覧【0=InstructionID】</param>
		/// <returns></returns>
		public int GetInstructionID( int iCpuID , string szSearchKey1 , string szSearchKey2 , int iInstKindID , int iInstClassID , int iInstDetailClassID , byte ucClassCode , byte ucInstCode , ref System.Data.DataTable dtDBIDTable )
		{
			// The instruction lookups guard on the instruction wrapper, which Initialize builds in
			// the same step as the CPU wrapper.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Class and instruction codes arrive here as bytes, 0 through 255, while
			// GetAllInstructionRecord takes the same two filters as int. All eight filters go
			// through in parameter order.
			return m_cInstDataBase.GetInstructionID( iCpuID ,  szSearchKey1 ,  szSearchKey2 ,  iInstKindID ,  iInstClassID ,  iInstDetailClassID ,  ucClassCode ,  ucInstCode , ref dtDBIDTable );
		}

		/// <summary>
		/// 引数ＩＤを返す。
		/// </summary>
		/// <param name="iInstructionID">入力：命令ＩＤ</param>
		/// <param name="dtDBIDTable">出力：引数ＩＤ一覧【0=InstructionArgID】</param>
		/// <returns></returns>
		public int GetInstructionArgID( int iInstructionID , ref System.Data.DataTable dtDBIDTable )
		{
			// Second link of the instruction chain: an ID from GetInstructionID leads here to the
			// IDs of that instruction's arguments.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The argument IDs in column 0 are what GetInstructionArgDeviceID and
			// GetInstructionArgRecord take as iInstructionArgID.
			return m_cInstDataBase.GetInstructionArgID( iInstructionID , ref dtDBIDTable );
		}

		/// <summary>
		/// 引数デバイスＩＤを返す。
		/// </summary>
		/// <param name="iInstructionArgID">入力：引数ＩＤ</param>
		/// <param name="dtDBIDTable">出力：引数デバイスＩＤ一覧【0=InstructionArgDeviceID】</param>
		/// <returns></returns>
		public int GetInstructionArgDeviceID( int iInstructionArgID , ref System.Data.DataTable dtDBIDTable )
		{
			// Third link of the chain: an argument ID from GetInstructionArgID leads to its
			// argument device IDs.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The result has no CPU key. GetInstructionArgDeviceIDEx is the variant that also
			// takes iCpuID.
			return m_cInstDataBase.GetInstructionArgDeviceID( iInstructionArgID , ref dtDBIDTable );
		}

		/// <summary>
		/// ＰＣＩＦのIDを返す。
		/// </summary>
		/// <param name="szCpuSeries">入力：CPUシリーズ</param>
		/// <param name="dtDBIDTable">出力：ＰＣＩＦＩＤ一覧【0=PcIFID】</param>
		/// <returns></returns>
		public int GetPcIFID( string szCpuSeries , ref System.Data.DataTable dtDBIDTable )
		{
			// First step of the connection chain. The CPU series string alone selects the PC side
			// interface IDs.
			if( m_cCnctDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds the values the later connection queries take as
			// iPcIFID.
			return m_cCnctDataBase.GetPcIFID( szCpuSeries , ref dtDBIDTable );
		}

		/// <summary>
		/// ＰＬＣ側ＩＦのIDを返す。
		/// </summary>
		/// <param name="szCpuSeries">入力：CPUシリーズ</param>
		/// <param name="iPcIFID">入力：ＰＣＩＦＩＤ</param>
		/// <param name="dtDBIDTable">出力：ＰＬＣＩＦＩＤ一覧【0=(略)IFID】</param>
		/// <returns></returns>
		public int GetPlcIFID( string szCpuSeries , int iPcIFID , ref System.Data.DataTable dtDBIDTable )
		{
			// Second step: the same series string plus a PC side interface ID narrow the PLC side
			// interface IDs.
			if( m_cCnctDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The resulting PLC side IDs feed GetConnectIFID as iPlcIFID.
			return m_cCnctDataBase.GetPlcIFID( szCpuSeries , iPcIFID , ref dtDBIDTable );
		}

		/// <summary>
		/// 接続ＩＦのＩＤを返す。
		/// </summary>
		/// <param name="szCpuSeries">入力：CPUシリーズ</param>
		/// <param name="iPcIFID">入力：ＰＣＩＦＩＤ</param>
		/// <param name="iPlcIFID">入力：ＰＬＣ側ＩＦＩＤ</param>
		/// <param name="dtDBIDTable">出力：接続ＩＦＩＤ一覧【0=ConnectIFID,1=ConnectSeriesID】</param>
		/// <returns></returns>
		public int GetConnectIFID( string szCpuSeries , int iPcIFID , int iPlcIFID , ref System.Data.DataTable dtDBIDTable )
		{
			// Third step: series, PC side ID and PLC side ID together pick the connect interface
			// rows.
			if( m_cCnctDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The result has two columns, connect interface ID and connect series ID. The first is
			// the iConnectIFID that the network and station queries take.
			return m_cCnctDataBase.GetConnectIFID( szCpuSeries , iPcIFID , iPlcIFID , ref dtDBIDTable );
		}


		/// <summary>
		/// シングルネットワーク時のＮＷ番号一覧を返す。
		/// </summary>
		/// <param name="szCpuSeries">入力：CPUシリーズ</param>
		/// <param name="iConnectIFID">入力：接続ＩＦＩＤ</param>
		/// <param name="iCpuSeriesID">入力：下位リンクＰＬＣシリーズＩＤ</param>
		/// <param name="dtDBIDTable">出力：ネットワーク番号一覧【0=ViaNetowrkID】</param>
		/// <returns></returns>
		public int GetSingleNetworkID( string szCpuSeries , int iConnectIFID , int iCpuSeriesID , ref System.Data.DataTable dtDBIDTable )
		{
			// Single-network numbers are keyed by series, connect interface ID and the lower-link
			// PLC series ID.
			if( m_cCnctDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Same three keys as GetMixedNetworkID; only the wrapper method called differs.
			return m_cCnctDataBase.GetSingleNetworkID( szCpuSeries , iConnectIFID , iCpuSeriesID , ref dtDBIDTable );
		}

		/// <summary>
		/// 他ネットワーク時のＮＷ番号一覧を返す。
		/// </summary>
		/// <param name="szCpuSeries">入力：CPUシリーズ</param>
		/// <param name="iConnectIFID">入力：接続ＩＦＩＤ</param>
		/// <param name="iCpuSeriesID">入力：下位リンクＰＬＣシリーズＩＤ</param>
		/// <param name="dtDBIDTable">出力：ネットワーク番号一覧【0=ViaNetowrkID】</param>
		/// <returns></returns>
		public int GetMixedNetworkID( string szCpuSeries , int iConnectIFID , int iCpuSeriesID , ref System.Data.DataTable dtDBIDTable )
		{
			// The other-network variant takes the same keys as GetSingleNetworkID and is served by
			// the same connection wrapper.
			if( m_cCnctDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds network numbers, one of which GetOtherStationID takes
			// as iViaNetworkID.
			return m_cCnctDataBase.GetMixedNetworkID( szCpuSeries , iConnectIFID , iCpuSeriesID , ref dtDBIDTable );
		}

		/// <summary>
		/// 他局の局番一覧を返す。
		/// </summary>
		/// <param name="szCpuSeries">入力：CPUシリーズ</param>
		/// <param name="iConnectIFID">入力：接続ＩＦＩＤ</param>
		/// <param name="iCpuSeriesID">入力：下位リンクＰＬＣシリーズＩＤ</param>
		/// <param name="iViaNetworkID">入力：他ネットワーク番号</param>
		/// <param name="dtDBIDTable">出力：局番一覧【0=OtherStation】</param>
		/// <returns></returns>
		public int GetOtherStationID( string szCpuSeries , int iConnectIFID , int iCpuSeriesID , int iViaNetworkID , ref System.Data.DataTable dtDBIDTable )
		{
			// Last step of the connection chain: it adds a via-network number to the three keys of
			// the network queries.
			if( m_cCnctDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// All four keys and the output table pass through to the connection wrapper in
			// parameter order.
			return m_cCnctDataBase.GetOtherStationID( szCpuSeries , iConnectIFID , iCpuSeriesID , iViaNetworkID , ref dtDBIDTable );
		}

		/// <summary>
		/// ＣＰＵエラーのＩＤを返す。
		/// </summary>
		/// <param name="iCpuID">入力：CPU定数データベースのＩＤ</param>
		/// <param name="iCode">入力：エラーコード</param>
		/// <param name="dtDBIDTable">出力：エラーID一覧【0=CpuErrorID】</param>
		/// <returns></returns>
		public int GetCpuErrorID( int iCpuID , int iCode , ref System.Data.DataTable dtDBIDTable )
		{
			// CPU error IDs are keyed by CPU ID plus error code and served by the error wrapper.
			if( m_cErrorDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds the IDs that GetCpuErrorRecord takes as iCpuErrorID.
			return m_cErrorDataBase.GetCpuErrorID( iCpuID , iCode , ref dtDBIDTable );
		}

		/// <summary>
		/// ＩＯ　ＳＰユニットエラーのＩＤを返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットのID（単位は特別仕様）</param>
		/// <param name="iCode">入力：エラーコード</param>
		/// <param name="dtDBIDTable">出力：エラーID一覧【0=SpUnitErrorID】</param>
		/// <returns></returns>
		public int GetSpUnitErrorID( int iSpUnitID , int iCode , ref System.Data.DataTable dtDBIDTable )
		{
			// SP unit error IDs are keyed by SP unit ID plus error code, on the same error
			// wrapper.
			if( m_cErrorDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The IDs returned feed GetSpUnitErrorRecord.
			return m_cErrorDataBase.GetSpUnitErrorID( iSpUnitID , iCode , ref dtDBIDTable );
		}

		/// <summary>
		/// サーバエラーのＩＤを返す。
		/// </summary>
		/// <param name="iServerID">入力：サーバ区分ＩＤ</param>
		/// <param name="iCode">入力：エラーコード</param>
		/// <param name="dtDBIDTable">出力：エラーID一覧【0=ServerErrorID】</param>
		/// <returns></returns>
		public int GetServerErrorID( int iServerID , int iCode , ref System.Data.DataTable dtDBIDTable )
		{
			// Server error IDs are keyed by a server category ID plus error code.
			if( m_cErrorDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The IDs returned feed GetServerErrorRecord.
			return m_cErrorDataBase.GetServerErrorID( iServerID , iCode , ref dtDBIDTable );
		}


		/// <summary>
		/// メモリのＩＤを返す。
		/// </summary>
		/// <param name="szMemoryName">入力：メモリ名称</param>
		/// <param name="iMemoryTypeID">入力：メモリ種類ＩＤ</param>
		/// <param name="iCpuID">入力：適合ＣＰＵＩＤ</param>
		/// <param name="dtDBIDTable">出力：メモリID一覧【0=MemoryID】</param>
		/// <returns></returns>
		public int GetMemoryID( string szMemoryName , int iMemoryTypeID , int iCpuID , ref System.Data.DataTable dtDBIDTable )
		{
			// Memory lookups go through the standard wrapper, keyed by name, memory type ID and
			// matching CPU ID.
			if( m_cStandardDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds the IDs that GetMemoryRecord takes as iMemoryID.
			return m_cStandardDataBase.GetMemoryID( szMemoryName , iMemoryTypeID , iCpuID , ref dtDBIDTable );
		}

		/// <summary>
		/// メモリカセットの情報を返す。(ケーブルからメモリに変更)
		/// </summary>
		/// <param name="szCableName">入力：ケーブル形式</param>
		/// <param name="iCableTypeID">入力：ケーブル種別ＩＤ</param>
		/// <param name="iCpuID">入力：適合ＣＰＵＩＤ</param>
		/// <param name="dtDBIDTable">出力：ケーブルID一覧【0=MemoryID】</param>
		/// <returns></returns>
		public int GetCableID( string szCableName , int iCableTypeID , int iCpuID , ref System.Data.DataTable dtDBIDTable )
		{
			// Cable lookups share the standard wrapper with memory, base and power lookups.
			if( m_cStandardDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The name, cable type ID and CPU ID are forwarded in parameter order, as given.
			return m_cStandardDataBase.GetCableID( szCableName , iCableTypeID , iCpuID , ref dtDBIDTable );
		}

		/// <summary>
		/// ベースのＩＤを返す。
		/// </summary>
		/// <param name="szBaseName">入力：ベース名称</param>
		/// <param name="iBaseTypeID">入力：ベース種類ＩＤ</param>
		/// <param name="iBuildingTypeID">入力：外形ＩＤ</param>
		/// <param name="iUnitCount">入力：ユニット数</param>
		/// <param name="iCpuID">入力：適合ＣＰＵＩＤ</param>
		/// <param name="dtDBIDTable">出力：ベースID一覧【0=BaseID】</param>
		/// <returns></returns>
		public int GetBaseID( string szBaseName , int iBaseTypeID , int iBuildingTypeID , int iUnitCount , int iCpuID , ref System.Data.DataTable dtDBIDTable )
		{
			// The base lookup takes five filters, including the unit count and the outline ID.
			if( m_cStandardDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds the IDs that GetBaseRecord takes as iBaseID.
			return m_cStandardDataBase.GetBaseID( szBaseName , iBaseTypeID , iBuildingTypeID , iUnitCount , iCpuID , ref dtDBIDTable );
		}

		/// <summary>
		/// 電源ユニットのＩＤを返す。
		/// </summary>
		/// <param name="szPowerName">入力：電源ユニット名称</param>
		/// <param name="iInputElectricTypeID">入力：入力電源種別ＩＤ</param>
		/// <param name="iCpuID">入力：適合ＣＰＵＩＤ</param>
		/// <param name="dtDBIDTable">出力：電源ユニットID一覧【0=PowerID】</param>
		/// <returns></returns>
		public int GetPowerID( string szPowerName , int iInputElectricTypeID , int iCpuID , ref System.Data.DataTable dtDBIDTable )
		{
			// Power unit lookup keyed by name, input supply type ID and CPU ID.
			if( m_cStandardDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The IDs returned feed GetPowerRecord as iPowerID.
			return m_cStandardDataBase.GetPowerID( szPowerName , iInputElectricTypeID , iCpuID , ref dtDBIDTable );
		}

		/// <summary>
		/// ＳＰユニットのＩＤを返す。
		/// </summary>
		/// <param name="szSpUnitName">入力：SPユニット名称</param>
		/// <param name="iBuildingTypeID">入力：外形ＩＤ</param>
		/// <param name="iFunctionTypeID">入力：機能種別ＩＤ</param>
		/// <param name="iPoints">入力：点数</param>
		/// <param name="iCpuID">入力：適合ＣＰＵＩＤ</param>
		/// <param name="dtDBIDTable">出力：SPユニットID一覧【0=SpUnitID】</param>
		/// <returns></returns>
		public int GetSpUnitID( string szSpUnitName , int iBuildingTypeID , int iFunctionTypeID , int iPoints , int iCpuID , ref System.Data.DataTable dtDBIDTable )
		{
			// SP unit lookups use the special wrapper, which also serves the comment tables
			// further down.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds SP unit IDs. The error, comment-table and sample
			// comment queries take these as iSpUnitID.
			return m_cSpecialDataBase.GetSpUnitID( szSpUnitName , iBuildingTypeID , iFunctionTypeID , iPoints , iCpuID , ref dtDBIDTable );
		}

		/// <summary>
		/// ＣＰＵの定数情報を返す
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="dtCpuTable">出力：CPU テーブル【0=Name,1=SymbolNumber,2=SymbolLetter,3=SelectableFlag,4=CommentTypeId,5=CpuTypeId,6=ComDevelopSeriesId,7=SpSeriesId,8=BuildingTypeId,9=CyycikUnit,10=InitGetTime,11=PropertyDevelopNumber,12=HoldingMemorySizeFree</param>
		/// <returns></returns>
		public int GetCpuRecord( int iCpuID ,  ref System.Data.DataTable dtCpuTable )
		{
			// Record queries return rows for one ID, as opposed to the ID lookups above.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The record for one CPU ID, such as an ID from GetCpuID, is written into dtCpuTable
			// by the CPU wrapper.
			return m_cCpuDataBase.GetCpuRecord( iCpuID , ref dtCpuTable );
		}

		/// <summary>
		/// デバイスの情報を返す
		/// </summary>
		/// <param name="iDeviceID">入力：デバイスID</param>
		/// <param name="dtDeviceTable">出力：デバイスレコード【0=Name,1=Symbol,2=DevicePcode,3=ExtDevicePcode,4=DefaultDisableCount,5=DefaultSetCount,6=DefaultResetCount,7=DefaultClearCount,8=DefaultPulsCount,9=ExpressWidth,10=DeviceTypeId】</param>
		/// <returns></returns>
		public int GetDeviceRecord( int iDeviceID , ref System.Data.DataTable dtDeviceTable )
		{
			// Device record lookup, taking an ID from GetDeviceID.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The CPU wrapper's code comes back unchanged, including any code for an ID with no
			// record.
			return m_cCpuDataBase.GetDeviceRecord( iDeviceID , ref dtDeviceTable );
		}

		/// <summary>
		///  ユーザデバイスコメントの情報を返す
		/// </summary>
		/// <param name="iSpDeviceCommentID">入力：ユーザデバイスコメントID</param>
		/// <param name="dtSpDeviceCommentTable">出力：ユーザデバイスコメントレコード【0=DeviceName,1=DeviceTypeId,2=Comment】</param>
		/// <returns></returns>
		public int GetSpDeviceCommentRecord( int iSpDeviceCommentID , ref System.Data.DataTable dtSpDeviceCommentTable )
		{
			// User device comment record lookup, taking an ID from GetSpDeviceCommentID.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the ID and the table to the CPU wrapper's method of the same name.
			return m_cCpuDataBase.GetSpDeviceCommentRecord( iSpDeviceCommentID , ref dtSpDeviceCommentTable );
		}

		/// <summary>
		/// ディフォルトパラメータの情報を返す。
		/// </summary>
		/// <param name="iDefaultParameterID">入力：ディフォルトパラメータＩＤ</param>
		/// <param name="dtDefaultParameterTable">出力：ディフォルトパラメータレコード</param>
		/// <param name="cDefaultParameterData">出力：ディフォルトパラメータデータ</param>
		/// <returns></returns>
		public int GetDefaultParameterRecord( int iDefaultParameterID , ref System.Data.DataTable dtDefaultParameterTable , ref System.Byte[] cDefaultParameterData )
		{
			// On this early return, neither the table nor the byte array passed by ref is touched.
			if( m_cCpuDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Both outputs are passed on by ref, so the wrapper can fill the record table and the
			// parameter byte data in one call.
			return m_cCpuDataBase.GetDefaultParameterRecord( iDefaultParameterID , ref dtDefaultParameterTable , ref cDefaultParameterData );
		}

		/// <summary>
		/// 命令の情報を返す。
		/// </summary>
		/// <param name="iInstructionID">入力：命令ＩＤ</param>
		/// <param name="dtInstructionTable">出力：命令レコード</param>
		/// <returns></returns>
		public int GetInstructionRecord( int iInstructionID , ref System.Data.DataTable dtInstructionTable )
		{
			// Instruction record lookup, taking an ID from GetInstructionID.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// This lookup takes no CPU ID. GetInstructionRecordEx is the variant that does.
			return m_cInstDataBase.GetInstructionRecord( iInstructionID , ref dtInstructionTable );
		}

		/// <summary>
		/// 引数の情報を返す。
		/// </summary>
		/// <param name="iInstructionArgID">入力：引数ＩＤ</param>
		/// <param name="dtInstructionArgTable">出力：引数レコード</param>
		/// <returns></returns>
		public int GetInstructionArgRecord( int iInstructionArgID , ref System.Data.DataTable dtInstructionArgTable )
		{
			// Argument record lookup, taking an ID from GetInstructionArgID.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// This lookup also takes no CPU key. GetInstructionArgRecordEx takes iCpuID as well.
			return m_cInstDataBase.GetInstructionArgRecord( iInstructionArgID , ref dtInstructionArgTable );
		}

		/// <summary>
		/// CPUエラーの情報を返す。
		/// </summary>
		/// <param name="iCpuErrorID">入力：ＣＰＵエラーＩＤ</param>
		/// <param name="dtCpuErrorTable">出力：ＣＰＵエラーレコード【0=CpuID,1=Code,2=Cause,3=Remove,4=SampleProgram】</param>
		/// <returns></returns>
		public int GetCpuErrorRecord( int iCpuErrorID , ref System.Data.DataTable dtCpuErrorTable )
		{
			// CPU error record lookup, taking an ID from GetCpuErrorID.
			if( m_cErrorDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the error ID and the table to the error wrapper.
			return m_cErrorDataBase.GetCpuErrorRecord( iCpuErrorID , ref dtCpuErrorTable );
		}

		/// <summary>
		/// SPユニットエラーの情報を返す。
		/// </summary>
		/// <param name="iSpUnitErrorID">入力：SPユニットエラーＩＤ</param>
		/// <param name="dtSpUnitErrorTable">出力：SPユニットエラーレコード【0=SpUnitId,1=Code,2=Cause,3=Remove,4=SampleProgram】</param>
		/// <returns></returns>
		public int GetSpUnitErrorRecord( int iSpUnitErrorID , ref System.Data.DataTable dtSpUnitErrorTable )
		{
			// SP unit error record lookup, taking an ID from GetSpUnitErrorID.
			if( m_cErrorDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the error ID and the table to the error wrapper.
			return m_cErrorDataBase.GetSpUnitErrorRecord( iSpUnitErrorID , ref dtSpUnitErrorTable );
		}

		/// <summary>
		/// サーバエラーの情報を返す。
		/// </summary>
		/// <param name="iServerErrorID">入力：サーバエラーＩＤ</param>
		/// <param name="dtServerErrorTable">出力：サーバエラーレコード【0=ServerId,1=Code,2=Cause,3=Remove,4=SampleProgram】</param>
		/// <returns></returns>
		public int GetServerErrorRecord( int iServerErrorID , ref System.Data.DataTable dtServerErrorTable )
		{
			// Server error record lookup, taking an ID from GetServerErrorID.
			if( m_cErrorDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the error ID and the table to the error wrapper.
			return m_cErrorDataBase.GetServerErrorRecord( iServerErrorID , ref dtServerErrorTable );
		}

		/// <summary>
		/// メモリの情報を返す。
		/// </summary>
		/// <param name="iMemoryID">入力：メモリＩＤ</param>
		/// <param name="dtMemoryTable">出力：メモリレコード【0=Name,1=Weight,2=MemoryTypeId,3=MemorySize】</param>
		/// <returns></returns>
		public int GetMemoryRecord( int iMemoryID , ref System.Data.DataTable dtMemoryTable )
		{
			// Memory record lookup on the standard wrapper, taking an ID from GetMemoryID.
			if( m_cStandardDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the memory ID and the table to the standard wrapper.
			return m_cStandardDataBase.GetMemoryRecord( iMemoryID , ref dtMemoryTable );
		}

		/// <summary>
		/// ケーブルの情報を返す。(ケーブルからメモリに変更)
		/// </summary>
		/// <param name="iCableID">入力：ケーブルＩＤ</param>
		/// <param name="dtCableTable">出力：ケーブルレコード【0=Name,1=Weight,2=CableTypeId,3=MemorySize】</param>
		/// <returns></returns>
		public int GetCableRecord( int iCableID , ref System.Data.DataTable dtCableTable )
		{
			// Cable record lookup on the standard wrapper, taking an ID from GetCableID.
			if( m_cStandardDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the cable ID and the table to the standard wrapper.
			return m_cStandardDataBase.GetCableRecord( iCableID , ref dtCableTable );
		}

		/// <summary>
		/// ベースの情報を返す。
		/// </summary>
		/// <param name="iBaseID">入力：ベースＩＤ</param>
		/// <param name="dtBaseTable">出力：ベースレコード【0=Name,1=Weight,2=UnitCount,3=BaseTypeId,4=BuildingTypeId】</param>
		/// <returns></returns>
		public int GetBaseRecord( int iBaseID , ref System.Data.DataTable dtBaseTable )
		{
			// Base record lookup on the standard wrapper, taking an ID from GetBaseID.
			if( m_cStandardDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the base ID and the table to the standard wrapper.
			return m_cStandardDataBase.GetBaseRecord( iBaseID , ref dtBaseTable );
		}

		/// <summary>
		/// 電源ユニットの情報を返す。
		/// </summary>
		/// <param name="iPowerID">入力：電源ユニットＩＤ</param>
		/// <param name="dtPowerTable">出力：電源ユニットレコード【0=Name,1=Weight,2=InputElectricTypeId,3=UsageElectricCurrent5V,4=SupplyElectricCurrent5V,
		///									5=UsageElectricCurrent24V,6=SupplyElectricCurrent24V,7=RushElectricCurrent,8=MaxOutputWatt,9=Voltage】</param>
		/// <returns></returns>
		public int GetPowerRecord( int iPowerID , ref System.Data.DataTable dtPowerTable )
		{
			// Power unit record lookup on the standard wrapper, taking an ID from GetPowerID.
			if( m_cStandardDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the power unit ID and the table to the standard wrapper.
			return m_cStandardDataBase.GetPowerRecord( iPowerID , ref dtPowerTable );
		}

		/// <summary>
		/// ＳＰユニットの情報を返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="dtSpUnitTable">出力：SPユニットレコード</param>
		/// <returns></returns>
		public int GetSpUnitRecord( int iSpUnitID , ref System.Data.DataTable dtSpUnitTable )
		{
			// SP unit record lookup on the special wrapper, taking an ID from GetSpUnitID.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the SP unit ID and the table to the special wrapper.
			return m_cSpecialDataBase.GetSpUnitRecord( iSpUnitID , ref dtSpUnitTable );
		}

		/// <summary>
		/// I/O ユーザ変数テーブルのＩＤを返す
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="szDeviceSymbol">入力：デバイス記号</param>
		/// <param name="iDeviceNumber">入力：デバイス番号</param>
		/// <param name="dtDBIDTable">出力：I/O ユーザ変数テーブルＩＤ一覧【0=IOCommentID】</param>
		/// <returns></returns>
		public int GetIOCommentID( int iSpUnitID , string szDeviceSymbol , int iDeviceNumber , ref System.Data.DataTable dtDBIDTable )
		{
			// The I/O comment lookup needs an SP unit ID plus a device symbol and device number.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Column 0 of the result holds the IDs that GetIOCommentRecord takes as iRecordID,
			// together with the same SP unit ID.
			return m_cSpecialDataBase.GetIOCommentID( iSpUnitID , szDeviceSymbol , iDeviceNumber , ref dtDBIDTable );
		}

		/// <summary>
		/// メモリユーザ変数テーブルのＩＤを返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="iParentID">入力：親ＩＤ</param>
		/// <param name="dtDBIDTable">出力：メモリユーザ変数テーブルＩＤ一覧【0=MemoryCommentID】</param>
		/// <returns></returns>
		public int GetMemoryCommentID( int iSpUnitID , int iParentID , ref System.Data.DataTable dtDBIDTable )
		{
			// The memory comment lookup is keyed by SP unit ID and a parent ID.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The IDs returned feed GetMemoryCommentRecord, together with the same SP unit ID.
			return m_cSpecialDataBase.GetMemoryCommentID( iSpUnitID , iParentID , ref dtDBIDTable );
		}

		/// <summary>
		/// スイッチ設定用コメントテーブルのＩＤを返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="dtDBIDTable">出力：スイッチ設定用コメントテーブルＩＤ一覧【0=SwitchCommentID】</param>
		/// <returns></returns>
		public int GetSwitchCommentID( int iSpUnitID , ref System.Data.DataTable dtDBIDTable )
		{
			// The switch comment lookup is keyed by SP unit ID alone.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The IDs returned feed GetSwitchCommentRecord, together with the same SP unit ID.
			return m_cSpecialDataBase.GetSwitchCommentID( iSpUnitID , ref dtDBIDTable );
		}

		/// <summary>
		/// I/O ユーザ変数テーブルの情報を返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="iRecordID">入力：I/Oユーザ変数テーブルＩＤ</param>
		/// <param name="dtSpecialUnitTable">出力：I/Oユーザ変数テーブルレコード【0=DeviceComment,1=Function,2=FixedFunction,3=Select1,4=Select2,5=SelectOffDevice,6=SelectOnDevice,7=ArgumentSatus】</param>
		/// <returns></returns>
		public int GetIOCommentRecord( int iSpUnitID , int iRecordID , ref System.Data.DataTable dtSpecialUnitTable )
		{
			// The single-record comment lookups take both the SP unit ID and a record ID, not the
			// record ID alone.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Both keys are forwarded together to the special wrapper.
			return m_cSpecialDataBase.GetIOCommentRecord( iSpUnitID , iRecordID , ref dtSpecialUnitTable );
		}

		/// <summary>
		/// メモリユーザ変数テーブルの情報を返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="iRecordID">入力：メモリユーザ変数テーブルＩＤ</param>
		/// <param name="dtSpecialUnitTable">出力：メモリユーザ変数テーブルレコード【0=ParentID,1=AreaSymbol,2=AreaName】</param>
		/// <returns></returns>
		public int GetMemoryCommentRecord( int iSpUnitID , int iRecordID , ref System.Data.DataTable dtSpecialUnitTable )
		{
			// The memory comment record is keyed the same way: an SP unit ID plus a record ID from
			// GetMemoryCommentID.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards both keys and the table to the special wrapper.
			return m_cSpecialDataBase.GetMemoryCommentRecord( iSpUnitID , iRecordID , ref dtSpecialUnitTable );
		}

		/// <summary>
		/// スイッチ設定用コメントテーブルの情報を返す。(ケーブルからメモリに変更)
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="iRecordID">入力：スイッチ設定用コメントテーブルＩＤ</param>
		/// <param name="dtSpecialUnitTable">出力：スイッチ設定用コメントテーブルレコード【0=DeviceName,1=Comment1,2=DefaultOff1,3=DefaultOn1,4=Comment2,5=DefaultOff2,6=DefaultOn2,7=Comment3,8=DefaultOff3,9=DefaultOn3,10=Comment4,11=DefaultOff4,12=DefaultOn4,13=Comment5,14=DefaultOff5,15=DefaultOn5,16=Comment6,17=DefaultOff6,18=DefaultOn6,19=Comm
		/// ent7,20=DefaultOff7,21=DefaultOn7,22=Comment8,23=DefaultOff8,24=DefaultOn8】</param>
		/// <returns></returns>
		public int GetSwitchCommentRecord( int iSpUnitID , int iRecordID , ref System.Data.DataTable dtSpecialUnitTable )
		{
			// The switch comment record uses the same two-key pattern, with a record ID from
			// GetSwitchCommentID.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards both keys and the table to the special wrapper.
			return m_cSpecialDataBase.GetSwitchCommentRecord( iSpUnitID , iRecordID , ref dtSpecialUnitTable );
		}

		/// <summary>
		/// I/O ユーザ変数テーブルの情報を返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="dtSpecialUnitTable">出力：I/Oユーザ変数テーブルレコード【0=DeviceComment,1=Function,2=FixedFunction,3=Select1,4=Select2,5=SelectOffDevice,6=SelectOnDevice,7=ArgumentSatus】</param>
		/// <returns></returns>
		public int GetAllIOCommentRecord( int iSpUnitID , ref System.Data.DataTable dtSpecialUnitTable )
		{
			// The GetAll variants drop the record ID and pass only the SP unit ID, so no
			// per-record ID lookup is needed first.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the SP unit ID and the table to the special wrapper.
			return m_cSpecialDataBase.GetAllIOCommentRecord( iSpUnitID , ref dtSpecialUnitTable );
		}

		/// <summary>
		/// メモリユーザ変数テーブルの情報を返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="dtSpecialUnitTable">出力：メモリユーザ変数テーブルレコード【0=ParentID,1=AreaSymbol,2=AreaName】</param>
		/// <returns></returns>
		public int GetAllMemoryCommentRecord( int iSpUnitID , ref System.Data.DataTable dtSpecialUnitTable )
		{
			// Same as GetAllIOCommentRecord, but for the memory comment table.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the SP unit ID and the table to the special wrapper.
			return m_cSpecialDataBase.GetAllMemoryCommentRecord( iSpUnitID , ref dtSpecialUnitTable );
		}

		/// <summary>
		/// スイッチ設定用コメントテーブルの情報を返す。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="dtSpecialUnitTable">出力：スイッチ設定用コメントテーブルレコード【0=DeviceName,1=Comment1,2=DefaultOff1,3=DefaultOn1,4=Comment2,5=DefaultOff2,6=DefaultOn2,7=Comment3,8=DefaultOff3,9=DefaultOn3,10=Comment4,11=DefaultOff4,12=DefaultOn4,13=Comment5,14=DefaultOff5,15=DefaultOn5,16=Comment6,17=DefaultOff6,18=DefaultOn6,19=Comment7,20=DefaultOff7,21=DefaultOn7,22=Comment8,23=DefaultOff8,24=DefaultOn8】</param>
		/// <returns></returns>
		public int GetAllSwitchCommentRecord( int iSpUnitID , ref System.Data.DataTable dtSpecialUnitTable )
		{
			// Same as GetAllIOCommentRecord, but for the switch comment table.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the SP unit ID and the table to the special wrapper.
			return m_cSpecialDataBase.GetAllSwitchCommentRecord( iSpUnitID , ref dtSpecialUnitTable );
		}

		/// <summary>
		/// CPUer 命令一覧表を返す
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="dtDBInstructionList">出力：命令一覧テーブル【0=CommentSymbol,1=Comment,2=InstructionKindId,3=InstructionClassId,4=InstructionDetailClassId】</param>
		/// <returns></returns>
		public int GetInstructionList( int iCpuID , ref System.Data.DataTable dtDBInstructionList )
		{
			// The instruction list is keyed by CPU ID alone, with no search filters.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the CPU ID and the table to the instruction wrapper.
			return m_cInstDataBase.GetInstructionList( iCpuID , ref dtDBInstructionList );
		}

		/// <summary>
		/// CPUer 命令情報を返す
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="iInstructionID">入力：InstructionID</param>
		/// <param name="dtDBInstructionInfo">出力：命令ＤＢテーブル【0=ClassCode,1=InstructionCode,2=InstructionFetchCount,3=Comment1,4=Comment2,5=InstructionKindId,6=InstructionClassId,7=InstructionDetailClassId】</param>
		/// <returns></returns>
		public int GetInstructionInfo( int iCpuID , int iInstructionID , ref System.Data.DataTable dtDBInstructionInfo )
		{
			// The instruction info lookup needs both the CPU ID and the instruction ID.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Both keys go to the instruction wrapper in parameter order.
			return m_cInstDataBase.GetInstructionInfo( iCpuID , iInstructionID , ref dtDBInstructionInfo );
		}

		/// <summary>
		/// CPUer 命令分類名を返す
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="iInstructionClassID">入力：命令分類ＩＤ</param>
		/// <param name="dtDBInstructionClassName">出力：命令分類名テーブル【0=Name】</param>
		/// <returns></returns>
		public int GetInstructionClassName( int iCpuID , int iInstructionClassID , ref System.Data.DataTable dtDBInstructionClassName )
		{
			// The class name is resolved per CPU, so the same class ID is passed together with a
			// CPU ID.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards both IDs and the table to the instruction wrapper.
			return m_cInstDataBase.GetInstructionClassName( iCpuID , iInstructionClassID , ref dtDBInstructionClassName );
		}

		/// <summary>
		/// CPUer 命令詳細分類名を返す
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="iDetailClassID">入力：命令詳細分類ID</param>
		/// <param name="dtDBDetailClassName">出力：命令詳細分類テーブル【0=Name】</param>
		/// <returns></returns>
		public int GetDetailClassName( int iCpuID , int iDetailClassID , ref System.Data.DataTable dtDBDetailClassName )
		{
			// The detail class name is resolved per CPU in the same way as the class name.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards both IDs and the table to the instruction wrapper.
			return m_cInstDataBase.GetDetailClassName( iCpuID , iDetailClassID , ref dtDBDetailClassName );
		}

		/// <summary>
		/// CPUer 命令ＤＢから、検索条件に一致するレコードを全て返す。
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="szSearchKey1">入力：検索キー１</param>
		/// <param name="szSearchKey2">入力：検索キー２</param>
		/// <param name="iInstKindID">入力：命令種別ＩＤ</param>
		/// <param name="iInstClassID">入力：命令分類ＩＤ</param>
		/// <param name="iInstDetailClassID">入力：命令詳細分類ＩＤ</param>
		/// <param name="iClassCode">入力：クラスコード</param>
		/// <param name="iInstCode">入力：命令コード</param>
		/// <param name="dtDBInstructionRecordWithID">出力：命令一覧テーブル【0=ID,1=CommentSymbol,2=Comment,3=InstructionKindId,4=InstructionClassId,5=InstructionDetailClassId】</param>
		/// <returns></returns>
		public int GetAllInstructionRecord( int iCpuID , string szSearchKey1 , string szSearchKey2 , int iInstKindID , int iInstClassID , int iInstDetailClassID , int iClassCode , int iInstCode , ref System.Data.DataTable dtDBInstructionRecordWithID )
		{
			// Unlike GetInstructionID, the class and instruction codes here are int, so values
			// above 255 are not cut off at this boundary.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// All eight filters are forwarded as given, so the filtering of matching rows happens
			// in the instruction wrapper.
			return m_cInstDataBase.GetAllInstructionRecord( iCpuID ,  szSearchKey1 ,  szSearchKey2 ,  iInstKindID ,  iInstClassID ,  iInstDetailClassID ,  iClassCode ,  iInstCode , ref dtDBInstructionRecordWithID );
		}

		/// <summary>
		/// CPUer 命令引数ＤＢから、引数Ｙ IDに一致するレコードを全て返す
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="iInstructionID">入力：InstructionID</param>
		/// <param name="dtDBInstructinArgRecord">出力：命令引数ＤＢテーブル【0=InstructionDataTypeDetailClassId,1=ValueCheckKindId,2=OutputFlag,3=DeviceSelectTypeId,4=InstructionArgCategoryId,5=CommentSymbol,6=CommentNumber,7=Comment1,8=Comment2,9=Assumption1,10=Assumption2,11=Assumption3】</param>
		/// <returns></returns>
		public int GetAllInstructionArgRecord( int iCpuID , int iInstructionID , ref System.Data.DataTable dtDBInstructinArgRecord )
		{
			// Keyed by CPU ID and instruction ID. It returns argument rows directly, without the
			// separate ID lookup of GetInstructionArgID.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards both keys and the table to the instruction wrapper.
			return m_cInstDataBase.GetAllInstructionArgRecord( iCpuID , iInstructionID , ref dtDBInstructinArgRecord );
		}


		/// <summary>
		/// ユーザー指定の言語を考慮して、ＣＰＵの命令情報を返す。
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="iInstructionID">入力：InstructionID</param>
		/// <param name="dtDBInstructionRecord">出力：命令ＤＢテーブル【0=CommentSymbol,1=Comment,2=ClassCode,3=InstructionCode,4=InstructionFetchCount,5=InstructionKindId,6=InstructionClassId,7=InstructionDetailClassId】</param>
		/// <returns></returns>
		public int GetInstructionRecordEx( int iCpuID , int iInstructionID , ref System.Data.DataTable dtDBInstructionRecord )
		{
			// The Ex variants add a CPU ID to the key that the matching non-Ex methods take.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards the CPU ID, the instruction ID and the table to the instruction wrapper.
			return m_cInstDataBase.GetInstructionRecordEx( iCpuID , iInstructionID , ref dtDBInstructionRecord );
		}

		/// <summary>
		/// ユーザー指定の言語を考慮して、ＣＰＵの命令引数ＤＢのＩＤを返す。
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="iInstructionID">入力：InstructionID</param>
		/// <param name="dtDBIDTable">出力：引数ID一覧【0=InstructionArgID】</param>
		/// <returns></returns>
		public int GetInstructionArgIDEx( int iCpuID , int iInstructionID , ref System.Data.DataTable dtDBIDTable )
		{
			// Like GetInstructionArgID, but with the CPU ID passed as well.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// The IDs returned feed GetInstructionArgRecordEx and GetInstructionArgDeviceIDEx,
			// together with the same CPU ID.
			return m_cInstDataBase.GetInstructionArgIDEx( iCpuID , iInstructionID , ref dtDBIDTable );
		}

		/// <summary>
		/// ユーザー指定の言語を考慮して、命令引数ＤＢ情報を返す。
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="iInstructionArgID">入力：入力：引数ＩＤ</param>
		/// <param name="dtDBInstructinArgRecord">出力：命令引数ＤＢテーブル【0=InstructionDataTypeDetailClassId,1=ValueCheckKindId,2=OutputFlag,3=DeviceSelectTypeId,4=InstructionArgCategoryId,5=CommentSymbol,6=CommentNumber,7=Comment1,8=Comment2,9=Assumption1,10=Assumption2,11=Assumption3】</param>
		/// <returns></returns>
		public int GetInstructionArgRecordEx( int iCpuID , int iInstructionArgID , ref System.Data.DataTable dtDBInstructinArgRecord )
		{
			// Takes a CPU ID and an argument ID from GetInstructionArgIDEx.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards both IDs and the table to the instruction wrapper.
			return m_cInstDataBase.GetInstructionArgRecordEx( iCpuID , iInstructionArgID , ref dtDBInstructinArgRecord );
		}

		/// <summary>
		/// ユーザー指定の言語を考慮して、引数デバイスＩＤを返す。
		/// </summary>
		/// <param name="iCpuID">入力：CPUID</param>
		/// <param name="iInstructionArgID">入力：入力：引数ＩＤ</param>
		/// <param name="dtDBIDTable">出力：引数デバイスＩＤ一覧【0=InstructionArgDeviceID】</param>
		/// <returns></returns>
		public int GetInstructionArgDeviceIDEx( int iCpuID , int iInstructionArgID , ref System.Data.DataTable dtDBIDTable )
		{
			// Like GetInstructionArgDeviceID, but with the CPU ID passed as well.
			if( m_cInstDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// Forwards both IDs and the table to the instruction wrapper.
			return m_cInstDataBase.GetInstructionArgDeviceIDEx( iCpuID , iInstructionArgID , ref dtDBIDTable );
		}

		/// <summary>
		/// 全てのユーザ変数と、サンプルコメントを取得する。
		/// </summary>
		/// <param name="iSpUnitID">入力：SPユニットＩＤ</param>
		/// <param name="iSampleAxis">出力：サンプルＮｏ</param>
		/// <param name="dtSpecialUnitTable">出力：ユーザ変数テーブル【0=DeviceComment,1=Function,2=FixedFunction,3=Select1,4=Select2,5=SelectOffDevice,6=SelectOnDevice,7=ArgumentSatus】</param>
		/// <returns></returns>
		public int GetAllSpUnitSampleCommentRecord( int iSpUnitID , ref int iSampleAxis , ref System.Data.DataTable dtSpecialUnitTable )
		{
			// On this early return, both the int and the table passed by ref keep the caller's
			// values.
			if( m_cSpecialDataBase == null ){
				return (int)EFProductDataBase.PRODUCT_ERR_NOT_INITIALIZED;
			}
			// iSampleAxis is passed on by ref with the table, so the wrapper can set the sample
			// number and fill the rows in one call.
			return m_cSpecialDataBase.GetAllSpUnitSampleCommentRecord( iSpUnitID , ref iSampleAxis , ref dtSpecialUnitTable );
		}
	}
}
