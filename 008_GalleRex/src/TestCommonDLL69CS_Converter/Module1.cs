/*
 * Converts logging-setting data between managed objects and raw version 1, 4, 7 and 8 unit-file
 * and project-file structures, reading and writing through pointers at fixed byte offsets. The
 * write methods (ep, fd) first fill the shared base part through the version 1 layout with ed.
 * They then set bits in the wCount word of the extended-function block at byte 1172 and store
 * addresses of separately allocated blocks in its individual entries. The read methods (ei, eq,
 * fe) build the base object with ee and follow a stored address only when its bit is set: bit 0
 * for forward, bit 1 for save and bit 2 for extended forward settings. Other helpers clear sixteen
 * entries, initialise headers and release device data blocks.
 */
using System.Text;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Log;
using Ver4 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer4;
using Ver7 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer7;
using Ver8 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer8;
using ProjectVer1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.ProjectFileVer1;
using Ver1 = GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine.UnitFileVer1;
using DZClientlib;

namespace TestCommonDLL69CS_Converter
{
    internal partial class Module1
    {
        /// <summary>
        /// Reads the forward setting from a version 4 extended-function block. The low bit of the
        /// first 16-bit word says whether an entry exists, and the entry's 32-bit address sits 4
        /// bytes into the block. A default LoggingForwardSetting comes back when the bit is clear
        /// or the address is zero.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting eh(Ver4.tagExtendFunction* t)
        {
            // For example, a flag word of 0x0003 has bit 0 set and goes on to read the entry,
            // while 0x0002 returns a default object.
            if ((*(ushort*)t & 1) == 0)
            {
                return new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            }
            byte* pDataFS = (byte*)t + 2; // 転送設定
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting cLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            // Byte 2 of the 6-byte entry holds the 32-bit address, after the entry's 16-bit field,
            // matching the short-then-int layout that fq clears.
            uint pAddr = (uint)(*(int*)(pDataFS + 2));
            if (pAddr != 0)
            {
                cLoggingForwardSetting = jh(pAddr);
            }
            return cLoggingForwardSetting;

        }

        /// <summary>
        /// Builds a LoggingSettingData from a version 4 logging structure. ee reads the base part,
        /// then the extended block at byte 1172 supplies the forward setting the same way eh does.
        /// The forward setting is always assigned, as a default object when no entry is present.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingSettingData ei(Ver4.tagLoggingSettingDataStructVer4* t)
        {
            // The version 4 structure is read through the version 1 layout, so the leading part of
            // both layouts must match.
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingSettingData cLoggingSettingData = ee((Ver1.tagLoggingSettingDataStruct*)t);
            Ver4.tagExtendFunction* pDataE = (Ver4.tagExtendFunction*)((byte*)t + 1172); //拡張機能
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting cLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            if ((*(ushort*)pDataE & 1) != 0)
            {
                byte* pDataFS = (byte*)pDataE + 2; // 転送設定
                cLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
                uint pAddr = (uint)(*(int*)(pDataFS + 2));
                if (pAddr != 0)
                {
                    cLoggingForwardSetting = jh(pAddr);
                }
            }
            cLoggingSettingData.LoggingForwardSetting = cLoggingForwardSetting;
            return cLoggingSettingData;
        }


        /// <summary>
        /// Adds the 16-bit values at byte offsets 6, 8, 10 and 12, then adds 14. For example,
        /// values 4, 10, 0 and 2 give 4 + 2 + 0 + 10 + 14 = 30. el stores the result in the 16-bit
        /// wEnable field.
        /// </summary>
        internal unsafe static uint ej(Ver7.tagLoggingForwardSetting* t)
        {
            byte* p = (byte*)t;
            return *(ushort*)(p + 6) + ((uint)(*(ushort*)(p + 12)) + *(ushort*)(p + 10) + *(ushort*)(p + 8)) + 12 + 2;
        }



