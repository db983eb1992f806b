/*
 * Looks up connection-route IDs in Connection.mdb for a given CPU series, one query per step of
 * the route. Each method checks its inputs, lists columns, tables and conditions, and has the
 * shared ECAccessDataBase turn them into a SELECT DISTINCT statement. It then fills the caller's
 * table through GetDataTable without a language folder. The IDs returned by one method filter the
 * next: PcIF ID, then PlcIF ID, then IF ID, then Network1Type ID, and for mixed networks
 * Network2Type ID. Because the access object is shared, consecutive queries reuse its open
 * connection as long as the file stays Connection.mdb.
 */
using System;
using System.Data;
using System.Collections;

namespace BrireLin
{
	/// <summary>
	/// ECCnctDataBase の概要の説明です。
	/// Outline of the ECCnctDataBase Description
	/// </summary>
	public class ECCnctDataBase
	{
        /// <summary>
        /// Shared rather than owned: the instance passed to the constructor must already be
        /// initialized before any query here runs.
        /// </summary>
        protected ECAccessDataBase m_cAccessDataBase;

        /// <summary>
        /// ref only passes the caller's variable. This class keeps the same object, so its cached
        /// open file is shared with every other holder.
        /// </summary>
        public ECCnctDataBase(ref ECAccessDataBase cAccessDataBase)
        {
			m_cAccessDataBase = cAccessDataBase;
        }

		public int GetPcIFID(string szCpuSeries, ref DataTable dtDBIDTable)
		{
			// The series name becomes a bracketed column name of D_ConnectValidCPU. An empty name
			// or one containing ']' is refused with CONDITION_ERROR before any SQL is built.
			if (0 == szCpuSeries.Length || szCpuSeries.IndexOf(']') >= 0)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("M_PcIFType.[PcIF ID]");
			aryColumn.Add("M_PcIFType.PcIF");

			aryTable.Add("M_PcIFType");
			aryTable.Add("D_IFType");
			aryTable.Add("D_ConnectValidCPU");

			// Example: series "Q" yields D_ConnectValidCPU.[Q]=True, which keeps only validity
			// rows whose column for that series is set. The other two conditions chain such a row
			// through D_IFType to M_PcIFType.
			aryCondition.Add("D_ConnectValidCPU.[" + szCpuSeries + "]=True");
			aryCondition.Add("D_ConnectValidCPU.[ConnectValidCPU ID]=D_IFType.[ConnectValidCPU ID]");
			aryCondition.Add("D_IFType.[PcIF ID]=M_PcIFType.[PcIF ID]");

			// DISTINCT folds rows that differ only in the joined validity or D_IFType rows. With
			// an empty order list, rows come back in whatever order the provider returns them.
			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,true);

			// The language flag false resolves to the DataBase folder whatever SetLanguage holds.
			// Open or SQL failures come back unchanged as their DBErrorCode value.
			iError = m_cAccessDataBase.GetDataTable("Connection.mdb", false, szSQLString, ref dtDBIDTable);

			return iError;
		}

		public int GetPlcIFID(string szCpuSeries, int iPcIFID, ref DataTable dtDBIDTable)
		{
			if (0 == szCpuSeries.Length || szCpuSeries.IndexOf(']') >= 0)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			// Zero counts as "no ID chosen" and is refused; the later methods treat their zero IDs
			// the same way.
			if (0 == iPcIFID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("M_PlcIFType.[PlcIF ID]");
			aryColumn.Add("M_PlcIFType.PlcIF");

			aryTable.Add("M_PlcIFType");
			aryTable.Add("D_IFType");
			aryTable.Add("D_ConnectValidCPU");

			aryCondition.Add("D_ConnectValidCPU.[" + szCpuSeries + "]=True");
			// The numeric ID goes into the SQL as a decimal literal, so it needs no quoting.
			aryCondition.Add("D_IFType.[PcIF ID]=" + iPcIFID.ToString());
			aryCondition.Add("D_IFType.[PlcIF ID]=M_PlcIFType.[PlcIF ID]");
			aryCondition.Add("D_ConnectValidCPU.[ConnectValidCPU ID]=D_IFType.[ConnectValidCPU ID]");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder, true);

			iError = m_cAccessDataBase.GetDataTable("Connection.mdb", false, szSQLString, ref dtDBIDTable);

			return iError;
		}

