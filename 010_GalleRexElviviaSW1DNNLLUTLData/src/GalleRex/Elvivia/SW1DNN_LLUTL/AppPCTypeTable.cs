/*
 * Builds an in-memory lookup that maps CPU type strings to a series name. The constructor creates
 * a two-column table inside a DataSet, keys it on the type column and fills it through SetValue.
 * Both query methods filter that first table by type: one returns the series, the other reports
 * whether the type exists. Dispose empties the rows.
 */
using System;
using System.Data;

namespace GalleRex.Elvivia.SW1DNN_LLUTL {
    public class AppPCTypeTable:IDisposable {
        /// <summary>
        /// PLC系列名称(在线显示/计数监视器)
        /// </summary>
        private const String PLCSeries = "PLCSeries";

        /// <summary>
        /// CPU型式(数据设定)
        /// </summary>
        private const String PLCType = "PLCType";

        /// <summary>
        /// DataTableコントロールデータセット
        /// </summary>
        private DataTable PLCSeriesPLCTypeConversionTable;

        /// <summary>
        /// DataTableデータセット
        /// </summary>
        private DataSet dataset = new DataSet();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppPCTypeTable() {
            try {
                DataColumn[] pkeys = new DataColumn[1];

                //CPU型式変換用
                DataColumn col1 = new DataColumn(PLCSeries);
                col1.ColumnName = PLCSeries;

                DataColumn col2 = new DataColumn(PLCType);
                col2.ColumnName = PLCType;

                PLCSeriesPLCTypeConversionTable = new DataTable();
                PLCSeriesPLCTypeConversionTable.Columns.Add(col1);
                PLCSeriesPLCTypeConversionTable.Columns.Add(col2);
                dataset.Tables.Add(PLCSeriesPLCTypeConversionTable);
                //主キーを設定
                pkeys[0] = col2;
                // Keying on the type column makes each type unique, so adding a type twice in
                // SetValue throws a constraint exception.
                dataset.Tables[0].PrimaryKey = pkeys;
                SetValue();
            }
            catch { }
        }

        /// <summary>
        /// Each row is added as (series, type), matching the column order. Every type except FX5U
        /// maps to RCPU.
        /// </summary>
        private void SetValue() {
            dataset.Tables[0].Rows.Add("RCPU", "R01");
            dataset.Tables[0].Rows.Add("RCPU", "R02");
            dataset.Tables[0].Rows.Add("RCPU", "R04");
            dataset.Tables[0].Rows.Add("RCPU", "R04EN");
            dataset.Tables[0].Rows.Add("RCPU", "R08");
            dataset.Tables[0].Rows.Add("RCPU", "R08EN");
            dataset.Tables[0].Rows.Add("RCPU", "R08P");
            dataset.Tables[0].Rows.Add("RCPU", "R08SF");
            dataset.Tables[0].Rows.Add("RCPU", "R16");
            dataset.Tables[0].Rows.Add("RCPU", "R16EN");
            dataset.Tables[0].Rows.Add("RCPU", "R16P");
            dataset.Tables[0].Rows.Add("RCPU", "R16SF");
            dataset.Tables[0].Rows.Add("RCPU", "R32");
            dataset.Tables[0].Rows.Add("RCPU", "R32EN");
            dataset.Tables[0].Rows.Add("RCPU", "R32P");
            dataset.Tables[0].Rows.Add("RCPU", "R32SF");
            dataset.Tables[0].Rows.Add("RCPU", "R120");
            dataset.Tables[0].Rows.Add("RCPU", "R120EN");
            dataset.Tables[0].Rows.Add("RCPU", "R120P");
            dataset.Tables[0].Rows.Add("RCPU", "R120SF");
            dataset.Tables[0].Rows.Add("FX5CPU", "FX5U");
        }

        /// <summary>
        /// フィルタ式用に値の引用符をエスケープする
        /// </summary>
        private static string EscapeFilterValue(string value) {
            // Doubling single quotes keeps a value containing ' inside the quoted filter literal.
            // Null becomes an empty string, which matches no listed type.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// CPU型式からCPUシリーズを変換する
        /// </summary>
        public string GetChangePcStringSeries(string PCType) {
            // The primary key allows at most one matching row. For example, "R04EN" returns
            // "RCPU", "FX5U" returns "FX5CPU", and an unlisted type returns an empty string.
            DataRow[] rows = dataset.Tables[0].Select("PLCType='" + EscapeFilterValue(PCType) + "'");
            if (rows.Length > 0) {
                return rows[0][PLCSeries].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 低速ユニットCPU型式を判定する
        /// </summary>
        /// <param name="PCType">low speed CPU type</param>
        /// <returns>if found return true else return false</returns>
        public bool IsSupportPCType(string PCType) {
            // Uses the same filter as GetChangePcStringSeries, so true means exactly the types for
            // which that method returns a non-empty series.
            DataRow[] rows = dataset.Tables[0].Select("PLCType='" + EscapeFilterValue(PCType) + "'");
            if (rows.Length > 0) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clearing the table and then the DataSet removes all rows but keeps the schema.
        /// </summary>
        public void Dispose() {
            dataset.Tables[0].Clear();
            dataset.Clear();
        }
    }
}
