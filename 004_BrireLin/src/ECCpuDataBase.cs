/*
 * Reads CPU, device, special device comment, drive and default-parameter data from Cpu.mdb, in the
 * folder chosen by the shared object's language code page. Lookup methods such as GetCpuID and
 * GetDeviceID turn optional filters into a SELECT and mostly return an ID column and a name
 * column. Record methods take one of those IDs and return its detail columns.
 * GetDefaultParameterID must succeed before GetDefaultParameterRecord, because it stores the CPU
 * ID the record method later uses to patch the parameter bytes. Every method returns a DBErrorCode
 * value as an int, passing failures from GetDataTable through unchanged.
 */
using System;
using System.Data;
using System.Collections;

namespace BrireLin
{
	/// <summary>
	/// ECCpuDataBase の概要の説明です。
	/// Outline of the ECCpuDataBase Description
	/// </summary>
	public class ECCpuDataBase
	{
        /// <summary>
        /// Every query here passes the language flag true, so this shared instance needs one of the
        /// code pages GetDataTable accepts, or each call returns CODEPAGE_ERROR.
        /// </summary>
        protected ECAccessDataBase m_cAccessDataBase;
		/// <summary>
		/// CPU ID from the last successful GetDefaultParameterID call, and 0 until then. Calling it
		/// for another CPU before GetDefaultParameterRecord changes whose PCFlag gets written into
		/// the buffer.
		/// </summary>
		protected int m_iCpuIDDefPrm;

		public ECCpuDataBase(ref ECAccessDataBase cAccessDataBase)
		{
			m_cAccessDataBase = cAccessDataBase;
        }

		/// <summary>
		/// All three filters are optional: an empty name or a zero ID adds no condition. Passing
		/// "", 0, 0 therefore lists every CPU, ordered by ID.
		/// </summary>
		public int GetCpuID(string szCpuTypeName, int iCpuSeriesID, int iBuildingTypeID, ref DataTable dtDBIDTable)
		{
			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_Cpu.ID");
			aryColumn.Add("D_Cpu.Name");

			aryTable.Add("D_Cpu");

			if (0 != szCpuTypeName.Length)
			{
				// Single quotes are doubled so a name like O'X stays one string literal:
				// D_Cpu.Name='O''X'.
				aryCondition.Add("D_Cpu.Name='" + szCpuTypeName.Replace("'", "''") + "'");
			}

			if (0 != iCpuSeriesID)
			{
				aryCondition.Add("D_Cpu.CpuSeriesID=" + iCpuSeriesID.ToString());
			}

			if (0 != iBuildingTypeID)
			{
				aryCondition.Add("D_Cpu.BuildingTypeID=" + iBuildingTypeID.ToString());
			}

			aryOrder.Add("D_Cpu.ID");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,false);

			iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtDBIDTable);