		public int GetConnectIFID(string szCpuSeries, int iPcIFID, int iPlcIFID, ref DataTable dtDBIDTable)
		{
			if (0 == szCpuSeries.Length || szCpuSeries.IndexOf(']') >= 0)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			if (0 == iPcIFID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			if (0 == iPlcIFID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_IFType.[IF ID]");
			aryColumn.Add("D_IFType.[IF ID]");

			// M_PlcIFType is in FROM, but no condition links it, so each match repeats once per
			// row of that table. DISTINCT folds the repeats into one row per IF ID.
			aryTable.Add("M_PlcIFType");
			aryTable.Add("D_IFType");
			aryTable.Add("D_ConnectValidCPU");

			aryCondition.Add("D_ConnectValidCPU.[" + szCpuSeries + "]=True");
			aryCondition.Add("D_IFType.[PcIF ID]=" + iPcIFID.ToString());
			aryCondition.Add("D_IFType.[PlcIF ID]=" + iPlcIFID.ToString());
			aryCondition.Add("D_ConnectValidCPU.[ConnectValidCPU ID]=D_IFType.[ConnectValidCPU ID]");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder, true);

			iError = m_cAccessDataBase.GetDataTable("Connection.mdb", false, szSQLString, ref dtDBIDTable);

			return iError;
		}

		public int GetSingleNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, ref DataTable dtDBIDTable)
		{
			if (0 == szCpuSeries.Length || szCpuSeries.IndexOf(']') >= 0)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			if (0 == iConnectIFID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			if (0 == iCpuSeriesID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}
			
			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_SingleNetwork.[Network1Type ID]");
			aryColumn.Add("D_SingleNetwork.[Network1Type ID]");

			aryTable.Add("D_SingleNetwork");
			aryTable.Add("D_ConnectValidCPU");

			// Here the validity row joins D_SingleNetwork directly by ConnectValidCPU ID. The CPU
			// series is matched both by its name column and by CPUSeries ID.
			aryCondition.Add("D_ConnectValidCPU.[" + szCpuSeries + "]=True");
			aryCondition.Add("D_SingleNetwork.[IF ID]=" + iConnectIFID.ToString());
			aryCondition.Add("D_SingleNetwork.[CPUSeries ID]=" + iCpuSeriesID.ToString());
			aryCondition.Add("D_ConnectValidCPU.[ConnectValidCPU ID]=D_SingleNetwork.[ConnectValidCPU ID]");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder, true);

			iError = m_cAccessDataBase.GetDataTable("Connection.mdb", false, szSQLString, ref dtDBIDTable);

			return iError;
        }

		/// <summary>
		/// Same query shape as GetSingleNetworkID but against D_MixedNetwork. The Network1Type ID
		/// it returns is the value GetOtherStationID later takes as iViaNetworkID.
		/// </summary>
		public int GetMixedNetworkID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, ref DataTable dtDBIDTable)
		{
			if (0 == szCpuSeries.Length || szCpuSeries.IndexOf(']') >= 0)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			if (0 == iConnectIFID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			if (0 == iCpuSeriesID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}
			
			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_MixedNetwork.[Network1Type ID]");
			aryColumn.Add("D_MixedNetwork.[Network1Type ID]");

			aryTable.Add("D_MixedNetwork");
			aryTable.Add("D_ConnectValidCPU");

			aryCondition.Add("D_ConnectValidCPU.[" + szCpuSeries + "]=True");
			aryCondition.Add("D_MixedNetwork.[IF ID]=" + iConnectIFID.ToString());
			aryCondition.Add("D_MixedNetwork.[CPUSeries ID]=" + iCpuSeriesID.ToString());
			aryCondition.Add("D_ConnectValidCPU.[ConnectValidCPU ID]=D_MixedNetwork.[ConnectValidCPU ID]");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder, true);

			iError = m_cAccessDataBase.GetDataTable("Connection.mdb", false, szSQLString, ref dtDBIDTable);

			return iError;
		}

		/// <summary>
		/// Returns the Network2Type ID of D_MixedNetwork rows whose Network1Type ID equals
		/// iViaNetworkID. All four inputs are required to be non-empty or non-zero.
		/// </summary>
		public int GetOtherStationID(string szCpuSeries, int iConnectIFID, int iCpuSeriesID, int iViaNetworkID, ref DataTable dtDBIDTable)
		{
			if (0 == szCpuSeries.Length || szCpuSeries.IndexOf(']') >= 0)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			if (0 == iConnectIFID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			if (0 == iCpuSeriesID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}
			
			if (0 == iViaNetworkID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}
			
			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_MixedNetwork.[Network2Type ID]");
			aryColumn.Add("D_MixedNetwork.[Network2Type ID]");

			aryTable.Add("D_MixedNetwork");
			aryTable.Add("D_ConnectValidCPU");

			aryCondition.Add("D_ConnectValidCPU.[" + szCpuSeries + "]=True");
			aryCondition.Add("D_MixedNetwork.[IF ID]=" + iConnectIFID.ToString());
			aryCondition.Add("D_MixedNetwork.[CPUSeries ID]=" + iCpuSeriesID.ToString());
			aryCondition.Add("D_MixedNetwork.[Network1Type ID]=" + iViaNetworkID.ToString());
			aryCondition.Add("D_ConnectValidCPU.[ConnectValidCPU ID]=D_MixedNetwork.[ConnectValidCPU ID]");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,true);

			iError = m_cAccessDataBase.GetDataTable("Connection.mdb", false, szSQLString, ref dtDBIDTable);

			return iError;
		}
	}
}
