/*
 * Answers queries on static product master data. Each query is passed to a single GalveLor
 * instance, which fills a DataTable, and the rows that come back are copied into arrays the caller
 * supplies. Initialize must run before any query, because it creates the instance kept in
 * m_cProductDB2. List queries use a two-step protocol: pass an empty array to learn the row count
 * through iCount, then pass an array at least that long to receive the rows. Single-record queries
 * read only row 0 into element 0. Every method returns an int status, where 0 means success and
 * nonzero statuses from the delegate come back unchanged unless a method maps them.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using BrireLin;												// 製品DB操作用クラス使用


namespace EasysocketUni
{
	// 静的情報用データベース操作クラス

	[GuidAttribute("A33112F5-1213-4ee4-8870-9139B4B81CA7")]
	public class ESStaticalDataBase : IESStaticalDBInterface
	{
		/// <summary>
		/// Holds the delegate that every query method calls. It stays null until Initialize runs,
		/// so any query made earlier throws NullReferenceException. Each call to Initialize
		/// replaces it with a new instance, and nothing in this class releases the old one.
		/// </summary>
		protected GalveLor m_cProductDB2;					// 製品データベースクラス
		
		// EasysocketUniのバージョンを取得する
		public int GetEasysocketUniVersion(
			out int iMajorVersion,					// メジャーバージョン
			out int iMinorVersion					// マイナーバージョン
			)
		{
			iMajorVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
			iMinorVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;

			// This method has no failure path, so it returns 0 on every call and does not need
			// Initialize to have run first.
			return 0;
		}
		
		// クラスの初期化
		public int Initialize()
		{
			int	ErrorCode = 0;

			// A new GalveLor is created on every call. Its own Initialize status is returned
			// unchanged, and the instance is kept even when that status is nonzero, so later
			// queries will still use it.
			m_cProductDB2 = new GalveLor();
			ErrorCode = m_cProductDB2.Initialize();
			
			return ErrorCode;
		}

		// 言語を切り替える
		public int SetLanguage(int iLanguage)						// 言語
		{
			int	ErrorCode = 0;
			// The language number is passed to the delegate without any range check in this
			// method, and the delegate's status is returned unchanged. It relies on Initialize
			// having created the delegate.
			ErrorCode = m_cProductDB2.SetLanguage(iLanguage);
			return ErrorCode;
		}

		// 定義マスタIDを取得する
		public int GetDefineID(
			int iType,				// 定義種類番号( IDTYPE_XXXX )
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			// An empty table is handed to the delegate by ref. Column 0 of each row is unboxed
			// with a direct (int) cast, so it must hold a boxed Int32; a DBNull or another numeric
			// type throws InvalidCastException instead of producing a status. Column 1 goes
			// through ToString, so a DBNull name becomes an empty string.
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetDefineID(iType, ref dtRecordTable);
			// iCount is set before the error check, so the caller gets the table's row count even
			// when the delegate fails. Setting it first also meets the language rule that an out
			// parameter be assigned on every return path.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			// Worked example of the protocol with 3 matching rows. A call with an empty array
			// returns 0 and iCount 3. A second call with an array of 3 or more fills elements 0 to
			// 2 and returns 0. An array of length 2 returns 50593800 with iCount 3 and no element
			// written.
			return 0;
		}
		
		// CPU種別マスタIDを取得する
	 	// (IN事由：製品データベースファイルに記録されているすべてのCPUタイプを取得)
		// 	 szCpuTypeName -- NULLが指定される 
		// 	 iCpuSeriesID -- ESDEFINE.hで定義したCPUシリーズIDを指定 
		// 	 iBuildingTypeID -- ESDEFINE.hで定義したBuildingTypeIDを指定
		// (IN事由：iCpuSeriesID, iBuildingTypeIDの条件に合致するCPUタイプを返す)
		public int GetCpuID(
			string szCpuTypeName,					// CPU種別名称
			int iCpuSeriesID,						// CPUシリーズID
			int iBuildingTypeID,					// 架設場所ID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetCpuID(szCpuTypeName, iCpuSeriesID, iBuildingTypeID, ref dtRecordTable);
			// Follows the same count-then-fill sequence as GetDefineID. The name, series and
			// building-type filters reach the delegate unchanged; per the header comment, a null
			// name is used when all CPU types are wanted.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
            if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			// Only the first iCount elements are written, and any further elements keep whatever
			// the caller put in them. Callers should therefore read only up to iCount.
			return 0;
		}
		
		// デバイスマスタIDを取得する
		public int GetDeviceID(
			int iCpuID,								// CPU種別ID
			string szDeviceName,					// デバイス名称
			byte cDevicePcode,						// デバイスのP-code（各ビットの一部に値が入っている可能性あり)
			byte cExtDevicePcode,					// デバイスの拡張P-code（各ビットの一部に値が入っている可能性あり)
			int iDeviceTypeID,						// デバイス種別ID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetDeviceID(iCpuID, szDeviceName, cDevicePcode, cExtDevicePcode, iDeviceTypeID, ref dtRecordTable);
			// Both P-code bytes go to the delegate exactly as received. This method neither masks
			// nor inspects their bits, so any bit matching happens inside the delegate call.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
            if (stDBIDTable.Length < dtRecordTable.Rows.Count)
                return 50593800;

			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			// Zero matching rows still count as success here. iCount is 0 and nothing is written,
			// whereas the single-record methods return 50593801 when the table is empty.
			return 0;
		}
		
		// デバイスコメント標準コメントマスタIDを取得する
		public int GetSpDeviceCommentID(
			int iCpuID,								// CPU種別ID
			string szDeviceName,					// デバイス名称
			int iDeviceTypeID,						// デバイス種別
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetSpDeviceCommentID(iCpuID, szDeviceName, iDeviceTypeID, ref dtRecordTable);
			// CPU ID, device name and device type are forwarded as filters. Each result row
			// becomes an ID/name pair, in the same column positions as every other ID lookup in
			// this class.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
            if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// 標準パラメータマスタIDを取得する
		public int GetDefaultParameterID(
			int iCpuID,			// CPU種別ID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetDefaultParameterID(iCpuID, ref dtRecordTable);
			// This lookup is filtered by the CPU ID alone. As with the other ID lookups, a nonzero
			// delegate status is returned after iCount has been set.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// CPUドライブマスタIDを取得する
		public int GetCpuDriveID(
			 int iCpuID,							// CPU種別ID
			 out int iCount,						// 取得レコード数
			 ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetCpuDriveID(iCpuID, ref dtRecordTable);
			// Same protocol again, filtered by CPU ID only. A short array is rejected before any
			// element is touched, so a partial copy never happens.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
            if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}

		// CPU種別情報を取得する
		public int GetCpuRecord(
			int iCpuID,							// [in]CPU種別ID
			ref STESSTDBCPURECORD[] stDBCpuRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;										// 関数の戻り値
			// Unlike the ID lookups, this method has no count-only mode. An empty array is
			// rejected with 50593800 before the delegate is called, and only element 0 is ever
			// filled.
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBCpuRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetCpuRecord(iCpuID, ref dtRecord);
			// A nonzero delegate status is returned before the row count is checked, so element 0
			// is left as the caller gave it.
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
				
			// Only row 0 is read, even if the delegate returns several rows. Columns are taken by
			// position 0 to 6, so any change in the delegate's column order shifts fields or makes
			// the casts throw.
			stDBCpuRecord[0].szName	= dtRecord.Rows[0].ItemArray[0].ToString();										
			stDBCpuRecord[0].szCpuSeries = dtRecord.Rows[0].ItemArray[1].ToString();									
			stDBCpuRecord[0].szBuildingType = dtRecord.Rows[0].ItemArray[2].ToString();								
			// Columns 3 to 6 are unboxed with (int) and must hold Int32. A DBNull here throws
			// InvalidCastException after the three string fields above have already been written
			// into element 0.
			stDBCpuRecord[0].iIOPoints = (int)dtRecord.Rows[0].ItemArray[3];										
			stDBCpuRecord[0].iProgramCapacity =	(int)dtRecord.Rows[0].ItemArray[4];
			stDBCpuRecord[0].iProgramCount = (int)dtRecord.Rows[0].ItemArray[5];										
			stDBCpuRecord[0].iExtensionMaxCount = (int)dtRecord.Rows[0].ItemArray[6];								

			return 0;
		}
		
		// デバイス情報を取得する
		public int GetDeviceRecord(
			int iDeviceID,						// [in]デバイスマスタID
			ref STESSTDBDEVICERECORD[] stDBDeviceRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;										// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBDeviceRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetDeviceRecord(iDeviceID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			// Row 0 supplies 28 columns in fixed positions, which are copied in order onto element
			// 0. The empty-array and no-row checks above guarantee that both index 0 accesses are
			// valid.
			stDBDeviceRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBDeviceRecord[0].szDeviceTitle = dtRecord.Rows[0].ItemArray[1].ToString();
			// Both codes go through Convert.ToByte, which accepts any numeric type within 0 to
			// 255. It throws OverflowException outside that range and InvalidCastException on
			// DBNull.
			stDBDeviceRecord[0].uCode = Convert.ToByte(dtRecord.Rows[0].ItemArray[2]);
			stDBDeviceRecord[0].uExtCode = Convert.ToByte(dtRecord.Rows[0].ItemArray[3]);
			stDBDeviceRecord[0].szDeviceType = dtRecord.Rows[0].ItemArray[4].ToString();
			stDBDeviceRecord[0].iBitWidth = (int)dtRecord.Rows[0].ItemArray[5];
			stDBDeviceRecord[0].iNumericalScale = (int)dtRecord.Rows[0].ItemArray[6];
			// Convert.ToUInt32 likewise converts from whatever numeric type the column holds, but
			// throws OverflowException when the value is negative.
			stDBDeviceRecord[0].uiStartPoint = Convert.ToUInt32(dtRecord.Rows[0].ItemArray[7]);
			stDBDeviceRecord[0].uiPoints = Convert.ToUInt32(dtRecord.Rows[0].ItemArray[8]);
			// These two columns are unboxed directly as double, so they must already hold Double;
			// a Single or Decimal value throws InvalidCastException.
			stDBDeviceRecord[0].dConstStartPoint = (double)dtRecord.Rows[0].ItemArray[9];
			stDBDeviceRecord[0].dConstPoints = (double)dtRecord.Rows[0].ItemArray[10];
			stDBDeviceRecord[0].uiMaxPoints = Convert.ToUInt32(dtRecord.Rows[0].ItemArray[11]);
			// Columns 12 to 27 are each unboxed as bool, one flag per column, so an integer or
			// DBNull in any of them throws. Fields assigned before the failing column keep their
			// new values.
			stDBDeviceRecord[0].bCommentAddition = (bool)dtRecord.Rows[0].ItemArray[12];
			stDBDeviceRecord[0].bIndexAddition = (bool)dtRecord.Rows[0].ItemArray[13];
			stDBDeviceRecord[0].bIndirect = (bool)dtRecord.Rows[0].ItemArray[14];
			stDBDeviceRecord[0].bStatusLatch = (bool)dtRecord.Rows[0].ItemArray[15];
			stDBDeviceRecord[0].bSamplingTrace = (bool)dtRecord.Rows[0].ItemArray[16];
			stDBDeviceRecord[0].bMonitor = (bool)dtRecord.Rows[0].ItemArray[17];
			stDBDeviceRecord[0].bTest = (bool)dtRecord.Rows[0].ItemArray[18];
			stDBDeviceRecord[0].bDeviceMemory = (bool)dtRecord.Rows[0].ItemArray[19];
			stDBDeviceRecord[0].bInitialValue = (bool)dtRecord.Rows[0].ItemArray[20];
			stDBDeviceRecord[0].bSwitchList = (bool)dtRecord.Rows[0].ItemArray[21];
			stDBDeviceRecord[0].bCoilList = (bool)dtRecord.Rows[0].ItemArray[22];
			stDBDeviceRecord[0].bDeviceList = (bool)dtRecord.Rows[0].ItemArray[23];
			stDBDeviceRecord[0].bModifyPoints = (bool)dtRecord.Rows[0].ItemArray[24];
			stDBDeviceRecord[0].bExtension = (bool)dtRecord.Rows[0].ItemArray[25];
			stDBDeviceRecord[0].bBitDesignation = (bool)dtRecord.Rows[0].ItemArray[26];
			stDBDeviceRecord[0].bDigitDesignation = (bool)dtRecord.Rows[0].ItemArray[27];

			return 0;
		}
		
		// デバイスコメント標準コメント情報を取得する
		public int GetSpDeviceCommentRecord(
			int iSpDeviceCommentID,				// [in]デバイスコメント標準コメントマスタID
			ref STESSTDBSPDEVICECOMMENTRECORD[] stDBSpDeviceCommentRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;										// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBSpDeviceCommentRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetSpDeviceCommentRecord(iSpDeviceCommentID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			// All three fields are read with ToString, so a DBNull in any column becomes an empty
			// string rather than an exception.
			stDBSpDeviceCommentRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBSpDeviceCommentRecord[0].szDeviceType = dtRecord.Rows[0].ItemArray[1].ToString();
			stDBSpDeviceCommentRecord[0].szComment = dtRecord.Rows[0].ItemArray[2].ToString();

			return 0;
		}
		
		// 標準パラメータ情報を取得する
		public int GetDefaultParameterRecord(
			int iDefaultParameterID,			// [in]標準パラメータマスタID
			ref STESSTDBDEFPARAMRECORD[] stDBDefParamRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;									// 関数の戻り値
			// The byte data and its size arrive by different routes. The delegate writes the data
			// straight into the cDefaultParameterData field of element 0 through the ref argument,
			// while the table carries only the size in column 0. This is why the empty-array check
			// must come first: taking element 0 of an empty array would throw
			// IndexOutOfRangeException.
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBDefParamRecord.Length == 0)
				return 50593800;

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetDefaultParameterRecord(iDefaultParameterID, ref dtRecord, ref stDBDefParamRecord[0].cDefaultParameterData);
			// On failure this method returns at once and does not reset the data field it passed
			// by ref. iDefaultParameterSize is left untouched.
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			// The size is written only once a row has been found, so a 50593801 result leaves
			// iDefaultParameterSize at whatever value the caller supplied.
			stDBDefParamRecord[0].iDefaultParameterSize = (int)dtRecord.Rows[0].ItemArray[0];

			return 0;
		}
		
		// 命令マスタIDを取得する
		public int GetInstructionID(
			int iCpuID,								// CPU種別ID
			string szSearchKey1,					// 検索キーワード1
			string szSearchKey2,					// 検索キーワード2
			int iInstKindID,						// 命令種別
			int iInstClassID,						// 命令分類
			int iInstDetailClassID,					// 命令分類
			byte ucClassCode,						// 機種コード
			byte ucInstCode,						// 命令コード
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetInstructionID(iCpuID, szSearchKey1, szSearchKey2, iInstKindID, iInstClassID, iInstDetailClassID, ucClassCode, ucInstCode, ref dtRecordTable);
			// Eight filters, including two keyword strings and two byte codes, are forwarded
			// unchanged. The count and copy steps that follow match GetDefineID.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// Each row's column 0 ID and column 1 name are copied into the element with the
				// same index, keeping the delegate's row order.
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// 命令引数マスタIDを取得する
		public int GetInstructionArgID(
			int iInstructionID,						// 命令マスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetInstructionArgID(iInstructionID, ref dtRecordTable);
			// Only the instruction ID filters this lookup, and iCount reports the number of
			// argument rows found before any error check.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// 命令引数デバイスマスタIDを取得する
		public int GetInstructionArgDeviceID(
			int iInstructionArgID,					// 命令引数マスタ
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetInstructionArgDeviceID(iInstructionArgID, ref dtRecordTable);
			// Filtered by the instruction argument ID alone. As in the other ID lookups, zero rows
			// with a non-empty array returns 0 and writes nothing.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}

		// 命令マスタ情報を取得する
		public int GetInstructionRecord(
			int iInstructionID,				// [in]命令マスタID
			ref STESSTDBINSTRUCTIONRECORD[] stDBInstructionRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;										// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBInstructionRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetInstructionRecord(iInstructionID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			// Columns 0 to 8 of row 0 are read by position. The string fields use ToString, so
			// DBNull values become empty strings.
			stDBInstructionRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBInstructionRecord[0].iValidOperandCount = (int)dtRecord.Rows[0].ItemArray[1];
			stDBInstructionRecord[0].szInstructionCIass = dtRecord.Rows[0].ItemArray[2].ToString();
			stDBInstructionRecord[0].szDetailClass = dtRecord.Rows[0].ItemArray[3].ToString();
			stDBInstructionRecord[0].szTitle = dtRecord.Rows[0].ItemArray[4].ToString();
			stDBInstructionRecord[0].szComment = dtRecord.Rows[0].ItemArray[5].ToString();
			stDBInstructionRecord[0].bPulse = (bool)dtRecord.Rows[0].ItemArray[6];
			// The two codes go through Convert.ToByte, which throws OverflowException for a stored
			// value outside 0 to 255. GetInstructionRecordEx instead substitutes 255 in that case.
			stDBInstructionRecord[0].uClassCode = Convert.ToByte(dtRecord.Rows[0].ItemArray[7]);
			stDBInstructionRecord[0].uInstCode = Convert.ToByte(dtRecord.Rows[0].ItemArray[8]);			
			
			return 0;
		}
		
		// 命令引数マスタ情報を取得する
		public int GetInstructionArgRecord(
			int iInstructionArgID,				// [in]命令引数マスタID
			ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;										// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBInstructinArgRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetInstructionArgRecord(iInstructionArgID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			// This record has three fields: the argument number unboxed as Int32 from column 0,
			// then the data kind and data type as strings.
			stDBInstructinArgRecord[0].iArgNumber = (int)dtRecord.Rows[0].ItemArray[0];
			stDBInstructinArgRecord[0].szDataKind = dtRecord.Rows[0].ItemArray[1].ToString();
			stDBInstructinArgRecord[0].szDataType = dtRecord.Rows[0].ItemArray[2].ToString();

			return 0;
		}

		// 接続マスタPC側IFマスタIDを取得する
		public int GetPcIFID(
			string szCpuSeries,						// CPUシリーズ
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetPcIFID(szCpuSeries, ref dtRecordTable);
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
			{
				// The delegate's status 50593804 is turned into 50593801, the value this class
				// returns elsewhere when no record is found. Every other nonzero status passes
				// through unchanged. For example, if 50593804 arrives with an empty table, the
				// caller sees 50593801 and iCount 0.
				if (50593804 == ErrorCode)
				{
					return 50593801;
				}
				else
				{
					return ErrorCode;
				}
			}

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// 接続マスタPLC側IFマスタIDを取得する
		public int GetPlcIFID(
			string szCpuSeries,						// CPuシリーズ
			int iPcIFID,							// PC側IFマスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetPlcIFID(szCpuSeries, iPcIFID, ref dtRecordTable);
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
			{
				// Same status mapping as GetPcIFID. The PC-side IF ID is passed as a filter
				// together with the CPU series name.
				if (50593804 == ErrorCode)
				{
					return 50593801;
				}
				else
				{
					return ErrorCode;
				}
			}

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// 接続マスタマスタIDを取得する
		public int GetConnectIFID(
			string szCpuSeries,						// CPuシリーズ
			int iPcIFID,							// PC側IFマスタID
			int iPlcIFID,							// PLC側IFマスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetConnectIFID(szCpuSeries, iPcIFID, iPlcIFID, ref dtRecordTable);
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
			{
				// Applies the same 50593804 to 50593801 mapping. The 50593800 short-array status
				// is produced here after the delegate has returned successfully, never by the
				// mapping.
				if (50593804 == ErrorCode)
				{
					return 50593801;
				}
				else
				{
					return ErrorCode;
				}
			}

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}

		// シングルネットワークマスタIDを取得する
		public int GetSingleNetworkID(
			string szCpuSeries,				// CPUシリーズ [PLC間の場合はサブシステム側のCPUシリーズ]
			int iConnectIFID,				// 接続マスタID 
			int iCpuSeriesID,				// CPUシリーズID [PLC間の場合はサブシステム側のCPUシリーズ]
			out int iCount,					// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable	// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetSingleNetworkID(szCpuSeries, iConnectIFID, iCpuSeriesID, ref dtRecordTable);
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
			{
				// Mapped as in the other connection lookups. The series name and series ID refer
				// to the sub-system side for PLC-to-PLC connections, per the parameter comments.
				if (50593804 == ErrorCode)
				{
					return 50593801;
				}
				else
				{
					return ErrorCode;
				}
			}

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// マルチネットワークマスタIDを取得する
		public int GetMixedNetworkID(
			string szCpuSeries,				// CPUシリーズ [PLC間の場合はサブシステム側のCPUシリーズ]
			int iConnectIFID,				// 接続マスタID 
			int iCpuSeriesID,				// CPUシリーズID [PLC間の場合はサブシステム側のCPUシリーズ]
			out int iCount,					// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable	// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetMixedNetworkID(szCpuSeries, iConnectIFID, iCpuSeriesID, ref dtRecordTable);
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
			{
				// Identical flow to GetSingleNetworkID: the same three filters, the same status
				// mapping and the same ID/name copy, differing only in the delegate method called.
				if (50593804 == ErrorCode)
				{
					return 50593801;
				}
				else
				{
					return ErrorCode;
				}
			}

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// 他局接続ポート番号マスタIDを取得する
		public int GetOtherStationID(
			string szCpuSeries,				// CPUシリーズ [PLC間の場合はサブシステム側のCPUシリーズ]
			int iConnectIFID,				// 接続マスタID 
			int iCpuSeriesID,				// CPUシリーズID [PLC間の場合はサブシステム側のCPUシリーズ]
			int iViaNetworkID,				// 同一局ネットワーク番号(@1:接続局から同一局ネットワーク番号を指定、pc<-pc間接続の場合は0 @2:制御局(受信局)から同一局ネットワーク番号を指定)
			out int iCount,					// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable	// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetOtherStationID(szCpuSeries, iConnectIFID, iCpuSeriesID, iViaNetworkID, ref dtRecordTable);
			// iCount is set before the mapping below, so a mapped 50593801 still reports the
			// table's row count.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
			{
				// Maps 50593804 to 50593801 like the other connection lookups. iViaNetworkID is
				// forwarded with no check here; per its comment, it is 0 for a PC-to-PC
				// connection.
				if (50593804 == ErrorCode)
				{
					return 50593801;
				}
				else
				{
					return ErrorCode;
				}
			}

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// CPU異常マスタIDを取得する
		public int GetCpuErrorID(
			int iCpuID,						// CPU種別ID
			int iCode,						// コード
			out int iCount,					// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable	// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetCpuErrorID(iCpuID, iCode, ref dtRecordTable);
			// The CPU ID and the code are both forwarded as filters. Unlike the connection
			// lookups, nonzero statuses from the delegate are returned without any mapping.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// SPUニットエラーマスタIDを取得する
		public int GetSpUnitErrorID(
			int iSpUnitID,						// SPUニット種別ID
			int iCode,							// コード(負数不可)
			out int iCount,						// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable	// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetSpUnitErrorID(iSpUnitID, iCode, ref dtRecordTable);
			// iCode is forwarded without any sign check in this method. The header note that it
			// must not be negative is a precondition on the caller.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// サーバーエラーマスタIDを取得する
		public int GetServerErrorID(
			int iServerID,						// サーバーID
			int iCode,							// コード
			out int iCount,						// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable	// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetServerErrorID(iServerID, iCode, ref dtRecordTable);
			// Server ID and code are forwarded as filters, and the status is returned unmapped.
			// The count and copy steps are the same as in GetDefineID.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// CPUエラー情報を取得する
		public int GetCpuErrorRecord(
			int iCpuErrorID,				// [in]CPU異常マスタID
			ref STESSTDBERRORRECORD[] stDBErrorRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord       = new DataTable();

			// 配列のサイズが0の場合
			if (stDBErrorRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetCpuErrorRecord(iCpuErrorID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			// Fills the STESSTDBERRORRECORD layout shared with GetSpUnitErrorRecord: the code as
			// Int32 from column 0, then the title, message and recovery text as strings.
			stDBErrorRecord[0].iCode = (int)dtRecord.Rows[0].ItemArray[0];
			stDBErrorRecord[0].szTitle = dtRecord.Rows[0].ItemArray[1].ToString();
			stDBErrorRecord[0].szMessage = dtRecord.Rows[0].ItemArray[2].ToString();
			stDBErrorRecord[0].szRecover = dtRecord.Rows[0].ItemArray[3].ToString();
			
			return 0;
		}
		
		// SPUニットエラー情報を取得する
		public int GetSpUnitErrorRecord(
			int iSpUnitErrorID,				// [in]SPUニットエラーマスタID
			ref STESSTDBERRORRECORD[] stDBErrorRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBErrorRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetSpUnitErrorRecord(iSpUnitErrorID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			// Uses the same record type and column order as GetCpuErrorRecord, so the two must
			// change together if that layout changes.
			stDBErrorRecord[0].iCode = (int)dtRecord.Rows[0].ItemArray[0];
			stDBErrorRecord[0].szTitle = dtRecord.Rows[0].ItemArray[1].ToString();
			stDBErrorRecord[0].szMessage = dtRecord.Rows[0].ItemArray[2].ToString();
			stDBErrorRecord[0].szRecover = dtRecord.Rows[0].ItemArray[3].ToString();
			
			return 0;
		}

		// サーバーエラーマスタ情報を取得する
		public int GetServerErrorRecord(
			int iServerErrorID,				// [in]サーバーエラーマスタID
			ref STESSTDBSERVERERRORRECORD[] stDBServerErrorRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBServerErrorRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetServerErrorRecord(iServerErrorID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			// The server record uses a different column order: server name first, then code and
			// class as Int32, then definition, message and recovery text.
			stDBServerErrorRecord[0].szServer = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBServerErrorRecord[0].iCode = (int)dtRecord.Rows[0].ItemArray[1];
			stDBServerErrorRecord[0].iClass = (int)dtRecord.Rows[0].ItemArray[2];
			stDBServerErrorRecord[0].szDefine = dtRecord.Rows[0].ItemArray[3].ToString();
			stDBServerErrorRecord[0].szMessage = dtRecord.Rows[0].ItemArray[4].ToString();
			stDBServerErrorRecord[0].szRecover = dtRecord.Rows[0].ItemArray[5].ToString();

			return 0;
		}

		// メモリマスタIDを取得する
		public int GetMemoryID(
			string szMemoryName,					// メモリ名称(検索キーワード)
			int iMemoryTypeID,						// メモリ種別ID
			int iCpuID,								// CPU種別ID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetMemoryID(szMemoryName, iMemoryTypeID, iCpuID, ref dtRecordTable);
			// The memory name, type ID and CPU ID are forwarded as filters. Rows come back as
			// ID/name pairs, with zero rows counting as success.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
            if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// ケーブルマスタIDを取得する
		public int GetCableID(
			string szCableName,						// ケーブル名称(検索キーワード)
			int iCableTypeID,						// ケーブル種別ID
			int iCpuID,								// CPU種別ID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetCableID(szCableName, iCableTypeID, iCpuID, ref dtRecordTable);
			// Same shape as GetMemoryID, with the cable name, cable type ID and CPU ID as filters.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
            if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// ベースマスタIDを取得する
		public int GetBaseID(
			string szBaseName,						// ベース名称(検索キーワード)
			int iBaseTypeID,						// ベース種別ID
			int iBuildingTypeID,					// 架設場所ID
			int iUnitCount,							// ユニット数(0:指定なし)
			int iCpuID,								// CPU種別ID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetBaseID(szBaseName, iBaseTypeID, iBuildingTypeID, iUnitCount, iCpuID, ref dtRecordTable);
			// iUnitCount is forwarded unchanged; by its comment, 0 means no unit-count filter. The
			// other four filters are forwarded unchanged too.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
            if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}

		// 電源マスタIDを取得する
		public int GetPowerID(
			string szPowerName,						// 電源名称(検索キーワード)
			int iInputElectricTypeID,				// 入力電源種別ID
			int iCpuID,								// CPU種別ID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetPowerID(szPowerName, iInputElectricTypeID, iCpuID, ref dtRecordTable);
			// Filtered by the power name, input type ID and CPU ID, and copied with the same
			// count-then-fill rules.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
            if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// メモリ情報を取得する
		public int GetMemoryRecord(
			int iMemoryID,					// [in]メモリマスタID
			ref STESSTDBMEMORYRECORD[] stDBMemoryRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBMemoryRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetMemoryRecord(iMemoryID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			stDBMemoryRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBMemoryRecord[0].szMemoryType = dtRecord.Rows[0].ItemArray[1].ToString();
			// The four size columns 2 to 5 are unboxed as Int32, so each must already hold Int32
			// in the table.
			stDBMemoryRecord[0].iRamSize = (int)dtRecord.Rows[0].ItemArray[2];
			stDBMemoryRecord[0].iRomSize = (int)dtRecord.Rows[0].ItemArray[3];
			stDBMemoryRecord[0].iRamFileSize = (int)dtRecord.Rows[0].ItemArray[4];
			stDBMemoryRecord[0].iRomFileSize = (int)dtRecord.Rows[0].ItemArray[5];

			return 0;
		}
		
		// ケーブル情報を取得する
		public int GetCableRecord(
			int iCableID,							// [in]ケーブルマスタ
			ref STESSTDBCABLERECORD[] stDBCableRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBCableRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetCableRecord(iCableID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			stDBCableRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBCableRecord[0].szCableType = dtRecord.Rows[0].ItemArray[1].ToString();
			// The length in column 2 must be Int32. The name and cable type are strings and
			// tolerate DBNull.
			stDBCableRecord[0].iLength = (int)dtRecord.Rows[0].ItemArray[2];

			return 0;
		}
		
		// ベース情報を取得する
		public int GetBaseRecord(
			int iBaseID,						// [in]ベースマスタID
			ref STESSTDBBASERECORD[] stDBBaseRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBBaseRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetBaseRecord(iBaseID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			stDBBaseRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBBaseRecord[0].szBaseType = dtRecord.Rows[0].ItemArray[1].ToString();
			// Column 2 must hold a bool and column 3 an Int32. In record lookups, column 0 is a
			// name rather than an ID.
			stDBBaseRecord[0].bExtension = (bool)dtRecord.Rows[0].ItemArray[2];
			stDBBaseRecord[0].iUnitCount = (int)dtRecord.Rows[0].ItemArray[3];

			return 0;
		}
		
		// 電源情報を取得する
		public int GetPowerRecord(
			int iPowerID,					// [in]電源マスタID
			ref STESSTDBPOWERRECORD[] stDBPowerRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBPowerRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetPowerRecord(iPowerID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			stDBPowerRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBPowerRecord[0].szInputElectricType = dtRecord.Rows[0].ItemArray[1].ToString();
			// The two current values are unboxed as Single, so each column must hold float; a
			// Double value throws InvalidCastException.
			stDBPowerRecord[0].sOutputElectricCurrent5V = (Single)dtRecord.Rows[0].ItemArray[2];
			stDBPowerRecord[0].sOutputElectricCurrent24V = (Single)dtRecord.Rows[0].ItemArray[3];

			return 0;
		}

		// SPユニットマスタIDを取得する
		public int GetSpUnitID(
			string szSpUnitName,					// SPユニット名称(検索キーワード)
			int iBuildingTypeID,					// 架設場所ID
			int iFunctionTypeID,					// 機能種別ID
			int iPoints,							// 点数(0:指定なし)
			int iCpuID,								// CPU種別ID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetSpUnitID(szSpUnitName, iBuildingTypeID, iFunctionTypeID, iPoints, iCpuID, ref dtRecordTable);
			// Five filters are forwarded, including iPoints, which by its comment is 0 when no
			// point count is wanted.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}
		
		// SPユニット情報を取得する
		public int GetSpUnitRecord(
			int iSpUnitID,						// [in]SPユニットマスタID
			ref STESSTDBSPUNITRECORD[] stDBSpUnitRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBSpUnitRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetSpUnitRecord(iSpUnitID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			// Row 0 supplies two strings followed by six Int32 columns, copied in order onto
			// element 0.
			stDBSpUnitRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBSpUnitRecord[0].szFunctionType = dtRecord.Rows[0].ItemArray[1].ToString();
			stDBSpUnitRecord[0].iPoints = (int)dtRecord.Rows[0].ItemArray[2];
			stDBSpUnitRecord[0].iSlots = (int)dtRecord.Rows[0].ItemArray[3];
			stDBSpUnitRecord[0].iVacantSlotPos = (int)dtRecord.Rows[0].ItemArray[4];
			stDBSpUnitRecord[0].iVacantSlotPoints = (int)dtRecord.Rows[0].ItemArray[5];
			// Columns 6 and 7 are also unboxed as Int32. A DBNull there throws after the earlier
			// fields of element 0 have already been written.
			stDBSpUnitRecord[0].iProperCode = (int)dtRecord.Rows[0].ItemArray[6];
			stDBSpUnitRecord[0].iCorrProperCode = (int)dtRecord.Rows[0].ItemArray[7];

			return 0;
		}

		// SPユニット再現デバイスコメントマスタID取得する
		public int GetIOCommentID(
 			int iSpUnitID,							// SPユニットマスタID
 			string szDeviceSymbol,				// デバイスシンボル
  			int iDeviceNumber,						// デバイス番号
 			out int iCount,							// 取得レコード数
 			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
 			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetIOCommentID(iSpUnitID, szDeviceSymbol, iDeviceNumber, ref dtRecordTable);
			// The SP unit ID, device symbol and device number are forwarded. The result rows are
			// copied as ID/name pairs.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}

		// メモリ再現コメントマスタIDを取得する
		public int GetMemoryCommentID(
			int iSpUnitID,							// SPユニットマスタID
			int iParentID,							// 親ID(メモリマスタIDまたは再現デバイスコメントマスタID)
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetMemoryCommentID(iSpUnitID, iParentID, ref dtRecordTable);
			// iParentID is forwarded as received; per its comment, it may be either a memory
			// master ID or an I/O comment master ID.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}

		// スイッチ再現コメントマスタIDを取得する
		public int GetSwitchCommentID(
			int iSpUnitID,							// SPユニットマスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetSwitchCommentID(iSpUnitID, ref dtRecordTable);
			// Filtered by the SP unit ID only, with the same count-then-fill rules as the other ID
			// lookups.
			iCount = dtRecordTable.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}

		// SPユニット再現デバイスコメント情報を取得する
		public int GetIOCommentRecord(
			int iSpUnitID,							// SPユニットマスタID
			int iIOCommentID,						// SPユニット再現デバイスコメントマスタID
			ref STESSTDBIOCOMMENTRECORD[] stDBIOCommentRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;										// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBIOCommentRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetIOCommentRecord(iSpUnitID, iIOCommentID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			// Both IDs are forwarded. The four fields use the same column order as each row in
			// GetAllIOCommentRecord.
			stDBIOCommentRecord[0].szDeviceSymbol = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBIOCommentRecord[0].iDeviceNumber = (int)dtRecord.Rows[0].ItemArray[1];
			stDBIOCommentRecord[0].szComment = dtRecord.Rows[0].ItemArray[2].ToString();
			stDBIOCommentRecord[0].bDeviceEnable = (bool)dtRecord.Rows[0].ItemArray[3];
			
			return 0;
		}
		
		// メモリ再現コメント情報を取得する
		public int GetMemoryCommentRecord(
			int iSpUnitID,							// SPユニットマスタID
			int iMemoryCommentID,					// メモリ再現コメントマスタID
			ref STESSTDBMEMORYCOMMENTRECORD[] stDBMemoryCommentRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;										// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBMemoryCommentRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetMemoryCommentRecord(iSpUnitID, iMemoryCommentID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			// Ten columns map onto element 0 in the same order GetAllMemoryCommentRecord uses for
			// each row, so the two mappings must change together.
			stDBMemoryCommentRecord[0].bEnd = (bool)dtRecord.Rows[0].ItemArray[0];
			stDBMemoryCommentRecord[0].iConstantID = (int)dtRecord.Rows[0].ItemArray[1];
			stDBMemoryCommentRecord[0].iCount = (int)dtRecord.Rows[0].ItemArray[2];
			stDBMemoryCommentRecord[0].iOffset = (int)dtRecord.Rows[0].ItemArray[3];
			stDBMemoryCommentRecord[0].iInitValue = (int)dtRecord.Rows[0].ItemArray[4];
			stDBMemoryCommentRecord[0].iAddressWord = (int)dtRecord.Rows[0].ItemArray[5];
			stDBMemoryCommentRecord[0].iAddressBit = (int)dtRecord.Rows[0].ItemArray[6];
			stDBMemoryCommentRecord[0].iLength = (int)dtRecord.Rows[0].ItemArray[7];
			stDBMemoryCommentRecord[0].szComment = dtRecord.Rows[0].ItemArray[8].ToString();
			stDBMemoryCommentRecord[0].szContent = dtRecord.Rows[0].ItemArray[9].ToString();

			return 0;
		}
		
		// スイッチ再現コメント情報を取得する
		public int GetSwitchCommentRecord(
			int iSpUnitID,							// SPユニットマスタID
			int iSwitchCommentID,					// スイッチ再現コメントマスタID
			ref STESSTDBSWITCHCOMMENTRECORD[] stDBSwithCommentRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBSwithCommentRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetSwitchCommentRecord(iSpUnitID, iSwitchCommentID, ref dtRecord);
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			// Seven columns map onto element 0 in the same order GetAllSwitchCommentRecord uses
			// for each row.
			stDBSwithCommentRecord[0].bEnd = (bool)dtRecord.Rows[0].ItemArray[0];
			stDBSwithCommentRecord[0].iConstantID = (int)dtRecord.Rows[0].ItemArray[1];
			stDBSwithCommentRecord[0].iInitValue = (int)dtRecord.Rows[0].ItemArray[2];
			stDBSwithCommentRecord[0].iSwitchNo = (int)dtRecord.Rows[0].ItemArray[3];
			stDBSwithCommentRecord[0].iSwitchBitNo = (int)dtRecord.Rows[0].ItemArray[4];
			stDBSwithCommentRecord[0].iLength = (int)dtRecord.Rows[0].ItemArray[5];
			stDBSwithCommentRecord[0].szComment = dtRecord.Rows[0].ItemArray[6].ToString();

			return 0;
		}

		// 全SPユニット再現デバイスコメント情報を取得する
		public int GetAllIOCommentRecord(
			int iSpUnitID,							// SPユニットマスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBIOCOMMENTRECORD[] stDBIOCommentRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();
			int				iIndex;

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetAllIOCommentRecord(iSpUnitID, ref dtRecord);
			// The checks here run in a different order from the other All methods. An empty result
			// returns 50593801 before the array is looked at, so even a count-only call gets
			// 50593801 with iCount 0.
			iCount = dtRecord.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			// 配列のサイズが0の場合
			if (stDBIOCommentRecord.Length == 0)
				return 0;

			// 配列のサイズが不足の場合
			if (stDBIOCommentRecord.Length < dtRecord.Rows.Count)
				return 50593800;
	
			// Each row is copied into the element at the same index, using the column layout of
			// GetIOCommentRecord.
			for (iIndex = 0; iIndex < dtRecord.Rows.Count; iIndex++)
			{
				// SPユニット再現デバイスコメント情報を取得する				
				stDBIOCommentRecord[iIndex].szDeviceSymbol = dtRecord.Rows[iIndex].ItemArray[0].ToString();
				stDBIOCommentRecord[iIndex].iDeviceNumber = (int)dtRecord.Rows[iIndex].ItemArray[1];
				stDBIOCommentRecord[iIndex].szComment = dtRecord.Rows[iIndex].ItemArray[2].ToString();
				stDBIOCommentRecord[iIndex].bDeviceEnable = (bool)dtRecord.Rows[iIndex].ItemArray[3];
			}

			return 0;
		}
		
		// 全メモリ再現コメント情報を取得する
		public int GetAllMemoryCommentRecord(
			int iSpUnitID,							// SPユニットマスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBMEMORYCOMMENTRECORD[] stDBMemoryCommentRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();
			int				iIndex;

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetAllMemoryCommentRecord(iSpUnitID, ref dtRecord);
			// Zero rows counts as success here. With an empty result, both a count-only call and a
			// fill call return 0 with iCount 0.
			iCount = dtRecord.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// 配列のサイズが0の場合
			if (stDBMemoryCommentRecord.Length == 0)
				return 0;

			// 配列のサイズが不足の場合
			if (stDBMemoryCommentRecord.Length < dtRecord.Rows.Count)
				return 50593800;
	
			// Every row is copied to the element at the same index, and the caller's array must be
			// at least as long as the row count.
			for (iIndex = 0; iIndex < dtRecord.Rows.Count; iIndex++)
			{
				// メモリ再現コメント情報を取得する				
				stDBMemoryCommentRecord[iIndex].bEnd = (bool)dtRecord.Rows[iIndex].ItemArray[0];
				stDBMemoryCommentRecord[iIndex].iConstantID = (int)dtRecord.Rows[iIndex].ItemArray[1];
				stDBMemoryCommentRecord[iIndex].iCount = (int)dtRecord.Rows[iIndex].ItemArray[2];
				stDBMemoryCommentRecord[iIndex].iOffset = (int)dtRecord.Rows[iIndex].ItemArray[3];
				stDBMemoryCommentRecord[iIndex].iInitValue = (int)dtRecord.Rows[iIndex].ItemArray[4];
				stDBMemoryCommentRecord[iIndex].iAddressWord = (int)dtRecord.Rows[iIndex].ItemArray[5];
				stDBMemoryCommentRecord[iIndex].iAddressBit = (int)dtRecord.Rows[iIndex].ItemArray[6];
				stDBMemoryCommentRecord[iIndex].iLength = (int)dtRecord.Rows[iIndex].ItemArray[7];
				stDBMemoryCommentRecord[iIndex].szComment = dtRecord.Rows[iIndex].ItemArray[8].ToString();
				stDBMemoryCommentRecord[iIndex].szContent = dtRecord.Rows[iIndex].ItemArray[9].ToString();
			}
			
			return 0;
		}
		
		// 全スイッチ再現コメント情報を取得する
		public int GetAllSwitchCommentRecord(
			int iSpUnitID,							// SPユニットマスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBSWITCHCOMMENTRECORD[] stDBSwithCommentRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();
			int				iIndex;

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetAllSwitchCommentRecord(iSpUnitID, ref dtRecord);
			// Follows the same order as GetAllMemoryCommentRecord: the delegate status first, then
			// count-only, then the length check.
			iCount = dtRecord.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;

			// 配列のサイズが0の場合
			if (stDBSwithCommentRecord.Length == 0)
				return 0;

			// 配列のサイズが不足の場合
			if (stDBSwithCommentRecord.Length < dtRecord.Rows.Count)
				return 50593800;

			// Seven columns are copied per row, matching GetSwitchCommentRecord.
			for (iIndex = 0; iIndex < dtRecord.Rows.Count; iIndex++)
			{
				// スイッチ再現コメント情報を取得する
				stDBSwithCommentRecord[iIndex].bEnd = (bool)dtRecord.Rows[iIndex].ItemArray[0];
				stDBSwithCommentRecord[iIndex].iConstantID = (int)dtRecord.Rows[iIndex].ItemArray[1];
				stDBSwithCommentRecord[iIndex].iInitValue = (int)dtRecord.Rows[iIndex].ItemArray[2];
				stDBSwithCommentRecord[iIndex].iSwitchNo = (int)dtRecord.Rows[iIndex].ItemArray[3];
				stDBSwithCommentRecord[iIndex].iSwitchBitNo = (int)dtRecord.Rows[iIndex].ItemArray[4];
				stDBSwithCommentRecord[iIndex].iLength = (int)dtRecord.Rows[iIndex].ItemArray[5];
				stDBSwithCommentRecord[iIndex].szComment = dtRecord.Rows[iIndex].ItemArray[6].ToString();
			}

			return 0;
		}
		
		// 命令一覧情報を取得する
		public int GetInstructionList(
			int iCpuID,								// CPU種別ID
			out int iCount,							// 取得レコード
			ref STESSTDBINSTRUCTIONLIST[] stDBInstructionList		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();
			int				iIndex;

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetInstructionList( iCpuID, ref dtRecord );
			// iCount is recorded before the status check, so a failed query still reports the
			// table's row count.
			iCount = dtRecord.Rows.Count;

			// DBの命令情報取得に失敗
			if ( ErrorCode != 0 )
			  return ErrorCode;

			// 配列のサイズが0の場合
			if( stDBInstructionList.Length == 0 )
			  // 件数取得のみの場合はここでリターン
			  return 0;

			// 配列のサイズが足りない場合
			if (stDBInstructionList.Length < dtRecord.Rows.Count)
			  return 50593800;
		  
			// Columns 2 to 5 hold integers that become flags, and only the value 1 gives true. For
			// example, a row with 1, 0, 1, 2 in those columns sets bLD and bSFCStep to true and
			// bIL and bSFCTran to false.
			for( iIndex=0; iIndex<dtRecord.Rows.Count; iIndex++ )
			{
			    // 命令マスタID
			    stDBInstructionList[iIndex].iID = (int)dtRecord.Rows[iIndex].ItemArray[0];
			    // 命令名称
			    stDBInstructionList[iIndex].szName = dtRecord.Rows[iIndex].ItemArray[1].ToString();
				// LD使用の有無
				stDBInstructionList[iIndex].bLD = ( (int)dtRecord.Rows[iIndex].ItemArray[2] == 1 ? true : false );
				// IL使用の有無
				stDBInstructionList[iIndex].bIL = ( (int)dtRecord.Rows[iIndex].ItemArray[3] == 1 ? true : false );
				// SFCステップ使用の有無
				stDBInstructionList[iIndex].bSFCStep = ( (int)dtRecord.Rows[iIndex].ItemArray[4] == 1 ? true : false );
				// SFC遷移条件使用の有無
				stDBInstructionList[iIndex].bSFCTran = ( (int)dtRecord.Rows[iIndex].ItemArray[5] == 1 ? true : false );
			}
			// ErrorCode is always 0 here, because any nonzero status was returned earlier.
			return ErrorCode;
		}

		// 命令情報を取得する
		public int GetInstructionInfo(
			int iCpuID,							// CPU種別ID
			int iInstructionID,						// 命令マスタID
			ref STESSTDBINSTRUCTIONINFO[] stDBInstructionInfo		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetInstructionInfo( iCpuID, iInstructionID, ref dtRecord );

			// DBの命令情報取得に失敗
			if( ErrorCode != 0 )
			  return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			// The caller must supply at least one element, since element 0 is written directly and
			// an empty array throws IndexOutOfRangeException. The class and detail class come back
			// here as Int32 values.
			stDBInstructionInfo[0].szName					= dtRecord.Rows[0].ItemArray[0].ToString();
			stDBInstructionInfo[0].iValidOperandCount		= (int)dtRecord.Rows[0].ItemArray[1];
			stDBInstructionInfo[0].iInstructionClass		= (int)dtRecord.Rows[0].ItemArray[2];
			stDBInstructionInfo[0].iDetailClass				= (int)dtRecord.Rows[0].ItemArray[3];
			stDBInstructionInfo[0].szTitle					= dtRecord.Rows[0].ItemArray[4].ToString();
			stDBInstructionInfo[0].szComment				= dtRecord.Rows[0].ItemArray[5].ToString();
			stDBInstructionInfo[0].bPulse					= (bool)dtRecord.Rows[0].ItemArray[6];

			return ErrorCode;
		}

		// 命令分類情報を取得する
		public int GetInstructionClassName(
			int iCpuID,							// CPU種別ID
			int iInstructionClassID,				// 命令分類ID
			out string szInstructionClassName			// [OUT]命令分類情報
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetInstructionClassName( iCpuID, iInstructionClassID, ref dtRecord );

			// DBの命令分類取得に失敗
			if ( ErrorCode != 0 )
			{
				// The out string must be assigned on every path, so each failure path leaves it
				// empty before returning.
				szInstructionClassName = "";
				return ErrorCode;
			}

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
			{
				// A missing row returns 50593801 with an empty name, the same result a caller gets
				// when the stored name itself is empty, so callers should check the status.
				szInstructionClassName = "";
				return 50593801;
			}

			// Only column 0 of row 0 is read; any other rows the delegate returns are ignored.
			szInstructionClassName = dtRecord.Rows[0].ItemArray[0].ToString();

			return ErrorCode;
		}

		// 命令詳細分類情報を取得する
		public int GetDetailClassName(
			int iCpuID,							// CPU種別ID
			int iDetailClassID,					// 命令詳細分類ID
			out string szDetailClassName			// [OUT]命令詳細分類情報
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetDetailClassName( iCpuID, iDetailClassID, ref dtRecord );

			// DBの命令詳細分類取得に失敗
			if ( ErrorCode != 0 )
			{
				// Follows the same pattern as GetInstructionClassName: an empty name on every
				// failure path.
				szDetailClassName = "";
				return ErrorCode;
			}

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
			{
				szDetailClassName = "";
				return 50593801;
			}

			// Reads column 0 of the first row only. A DBNull value becomes an empty string through
			// ToString.
			szDetailClassName = dtRecord.Rows[0].ItemArray[0].ToString();

			return ErrorCode;
		}

		// 命令マスタ情報を取得する(条件指定)
		public int GetAllInstructionRecord(
			int iCpuID,								// CPU種別ID
			string szSearchKey1,					// 検索キーワード1
			string szSearchKey2,					// 検索キーワード2
			int iInstKindID,						// 命令種別
			int iInstClassID,						// 命令分類
			int iInstDetailClassID,					// 命令分類
			int iClassCode,							// 機種コード
			int iInstCode,							// 命令コード
			out int iCount,							// 取得レコード件数
			ref STESSTDBINSTRUCTIONRECORDWITHID[] stDBInstructionRecordWithID	// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();
			int				iIndex;

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetAllInstructionRecord( iCpuID, szSearchKey1, szSearchKey2, iInstKindID, iInstClassID, iInstDetailClassID, iClassCode, iInstCode, ref dtRecord );
			// All eight filters are sent before the loop below reuses two of the parameters, so
			// the delegate sees the caller's original values.
			iCount = dtRecord.Rows.Count;

			// DBの命令情報取得に失敗
			if ( ErrorCode != 0 )
			  return ErrorCode;

			// 配列のサイズが0の場合
			if( stDBInstructionRecordWithID.Length == 0 )
			  // 件数取得のみの場合はここでリターン
			  return 0;

			// 配列のサイズが足りない場合
			if (stDBInstructionRecordWithID.Length < dtRecord.Rows.Count)
			  return 50593800;
		  
			// Columns 0 to 9 are copied per row. The string fields tolerate DBNull, while the
			// Int32 and bool columns do not.
			for( iIndex=0; iIndex<dtRecord.Rows.Count; iIndex++ )
			{
			    // 命令マスタID
			    stDBInstructionRecordWithID[iIndex].iInstructionID = (int)dtRecord.Rows[iIndex].ItemArray[0];
			    // 命令名称
			    stDBInstructionRecordWithID[iIndex].szName = dtRecord.Rows[iIndex].ItemArray[1].ToString();
				// 有効オペランド個数
				stDBInstructionRecordWithID[iIndex].iValidOperandCount = (int)dtRecord.Rows[iIndex].ItemArray[2];
				// 命令分類情報
				stDBInstructionRecordWithID[iIndex].szInstructionCIass = dtRecord.Rows[iIndex].ItemArray[3].ToString();
				// 命令詳細分類情報
				stDBInstructionRecordWithID[iIndex].szDetailClass= dtRecord.Rows[iIndex].ItemArray[4].ToString();
				// 命令記号
				stDBInstructionRecordWithID[iIndex].szTitle = dtRecord.Rows[iIndex].ItemArray[5].ToString();
				// 命令コメント
				stDBInstructionRecordWithID[iIndex].szComment = dtRecord.Rows[iIndex].ItemArray[6].ToString();
				// パルス属性の有無
				stDBInstructionRecordWithID[iIndex].bPulse = (bool)dtRecord.Rows[iIndex].ItemArray[7];
				// 機種コード
				stDBInstructionRecordWithID[iIndex].uClassCode = 255;
				// iClassCode and iInstCode are reused here as scratch variables. They were passed
				// by value, so the caller's copies do not change.
				iClassCode= (int)dtRecord.Rows[iIndex].ItemArray[8];
				// Only values from 0 to 255 fit the byte field; anything else keeps the 255 set
				// just above. For example, a stored code of 12 gives 12, while 300 or -1 gives
				// 255.
				if( 0 <= iClassCode && iClassCode <= 255 )
				{
				    stDBInstructionRecordWithID[iIndex].uClassCode = Convert.ToByte(iClassCode);
		        }
				// 命令コード
				stDBInstructionRecordWithID[iIndex].uInstCode = 255;
				// The instruction code gets the same 255 fallback as the class code, so an
				// out-of-range value never reaches Convert.ToByte and never throws.
				iInstCode= (int)dtRecord.Rows[iIndex].ItemArray[9];
				if( 0 <= iInstCode && iInstCode <= 255 )
				{
				    stDBInstructionRecordWithID[iIndex].uInstCode = Convert.ToByte(iInstCode);
		        }
			}
			return ErrorCode;
		}
		
		// 命令引数マスタ情報を取得する(条件指定)
		public int GetAllInstructionArgRecord(
			int iCpuID,								// CPU種別ID
			int iInstructionID,						// 命令マスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecord = new DataTable();
			int				iIndex;

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetAllInstructionArgRecord( iCpuID, iInstructionID, ref dtRecord );
			// The CPU ID and instruction ID are both forwarded. iCount is set before the status
			// check, as in the other list lookups.
			iCount = dtRecord.Rows.Count;
			
			// DBの命令引数情報取得に失敗
			if( ErrorCode != 0 )
			  return ErrorCode;
	  
			// 配列のサイズが0の場合
			if( stDBInstructinArgRecord.Length == 0 )
			  // 件数取得のみの場合はここでリターン
			  return 0;
		
			// 配列のサイズが足りない場合
			if (stDBInstructinArgRecord.Length < dtRecord.Rows.Count)
			  return 50593800;
		  
			// Each row's argument number, data kind and data type are copied in the same column
			// order as GetInstructionArgRecord.
			for( iIndex=0; iIndex<dtRecord.Rows.Count; iIndex++ )
			{
				// 引数番号
				stDBInstructinArgRecord[iIndex].iArgNumber = (int)dtRecord.Rows[iIndex].ItemArray[0];
				// データ種類
				stDBInstructinArgRecord[iIndex].szDataKind = dtRecord.Rows[iIndex].ItemArray[1].ToString();
				// データ型
				stDBInstructinArgRecord[iIndex].szDataType = dtRecord.Rows[iIndex].ItemArray[2].ToString();
			}
			return ErrorCode;
		}

		// 命令マスタ情報を取得する(一件のみ)
		public int GetInstructionRecordEx(
			int iCpuID,								// CPU種別ID
			int iInstructionID,				// [in]命令マスタID
			ref STESSTDBINSTRUCTIONRECORD[] stDBInstructionRecord		// [OUT]取得レコード
			)
		{
			// Unlike GetInstructionInfo, this method checks the array length before calling the
			// delegate.
			int				ErrorCode = 0;										// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if( stDBInstructionRecord.Length == 0 )
			  return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetInstructionRecordEx( iCpuID, iInstructionID, ref dtRecord );

			// データベース処理に失敗した場合
			if( ErrorCode != 0 )
			  return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			stDBInstructionRecord[0].szName = dtRecord.Rows[0].ItemArray[0].ToString();
			stDBInstructionRecord[0].iValidOperandCount = (int)dtRecord.Rows[0].ItemArray[1];
			stDBInstructionRecord[0].szInstructionCIass = dtRecord.Rows[0].ItemArray[2].ToString();
			stDBInstructionRecord[0].szDetailClass = dtRecord.Rows[0].ItemArray[3].ToString();
			stDBInstructionRecord[0].szTitle = dtRecord.Rows[0].ItemArray[4].ToString();
			stDBInstructionRecord[0].szComment = dtRecord.Rows[0].ItemArray[5].ToString();
			stDBInstructionRecord[0].bPulse = (bool)dtRecord.Rows[0].ItemArray[6];
			// 255 is written first and is replaced only by an in-range code, so an out-of-range
			// stored value is reported as 255 instead of throwing.
			stDBInstructionRecord[0].uClassCode = 255;
			int iClassCode = (int)dtRecord.Rows[0].ItemArray[7];
			if( 0 <= iClassCode && iClassCode <= 255 )
			  stDBInstructionRecord[0].uClassCode = Convert.ToByte(iClassCode);
			// The instruction code follows the same rule. For example, 255 itself is in range and
			// is stored as 255, so a caller cannot tell it apart from the fallback.
			stDBInstructionRecord[0].uInstCode = 255;
			int iInstCode = (int)dtRecord.Rows[0].ItemArray[8];
			if( 0 <= iInstCode && iInstCode <= 255 )
			  stDBInstructionRecord[0].uInstCode = Convert.ToByte(iInstCode);
		
			return ErrorCode;
		}
		
		// 命令引数マスタIDを取得する(一件のみ)
		public int GetInstructionArgIDEx(
			int iCpuID,								// CPU種別ID
			int iInstructionID,						// 命令マスタID
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetInstructionArgIDEx( iCpuID, iInstructionID, ref dtRecordTable);
			// Unlike GetInstructionArgID, the CPU ID is forwarded as well. The rest follows the
			// usual count-then-fill protocol.
			iCount = dtRecordTable.Rows.Count;

			// 命令引数の取得に失敗した場合
			if( ErrorCode != 0 )
			  return ErrorCode;


			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return ErrorCode;
		}
		
		// 命令引数マスタ情報を取得する(一件のみ)
		public int GetInstructionArgRecordEx(
			int iCpuID,								// CPU種別ID
			int iInstructionArgID,				// [in]命令引数マスタID
			ref STESSTDBINSTRUCTIONARGRECORD[] stDBInstructinArgRecord		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;										// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// 配列のサイズが0の場合
			if (stDBInstructinArgRecord.Length == 0)
				return 50593800;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetInstructionArgRecordEx(iCpuID, iInstructionArgID, ref dtRecord);

			// データベース処理に失敗した場合
			if(ErrorCode != 0 )
			  return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;
			
			// Writes the same three fields as GetInstructionArgRecord. The CPU ID is used only as
			// an extra filter passed to the delegate.
			stDBInstructinArgRecord[0].iArgNumber = (int)dtRecord.Rows[0].ItemArray[0];
			stDBInstructinArgRecord[0].szDataKind = dtRecord.Rows[0].ItemArray[1].ToString();
			stDBInstructinArgRecord[0].szDataType = dtRecord.Rows[0].ItemArray[2].ToString();

			return ErrorCode;
		}
		
		// 命令引数デバイスマスタIDを取得する
		public int GetInstructionArgDeviceIDEx(
			int iCpuID,								// CPU種別ID
			int iInstructionArgID,					// 命令引数マスタ
			out int iCount,							// 取得レコード数
			ref STESSTDBIDTABLE[] stDBIDTable		// [OUT]取得レコード
			)
		{
			int				ErrorCode = 0;
			DataTable		dtRecordTable = new DataTable();
			int				iIndex;

			// DB委譲
			ErrorCode = m_cProductDB2.GetInstructionArgDeviceIDEx( iCpuID, iInstructionArgID, ref dtRecordTable);
			// The CPU ID and argument ID are forwarded, and the rows are copied as ID/name pairs
			// with the usual length rules.
			iCount = dtRecordTable.Rows.Count;
		 
			// 命令引数デバイスの取得に失敗した場合
			if( ErrorCode != 0 )
			  return ErrorCode;

			// iCountの取得のみの場合はこの時点で終了
			if (stDBIDTable.Length == 0)
				return 0;
			
			// 配列のサイズが不足の場合
			if (stDBIDTable.Length < dtRecordTable.Rows.Count)
				return 50593800;
		
			// stDBIDTable配列にデータを格納する
			for (iIndex=0; iIndex<dtRecordTable.Rows.Count; iIndex++)
			{
				// IDを設定
				stDBIDTable[iIndex].lID = (int)dtRecordTable.Rows[iIndex].ItemArray[0];
				// Nameを設定
				stDBIDTable[iIndex].szName = dtRecordTable.Rows[iIndex].ItemArray[1].ToString();
			}

			return 0;
		}

		// 標準パラメータを取得する
		public int GetDefaultParameterData(
			int iDefaultParameterID,			// [in]標準パラメータマスタID
			out int iDefaultParameterSize,		// [OUT]標準設定データサイズ
			ref byte[] cDefaultParameterData	// [OUT]標準設定データ
			)
		{
			int				ErrorCode = 0;									// 関数の戻り値
			DataTable		dtRecord = new DataTable();

			// The size starts at 0 so the out parameter is set on every path; a failed call or a
			// missing row leaves it at 0.
			iDefaultParameterSize = 0;
		
			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetDefaultParameterRecord(iDefaultParameterID, ref dtRecord, ref cDefaultParameterData);
			// The byte array variable is passed by ref, so whatever array the delegate leaves in
			// it is what the caller sees afterwards, including on failure.
			if (ErrorCode != 0)
				return ErrorCode;

			// 対象レコードなし
			if (dtRecord.Rows.Count == 0)
				return 50593801;

			// 標準設定データサイズ
			iDefaultParameterSize = (int)dtRecord.Rows[0].ItemArray[0];
			
			return 0;
		}
		
		// SP共通データサンプルコメント情報を全て取得する
		public int GetAllSpUnitSampleCommentRecord(
			int iSpUnitID,							// [in]SPユニットマスタID
			out int iCount,							// [OUT]取得件数
			out int iSampleAxis,					// [OUT]軸サンプルコメント情報種類
			ref STESSTDBSPUNITSAMPLECOMMENTRECORD[] stDBSpUnitSampleCommentRecord		// [OUT]取得レコード
			)
		{
			int			ErrorCode = 0;
			int			iIndex;
			DataTable	dtRecord = new DataTable();

			// iSampleAxis must be assigned before it can be passed by ref, and this also gives it
			// 0 if the delegate does not write it.
			iSampleAxis = 0;

			// dllへDB委譲
			ErrorCode = m_cProductDB2.GetAllSpUnitSampleCommentRecord(iSpUnitID, ref iSampleAxis, ref dtRecord);
			// The row count is recorded before the status check. As in the other All methods, an
			// empty array makes this a count-only call.
			iCount = dtRecord.Rows.Count;
			if (ErrorCode != 0)
				return ErrorCode;
		
			// 配列のサイズが0の場合
			if (stDBSpUnitSampleCommentRecord.Length == 0)
				return 0;

			// 配列のサイズが不足の場合
			if (stDBSpUnitSampleCommentRecord.Length < dtRecord.Rows.Count)
				return 50593800;
	
			// Ten columns are copied per row: two bool flags, six Int32 values, then the device
			// name and comment as strings.
			for (iIndex = 0; iIndex < dtRecord.Rows.Count; iIndex++)
			{
				// SPユニットサンプルコメント情報を取得する				
				stDBSpUnitSampleCommentRecord[iIndex].bEnable = (bool)dtRecord.Rows[iIndex].ItemArray[0];
				stDBSpUnitSampleCommentRecord[iIndex].bAxisRepeat = (bool)dtRecord.Rows[iIndex].ItemArray[1];
				stDBSpUnitSampleCommentRecord[iIndex].iConstantID = (int)dtRecord.Rows[iIndex].ItemArray[2];
				stDBSpUnitSampleCommentRecord[iIndex].iCount = (int)dtRecord.Rows[iIndex].ItemArray[3];
				stDBSpUnitSampleCommentRecord[iIndex].iOffset = (int)dtRecord.Rows[iIndex].ItemArray[4];
				stDBSpUnitSampleCommentRecord[iIndex].iDeviceNo = (int)dtRecord.Rows[iIndex].ItemArray[5];
				stDBSpUnitSampleCommentRecord[iIndex].iAddressBit = (int)dtRecord.Rows[iIndex].ItemArray[6];
				stDBSpUnitSampleCommentRecord[iIndex].iAxisOffset = (int)dtRecord.Rows[iIndex].ItemArray[7];
				stDBSpUnitSampleCommentRecord[iIndex].szDeviceName = dtRecord.Rows[iIndex].ItemArray[8].ToString();
				stDBSpUnitSampleCommentRecord[iIndex].szComment = dtRecord.Rows[iIndex].ItemArray[9].ToString();
			}

			return 0;
		}
	}
}
