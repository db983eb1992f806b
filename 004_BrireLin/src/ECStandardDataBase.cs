/*
 * Builds SELECT statements for a standard parts database and runs them through a shared
 * access-database helper. Base, cable, memory and power parts each get a pair of methods. The
 * first is an ID lookup that filters on optional name, type and CPU, joining the part table to its
 * CPU link table. The second fetches one record by ID, joining the part table to its type master
 * table. Every query goes through MakeSQLString and then GetDataTable against "Standard.mdb",
 * fills a caller-supplied DataTable and returns that call's int code.
 */
namespace BrireLin
{
    using System;
    using System.Collections;
    using System.Data;

    public class ECStandardDataBase
    {
        /// <summary>
        /// Shared helper that every query method dereferences without a null check, so it must be
        /// set before any query runs.
        /// </summary>
        protected ECAccessDataBase m_cAccessDataBase;

        /// <summary>
        /// Only the object reference is stored, so later reassigning the caller's variable does not
        /// change the helper this instance uses.
        /// </summary>
        public ECStandardDataBase(ref ECAccessDataBase cAccessDataBase)
        {
            this.m_cAccessDataBase = cAccessDataBase;
        }

        /// <summary>
        /// Each filter is optional: an empty name or a zero ID adds no condition. For example, name
        /// "A'1", base type 3 and zeros elsewhere give D_Base.Name='A''1', D_Base.BaseTypeID='3'
        /// and the join. A null name throws on .Length before any query is built.
        /// </summary>
        public int GetBaseID(string szBaseName, int iBaseTypeID, int iBuildingTypeID, int iUnitCount, int iCpuID, ref DataTable dtDBIDTable)
        {
            int num = 0;
            string sql = "";
            ArrayList columnList = new ArrayList();
            ArrayList tableList = new ArrayList();
            ArrayList conditionList = new ArrayList();
            ArrayList orderList = new ArrayList();
            columnList.Add("D_Base.ID");
            columnList.Add("D_Base.Name");
            tableList.Add("D_Base");
            tableList.Add("L_Cpu_Base");
            // Doubling single quotes keeps the name inside its SQL string literal, so "A'1"
            // becomes 'A''1'.
            if (szBaseName.Length != 0)
            {
                conditionList.Add("D_Base.Name='" + szBaseName.Replace("'", "''") + "'");
            }
            if (iBaseTypeID != 0)
            {
                conditionList.Add("D_Base.BaseTypeID='" + iBaseTypeID.ToString() + "'");
            }
            if (iBuildingTypeID != 0)
            {
                conditionList.Add("D_Base.BuildingTypeID='" + iBuildingTypeID.ToString() + "'");
            }
            if (iUnitCount != 0)
            {
                conditionList.Add("D_Base.UnitCount='" + iUnitCount.ToString() + "'");
            }
            if (iCpuID != 0)
            {
                // CpuID is an int, so it is appended unquoted and needs no escaping.
                conditionList.Add("L_Cpu_Base.CpuID=" + iCpuID.ToString());
            }
            // The join is added on every call, so even with no filters only bases with at least
            // one L_Cpu_Base row come back. With CpuID 0, a base linked to several CPUs appears
            // once per link.
            conditionList.Add("D_Base.ID=L_Cpu_Base.BaseID");
            sql = this.m_cAccessDataBase.MakeSQLString(columnList, tableList, conditionList, orderList, false);
            // Whatever code GetDataTable returns is passed straight back, and rows land in
            // dtDBIDTable.
            return this.m_cAccessDataBase.GetDataTable("Standard.mdb", true, sql, ref dtDBIDTable);
        }

        /// <summary>
        /// A zero ID returns 0x3040009 at once, without touching the database or dtBaseTable.
        /// </summary>
        public int GetBaseRecord(int iBaseID, ref DataTable dtBaseTable)
        {
            if (iBaseID == 0)
            {
                return 0x3040009;
            }
            int num = 0;
            string sql = "";
            ArrayList columnList = new ArrayList();
            ArrayList tableList = new ArrayList();
            ArrayList conditionList = new ArrayList();
            ArrayList orderList = new ArrayList();
            columnList.Add("D_Base.Name");
            columnList.Add("M_BaseType.Name");
            columnList.Add("D_Base.Extension");
            columnList.Add("D_Base.UnitCount");
            tableList.Add("M_BaseType");
            tableList.Add("D_Base");
            conditionList.Add("D_Base.ID=" + iBaseID.ToString());
            // Inner join on the type master, so a base whose BaseTypeID has no M_BaseType row
            // yields no row at all.
            conditionList.Add("D_Base.BaseTypeID=M_BaseType.ID");
            sql = this.m_cAccessDataBase.MakeSQLString(columnList, tableList, conditionList, orderList, false);
            return this.m_cAccessDataBase.GetDataTable("Standard.mdb", true, sql, ref dtBaseTable);
        }

