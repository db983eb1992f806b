namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// デバイスの種別
    /// </summary>
    public enum DeviceType : sbyte
    {
        None = 0,
        Bit = 1,
        Word = 2,
        DWord = 3,
        BIT = Bit,
        BIT_DEVICE = Bit,
        BitDevice = Bit,
        BoolType = Bit,
        DEVICE_NONE = None,
        DIntType = DWord,
        DOUBLE_WORD_DEVICE = DWord,
        DWORD = DWord,
        DWordDevice = DWord,
        DWordType = DWord,
        DoubleWord = DWord,
        DwordDevice = DWord,
        Empty = None,
        FloatType = DWord,
        INVALID = None,
        IntType = Word,
        NONE = None,
        Nothing = None,
        Oneword = Word,
        Other = None,
        Undefined = None,
        Unknown = None,
        Unselected = None,
        Unspecified = None,
        WORD = Word,
        WORD_DEVICE = Word,
        WordBit = Bit,
        WordDevice = Word,
        WordEx = Word,
        WordType = Word,
        _BIT = Bit,
        _DOUBLE_WORD = DWord,
        _NONE = None,
        _WORD = Word
    }
}