			return iError;
		}

		public int GetDeviceID(int iCpuID, string szDeviceName, byte cDevicePcode, byte cExtDevicePcode, int iDeviceTypeID, ref DataTable dtDBIDTable)
		{
			// Only the CPU ID is required here. The name, codes and device type narrow the result
			// only when they are non-empty or non-zero.
			if (0 == iCpuID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("L_Cpu_Device.ID");
			aryColumn.Add("D_Device.Name");

			aryTable.Add("D_Device");
			aryTable.Add("L_Cpu_Device");

			aryCondition.Add("L_Cpu_Device.CpuID=" + iCpuID.ToString());
			if (0 != szDeviceName.Length)
			{
				aryCondition.Add("D_Device.Name='" + szDeviceName.Replace("'", "''") + "'");
			}

			// Example: code 156 with ext 156 adds only Code=156, while code 5 with ext 7 adds
			// Code=5 AND ExtCode=7. Code 0 with ext 7 adds only ExtCode=7, and both 0 add neither.
			// Byte values are written in decimal.
			if (0 != cDevicePcode)
			{
				aryCondition.Add("D_Device.Code=" + cDevicePcode.ToString());
				if (cDevicePcode != cExtDevicePcode)
				{
					aryCondition.Add("D_Device.ExtCode=" + cExtDevicePcode.ToString());
				}
			}
			else if (0 != cExtDevicePcode)
			{
				aryCondition.Add("D_Device.ExtCode=" + cExtDevicePcode.ToString());
			}

			if (0 != iDeviceTypeID)
			{
				aryCondition.Add("D_Device.DeviceTypeID=" + iDeviceTypeID.ToString());
			}
			// This join ties each device to its link row. Without it, every device would pair with
			// every link row for the CPU.
			aryCondition.Add("D_Device.ID=L_Cpu_Device.DeviceID");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,false);

			iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtDBIDTable);

			return iError;
		}

		public int GetSpDeviceCommentID(int iCpuID, string szDeviceName, int iDeviceTypeID, ref DataTable dtDBIDTable)
		{
			if (0 == iCpuID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_SpDeviceComment.ID");
			aryColumn.Add("D_SpDeviceComment.Name");

			aryTable.Add("D_SpDeviceComment");
			aryTable.Add("L_Cpu_SpDeviceComment");

			aryCondition.Add("L_Cpu_SpDeviceComment.CpuID=" + iCpuID.ToString());
			if (0 != szDeviceName.Length)
			{
				aryCondition.Add("D_SpDeviceComment.Name='" + szDeviceName.Replace("'", "''") + "'");
			}

			if (0 != iDeviceTypeID)
			{
				aryCondition.Add("D_SpDeviceComment.DeviceTypeID=" + iDeviceTypeID.ToString());
			}
			aryCondition.Add("L_Cpu_SpDeviceComment.SpDeviceCommentID=D_SpDeviceComment.ID");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,false);

			iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtDBIDTable);

			return iError;
		}

		public int GetDefaultParameterID(int iCpuID, ref DataTable dtDBIDTable)
		{
			if (0 == iCpuID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			// The same column is selected twice. Its value is the default parameter ID that
			// GetDefaultParameterRecord expects.
			aryColumn.Add("D_Cpu.DefaultParameterID");
			aryColumn.Add("D_Cpu.DefaultParameterID");

			aryTable.Add("D_Cpu");

			aryCondition.Add("D_Cpu.ID=" + iCpuID.ToString());

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,false);

			iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtDBIDTable);

			// The CPU is recorded after any successful query, even one that returned no rows.
			if (0 == iError)
			{
				m_iCpuIDDefPrm = iCpuID;
			}

			return iError;
		}

		public int GetCpuDriveID(int iCpuID, ref DataTable dtDBIDTable)
		{
			if (0 == iCpuID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_CpuDrive.ID");
			aryColumn.Add("D_CpuDrive.Name");

			aryTable.Add("D_CpuDrive");
			aryTable.Add("L_Cpu_CpuDrive");

			// The link table limits the drives to those listed for this CPU.
			aryCondition.Add("L_Cpu_CpuDrive.CpuID=" + iCpuID.ToString());
			aryCondition.Add("L_Cpu_CpuDrive.CpuDriveID=D_CpuDrive.ID");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,false);

			iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtDBIDTable);

			return iError;
		}

		public int GetCpuRecord(int iCpuID, ref DataTable dtCpuTable)
		{
			if (0 == iCpuID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_Cpu.Name");
			aryColumn.Add("M_CpuSeries.Name");
			aryColumn.Add("M_BuildingType.Name");
			aryColumn.Add("D_Cpu.IOPoints");
			aryColumn.Add("D_Cpu.ProgramCapacity");
			aryColumn.Add("D_Cpu.ProgramCount");
			aryColumn.Add("D_Cpu.ExtensionMaxCount");

			aryTable.Add("D_Cpu");
			aryTable.Add("M_CpuSeries");
			aryTable.Add("M_BuildingType");

			// These are inner joins through the series and building type tables, so a CPU lacking
			// either match returns no row.
			aryCondition.Add("D_Cpu.ID=" + iCpuID.ToString());
			aryCondition.Add("D_Cpu.CpuSeriesID=M_CpuSeries.ID");
			aryCondition.Add("D_Cpu.BuildingTypeID=M_BuildingType.ID");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,false);

			iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtCpuTable);

			return iError;
		}

		public int GetDeviceRecord(int iCpuDeviceID, ref DataTable dtDeviceTable)
		{
			if (0 == iCpuDeviceID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			// Columns come from D_Device, M_DeviceType and the per-CPU link row, in the order the
			// result table will have them. The link row supplies CPU-specific values such as
			// StartPoint and Points.
			aryColumn.Add("D_Device.Name");
			aryColumn.Add("D_Device.Title");
			aryColumn.Add("D_Device.Code");
			aryColumn.Add("D_Device.ExtCode");
			aryColumn.Add("M_DeviceType.Name");
			aryColumn.Add("D_Device.BitWidth");
			aryColumn.Add("L_Cpu_Device.NumericalScale");
			aryColumn.Add("L_Cpu_Device.StartPoint");
			aryColumn.Add("L_Cpu_Device.Points");
			aryColumn.Add("L_Cpu_Device.StartPointConstant");
			aryColumn.Add("L_Cpu_Device.PointsConstant");
			aryColumn.Add("L_Cpu_Device.MaxPoints");
			aryColumn.Add("L_Cpu_Device.CommentAddition");
			aryColumn.Add("D_Device.IndexAddition");
			aryColumn.Add("D_Device.Indirect");
			aryColumn.Add("D_Device.StatusLatch");
			aryColumn.Add("D_Device.SamplingTrace");
			aryColumn.Add("D_Device.Monitor");
			aryColumn.Add("D_Device.Test");
			aryColumn.Add("D_Device.DeviceMemory");
			aryColumn.Add("D_Device.InitialValue");
			aryColumn.Add("D_Device.SwitchList");
			aryColumn.Add("D_Device.CoilList");
			aryColumn.Add("D_Device.DeviceList");
			aryColumn.Add("L_Cpu_Device.PointsModify");
			aryColumn.Add("D_Device.Extension");
			aryColumn.Add("D_Device.BitDesignation");
			aryColumn.Add("D_Device.DigitDesignation");

			aryTable.Add("D_Device");
			aryTable.Add("M_DeviceType");
			aryTable.Add("L_Cpu_Device");
			// This takes the L_Cpu_Device ID that GetDeviceID returns, not a D_Device ID.
			aryCondition.Add("L_Cpu_Device.ID=" + iCpuDeviceID.ToString());
			// M_DeviceType is joined on the device's type ID, so each device row appears once.
			aryCondition.Add("D_Device.DeviceTypeID=M_DeviceType.ID");
			aryCondition.Add("D_Device.ID=L_Cpu_Device.DeviceID");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,false);

			iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtDeviceTable);

			return iError;
		}

		/// <summary>
		/// Takes the D_SpDeviceComment ID returned by GetSpDeviceCommentID.
		/// </summary>
		public int GetSpDeviceCommentRecord(int iSpDeviceCommentID, ref DataTable dtSpDeviceCommentTable)
		{
			if (0 == iSpDeviceCommentID)
			{
				return (int)DBErrorCode.CONDITION_ERROR;
			}

			int iError = 0;
			string szSQLString = "";
			ArrayList aryColumn = new ArrayList();

			ArrayList aryTable = new ArrayList();
			ArrayList aryCondition = new ArrayList();
			ArrayList aryOrder = new ArrayList();

			aryColumn.Add("D_SpDeviceComment.Name");
			aryColumn.Add("M_DeviceType.Name");
			aryColumn.Add("D_SpDeviceComment.Comment");

			aryTable.Add("D_SpDeviceComment");
			aryTable.Add("M_DeviceType");
			aryCondition.Add("D_SpDeviceComment.ID=" + iSpDeviceCommentID.ToString());
			aryCondition.Add("D_SpDeviceComment.DeviceTypeID=M_DeviceType.ID");

			szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder,false);

			iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtSpDeviceCommentTable);

			return iError;
		}

        public int GetDefaultParameterRecord(int iDefaultParameterID, ref DataTable dtDefaultParameterTable, ref byte[] cDefaultParameterData)
        {
            if (0 == iDefaultParameterID)
            {
                return (int)DBErrorCode.CONDITION_ERROR;
            }

            int iError = 0;
            string szSQLString = "";
            ArrayList aryColumn = new ArrayList();

            ArrayList aryTable = new ArrayList();
            ArrayList aryCondition = new ArrayList();
            ArrayList aryOrder = new ArrayList();
            // Separate table for the PCFlag query, so the caller's table keeps the DataSize and
            // FileName row.
            DataTable dtDataTable = new DataTable();

            aryColumn.Add("D_DefaultParameter.DataSize");
            aryColumn.Add("D_DefaultParameter.FileName");

            aryTable.Add("D_DefaultParameter");
            aryCondition.Add("D_DefaultParameter.ID=" + iDefaultParameterID.ToString());

            szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder, false);

            // The metadata is filled before any buffer check, so a caller can pass an empty buffer
            // just to read DataSize and FileName.
            iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtDefaultParameterTable);

            if (0 != iError)
            {
                return iError;
            }

            if (0 == dtDefaultParameterTable.Rows.Count)
            {
                return (int)DBErrorCode.CONDITION_ERROR;
            }

            if (0 == cDefaultParameterData.Length)
            {
                return (int)DBErrorCode.NORMAL_TERMINATION;
            }

            // The cast unboxes, so DataSize must come back as a 32-bit integer field or this
            // throws InvalidCastException.
            int iDataSize = (int)dtDefaultParameterTable.Rows[0].ItemArray[0];
            string szFileName = dtDefaultParameterTable.Rows[0].ItemArray[1].ToString();

            // Example: DataSize 512 with a 400-byte buffer returns BUFFOVER_ERROR before the file
            // is opened. A 600-byte buffer has its first 512 bytes filled.
            if (iDataSize > cDefaultParameterData.Length)
            {
                return (int)DBErrorCode.BUFFOVER_ERROR;
            }

            iError = m_cAccessDataBase.GetDefParamData(szFileName, iDataSize, ref cDefaultParameterData);
            if (0 != iError)
            {
                return iError;
            }

            szSQLString = "";
            // The lists are cleared and reused for a second query. It reads PCFlag for the CPU
            // stored by GetDefaultParameterID, not for a CPU derived from iDefaultParameterID.
            aryColumn.Clear();
            aryTable.Clear();
            aryCondition.Clear();
            aryOrder.Clear();

            aryColumn.Add("D_Cpu.PCFlag");
            aryTable.Add("D_Cpu");
            // If GetDefaultParameterID has not yet succeeded, the field is still 0 and the lookup
            // uses D_Cpu.ID=0.
            aryCondition.Add("D_Cpu.ID=" + m_iCpuIDDefPrm.ToString());

            szSQLString = m_cAccessDataBase.MakeSQLString(aryColumn, aryTable, aryCondition, aryOrder, false);
            iError = m_cAccessDataBase.GetDataTable("Cpu.mdb", true, szSQLString, ref dtDataTable);
            if (0 != iError)
            {
                return iError;
            }

            if (0 == dtDataTable.Rows.Count)
            {
                return (int)DBErrorCode.CONDITION_ERROR;
            }

            // PCFlag is parsed from its text form and split into bytes in the machine's byte
            // order. Its first two bytes overwrite offsets 38 and 39; on little-endian, 1 gives 01
            // then 00. The buffer must hold at least 40 bytes.
            byte[] cTemp = BitConverter.GetBytes(int.Parse(dtDataTable.Rows[0].ItemArray[0].ToString()));
            cDefaultParameterData[38] = cTemp[0];
            cDefaultParameterData[39] = cTemp[1];

            return iError;
        }
    }
}
