/*
 * Reads special-unit data from Special.mdb through one shared ECAccessDataBase. Each public method
 * fills lists of fields, tables, conditions and sort keys, has MakeSQLString turn them into a
 * query, and lets GetDataTable fill the caller's DataTable, returning that call's status. For each
 * unit, a D_SpUnit row holds a suffix for its IO, memory, switch and sample comment tables.
 * Private helpers read that suffix to build the data and link table names, and the comment queries
 * join those tables on the unit ID. Memory and sample results can have a DataCount of -1 replaced
 * by the unit's Axis value.
 */
using System;
using System.Data;
using System.Collections;

namespace BrireLin
{
	/// <summary>
	/// 特殊ユニットデータベースに関するクラスです。
	/// </summary>
	public class ECSpecialDataBase
	{
		///////////////////////////
		///// メンバ変数
		///////////////////////////
		/// <summary>
		/// データベースにアクセスするクラス
		/// </summary>
		protected ECAccessDataBase m_cAccessDataBase;


		/////////////////////////
		///// コンストラクタ
		/////////////////////////
		public ECSpecialDataBase(ref ECAccessDataBase cAccessDataBase)
		{
			// Only the reference is stored. The ref parameter is never reassigned, so the caller
			// and this object share the same access instance.
			m_cAccessDataBase = cAccessDataBase;
		}

		/////////////////////////
		///// パブリック メソッド
		/////////////////////////
		/// <summary>
		/// 指定された名称に該当するレコードを検索します。
		/// </summary>
		/// <param name="szSpUnitName">検索するユニット名称</param>
		/// <param name="iBuildingTypeID">検索する盤ID</param>
		/// <param name="iFunctionTypeID">検索するユニット機能ID</param>
		/// <param name="iPoints">検索する使用ポイント</param>
		/// <param name="iCpuID">検索するCPUID</param>
		/// <param name="dtDBIDTable">検索したレコードIDを格納するテーブル</param>
		public int GetSpUnitID(string szSpUnitName, int iBuildingTypeID, int iFunctionTypeID, int iPoints, int iCpuID, ref DataTable dtDBIDTable)
		{
			int		ret = 0;
			string	szSQLString = "";
			
			// These four lists feed MakeSQLString as selected columns, table entries, conditions
			// and sort keys. alSort stays empty in every method of this class.
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			// Only ID and Name are returned. Each filter below is added only when its argument is
			// non-zero or, for the name, non-empty, so a zero or empty argument adds no condition
			// for that column.
			alField.Add("D_SpUnit.ID");
			alField.Add("D_SpUnit.Name");
			alTable.Add("D_SpUnit");
			if (szSpUnitName.Length != 0)
			{
				// Single quotes are doubled so the name stays one literal; for example A'B becomes
				// 'A''B'.
				alCondition.Add("D_SpUnit.Name='" + szSpUnitName.Replace("'", "''") + "'");
			}
			if (iBuildingTypeID != 0)
			{
				alCondition.Add("D_SpUnit.BuildingTypeID=" + iBuildingTypeID.ToString());
			}
			if (iFunctionTypeID != 0)
			{
				alCondition.Add("D_SpUnit.FunctionTypeID=" + iFunctionTypeID.ToString());
			}
			if (iPoints != 0)
			{
				alCondition.Add("D_SpUnit.Points=" + iPoints.ToString());
			}
			// A non-zero CPU ID adds L_Cpu_SpUnit as a second table and links it through a
			// condition on SpUnitID, keeping only units tied to that CPU.
			if (iCpuID != 0)
			{
				alTable.Add("L_Cpu_SpUnit");
				alCondition.Add("L_Cpu_SpUnit.CpuID=" + iCpuID.ToString());
				alCondition.Add("D_SpUnit.ID=L_Cpu_SpUnit.SpUnitID");
			}

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtDBIDTable);

			return ret;
		}