        /// <summary>
        /// Puts a version 7 entry back into the zero-offset state, which em and eo read as having
        /// no block.
        /// </summary>
        internal unsafe static Ver7.tagExtendFunctionIndividual* ek(Ver7.tagExtendFunctionIndividual* t)
        {
            t->wEnable = 0;
            t->wOffset = 0x00000000;
            return t;
        }

        internal unsafe static Ver7.tagExtendFunctionIndividual* el(Ver7.tagExtendFunctionIndividual* t, LoggingForwardSetting src)
        {
            Ver7.tagLoggingForwardSetting* pDataLFS = (Ver7.tagLoggingForwardSetting*)@new(30u);
            bool bReThrow = false;
            try
            {
                if (null != pDataLFS)
                {
                    pDataLFS = jp(pDataLFS, src);
                    bReThrow = true;
                }
                else
                {
                    pDataLFS = null;
                    bReThrow = true;
                }
            }
            finally
            {
                if (bReThrow == false)//例外ないときはcatchに入らないのでここに入らない
                {
                    delete(pDataLFS);
                }
            }
            // The block address is kept as a 32-bit int; em and eo turn it back into a pointer
            // through a uint cast.
            t->wOffset = (int)pDataLFS;
            t->wEnable = (short)ej(pDataLFS);
            return t;
        }

        /// <summary>
        /// A zero wOffset gives a default object; any other value is passed to jq as an address.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting em(Ver7.tagExtendFunctionIndividual* t)
        {
            var loggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            if (t->wOffset != 0)
            {
                loggingForwardSetting = jq((uint)t->wOffset);
            }
            return loggingForwardSetting;
        }


        /// <summary>
        /// Writes a forward setting only when src is non-null and not default. OR-ing bit 0 into
        /// wCount means repeated calls leave the same flag value, so wCount is used as a bit set
        /// rather than a tally.
        /// </summary>
        internal unsafe static Ver7.tagExtendFunction* en(Ver7.tagExtendFunction* t, LoggingForwardSetting src)
        {
            if (null != src && false == src.IsDefault())
            {
                t->wCount = (short)((int)t->wCount | (int)0x0001);//拡張機能の対象が1つ増えた
                el(&t->dataFunctionIndividual, src);
            }
            return t;
        }
        /// <summary>
        /// Bit 0 of wCount gates reading the first individual entry, and a zero wOffset in that
        /// entry also yields a default object.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting eo(Ver7.tagExtendFunction* t)
        {
            if (0 == ((int)t->wCount & 0x0001))// 無ければ作る
            {
                return new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            }
            Ver7.tagExtendFunctionIndividual* pDataFS = &t->dataFunctionIndividual;
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting cLoggingForwardSetting2 = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            if (0 != pDataFS->wOffset)
            {
                cLoggingForwardSetting2 = jq((uint)pDataFS->wOffset);
            }

            return cLoggingForwardSetting2;

        }

        /// <summary>
        /// Writes a LoggingSettingData into a version 7 structure: ed fills the base part, the
        /// forward setting goes into the first entry of the block at byte 1172, and byte 103
        /// becomes 0x80 if any wCount bit is set. A null src leaves the structure untouched.
        /// Because bits are only ever OR-ed in, bits already present also trigger the 0x80 marker,
        /// so clearing the block with fn first gives an empty start.
        /// </summary>
        internal unsafe static Ver7.tagLoggingSettingDataStructVer4* ep(Ver7.tagLoggingSettingDataStructVer4* t, LoggingSettingData src)
        {
            if (null != src)
            {
                ed((Ver1.tagLoggingSettingDataStruct*)t, src);

                LoggingForwardSetting cLoggingForwardSetting = src.LoggingForwardSetting;
                Ver7.tagExtendFunction* pDataE = (Ver7.tagExtendFunction*)((byte*)t + 1172);
                if (null != cLoggingForwardSetting && false == cLoggingForwardSetting.IsDefault())
                {
                    pDataE->wCount = (short)((int)pDataE->wCount | (int)0x0001);//拡張機能の対象が1つ増える
                    el(&pDataE->dataFunctionIndividual, cLoggingForwardSetting);
                }

                // 念の為(上りで必ず取れるのが出来る前提)
                if (pDataE->wCount != 0)
                {
                    *((byte*)t + 103) = 0x80;// 拡張機能の実行分岐のためのﾊﾞｰｼﾞｮﾝ
                }
            }
            return t;
        }

