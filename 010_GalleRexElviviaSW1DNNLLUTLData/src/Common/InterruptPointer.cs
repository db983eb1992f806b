/*
 * Lists interrupt pointers whose values match the number in each I-name; every later member is an
 * extra name for one of these eight values.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// FXCPU割り込みポインタ
    /// </summary>
    public enum InterruptPointer : sbyte
    {
        I28 = 28,
        I29 = 29,
        I30 = 30,
        I31 = 31,
        I44 = 44,
        I45 = 45,
        /// <summary>立上りエッジ割込み</summary>
        I48 = 48,
        /// <summary>立下りエッジ割込み</summary>
        I49 = 49,
        /// <summary>
        /// IP0 to IP3 are I28 to I31 and their Extended forms are I44, I45, I48 and I49, so
        /// IP2Extended is the rising-edge pointer I48.
        /// </summary>
        IP0 = I28,
        IP1 = I29,
        IP2 = I30,
        IP3 = I31,
        IP0Extended = I44,
        IP1Extended = I45,
        IP2Extended = I48,
        IP3Extended = I49,
        SP_UNIT_CPU_PROGRAM = I28,
        SP_UNIT_CPU_PROGRAM_MULTI8_CPU2 = I29,
        SP_UNIT_CPU_PROGRAM_MULTI8_CPU3 = I30,
        SP_UNIT_CPU_PROGRAM_MULTI8_CPU4 = I31,
        SP_UNIT_CPU_PROGRAM_SYSTEM_A = I48
    }

}