		/// <summary>
		/// 特殊ユニットの仕様を取得する
		/// </summary>
		public int GetSpUnitRecord(int iSpUnitID, ref DataTable dtSpUnitTable)
		{
			// A zero unit ID returns 0x3040009 before any query is built.
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			alField.Add("D_SpUnit.Name");
			alField.Add("M_FunctionType.Name");
			alField.Add("D_SpUnit.Points");
			alField.Add("D_SpUnit.Slots");
			alField.Add("D_SpUnit.VacantSlotPos");
			alField.Add("D_SpUnit.VacantSlotPoints");
			alField.Add("D_SpUnit.ProperCode");
			alField.Add("D_SpUnit.CorrProperCode");
			// M_FunctionType is linked by condition so that the function type's name is returned
			// instead of its ID. A unit whose FunctionTypeID has no match there yields no row.
			alTable.Add("M_FunctionType");
			alTable.Add("D_SpUnit");

			alCondition.Add("D_SpUnit.ID=" + iSpUnitID.ToString());
			alCondition.Add("D_SpUnit.FunctionTypeID=M_FunctionType.ID");

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpUnitTable);

			return ret;
		}

		/// <summary>
		/// 特殊ユニットの名称レコードを取得する
		/// </summary>
		public int GetIOCommentID(int iSpUnitID, string szDeviceSymbol, int iDeviceNumber, ref DataTable dtDBIDTable)
		{
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}
			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szIOLinkTableName		= "";	// リンクテーブル名称
			string		szIODataTableName		= "";	// データテーブル名称

			// テーブル名称取得からの結果チェック
			ret = GetIOCommentTableName(iSpUnitID, ref szIOLinkTableName, ref szIODataTableName);
			// The table names come from the unit's D_SpUnit.IOCommentTable value. If that lookup
			// fails, its code is returned and no query is built.
			if (0 != ret)
			{
				return ret;
			}
	
			alField.Add(szIODataTableName + ".ID");
			alField.Add(szIODataTableName + ".Title");
			// The link table maps unit IDs to IO comment IDs, and the inner join keeps only the
			// comment rows linked to this unit.
			alTable.Add(szIODataTableName + " INNER JOIN " + szIOLinkTableName + " ON " + szIODataTableName + ".ID = " + szIOLinkTableName + ".IOCommentID");
			alCondition.Add(szIOLinkTableName + ".SpUnitID = " + iSpUnitID.ToString());
			// An empty or null symbol, and a device number of -1, each add no filter. Because the
			// number's wildcard is -1 rather than 0, device 0 can still be searched.
			if (szDeviceSymbol != "" && szDeviceSymbol != null)
			{
				alCondition.Add(szIODataTableName + ".DeviceSymbol = '" + szDeviceSymbol.Replace("'", "''") + "'");
			}
			if (iDeviceNumber != -1)
			{
				alCondition.Add(szIODataTableName + ".DeviceNo = " + iDeviceNumber.ToString());
			}

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtDBIDTable);

			return ret;
		}

		/// <summary>
		/// 特殊ユニットの名称レコードを取得する
		/// </summary>
		public int GetMemoryCommentID(int iSpUnitID, int iParentID, ref DataTable dtDBIDTable)
		{
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szMemoryLinkTableName	= "";	// リンクテーブル名称
			string		szMemoryDataTableName	= "";	// データテーブル名称

			// テーブル名称取得からの結果チェック
			ret = GetMemoryCommentTableName(iSpUnitID, ref szMemoryLinkTableName, ref szMemoryDataTableName);
			if (0 != ret)
			{
				return ret;
			}
	
			alField.Add(szMemoryDataTableName + ".ID");
			alField.Add(szMemoryDataTableName + ".Title");
			alTable.Add(szMemoryDataTableName + " INNER JOIN " + szMemoryLinkTableName + " ON " + szMemoryDataTableName + ".ID = " + szMemoryLinkTableName + ".MemoryCommentID");
			alCondition.Add(szMemoryLinkTableName + ".SpUnitID = " + iSpUnitID.ToString());
			// Unlike the IO and switch lookups, the parent ID is always applied, so a parent ID of
			// 0 matches only rows whose ParentID is 0.
			alCondition.Add(szMemoryDataTableName + ".ParentID = " + iParentID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtDBIDTable);

			return ret;
		}

		/// <summary>
		/// 特殊ユニットのスイッチ名称レコードを取得する
		/// </summary>
		public int GetSwitchCommentID(int iSpUnitID, ref DataTable dtDBIDTable)
		{
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}
			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szSwitchLinkTableName		= "";	// リンクテーブル名称
			string		szSwitchDataTableName		= "";	// データテーブル名称

			// テーブル名称取得からの結果チェック
			ret = GetSwitchCommentTableName(iSpUnitID, ref szSwitchLinkTableName, ref szSwitchDataTableName);
			if (0 != ret)
			{
				return ret;
			}
	
			alField.Add(szSwitchDataTableName + ".ID");
			alField.Add(szSwitchDataTableName + ".Title");
			alTable.Add(szSwitchDataTableName + " INNER JOIN " + szSwitchLinkTableName + " ON " + szSwitchDataTableName + ".ID = " + szSwitchLinkTableName + ".SwitchCommentID");
			// Only the unit link is used as a filter, so every switch comment linked to the unit
			// is returned.
			alCondition.Add(szSwitchLinkTableName + ".SpUnitID = " + iSpUnitID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtDBIDTable);

			return ret;
		}

		/// <summary>
		/// 特殊ユニットに対応するIO一覧のレコードを取得する
		/// </summary>
		/// <param name="iSpUnitID">特殊ユニットのID</param>
		/// <param name="iRecordID">IO一覧テーブルのレコードID</param>
		/// <param name="dtSpecialUnitTable">情報が返ってくるDataTable</param>
		public int GetIOCommentRecord(int iSpUnitID, int iRecordID , ref DataTable dtSpecialUnitTable)
		{
			// Here the record ID, not the unit ID, is checked for zero. The unit ID only chooses
			// the table: if it has no single D_SpUnit row, the name lookup returns 0x3040009.
			if (0 == iRecordID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szIOLinkTableName		= "";	// リンクテーブル名称
			string		szIODataTableName		= "";	// データテーブル名称

			// テーブル名称取得からの結果チェック
			ret = GetIOCommentTableName(iSpUnitID, ref szIOLinkTableName, ref szIODataTableName);
			if (0 != ret)
			{
				return ret;
			}
	
			alField.Add(szIODataTableName + ".DeviceSymbol");
			alField.Add(szIODataTableName + ".DeviceNo");
			alField.Add(szIODataTableName + ".Title");
			alField.Add(szIODataTableName + ".Enable");
			// The row is read by its own ID from the data table alone. No link table is joined, so
			// the row comes back whether or not it is linked to iSpUnitID.
			alTable.Add(szIODataTableName);
			alCondition.Add(szIODataTableName + ".ID=" + iRecordID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpecialUnitTable);

			return ret;
		}

		/// <summary>
		/// 特殊ユニットに対応するメモリ名称一覧のレコードを取得する
		/// </summary>
		/// <param name="iSpUnitID">特殊ユニットのID</param>
		/// <param name="iRecordID">メモリ名称一覧テーブルのレコードID</param>
		/// <param name="dtSpecialUnitTable">情報が返ってくるDataTable</param>
		public int GetMemoryCommentRecord(int iSpUnitID, int iRecordID , ref DataTable dtSpecialUnitTable)
		{
			if (0 == iRecordID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szMemoryLinkTableName	= "";	// リンクテーブル名称
			string		szMemoryDataTableName	= "";	// データテーブル名称

			// テーブル名称取得からの結果チェック
			ret = GetMemoryCommentTableName(iSpUnitID, ref szMemoryLinkTableName, ref szMemoryDataTableName);
			if (0 != ret)
			{
				return ret;
			}


			// The column order matters, because the Axis step below reads DataCount by position as
			// index 2.
			alField.Add(szMemoryDataTableName + ".EndFlag");
			alField.Add(szMemoryDataTableName + ".ID");
			alField.Add(szMemoryDataTableName + ".DataCount");
			alField.Add(szMemoryDataTableName + ".Offset");
			alField.Add(szMemoryDataTableName + ".InitValue");
			alField.Add(szMemoryDataTableName + ".AddressWord");
			alField.Add(szMemoryDataTableName + ".AddressBit");
			alField.Add(szMemoryDataTableName + ".DataWidth");
			alField.Add(szMemoryDataTableName + ".Title");
			alField.Add(szMemoryDataTableName + ".Content");
			alTable.Add(szMemoryDataTableName);
			alCondition.Add(szMemoryDataTableName + ".ID=" + iRecordID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpecialUnitTable);

			// 取得したレコードが固定長長の場合は、D_SpUnit.Axisから持ってくる
			if ( (dtSpecialUnitTable.Rows.Count==1) && ((int)dtSpecialUnitTable.Rows[0].ItemArray[2] == -1) )
			{
				// This block runs when exactly one row came back with a DataCount of -1. That
				// value is then taken from the unit's D_SpUnit.Axis, which a second query reads
				// into a fresh table.
				ArrayList	alFieldDummy		= new ArrayList();
				ArrayList	alTableDummy		= new ArrayList();
				ArrayList	alConditionDummy	= new ArrayList();
				ArrayList	alSortDummy			= new ArrayList();
				DataTable	AxisTable	= new DataTable();

				szSQLString =  "";
				alFieldDummy.Add("D_SpUnit.Axis");
				alTableDummy.Add("D_SpUnit");
				alConditionDummy.Add("D_SpUnit.ID=" + iSpUnitID.ToString());

				szSQLString = m_cAccessDataBase.MakeSQLString(alFieldDummy, alTableDummy, alConditionDummy, alSortDummy, false);
				// After this line, ret holds the second query's status, and that is what the
				// method returns.
				ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref AxisTable);
				// レコードが0〜1まで
				if (AxisTable.Rows.Count==1)
				{
					// The value is copied only when exactly one Axis row is found; otherwise
					// DataCount stays -1. For example, a DataCount of -1 with Axis 4 returns 4.
					// Unlike GetAllMemoryCommentRecord, an Axis of 0 is also copied.
					dtSpecialUnitTable.Rows[0][2] = (int)AxisTable.Rows[0].ItemArray[0];
				}
			}
			return ret;
		}

		/// <summary>
		/// 特殊ユニットのスイッチ対応一覧のレコードを取得する
		/// </summary>
		/// <param name="iSpUnitID">特殊ユニットのID</param>
		/// <param name="iRecordID">スイッチ対応一覧テーブルのレコードID</param>
		/// <param name="dtSpecialUnitTable">情報が返ってくるDataTable</param>
		public int GetSwitchCommentRecord(int iSpUnitID, int iRecordID , ref DataTable dtSpecialUnitTable)
		{
			if (0 == iRecordID)
			{
				return 0x3040009;
			}
			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szSwitchLinkTableName	= "";	// リンクテーブル名称
			string		szSwitchDataTableName	= "";	// データテーブル名称

			// テーブル名称取得からの結果チェック
			ret = GetSwitchCommentTableName(iSpUnitID, ref szSwitchLinkTableName, ref szSwitchDataTableName);
			if (0 != ret)
			{
				return ret;
			}

			// This follows the same pattern as the IO record lookup: the unit ID picks the
			// D_SwitchComment_ table, and the row is found by its own ID without the link table.
			alField.Add(szSwitchDataTableName + ".EndFlag");
			alField.Add(szSwitchDataTableName + ".ID");
			alField.Add(szSwitchDataTableName + ".InitValue");
			alField.Add(szSwitchDataTableName + ".SwitchNo");
			alField.Add(szSwitchDataTableName + ".SwitchBitNo");
			alField.Add(szSwitchDataTableName + ".DataWidth");
			alField.Add(szSwitchDataTableName + ".Title");
			alTable.Add(szSwitchDataTableName);
			alCondition.Add(szSwitchDataTableName + ".ID=" + iRecordID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpecialUnitTable);

			return ret;
		}

		/// <summary>
		/// IO一覧コメント一覧テーブルの指定特殊ユニットIDのレコードを全て取得する
		/// </summary>
		/// <param name="iSpUnitID">特殊ユニットのID</param>
		/// <param name="dtSpecialUnitTable">情報が返ってくるDataTable</param>
		public int GetAllIOCommentRecord(int iSpUnitID, ref DataTable dtSpecialUnitTable)
		{
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szIOLinkTableName		= "";	// リンクテーブル名称
			string		szIODataTableName		= "";	// データテーブル名称

			// テーブル名称取得からの結果チェック
			ret = GetIOCommentTableName(iSpUnitID, ref szIOLinkTableName, ref szIODataTableName);
			if (0 != ret)
			{
				return ret;
			}
	
			alField.Add(szIODataTableName + ".DeviceSymbol");
			alField.Add(szIODataTableName + ".DeviceNo");
			alField.Add(szIODataTableName + ".Title");
			alField.Add(szIODataTableName + ".Enable");
			// Returns the same four columns as GetIOCommentRecord, but for every IO comment linked
			// to the unit through the join.
			alTable.Add(szIODataTableName + " INNER JOIN " + szIOLinkTableName + " ON " + szIODataTableName + ".ID = " + szIOLinkTableName + ".IOCommentID");
			alCondition.Add(szIOLinkTableName + ".SpUnitID = " + iSpUnitID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpecialUnitTable);

			return ret;
		}

		/// <summary>
		/// メモリ名称一覧テーブルの指定特殊ユニットIDのレコードを全て取得する
		/// </summary>
		/// <param name="iSpUnitID">特殊ユニットのID</param>
		/// <param name="dtSpecialUnitTable">情報が返ってくるDataTable</param>
		public int GetAllMemoryCommentRecord(int iSpUnitID, ref DataTable dtSpecialUnitTable)
		{
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szMemoryLinkTableName	= "";	// リンクテーブル名称
			string		szMemoryDataTableName	= "";	// データテーブル名称

			DataTable	InfoTable;						// 特殊ユニット情報テーブル
			InfoTable		= new DataTable();

			// The full unit row is read here instead of calling GetMemoryCommentTableName, because
			// both the suffix (column 12, MemoryCommentTable) and Axis (column 9) are needed. The
			// call returns 0x3040009 unless exactly one row is found, so Rows[0] can be used
			// below.
			ret = LocalGetSpUnitRecord(iSpUnitID, ref InfoTable);
			if (0 != ret)
			{
				return ret;
			}

			// For example, a MemoryCommentTable value of 2 gives L_SpUnit_MemoryComment_2 and
			// D_MemoryComment_2.
			szMemoryLinkTableName = "L_SpUnit_MemoryComment_" + InfoTable.Rows[0].ItemArray[12].ToString();
			szMemoryDataTableName = "D_MemoryComment_" + InfoTable.Rows[0].ItemArray[12].ToString();


			alField.Add(szMemoryDataTableName + ".EndFlag");
			alField.Add(szMemoryDataTableName + ".ID");
			alField.Add(szMemoryDataTableName + ".DataCount");
			alField.Add(szMemoryDataTableName + ".Offset");
			alField.Add(szMemoryDataTableName + ".InitValue");
			alField.Add(szMemoryDataTableName + ".AddressWord");
			alField.Add(szMemoryDataTableName + ".AddressBit");
			alField.Add(szMemoryDataTableName + ".DataWidth");
			alField.Add(szMemoryDataTableName + ".Title");
			alField.Add(szMemoryDataTableName + ".Content");
			alTable.Add(szMemoryDataTableName + " INNER JOIN " + szMemoryLinkTableName + " ON " + szMemoryDataTableName + ".ID = " + szMemoryLinkTableName + ".MemoryCommentID");
			alCondition.Add(szMemoryLinkTableName + ".SpUnitID = " + iSpUnitID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpecialUnitTable);
			// If the main query fails, the method returns before any row is read or changed.
			if (0 != ret)
			{
				return ret;
			}

			// 特殊ユニット一覧に対応するメモリの共通情報をD_SpUnit.Axisからから移し替え

			if ((int)InfoTable.Rows[0].ItemArray[9] != 0)
			{
				// This step runs only when Axis is non-zero. Each row whose DataCount (column 2)
				// is -1 takes the Axis value; other rows keep their own count. The (int) unboxing
				// casts need both columns to come back as Int32.
				for (int i=0; i<dtSpecialUnitTable.Rows.Count;i++)
				{
					if((int)dtSpecialUnitTable.Rows[i].ItemArray[2] == -1){
						dtSpecialUnitTable.Rows[i][2] = (int)InfoTable.Rows[0].ItemArray[9];
					}
				}
			}

			return ret;
		
		}

		/// <summary>
		/// スイッチ番号対応一覧テーブルの指定特殊ユニットIDのレコードを全て取得する
		/// </summary>
		/// <param name="iSpUnitID">特殊ユニットのID</param>
		/// <param name="dtSpecialUnitTable">情報が返ってくるDataTable</param>
		public int GetAllSwitchCommentRecord(int iSpUnitID, ref DataTable dtSpecialUnitTable)
		{
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szSwitchLinkTableName		= "";	// リンクテーブル名称
			string		szSwitchDataTableName		= "";	// データテーブル名称

			// テーブル名称取得からの結果チェック
			ret = GetSwitchCommentTableName(iSpUnitID, ref szSwitchLinkTableName, ref szSwitchDataTableName);
			if (0 != ret)
			{
				return ret;
			}
	
			alField.Add(szSwitchDataTableName + ".EndFlag");
			alField.Add(szSwitchDataTableName + ".ID");
			alField.Add(szSwitchDataTableName + ".InitValue");
			alField.Add(szSwitchDataTableName + ".SwitchNo");
			alField.Add(szSwitchDataTableName + ".SwitchBitNo");
			alField.Add(szSwitchDataTableName + ".DataWidth");
			alField.Add(szSwitchDataTableName + ".Title");
			// Same columns as GetSwitchCommentRecord, but for every switch comment linked to the
			// unit through the join.
			alTable.Add(szSwitchDataTableName + " INNER JOIN " + szSwitchLinkTableName + " ON " + szSwitchDataTableName + ".ID = " + szSwitchLinkTableName + ".SwitchCommentID");
			alCondition.Add(szSwitchLinkTableName + ".SpUnitID = " + iSpUnitID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpecialUnitTable);

			return ret;
		}

		/// <summary>
		/// IO一覧コメントテーブル、IOリンクテーブルの名称を取得する
		/// </summary>
		private int GetIOCommentTableName(int iSpUnitID, ref string szLinkTableName, ref string szDataTableName)
		{
			string	szSQLString = "";

			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();
			DataTable	dtTempNameTable;

			dtTempNameTable = new DataTable();
			// Only the suffix column is read for the unit. The result depends on the row count
			// alone, not on GetDataTable's return value.
			alField.Add("D_SpUnit.IOCommentTable");
			alTable.Add("D_SpUnit");
			alCondition.Add("D_SpUnit.ID=" + iSpUnitID.ToString());
			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtTempNameTable);
			if (dtTempNameTable.Rows.Count == 1)
			{
				// For example, an IOCommentTable value of 3 gives L_SpUnit_IOComment_3 and
				// D_IOComment_3.
				szLinkTableName = "L_SpUnit_IOComment_" + dtTempNameTable.Rows[0].ItemArray[0].ToString();
				szDataTableName = "D_IOComment_" + dtTempNameTable.Rows[0].ItemArray[0].ToString();
			}
			else
			{
				// Zero rows or more than one row clear both names and return 0x3040009, which
				// every caller passes straight back.
				szLinkTableName = "";
				szDataTableName = "";
				return 0x3040009;
			}
			return 0;
		}
		
		/// <summary>
		/// メモリ名称テーブル、メモリ名称リンクテーブルの名称を取得する
		/// </summary>
		private int GetMemoryCommentTableName(int iSpUnitID, ref string szLinkTableName, ref string szDataTableName)
		{
			string	szSQLString = "";

			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();
			DataTable	dtTempNameTable;

			dtTempNameTable = new DataTable();
			// Same steps as the IO name lookup, but reading MemoryCommentTable and building the
			// MemoryComment table names.
			alField.Add("D_SpUnit.MemoryCommentTable");
			alTable.Add("D_SpUnit");
			alCondition.Add("D_SpUnit.ID=" + iSpUnitID.ToString());
			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtTempNameTable);

			if (dtTempNameTable.Rows.Count == 1)
			{
				szLinkTableName = "L_SpUnit_MemoryComment_" + dtTempNameTable.Rows[0].ItemArray[0].ToString();
				szDataTableName = "D_MemoryComment_" + dtTempNameTable.Rows[0].ItemArray[0].ToString();
			}
			else
			{
				szLinkTableName = "";
				szDataTableName = "";
				return 0x3040009;
			}
			return 0;
		}

		/// <summary>
		/// スイッチ名称テーブル、スイッチ名称リンクテーブルの名称を取得する
		/// </summary>
		private int GetSwitchCommentTableName(int iSpUnitID, ref string szLinkTableName, ref string szDataTableName)
		{
			string	szSQLString = "";

			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();
			DataTable	dtTempNameTable;

			dtTempNameTable = new DataTable();
			// Same steps as the IO name lookup, but reading SwitchCommentTable and building the
			// SwitchComment table names.
			alField.Add("D_SpUnit.SwitchCommentTable");
			alTable.Add("D_SpUnit");
			alCondition.Add("D_SpUnit.ID=" + iSpUnitID.ToString());
			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtTempNameTable);

			if (dtTempNameTable.Rows.Count == 1)
			{
				szLinkTableName = "L_SpUnit_SwitchComment_" + dtTempNameTable.Rows[0].ItemArray[0].ToString();
				szDataTableName = "D_SwitchComment_" + dtTempNameTable.Rows[0].ItemArray[0].ToString();
			}
			else
			{
				szLinkTableName = "";
				szDataTableName = "";
				return 0x3040009;
			}
			return 0;
		}

		/// <summary>
		/// 特殊ユニットの仕様を取得する
		/// </summary>
		private int LocalGetSpUnitRecord(int iSpUnitID, ref DataTable dtSpUnitTable)
		{
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();


			// Callers read these columns by position: 9 is Axis, 12 MemoryCommentTable, 13
			// SampleCommentTable and 14 SampleCommetLoopCount. Adding or reordering fields shifts
			// those indexes.
			alField.Add("D_SpUnit.Name");
			alField.Add("D_SpUnit.BuildingTypeID");
			alField.Add("D_SpUnit.Points");
			alField.Add("D_SpUnit.Slots");
			alField.Add("D_SpUnit.VacantSlotPos");
			alField.Add("D_SpUnit.VacantSlotPoints");
			alField.Add("D_SpUnit.ProperCode");
			alField.Add("D_SpUnit.CorrProperCode");
			alField.Add("D_SpUnit.FunctionTypeID");
			alField.Add("D_SpUnit.Axis");
			alField.Add("D_SpUnit.IOCommentTable");
			alField.Add("D_SpUnit.SwitchCommentTable");
			alField.Add("D_SpUnit.MemoryCommentTable");
			alField.Add("D_SpUnit.SampleCommentTable");
			alField.Add("D_SpUnit.SampleCommetLoopCount");
			alTable.Add("D_SpUnit");
			alCondition.Add("D_SpUnit.ID=" + iSpUnitID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpUnitTable);

			// Anything other than exactly one row returns 0x3040009, so callers can index Rows[0]
			// safely. Otherwise the query's own status is returned.
			if(dtSpUnitTable.Rows.Count != 1)
			{
				return 0x3040009;
			}

			return ret;
		}

		/// <summary>
		/// 指定特殊ユニットに対応するサンプラコメント一覧に登録されている情報を
		/// 特殊ユニットのIDをキーに全て検索する。
		/// </summary>
		public int GetAllSpUnitSampleCommentRecord(int iSpUnitID, ref int iSampleAxis, ref DataTable dtSpecialUnitTable)
		{
			// A zero unit ID is refused with 0x3040009 before any query, and iSampleAxis is left
			// unchanged.
			if (0 == iSpUnitID)
			{
				return 0x3040009;
			}

			int		ret = 0;
			int		i	= 0;
			string	szSQLString = "";
			
			ArrayList	alField		= new ArrayList();
			ArrayList	alTable		= new ArrayList();
			ArrayList	alCondition	= new ArrayList();
			ArrayList	alSort		= new ArrayList();

			string		szSampleLinkTableName		= "";	// リンクテーブル名称
			string		szSampleDataTableName		= "";	// データテーブル名称


			DataTable	InfoTable;						// 特殊ユニット情報テーブル
			InfoTable		= new DataTable();

			ret = LocalGetSpUnitRecord(iSpUnitID, ref InfoTable);
			if (ret != 0)
			{
				return ret;
			}

			// The table suffix comes from column 13. String concatenation turns the object into
			// text, the same way ToString does in the memory method; for example, a value of 5
			// gives D_SampleComment_5.
			szSampleLinkTableName = "L_SpUnit_SampleComment_" + InfoTable.Rows[0].ItemArray[13];
			szSampleDataTableName = "D_SampleComment_" + InfoTable.Rows[0].ItemArray[13];

			// DataCount is the fourth field (index 3), which the Axis step below reads by
			// position.
			alField.Add(szSampleDataTableName + ".Enable");
			alField.Add(szSampleDataTableName + ".AxisRepeat");
			alField.Add(szSampleDataTableName + ".ID");
			alField.Add(szSampleDataTableName + ".DataCount");
			alField.Add(szSampleDataTableName + ".Offset");
			alField.Add(szSampleDataTableName + ".DeviceNo");
			alField.Add(szSampleDataTableName + ".AddressBit");
			alField.Add(szSampleDataTableName + ".AxisOffset");
			alField.Add(szSampleDataTableName + ".DeviceName");
			alField.Add(szSampleDataTableName + ".Comment");
			alTable.Add(szSampleDataTableName + " INNER JOIN " + szSampleLinkTableName + " ON " + szSampleDataTableName + ".ID = " + szSampleLinkTableName + ".SampleCommentID");
			alCondition.Add(szSampleLinkTableName + ".SpUnitID = " + iSpUnitID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(alField, alTable, alCondition, alSort, false);
			ret = m_cAccessDataBase.GetDataTable("Special.mdb", true, szSQLString, ref dtSpecialUnitTable);

			if (ret != 0)
			{
				return ret;
			}

			// 固定長かつ割り込みありの場合は、共通情報を再セットする。
			// 特殊ユニット一覧に対応するメモリの共通情報をD_SpUnit.Axisからから移し替え

			if (Convert.ToInt32(InfoTable.Rows[0].ItemArray[9]) != 0)
			{
				// When Axis is non-zero, each row whose DataCount is -1 takes the Axis value.
				// Convert.ToInt32 accepts any numeric column type here, unlike the (int) casts in
				// the memory methods.
				for (i=0; i<dtSpecialUnitTable.Rows.Count;i++)
				{
					if (Convert.ToInt32(dtSpecialUnitTable.Rows[i].ItemArray[3]) == -1){
						dtSpecialUnitTable.Rows[i][3] = Convert.ToInt32(InfoTable.Rows[0].ItemArray[9]);
					}
				}
			}
			// iSampleAxis is set from column 14 only on this success path. Every earlier return
			// leaves the caller's value as it was.
			iSampleAxis = Convert.ToInt32(InfoTable.Rows[0].ItemArray[14]);
			return ret;
		
		}
	}
}