        /// <summary>
        /// Reverse of ep for version 7. It reads the base part through ee and the forward setting
        /// from the first entry when bit 0 is set, otherwise a default object; byte 103 is not
        /// consulted.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingSettingData eq(Ver7.tagLoggingSettingDataStructVer4* t)
        {
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingSettingData cLoggingSettingData = ee((Ver1.tagLoggingSettingDataStruct*)t);
            Ver7.tagExtendFunction* pDataE = (Ver7.tagExtendFunction*)((byte*)t + 1172); //拡張機能
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting cLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            if (0 != ((int)pDataE->wCount & 0x0001))// 有れば
            {
                Ver7.tagExtendFunctionIndividual* pDataFS = &pDataE->dataFunctionIndividual;
                cLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
                if (0 != pDataFS->wOffset)
                {
                    cLoggingForwardSetting = jq((uint)pDataFS->wOffset);
                }

            }
            cLoggingSettingData.LoggingForwardSetting = cLoggingForwardSetting;
            return cLoggingSettingData;
        }



        /// <summary>
        /// Applies ej's formula to the version 8 forward-setting layout; the first ev overload
        /// stores the result in wEnable.
        /// </summary>
        internal unsafe static uint er(Ver8.tagLoggingForwardSetting* t)
        {
            byte* p = (byte*)t;
            return *(ushort*)(p + 6) + ((uint)(*(ushort*)(p + 12)) + *(ushort*)(p + 10) + *(ushort*)(p + 8)) + 12 + 2;
        }


        internal unsafe static uint es(Ver8.tagExtendSaveSetting* t)
        {
            return 334;
        }

        /// <summary>
        /// Returns the fixed value 2 whatever t points to.
        /// </summary>
        internal unsafe static uint et(Ver8.tagExtendLoggingForwardSetting* t)
        {
            return (2);
        }

        /// <summary>
        /// Version 8 counterpart of ek; a zero wOffset makes ew, ex and ey return default objects.
        /// </summary>
        internal unsafe static Ver8.tagExtendFunctionIndividual* eu(Ver8.tagExtendFunctionIndividual* t)
        {
            t->wEnable = 0;
            t->wOffset = 0x00000000;
            return t;
        }

        /// <summary>
        /// Version 8 form of el. It fills the block through jy, stores the address in wOffset and
        /// er's result in wEnable, and releases the block only if jy throws.
        /// </summary>
        internal unsafe static Ver8.tagExtendFunctionIndividual* ev(Ver8.tagExtendFunctionIndividual* t, LoggingForwardSetting src)
        {
            Ver8.tagLoggingForwardSetting* pDataLFS = (Ver8.tagLoggingForwardSetting*)@new(30u);

            bool bReThrow = false;
            try
            {
                if (null != pDataLFS)
                {
                    pDataLFS = jy(pDataLFS, src);
                    bReThrow = true;

                }
                else
                {
                    pDataLFS = null;
                    bReThrow = true;
                }
            }
            finally
            {
                if (bReThrow == false)//例外ないときはcatchに入らないのでここに入らない
                {
                    delete(pDataLFS);
                }
            }
            t->wOffset = (int)pDataLFS;
            t->wEnable = (short)er(pDataLFS);

            return t;

        }