        /// <summary>
        /// Follows the same optional-filter pattern as GetBaseID, using CableTypeID and the
        /// L_Cpu_Cable link. For example, cable type 2 and CPU 5 give D_Cable.CableTypeID='2',
        /// L_Cpu_Cable.CpuID=5 and the join.
        /// </summary>
        public int GetCableID(string szCableName, int iCableTypeID, int iCpuID, ref DataTable dtDBIDTable)
        {
            int num = 0;
            string sql = "";
            ArrayList columnList = new ArrayList();
            ArrayList tableList = new ArrayList();
            ArrayList conditionList = new ArrayList();
            ArrayList orderList = new ArrayList();
            columnList.Add("D_Cable.ID");
            columnList.Add("D_Cable.Name");
            tableList.Add("D_Cable");
            tableList.Add("L_Cpu_Cable");
            if (szCableName.Length != 0)
            {
                conditionList.Add("D_Cable.Name='" + szCableName.Replace("'", "''") + "'");
            }
            if (iCableTypeID != 0)
            {
                conditionList.Add("D_Cable.CableTypeID='" + iCableTypeID.ToString() + "'");
            }
            if (iCpuID != 0)
            {
                conditionList.Add("L_Cpu_Cable.CpuID=" + iCpuID.ToString());
            }
            // The link join is required, so cables with no CPU link row are never listed.
            conditionList.Add("D_Cable.ID=L_Cpu_Cable.CableID");
            sql = this.m_cAccessDataBase.MakeSQLString(columnList, tableList, conditionList, orderList, false);
            return this.m_cAccessDataBase.GetDataTable("Standard.mdb", true, sql, ref dtDBIDTable);
        }

        /// <summary>
        /// Returns 0x3040009 for a zero ID. Otherwise it returns name, type name and length for one
        /// cable.
        /// </summary>
        public int GetCableRecord(int iCableID, ref DataTable dtCableTable)
        {
            if (iCableID == 0)
            {
                return 0x3040009;
            }
            int num = 0;
            string sql = "";
            ArrayList columnList = new ArrayList();
            ArrayList tableList = new ArrayList();
            ArrayList conditionList = new ArrayList();
            ArrayList orderList = new ArrayList();
            columnList.Add("D_Cable.Name");
            columnList.Add("M_CableType.Name");
            columnList.Add("D_Cable.Length");
            tableList.Add("M_CableType");
            tableList.Add("D_Cable");
            conditionList.Add("D_Cable.ID=" + iCableID.ToString());
            // A cable whose CableTypeID matches no M_CableType row produces an empty table.
            conditionList.Add("D_Cable.CableTypeID=M_CableType.ID");
            sql = this.m_cAccessDataBase.MakeSQLString(columnList, tableList, conditionList, orderList, false);
            return this.m_cAccessDataBase.GetDataTable("Standard.mdb", true, sql, ref dtCableTable);
        }

        /// <summary>
        /// Uses the same filter pattern over D_Memory and L_Cpu_Memory, matching on MemoryTypeID.
        /// </summary>
        public int GetMemoryID(string szMemoryName, int iMemoryTypeID, int iCpuID, ref DataTable dtDBIDTable)
        {
            int num = 0;
            string sql = "";
            ArrayList columnList = new ArrayList();
            ArrayList tableList = new ArrayList();
            ArrayList conditionList = new ArrayList();
            ArrayList orderList = new ArrayList();
            columnList.Add("D_Memory.ID");
            columnList.Add("D_Memory.Name");
            tableList.Add("D_Memory");
            tableList.Add("L_Cpu_Memory");
            if (szMemoryName.Length != 0)
            {
                conditionList.Add("D_Memory.Name='" + szMemoryName.Replace("'", "''") + "'");
            }
            if (iMemoryTypeID != 0)
            {
                conditionList.Add("D_Memory.MemoryTypeID='" + iMemoryTypeID.ToString() + "'");
            }
            if (iCpuID != 0)
            {
                conditionList.Add("L_Cpu_Memory.CpuID=" + iCpuID.ToString());
            }
            conditionList.Add("D_Memory.ID=L_Cpu_Memory.MemoryID");
            // Unlike the other lookups here, this one passes true as the last MakeSQLString
            // argument.
            sql = this.m_cAccessDataBase.MakeSQLString(columnList, tableList, conditionList, orderList, true);
            return this.m_cAccessDataBase.GetDataTable("Standard.mdb", true, sql, ref dtDBIDTable);
        }

