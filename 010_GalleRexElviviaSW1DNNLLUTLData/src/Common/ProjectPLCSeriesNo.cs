namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// プロジェクトシリーズ種別列挙型
    /// </summary>
    public enum ProjectPLCSeriesNo : ushort
    {
        /// <summary>QCPUシリーズ</summary>
        ePLCSeries_QCPU = 0,
        /// <summary>LCPUシリーズ</summary>
        ePLCSeries_LCPU = 1,
        /// <summary>Rシリーズ</summary>
        ePLCSeries_RCPU = 2,
        /// <summary>FXシリーズ</summary>
        ePLCSeries_FX5CPU = 3,
        /// <summary>値選定エラー用</summary>
        ePLCSeries_NONE = 0xFFFF
    }
}