        /// <summary>
        /// A zero wOffset gives a default object; otherwise the stored address is passed to jz.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting ew(Ver8.tagExtendFunctionIndividual* t)
        {
            var loggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            if (t->wOffset != 0)
            {
                loggingForwardSetting = jz((uint)t->wOffset);
            }
            return loggingForwardSetting;
        }

        /// <summary>
        /// Reads an ExtendSaveSetting from one version 8 entry by passing its stored address to la;
        /// a zero wOffset gives a default object.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendSaveSetting ex(Ver8.tagExtendFunctionIndividual* t)
        {
            var extendSaveSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendSaveSetting();
            if (t->wOffset != 0)
            {
                extendSaveSetting = la((uint)t->wOffset);
            }
            return extendSaveSetting;
        }

        /// <summary>
        /// Only the first byte of the referenced block is read, into BExtendForwardSetting; a zero
        /// wOffset leaves a default object.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendLoggingForwardSetting ey(Ver8.tagExtendFunctionIndividual* t)
        {
            var extendLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendLoggingForwardSetting();
            if (t->wOffset != 0)
            {
                Ver8.tagExtendLoggingForwardSetting* p = (Ver8.tagExtendLoggingForwardSetting*)(uint)t->wOffset;
                extendLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendLoggingForwardSetting();
                extendLoggingForwardSetting.BExtendForwardSetting = *(byte*)p;
            }
            return extendLoggingForwardSetting;
        }

        /*!
         * @brief	拡張機能の収集データ保存設定へ変換
         */
        internal unsafe static Ver8.tagExtendFunctionIndividual* ev(Ver8.tagExtendFunctionIndividual* t, LoggingSaveData src)
        {
            // 保持構造体用意
            Ver8.tagExtendSaveSetting* pDataSS = (Ver8.tagExtendSaveSetting*)@new(334u);
            // This overload fills the block through ku and uses the same pattern: the block is
            // released only when ku throws.
            bool bReThrow = false;
            try
            {
                if (null != pDataSS)
                {
                    pDataSS = ku(pDataSS, src);
                    bReThrow = true;
                }
                else
                {
                    pDataSS = null;
                    bReThrow = true;
                }
            }
            finally
            {
                if (bReThrow == false)//例外ないときはcatchに入らないのでここに入らない
                {
                    delete(pDataSS);
                }
            }
            t->wOffset = (int)pDataSS;
            // wEnable gets the fixed 334 rather than a computed length, matching es and the size
            // given to @new.
            t->wEnable = 334;	// 固定値
            return t;
        }

        /// <summary>
        /// Writes a save setting only when BFormatSettingEnable is positive. It sets bit 1 (0x0002)
        /// of wCount and fills the entry 8 bytes into the block, the slot that fb reads back.
        /// </summary>
        internal unsafe static Ver8.tagExtendFunction* ez(Ver8.tagExtendFunction* t, LoggingSaveData src)
        {
            if (null != src && 0 < (int)src.BFormatSettingEnable)
            {
                t->wCount = (short)((int)t->wCount | (int)0x0002);//拡張機能の対象が1つ増えた

                ev((Ver8.tagExtendFunctionIndividual*)((byte*)t + 8), src);
            }
            return t;
        }

        /// <summary>
        /// Bit 0 of wCount gates the first entry, whose stored address is passed to jz; a clear bit
        /// or zero wOffset yields a default object.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting fa(Ver8.tagExtendFunction* t)
        {
            if (0 == ((int)t->wCount & 0x0001))// 無ければ作る
            {
                return new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            }
            Ver8.tagExtendFunctionIndividual* pDataFS = &t->dataFunctionIndividual;
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting loggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            if (0 != pDataFS->wOffset)
            {
                loggingForwardSetting = jz((uint)pDataFS->wOffset);
            }
            return loggingForwardSetting;
        }

