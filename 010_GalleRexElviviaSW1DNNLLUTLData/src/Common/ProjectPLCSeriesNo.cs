/*
 * Identifies a project's PLC series as an unsigned 16-bit value. The ePLCSeries_ members run from
 * 0 to 3, plus ePLCSeries_NONE at 0xFFFF, the largest ushort, which UNDEFINED and
 * NotConnectedSeries also name.
 */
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
        ePLCSeries_NONE = 0xFFFF,
        /// <summary>
        /// The extra codes skip 8, so a cast of 8 gives an unnamed value. In_Lcpu and LQCPUSeries
        /// take no code of their own; they resolve to ePLCSeries_LCPU (1).
        /// </summary>
        AnUCPUUSB = 4,
        QCPUQ = 5,
        FX5UCCPU = 6,
        FXCPU_QSeries = 7,
        LCPU_LSU0 = 9,
        In_Lcpu = ePLCSeries_LCPU,
        RemoteI = 10,
        ProjectPLCSeriesToQ = ePLCSeries_QCPU,
        QCPU = ePLCSeries_QCPU,
        QCpu = ePLCSeries_QCPU,
        Q = ePLCSeries_QCPU,
        ProjectPLCSeriesToL = ePLCSeries_LCPU,
        LCPU = ePLCSeries_LCPU,
        LQCPUSeries = ePLCSeries_LCPU,
        ProjectPLCSeriesToR = ePLCSeries_RCPU,
        RCPU = ePLCSeries_RCPU,
        RCpu = ePLCSeries_RCPU,
        RCPUSeries = ePLCSeries_RCPU,
        FX5 = ePLCSeries_FX5CPU,
        FX5CPU = ePLCSeries_FX5CPU,
        UNDEFINED = ePLCSeries_NONE,
        NotConnectedSeries = ePLCSeries_NONE
    }
}
