/*
 * Finds the product database folder from a registry value, then runs SQL text against Access files
 * over one reused Jet OLE DB connection, returning rows or raw parameter bytes. Initialize must
 * run first, because it reads the install path and creates the connection that every query method
 * dereferences. GetDataTable maps a file name and language flag to a full path, reopens the
 * connection only when that path differs from the last one opened, and fills the caller's table.
 * MakeSQLString builds the SELECT text that callers pass back into GetDataTable. Every method
 * reports its outcome as a DBErrorCode value cast to int.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using Microsoft.Win32;
namespace BrireLin
{
    public class ECAccessDataBase
    {
        /// <summary>
        /// Code page set by SetLanguage. GetDataTable reads it only when its language flag is true,
        /// so while it still holds its default of 0 such calls return CODEPAGE_ERROR.
        /// </summary>
        protected int m_iLanguage;
        /// <summary>
        /// Full path of the file the connection has open, or empty. Comparing against it lets
        /// repeated queries on one file skip reopening.
        /// </summary>
        protected string m_szOpenedDBFilePath;
        /// <summary>
        /// Install folder read from the registry. Every path is built by appending text straight
        /// after it.
        /// </summary>
        protected string m_szInstallPath;
        protected System.Data.OleDb.OleDbConnection m_oleConn;
        public ECAccessDataBase()
        {
			m_iLanguage = 0;
            m_szOpenedDBFilePath = "";
            m_szInstallPath = "";
            m_oleConn = null;
        }
        public int Initialize()
        {
			string szSubkey = "SOFTWARE\\MELVIRIX\\MelsecEasysocket\\CurrentVersion";
			string szName = "InstallPath";
            RegistryKey rk;

			try
			{
                rk = Registry.LocalMachine.OpenSubKey(szSubkey);
			}
			catch
			{
				return  (int)DBErrorCode.REGOPEN_ERROR;
			}

			try
			{
                // A missing subkey leaves rk null, and a missing value makes GetValue return null.
                // Either way the dereference throws and the call returns REGOPEN_ERROR.
                m_szInstallPath = rk.GetValue(szName).ToString();
			}

			catch
			{
				if (null != rk)
				{
					rk.Close();
				}
				return  (int)DBErrorCode.REGOPEN_ERROR;
            }

            rk.Close();
            
			// The connection is created only here, so GetDataTable and the Local methods need a
			// successful Initialize before they run.
			m_oleConn = new System.Data.OleDb.OleDbConnection();
            return (int)DBErrorCode.NORMAL_TERMINATION;
        }
		public void SetLanguage(int iLanguage)
		{
			m_iLanguage = iLanguage;
		}

		public int GetDataTable(string szFileName, bool bLanguage, string szSQL, ref DataTable dtDataTable)
		{
			string szDBFilePath = "";
			int iError = 0;

			if (false == bLanguage)
			{
				// No separator is inserted after m_szInstallPath, so the resulting path is well
				// formed only if the registry value already ends with one.
				szDBFilePath = m_szInstallPath + "ProductDataBase2\\DataBase\\" + szFileName;
			}
			else
			{
				// The code page picks a per-language subfolder. Any value outside the six cases
				// returns CODEPAGE_ERROR before the connection is touched.
				switch (m_iLanguage)
				{
					case 932:
					{
						szDBFilePath = m_szInstallPath + "ProductDataBase2\\DataBaseJ\\" + szFileName;
						break;
					}
					case 936:
					{
						szDBFilePath = m_szInstallPath + "ProductDataBase2\\DataBaseC\\" + szFileName;
						break;
					}
					case 1252:
					{
						szDBFilePath = m_szInstallPath + "ProductDataBase2\\DataBaseE\\" + szFileName;
						break;
					}
					case 949:
					{
						szDBFilePath = m_szInstallPath + "ProductDataBase2\\DataBaseK\\" + szFileName;
						break;
					}
					case 20106:
						{
							szDBFilePath = m_szInstallPath + "ProductDataBase2\\DataBaseG\\" + szFileName;
							break;
						}
					case 950:
						{
							szDBFilePath = m_szInstallPath + "ProductDataBase2\\DataBaseCT\\" + szFileName;
							break;
						}
					default:
					{
						return  (int)DBErrorCode.CODEPAGE_ERROR;
					}
				}
			}

			// Example: two queries on the same file open it once, and a query on another file
			// closes the first. If LocalOpen fails, LocalClose has already emptied the cached
			// path, so the next call tries the open again.
			if (m_szOpenedDBFilePath != szDBFilePath)
			{
				LocalClose();
				iError = LocalOpen(szDBFilePath);
				if (iError != 0)
				{
					return iError;
				}
				m_szOpenedDBFilePath = szDBFilePath;
			}

			iError = LocalGetRecordData(szSQL, ref dtDataTable);

			return iError;
		}
        
		protected int LocalOpen(string szDBFilePath)
        {
            // Refuses to change the connection string of an open connection. GetDataTable always
            // closes first, so this only affects other callers.
            if (ConnectionState.Open == m_oleConn.State)
            {
                return    (int)DBErrorCode.CNCTSTATUS_ERROR;
            }

            // AccessデータベースへOLE DB接続
            // Make the OLE DB connection to the Access database
            m_oleConn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + szDBFilePath;
            try
            {
                m_oleConn.Open();
            }

            catch
            {
                return (int)DBErrorCode.OPEN_ERROR;
            }

            return (int)DBErrorCode.NORMAL_TERMINATION;
        }
    
        protected int LocalClose()
        {
            // Accessデータベースのクローズ
            // Make the Access database closed
            if (ConnectionState.Open == m_oleConn.State)
            {
                // Clearing the cached path here makes GetDataTable reopen on its next call, even
                // for the same file.
                m_oleConn.Close();
                m_szOpenedDBFilePath = "";
            }
            return (int)DBErrorCode.NORMAL_TERMINATION;
        }

        protected int LocalGetRecordData(string szSQL, ref DataTable dtTable)
        {
            // Queries run only on the connection GetDataTable opened; a closed one gives
            // DBSTATS_ERROR.
            if (ConnectionState.Open != m_oleConn.State)
            {
                return    (int)DBErrorCode.DBSTATS_ERROR;
            }

            System.Data.OleDb.OleDbDataAdapter cAdapter = new System.Data.OleDb.OleDbDataAdapter();
			System.Data.OleDb.OleDbCommand cCommand = new System.Data.OleDb.OleDbCommand(szSQL, m_oleConn);
			cAdapter.SelectCommand = cCommand;
            try
            {
                // Fill adds the result rows to the caller's table without clearing it first. Any
                // provider or SQL failure comes back as SQLEXEC_ERROR.
                cAdapter.Fill(dtTable);
            }
            catch
            {
                return    (int)DBErrorCode.SQLEXEC_ERROR;
            }

            return (int)DBErrorCode.NORMAL_TERMINATION;
        }

		public int GetDefParamData(string szFileName, int iDataSize, ref byte[] cDefaultParameterData)
        {
            string szDefParamPath = "";
			FileStream fs;
            BinaryReader dataread;
			int iCnt = 0;

			// This always reads from the non-language DataBase folder. Bytes are read one at a
			// time from the start of the file into the caller's buffer, which must hold at least
			// iDataSize bytes.
			szDefParamPath = m_szInstallPath + "ProductDataBase2\\DataBase\\" + szFileName;
			
			try
            {
				fs = new FileStream(szDefParamPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }

            catch
            {
                return (int)DBErrorCode.BINREAD_ERROR;
            }

			dataread = new BinaryReader(fs);
			for (iCnt = 0; iCnt < iDataSize; iCnt++)
			{
				cDefaultParameterData[iCnt] = dataread.ReadByte();
			}

			dataread.Close();
			fs.Close();

			return (int)DBErrorCode.NORMAL_TERMINATION;
		}
		/// <summary>
		/// Example: select {A,B}, from {T}, where {X=1}, order {A} with distinct false gives
		/// "SELECT A , B FROM T WHERE X=1 ORDER BY A ASC;". arySelect and aryFrom need at least one
		/// item. Empty where or order lists just leave out their clause.
		/// </summary>
		public string MakeSQLString(ArrayList arySelect, ArrayList aryFrom, ArrayList aryWhere, ArrayList aryOrder, bool bDistinct)
		{
			string szSQLString = "";

			if (true == bDistinct)
			{
				szSQLString += LocalJoinString("SELECT DISTINCT", arySelect, ",");
			}
			else
			{
				szSQLString += LocalJoinString("SELECT", arySelect, ",");
			}

			szSQLString += LocalJoinString("FROM", aryFrom, ",");

			if (0 != aryWhere.Count)
			{
				szSQLString += LocalJoinString("WHERE", aryWhere, "AND");
			}

			if (0 != aryOrder.Count)
			{
				// ASC is appended once after the whole list, so it applies to the last ORDER BY
				// column.
				szSQLString += LocalJoinString("ORDER BY", aryOrder, ",")+"ASC";
			}

			szSQLString += ";";

			return szSQLString;
		}

		/// <summary>
		/// Writes the title, then the items joined by the separator with a space on each side, then
		/// a trailing space so the next clause can be appended directly. Item 0 is read without a
		/// check.
		/// </summary>
		protected string LocalJoinString(string szTitle, ArrayList aryString, string szSeparater)
		{
			string szJoinString = "";
			int iCnt = 0;

			szJoinString = szTitle + " ";
			szJoinString += aryString[0].ToString();

			for (iCnt = 1; iCnt < aryString.Count; iCnt++)
			{
				szJoinString += " " + szSeparater +" " + aryString[iCnt].ToString();
			}
			szJoinString += " ";

			return szJoinString;
		}
	}
}