        /// <summary>
        /// Bit 1 gates the entry at byte 8. Its address goes to la, and a zero wOffset gives a
        /// default object.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendSaveSetting fb(Ver8.tagExtendFunction* t)
        {
            if (0 == ((int)t->wCount & 0x0002))// 無ければ作る
            {
                return new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendSaveSetting();
            }

            Ver8.tagExtendFunctionIndividual* pDataFS = (Ver8.tagExtendFunctionIndividual*)((byte*)t + 8);
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendSaveSetting extendSaveSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendSaveSetting();
            if (0 != pDataFS->wOffset)
            {

                extendSaveSetting = la((uint)pDataFS->wOffset);
            }
            return extendSaveSetting;

        }

        /// <summary>
        /// Bit 2 (0x0004) gates the entry at byte 14, and only the first byte of its block is read,
        /// as in ey. Offsets 8 and 14 are 6 bytes apart, the same spacing fq uses for version 4
        /// entries starting at byte 2.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendLoggingForwardSetting fc(Ver8.tagExtendFunction* t)
        {
            if (0 == ((int)t->wCount & 0x0004))
            {
                return new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendLoggingForwardSetting();
            }

            Ver8.tagExtendFunctionIndividual* pDataFS = (Ver8.tagExtendFunctionIndividual*)((byte*)t + 14);
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendLoggingForwardSetting extendLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendLoggingForwardSetting();
            if (0 != pDataFS->wOffset)
            {
                Ver8.tagExtendLoggingForwardSetting* p = (Ver8.tagExtendLoggingForwardSetting*)(uint)pDataFS->wOffset;
                extendLoggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.ExtendLoggingForwardSetting();
                extendLoggingForwardSetting.BExtendForwardSetting = *(byte*)p;
            }
            return extendLoggingForwardSetting;

        }


        /// <summary>
        /// Writes a LoggingSettingData into a version 8 structure. ed fills the base part, the
        /// forward setting is handed to ez, and the save setting goes into the entry at byte 8 with
        /// bit 1. Byte 103 then becomes 0x80 if any wCount bit is set. A null src leaves the
        /// structure unchanged.
        /// </summary>
        internal unsafe static Ver8.tagLoggingSettingDataStructVer8* fd(Ver8.tagLoggingSettingDataStructVer8* t, LoggingSettingData src)
        {
            if (null != src)
            {
                ed((Ver1.tagLoggingSettingDataStruct*)t, src);

                Ver8.tagExtendFunction* pDataE = (Ver8.tagExtendFunction*)((byte*)t + 1172);

                // 拡張機能(転送設定)
                LoggingForwardSetting cLoggingForwardSetting = src.LoggingForwardSetting;
                {
                    // ez for a forward setting sets bit 0 and fills the first entry.
                    ez(pDataE, cLoggingForwardSetting);
                }

                // 拡張機能(保存設定)
                LoggingSaveData cLoggingSaveData = src.LoggingSaveData;
                {
                    // A null save setting, or one whose BFormatSettingEnable is zero or negative,
                    // leaves bit 1 and the entry at byte 8 as they were.
                    if (null != cLoggingSaveData && 0 < (int)cLoggingSaveData.BFormatSettingEnable)
                    {
                        pDataE->wCount = (short)((int)pDataE->wCount | (int)0x0002);//拡張機能の対象が1つ増えた

                        ev((Ver8.tagExtendFunctionIndividual*)((byte*)pDataE + 8), cLoggingSaveData);
                    }
                }

                // 念の為(上りで必ず取れるのが出来る前提)
                if (pDataE->wCount != 0)
                {
                    *((byte*)t + 103) = 0x80;// 拡張機能の実行分岐のためのﾊﾞｰｼﾞｮﾝ
                }

            }
            return t;
        }

