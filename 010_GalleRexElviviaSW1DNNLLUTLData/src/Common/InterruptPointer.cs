namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// FXCPU割り込みポインタ
    /// </summary>
    public enum InterruptPointer : sbyte
    {
        /// <summary>
        /// The values match the pointer numbers, so a cast gives the number directly.
        /// </summary>
        I28 = 28,
        I29 = 29,
        I30 = 30,
        I31 = 31,
        I44 = 44,
        I45 = 45,
        /// <summary>立上りエッジ割込み</summary>
        I48 = 48,
        /// <summary>立下りエッジ割込み</summary>
        I49 = 49
    }

}
