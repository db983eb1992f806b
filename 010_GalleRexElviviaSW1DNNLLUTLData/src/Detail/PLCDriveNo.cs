/*
 * Maps drive names to unsigned 16-bit drive numbers. Many names share 2 for card drives, 4 for
 * built-in memory and 65535, the largest ushort, for unknown, so the number carries the meaning.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// ローカルユニット,インテリジェント機能ユニットのドライブ番号
    /// </summary>
    public enum PLCDriveNo : ushort
    {
        ePROGRAMMEMORY = 0, //プログラムメモリ
        eCARD_RAM_SRAM = 1, //SRAMカード
        eCARD_ROM_FLASH = 2, //ROMカード(フラッシュ)
        eCARD_ROM_ATA = 2, //ROMカード(ATA)
        eCARD_ROM_SD = 2, //SDメモリカード（ドライブ番号に対応するSDメモリカードがない時はエラーになる）
        eSTANDARD_RAM = 3,//標準RAM
        eSTANDARD_ROM = 4,//標準ROM
        eUNKNOWN = 65535,
        /// <summary>
        /// With so many names on 2 or 4, ToString may print any of them. RAM is 4, the value of
        /// eSTANDARD_ROM, not of eSTANDARD_RAM (3).
        /// </summary>
        PLC_MEMORY = 0,
        Drive0 = 0,
        SDMEMORY = 2,
        DEVICE_SDCARD = 2,
        PLCDRIVE_NO_SD = 2,
        SD = 2,
        SD_CARD = 2,
        SD_MEMORY_CARD = 2,
        Drive2 = 2,
        MemoryCard = 2,
        MemoryCard3 = 2,
        RAM = 4, // the built-in memory (standard ROM, data memory), as FILE_STORAGE_DEVICE
        FILE_STORAGE_DEVICE = 4,
        DEVICE_FLASHROM = 4,
        DataMemory = 4,
        PLCDRIVE_NO_ROM = 4,
        STD = 4,
        PLCDRIVE_NO_UNKNOWN = 65535,
        NONE = 65535,
        NULL_DRIVE_NO = 65535
    }
}