        /// <summary>
        /// Reverse of fd for version 8. It reads the base part through ee, then the forward, save
        /// and extended-forward settings according to bits 0, 1 and 2 of wCount. Values from the
        /// two extended settings are copied into the plain LoggingSaveData and
        /// LoggingForwardSetting objects.
        /// </summary>
        internal unsafe static GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingSettingData fe(Ver8.tagLoggingSettingDataStructVer8* t)
        {
            GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingSettingData cLoggingSettingData = ee((Ver1.tagLoggingSettingDataStruct*)t);

            Ver8.tagExtendFunction* pDataE = (Ver8.tagExtendFunction*)((byte*)t + 1172);//拡張機能

            //転送設定
            var loggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
            // With bit 0 clear, the default object created above is kept.
            if (0 != ((int)pDataE->wCount & 0x0001))
            {
                Ver8.tagExtendFunctionIndividual* pDataFS = &pDataE->dataFunctionIndividual;
                loggingForwardSetting = new GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail.LoggingForwardSetting();
                if (0 != pDataFS->wOffset)
                {
                    loggingForwardSetting = jz((uint)pDataFS->wOffset);
                }
            }
            cLoggingSettingData.LoggingForwardSetting = loggingForwardSetting;

            //拡張保存設定
            if (0 != ((int)pDataE->wCount & 0x0002))
            {
                cLoggingSettingData.cExtendSaveSetting = fb(pDataE);
                // This assumes the LoggingSaveData that ee returned is not null, since its fields
                // are written directly.
                cLoggingSettingData.LoggingSaveData.BFormatSettingEnable = cLoggingSettingData.cExtendSaveSetting.BFormatSettingEnable;
                cLoggingSettingData.LoggingSaveData.strSaveFileFormat = cLoggingSettingData.cExtendSaveSetting.strSaveFileFormat;
            }

            //拡張転送設定
            if (0 != ((int)pDataE->wCount & 0x0004))
            {
                cLoggingSettingData.cExtendLoggingForwardSetting = fc(pDataE);
                // This must follow the assignment above, because BExtendForwardSetting is written
                // into the forward-setting object set there; doing it earlier would lose the
                // value.
                cLoggingSettingData.LoggingForwardSetting.BExtendForwardSetting = cLoggingSettingData.cExtendLoggingForwardSetting.BExtendForwardSetting;
            }

            return cLoggingSettingData;
        }

        /// <summary>
        /// Initialises a common-setting header. ii is called on the header with 0, then the
        /// file-info part at byte 64 gets DataManager's unit file version and Encoding.Default's
        /// code page cast to short.
        /// </summary>
        internal unsafe static Ver1.tagCommonSettingData* ff(Ver1.tagCommonSettingData* t)
        {
            Ver1._tagCommonHedder* pData = (Ver1._tagCommonHedder*)t;
            ii(pData, 0);

            Ver1._tagUnitFileInfo* pFileInfo = (Ver1._tagUnitFileInfo*)((byte*)t + 64);
            pFileInfo->wDataVer = DataManager.UnitFileVersion;
            pFileInfo->wCodePage = (short)Encoding.Default.CodePage;


            return t;
        }

        /// <summary>
        /// Initialises the header like ff and zeroes both device data addresses at byte 218, so
        /// that fj releases nothing for a freshly initialised structure.
        /// </summary>
        internal unsafe static Ver1.tagLoggingSettingDataStruct* fi(Ver1.tagLoggingSettingDataStruct* t)
        {
            Ver1._tagCommonHedder* pData = (Ver1._tagCommonHedder*)t;
            // ﾍｯﾀﾞの初期化

            ii(pData, 0);

            Ver1._tagUnitFileInfo* pFileInfo = (Ver1._tagUnitFileInfo*)((byte*)t + 64);
            pFileInfo->wDataVer = DataManager.UnitFileVersion;
            pFileInfo->wCodePage = (short)Encoding.Default.CodePage;

            // 共通ﾌｧｲﾙはﾊｰﾄﾞ系でもないのでCRCは計算しない


            Ver1.tagDeviceDataConStruct* pDev = (Ver1.tagDeviceDataConStruct*)((byte*)t + 218);

            // fj passes any non-zero value here to delete, so both fields must start at zero.
            pDev->UDSetDataAddr = 0;
            pDev->UDGetDataAddr = 0;
            return t;
        }