        /// <summary>
        /// Returns 0x3040009 for a zero ID. Otherwise it selects name, type name and the four RAM
        /// and ROM size columns of one memory record.
        /// </summary>
        public int GetMemoryRecord(int iMemoryID, ref DataTable dtMemoryTable)
        {
            if (iMemoryID == 0)
            {
                return 0x3040009;
            }
            int num = 0;
            string sql = "";
            ArrayList columnList = new ArrayList();
            ArrayList tableList = new ArrayList();
            ArrayList conditionList = new ArrayList();
            ArrayList orderList = new ArrayList();
            columnList.Add("D_Memory.Name");
            columnList.Add("M_MemoryType.Name");
            columnList.Add("D_Memory.RamSize");
            columnList.Add("D_Memory.RomSize");
            columnList.Add("D_Memory.RamFileSize");
            columnList.Add("D_Memory.RomFileSize");
            tableList.Add("M_MemoryType");
            tableList.Add("D_Memory");
            conditionList.Add("D_Memory.ID=" + iMemoryID.ToString());
            // Inner join on M_MemoryType, so a memory with an unmatched type yields no row.
            conditionList.Add("D_Memory.MemoryTypeID=M_MemoryType.ID");
            sql = this.m_cAccessDataBase.MakeSQLString(columnList, tableList, conditionList, orderList, false);
            return this.m_cAccessDataBase.GetDataTable("Standard.mdb", true, sql, ref dtMemoryTable);
        }

        /// <summary>
        /// Uses the same filter pattern over D_Power and L_Cpu_Power, with the type filter on
        /// D_Power.InputElectricTypeID.
        /// </summary>
        public int GetPowerID(string szPowerName, int iInputElectricTypeID, int iCpuID, ref DataTable dtDBIDTable)
        {
            int num = 0;
            string sql = "";
            ArrayList columnList = new ArrayList();
            ArrayList tableList = new ArrayList();
            ArrayList conditionList = new ArrayList();
            ArrayList orderList = new ArrayList();
            columnList.Add("D_Power.ID");
            columnList.Add("D_Power.Name");
            tableList.Add("D_Power");
            tableList.Add("L_Cpu_Power");
            if (szPowerName.Length != 0)
            {
                conditionList.Add("D_Power.Name='" + szPowerName.Replace("'", "''") + "'");
            }
            if (iInputElectricTypeID != 0)
            {
                conditionList.Add("D_Power.InputElectricTypeID='" + iInputElectricTypeID.ToString() + "'");
            }
            if (iCpuID != 0)
            {
                conditionList.Add("L_Cpu_Power.CpuID=" + iCpuID.ToString());
            }
            // Only power entries with at least one CPU link row can appear.
            conditionList.Add("D_Power.ID=L_Cpu_Power.PowerID");
            sql = this.m_cAccessDataBase.MakeSQLString(columnList, tableList, conditionList, orderList, false);
            return this.m_cAccessDataBase.GetDataTable("Standard.mdb", true, sql, ref dtDBIDTable);
        }

        /// <summary>
        /// Returns 0x3040009 for a zero ID. Otherwise it selects name, input type name and the 5V
        /// and 24V output current columns.
        /// </summary>
        public int GetPowerRecord(int iPowerID, ref DataTable dtPowerTable)
        {
            if (iPowerID == 0)
            {
                return 0x3040009;
            }
            int num = 0;
            string sql = "";
            ArrayList columnList = new ArrayList();
            ArrayList tableList = new ArrayList();
            ArrayList conditionList = new ArrayList();
            ArrayList orderList = new ArrayList();
            columnList.Add("D_Power.Name");
            columnList.Add("M_PowerInputType.Name");
            columnList.Add("D_Power.OutputElectricCurrent5V");
            columnList.Add("D_Power.OutputElectricCurrent24V");
            tableList.Add("M_PowerInputType");
            tableList.Add("D_Power");
            conditionList.Add("D_Power.ID=" + iPowerID.ToString());
            // This join uses D_Power.InputTypeID, a different column from the InputElectricTypeID
            // that GetPowerID filters on.
            conditionList.Add("D_Power.InputTypeID=M_PowerInputType.ID");
            sql = this.m_cAccessDataBase.MakeSQLString(columnList, tableList, conditionList, orderList, false);
            return this.m_cAccessDataBase.GetDataTable("Standard.mdb", true, sql, ref dtPowerTable);
        }
    }
}
