/*
 * Looks up error details in Error.mdb for CPU units, special units and servers, in two steps. The
 * ID lookups return ID and title rows that match a unit ID and/or a diagnostic code. The record
 * lookups then fetch the full detail row for one of those IDs. Every method fills column, table,
 * condition and order lists and passes them to the shared access object's MakeSQLString. It then
 * runs the resulting SQL through GetDataTable and hands back that call's return code unchanged.
 */
using System.Data;
using System.Collections;

namespace BrireLin
{
	public class ECErrorDataBase
	{
		/// <summary>
		/// This is the only state the class keeps. It is set once in the constructor, and every
		/// query dereferences it, so it must not be null.
		/// </summary>
		protected ECAccessDataBase		m_cAccessDataBase;

		public ECErrorDataBase( ref ECAccessDataBase cAccessDataBase )
		{
			m_cAccessDataBase		= cAccessDataBase;
		}

		/*************************************************************************
	
			線別機能名	:	ｴﾗｰ詳細IDを探す
	
			機能		:	指定のCPUと診断コードからｴﾗｰ詳細IDを探す
	
			返り値		:	
						int ： ﾘﾀｰﾝｺｰﾄﾞ
	
			引数		:
						int					iCpuID			  [In]  CpuのID
						int					iCode			  [In]  診断コード
						System.Data.DataTable
											dtDBIDTable		  [Out] 見つかったｴﾗｰ詳細IDのﾃｰﾌﾞﾙ

		**************************************************************************/
		public int GetCpuErrorID( int iCpuID, int iCode, ref DataTable dtDBIDTable )
		{
			int			iRetCode		= ECDefine.ESDB2_PRODUCT_SUCCESS;
			string		strSql			= "";
			ArrayList	alColumn		= new ArrayList(); 
			ArrayList	alFrom			= new ArrayList();
			ArrayList	alWhere			= new ArrayList();
			ArrayList	alOrder			= new ArrayList();

			alColumn.Add( "D_CpuError.ID" );
			alColumn.Add( "D_CpuError.Title" );

			alFrom.Add( "D_CpuError" );
			alFrom.Add( "L_Cpu_CpuError" );

			// A zero CPU ID drops this filter. For example, iCpuID 0 with iCode 5 matches code '5'
			// errors for every CPU.
			if( iCpuID != ECDefine.ESSTDB_NOTSPECIFY )
			{
				alWhere.Add( "L_Cpu_CpuError.CpuID=" + iCpuID.ToString() );
			}
			if( iCode != ECDefine.ESSTDB_NOTSPECIFY )
			{
				// The code is written as a quoted text literal, whereas the IDs are written
				// unquoted. For example, iCode 1234 yields D_CpuError.Code='1234'.
				alWhere.Add( "D_CpuError.Code='" + iCode.ToString() + "'" );
			}
			// This join condition is added even when both filters are skipped. It ties each error
			// row to its link rows, so the condition list is never empty here.
			alWhere.Add( "D_CpuError.ID=L_Cpu_CpuError.CpuErrorID" );

			// The order list stays empty, so no sort order is requested and row order is left to
			// the database.
			strSql			= m_cAccessDataBase.MakeSQLString( alColumn, alFrom, alWhere, alOrder, false );
			// The result table comes back through the ref parameter. The return code from
			// GetDataTable is passed straight to the caller.
			iRetCode		= m_cAccessDataBase.GetDataTable( "Error.mdb" ,true ,strSql ,ref dtDBIDTable );

			return( iRetCode );
		}
		/*************************************************************************
	
			線別機能名	: ｽﾍﾟｼｬﾙﾕﾆｯﾄｴﾗｰ詳細IDを探す
	
			機能	:	指定のｽﾍﾟｼｬﾙﾕﾆｯﾄと診断コードから
						ｽﾍﾟｼｬﾙﾕﾆｯﾄのｴﾗｰ詳細IDを探す
	
			返り値		:	
						int ： ﾘﾀｰﾝｺｰﾄﾞ
	
			引数		:
						int					iSpUnitID		  [In]  ｽﾍﾟｼｬﾙﾕﾆｯﾄのID
						int					iCode			  [In]  診断コード
						System.Data.DataTable
											dtDBIDTable		  [Out] 見つかったｴﾗｰ詳細IDのﾃｰﾌﾞﾙ

		**************************************************************************/
		public int GetSpUnitErrorID( int iSpUnitID, int iCode, ref DataTable dtDBIDTable )
		{
			int			iRetCode		= ECDefine.ESDB2_PRODUCT_SUCCESS;
			string		strSql			= "";
			ArrayList	alColumn		= new ArrayList(); 
			ArrayList	alFrom			= new ArrayList();
			ArrayList	alWhere			= new ArrayList();
			ArrayList	alOrder			= new ArrayList();

			alColumn.Add( "D_SpUnitError.ID" );
			alColumn.Add( "D_SpUnitError.Title" );

			alFrom.Add( "D_SpUnitError" );
			alFrom.Add( "L_SpUnit_SpUnitError" );

			if( iSpUnitID != ECDefine.ESSTDB_NOTSPECIFY )
			{
				// This works the same way as the CPU lookup, but it filters on the special-unit
				// link table, where a zero unit ID drops the filter.
				alWhere.Add( "L_SpUnit_SpUnitError.SpUnitID=" + iSpUnitID.ToString() );
			}
			if( iCode != ECDefine.ESSTDB_NOTSPECIFY )
			{
				alWhere.Add( "D_SpUnitError.Code='" + iCode.ToString() + "'" );
			}
			// This join condition is added unconditionally and pairs each special-unit error with
			// its link rows.
			alWhere.Add( "D_SpUnitError.ID=L_SpUnit_SpUnitError.SpUnitErrorID" );

			strSql			= m_cAccessDataBase.MakeSQLString( alColumn, alFrom, alWhere, alOrder, false );
			iRetCode		= m_cAccessDataBase.GetDataTable( "Error.mdb" ,true ,strSql ,ref dtDBIDTable );

			return( iRetCode );
		}
		/*************************************************************************
	
			線別機能名	:	ｴﾗｰ詳細IDを探す
	
			機能		:	指定のｻｰﾊﾞと診断コードからｴﾗｰ詳細IDを探す
	
			返り値		:	
						int ： ﾘﾀｰﾝｺｰﾄﾞ
	
			引数		:
						int					iServerID		  [In]  ｻｰﾊﾞのID
						int					iCode			  [In]  診断コード
						System.Data.DataTable
											dtDBIDTable		  [Out] 見つかったｴﾗｰ詳細IDのﾃｰﾌﾞﾙ

		**************************************************************************/
		public int GetServerErrorID( int iServerID, int iCode, ref DataTable dtDBIDTable )
		{
			int			iRetCode		= ECDefine.ESDB2_PRODUCT_SUCCESS;
			string		strSql			= "";
			ArrayList	alColumn		= new ArrayList(); 
			ArrayList	alFrom			= new ArrayList();
			ArrayList	alWhere			= new ArrayList();
			ArrayList	alOrder			= new ArrayList();

			alColumn.Add( "D_ServerError.ID" );
			// Unlike the other two ID lookups, this one returns the Define column instead of
			// Title.
			alColumn.Add( "D_ServerError.Define" );

			// Only one table is queried because ServerID is stored on the error row itself. With
			// both arguments zero, the condition list stays empty and every server error is
			// selected.
			alFrom.Add( "D_ServerError" );

			if( iServerID != ECDefine.ESSTDB_NOTSPECIFY )
			{
				alWhere.Add( "D_ServerError.ServerID=" + iServerID.ToString() );
			}
			if( iCode != ECDefine.ESSTDB_NOTSPECIFY )
			{
				alWhere.Add( "D_ServerError.Code='" + iCode.ToString() + "'" );
			}

			strSql			= m_cAccessDataBase.MakeSQLString( alColumn, alFrom, alWhere, alOrder, false );
			iRetCode		= m_cAccessDataBase.GetDataTable("Error.mdb", true, strSql, ref dtDBIDTable);

			return( iRetCode );
		}
		/*************************************************************************
	
			線別機能名	:	CPUユニットのエラー詳細レコードを探す
	
			機能	:	指定のエラー詳細IDから
						CPUユニットのエラー詳細レコードを探す
	
			返り値		:	
						int ： ﾘﾀｰﾝｺｰﾄﾞ
	
			引数		:
						int					iCpuErrorID		  [In]  CPUユニットエラー詳細ID
						DataTable			dtCpuErrorTable	  [Out] 見つかったCPUユニットエラー詳細ﾃｰﾌﾞﾙ

		**************************************************************************/
		public int GetCpuErrorRecord( int iCpuErrorID, ref DataTable dtCpuErrorTable )
		{
			// A zero ID is refused before any SQL is built. ARGUMENT_ERR is returned and the
			// output table is left as the caller passed it.
			if( iCpuErrorID == ECDefine.ESSTDB_NOTSPECIFY )
			{
				return( ECDefine.ESDB2_PRODUCT_ARGUMENT_ERR );
			}

			int			iRetCode		= ECDefine.ESDB2_PRODUCT_SUCCESS;
			string		strSql			= "";
			ArrayList	alColumn		= new ArrayList(); 
			ArrayList	alFrom			= new ArrayList();
			ArrayList	alWhere			= new ArrayList();
			ArrayList	alOrder			= new ArrayList();

			alColumn.Add( "D_CpuError.Code" );
			alColumn.Add( "D_CpuError.Title" );
			alColumn.Add( "D_CpuError.Message" );
			alColumn.Add( "D_CpuError.Recover" );

			alFrom.Add( "D_CpuError" );

			// The ID is compared unquoted, as a number, which differs from the quoted Code
			// comparison in the ID lookups.
			alWhere.Add( "D_CpuError.ID=" + iCpuErrorID.ToString() );

			strSql			= m_cAccessDataBase.MakeSQLString( alColumn, alFrom, alWhere, alOrder, false );
			iRetCode		= m_cAccessDataBase.GetDataTable( "Error.mdb" ,true ,strSql ,ref dtCpuErrorTable );

			return( iRetCode );
		}
		/*************************************************************************
	
			線別機能名	:	スペシャルユニットのエラー詳細レコードを探す
	
			機能	:	指定のエラー詳細IDから
						スペシャルユニットのエラー詳細レコードを探す
	
			返り値		:	
						int ： ﾘﾀｰﾝｺｰﾄﾞ
	
			引数		:
						int					iSpUnitErrorID	  [In]  スペシャルユニットエラー詳細ID
						DataTable			dtSpUnitErrorTable	  [Out] 見つかったスペシャルユニットエラー詳細ﾃｰﾌﾞﾙ

		**************************************************************************/
		public int GetSpUnitErrorRecord( int iSpUnitErrorID, ref DataTable dtSpUnitErrorTable )
		{
			// The same guard applies here: zero returns ARGUMENT_ERR without touching the database
			// or the output table.
			if( iSpUnitErrorID == ECDefine.ESSTDB_NOTSPECIFY )
			{
				return( ECDefine.ESDB2_PRODUCT_ARGUMENT_ERR );
			}

			int			iRetCode		= ECDefine.ESDB2_PRODUCT_SUCCESS;
			string		strSql			= "";
			ArrayList	alColumn		= new ArrayList(); 
			ArrayList	alFrom			= new ArrayList();
			ArrayList	alWhere			= new ArrayList();
			ArrayList	alOrder			= new ArrayList();

			alColumn.Add( "D_SpUnitError.Code" );
			alColumn.Add( "D_SpUnitError.Title" );
			alColumn.Add( "D_SpUnitError.Message" );
			alColumn.Add( "D_SpUnitError.Recover" );

			alFrom.Add( "D_SpUnitError" );

			// Exactly one ID is matched, so the result normally holds the detail row for that
			// single special-unit error.
			alWhere.Add( "D_SpUnitError.ID=" + iSpUnitErrorID.ToString() );

			strSql			= m_cAccessDataBase.MakeSQLString( alColumn, alFrom, alWhere, alOrder, false );
			iRetCode		= m_cAccessDataBase.GetDataTable( "Error.mdb" ,true ,strSql ,ref dtSpUnitErrorTable );

			return( iRetCode );
		}
		/*************************************************************************
	
			線別機能名	:	ｵﾍﾟﾚｰｼｮﾝｼｽﾃﾑのｴﾗｰ詳細レコードを探す
	
			機能	:	指定のエラー詳細IDから
						ｵﾍﾟﾚｰｼｮﾝｼｽﾃﾑのエラー詳細レコードを探す
	
			返り値		:	
						int ： ﾘﾀｰﾝｺｰﾄﾞ
	
			引数		:
						int					iServerErrorID	  [In]  ｵﾍﾟﾚｰｼｮﾝｼｽﾃﾑエラー詳細ID
						DataTable			dtServerErrorTable	  [Out] 見つかったｵﾍﾟﾚｰｼｮﾝｼｽﾃﾑエラー詳細ﾃｰﾌﾞﾙ

		**************************************************************************/
		public int GetServerErrorRecord( int iServerErrorID, ref DataTable dtServerErrorTable )
		{
			// Zero is rejected with ARGUMENT_ERR before the query is built.
			if( iServerErrorID == ECDefine.ESSTDB_NOTSPECIFY )
			{
				return( ECDefine.ESDB2_PRODUCT_ARGUMENT_ERR );
			}

			int			iRetCode		= ECDefine.ESDB2_PRODUCT_SUCCESS;
			string		strSql			= "";
			ArrayList	alColumn		= new ArrayList(); 
			ArrayList	alFrom			= new ArrayList();
			ArrayList	alWhere			= new ArrayList();
			ArrayList	alOrder			= new ArrayList();

			// This query adds the server type's name from M_ServerType, so the result needs the
			// join condition below.
			alColumn.Add( "M_ServerType.Name" );
			alColumn.Add( "D_ServerError.Code" );
			alColumn.Add( "D_ServerError.Class" );
			alColumn.Add( "D_ServerError.Define" );
			alColumn.Add( "D_ServerError.Message" );
			alColumn.Add( "D_ServerError.Recover" );

			alFrom.Add( "M_ServerType" );
			alFrom.Add( "D_ServerError" );

			alWhere.Add( "D_ServerError.ID=" + iServerErrorID.ToString() );
			// This condition links each error to its server type. An error whose ServerID has no
			// matching M_ServerType row is left out of the result.
			alWhere.Add( "D_ServerError.ServerID=M_ServerType.ID" );

			strSql			= m_cAccessDataBase.MakeSQLString( alColumn, alFrom, alWhere, alOrder, false );
			iRetCode		= m_cAccessDataBase.GetDataTable( "Error.mdb" ,true ,strSql ,ref dtServerErrorTable );

			return( iRetCode );
		}
	}
}