        /*!
         * @brief	開放
         */
        internal unsafe static void fj(Ver1.tagLoggingSettingDataStruct* t)
        {
            // Releases the write and read data blocks whose addresses are held at byte 218,
            // skipping any address that is zero.
            Ver1.tagDeviceDataConStruct* pDev = (Ver1.tagDeviceDataConStruct*)((byte*)t + 218);

            {
                // 書込ﾃﾞｰﾀ
                uint pAddr = (uint)pDev->UDSetDataAddr;
                if (pAddr != 0)
                {
                    delete((byte*)pAddr);
                }
            }

            {
                // 読込ﾃﾞｰﾀ
                uint pAddr = (uint)pDev->UDGetDataAddr;
                if (pAddr != 0)
                {
                    delete((byte*)pAddr);
                }
            }
        }





        /*!
         * @brief 	保存用の初期化
         * @detail	崩さず領域だけガバッとクリア
        */
        internal unsafe static Ver8.tagExtendFunction* fk(Ver8.tagExtendFunction* t)
        {
            // Zeroes wEnable and wOffset in 16 consecutive version 8 entries, stepping by sizeof
            // the entry; wCount is not changed here.
            Ver8.tagExtendFunctionIndividual* p = &t->dataFunctionIndividual;
            for (int iLp = 0; iLp <= (16 - 1); ++iLp, p = (Ver8.tagExtendFunctionIndividual*)((byte*)p + sizeof(Ver8.tagExtendFunctionIndividual)))
            {
                p->wEnable = 0;
                p->wOffset = 0;
            }
            return t;
        }
        /// <summary>
        /// Version 7 counterpart of fk, clearing 16 entries starting at dataFunctionIndividual;
        /// wCount is not changed.
        /// </summary>
        internal unsafe static Ver7.tagExtendFunction* fn(Ver7.tagExtendFunction* t)
        {
            Ver7.tagExtendFunctionIndividual* p = &t->dataFunctionIndividual;
            for (int iLp = 0; iLp <= (16 - 1); ++iLp, p = (Ver7.tagExtendFunctionIndividual*)((byte*)p + sizeof(Ver7.tagExtendFunctionIndividual)))
            {
                p->wEnable = 0;
                p->wOffset = 0;
            }
            return t;
        }
        /// <summary>
        /// Version 4 has no entry type used here, so the block is walked by hand. Entries start at
        /// byte 2 and are 6 bytes each, a 16-bit field then a 32-bit address, so 16 entries cover
        /// bytes 2 to 97.
        /// </summary>
        internal unsafe static Ver4.tagExtendFunction* fq(Ver4.tagExtendFunction* t)
        {
            byte* p = (byte*)t + 2;
            for (int iLp = 0; iLp <= (16 - 1); ++iLp, p = p + 6)
            {
                *(short*)p = 0;
                *(int*)(p + 2) = 0;
            }
            return t;
        }

        /// <summary>
        /// A null src only sets bActive to 0 and leaves iBufferCapacity as it was. Otherwise
        /// bActive is 1 and the capacity comes from src.
        /// </summary>
        internal unsafe static ProjectVer1.tagBufferCapacityData* fr(ProjectVer1.tagBufferCapacityData* t, BufferCapacityData src)
        {
            if (null == src)
            {
                // 非ｱｸﾃｨﾌﾞ時
                t->bActive = 0;
                return t;
            }

            // ｱｸﾃｨﾌﾞ時
            t->bActive = 1;

            BufferCapacityData clsData = new BufferCapacityData();
            t->iBufferCapacity = clsData.iBufferCapacity;

            t->iBufferCapacity = src.iBufferCapacity;

            return t;

        }
    }
}
