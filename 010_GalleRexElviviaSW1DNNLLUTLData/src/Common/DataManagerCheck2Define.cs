/*
 * Upper bounds for device numbers, used by device checks; a number up to and including each value
 * may be specified. The first group applies to RCPU, whose format LCPU and QCPU share, and the
 * FX5CPU group gives the smaller limits for that series. INDEX_MIN and INDEX_MAX pairs bound the
 * extra number in device forms that carry one, such as the UG, U3EG, U3EHG, J and BLS groups.
 * Limits are written in hex or decimal, and a name that lists several devices shares one limit.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// デバイスチェックで使う各デバイスの最大番号(この番号まで指定できる)
    /// </summary>
    public static class DataManagerCheck2Define
    {
        // RCPU(LCPU/QCPU共通の形式を含む)
        public const int X_Y_DX_DY_MAX = 0x2FFF;
        /// <summary>
        /// Same value as X_Y_DX_DY_MAX. Both names are available.
        /// </summary>
        public const int DX_DY_MAX = 0x2FFF;
        public const int FX_FY_MAX = 0x7FF;
        public const int M_MAX = 0x7FFFFFF;
        public const int L_F_V_MAX = 0x7FFFFFF;
        public const int B_MAX = 0x7FFFFFF;
        public const int SB_MAX = 0x7FFFFFF;
        /// <summary>
        /// SM and SD use a decimal limit of 4095, far below the 0x7FFFFFF used by most other RCPU
        /// word and bit devices.
        /// </summary>
        public const int SM_MAX = 4095;
        public const int D_MAX = 0x7FFFFFF;
        public const int W_MAX = 0x7FFFFFF;
        public const int SW_MAX = 0x7FFFFFF;
        public const int SD_MAX = 4095;
        /// <summary>
        /// Only 0 to 4 may be used for FD.
        /// </summary>
        public const int FD_MAX = 4;
        public const int R_MAX = 32767;
        public const int ZR_MAX = 0x7FFFFFF;
        public const int RD_MAX = 0x7FFFFFF;
        public const int T_C_ST_MAX = 0x7FFFFFF;
        public const int TS_TC_CS_CC_STS_STC_MAX = 0x7FFFFFF;
        public const int TN_CN_STN_MAX = 0x7FFFFFF;
        public const int LT_LST_MAX = 0x7FFFFFF;
        public const int LTS_LTC_LSTS_LSTC_MAX = 0x7FFFFFF;
        public const int LTN_LSTN_MAX = 0x7FFFFFF;
        public const int LC_MAX = 0x7FFFFFF;
        public const int LCS_LCC_MAX = 0x7FFFFFF;
        public const int LCN_MAX = 0x7FFFFFF;
        /// <summary>
        /// Z and LZ have their own small limits, 23 and 11.
        /// </summary>
        public const int Z_MAX = 23;
        public const int LZ_MAX = 11;
        public const int UG_MAX = 0x7FFFFFF;
        /// <summary>
        /// Both ends of the UG range are inclusive, so 0 to 0xFF allows 256 values.
        /// </summary>
        public const int UG_INDEX_MIN = 0;
        public const int UG_INDEX_MAX = 0xFF;
        public const int U3EG_MAX = 0x7FFFFFF;
        public const int U3EG_INDEX_MIN = 0;
        /// <summary>
        /// The U3EG and U3EHG extra numbers share the inclusive range 0 to 3.
        /// </summary>
        public const int U3EG_INDEX_MAX = 3;
        public const int U3EHG_MAX = 0x7FFFFFF;
        public const int U3EHG_INDEX_MIN = 0;
        public const int U3EHG_INDEX_MAX = 3;
        // リンクダイレクトデバイス(J\)
        public const int JX_JY_MAX = 0x3FFF;
        public const int JX_JY_INDEX_MIN = 1;
        public const int JX_JY_INDEX_MAX = 239;
        public const int JB_MAX = 0x7FFF;
        public const int JB_INDEX_MIN = 1;
        public const int JB_INDEX_MAX = 239;
        public const int JSB_MAX = 0x1FF;
        public const int JSB_INDEX_MIN = 1;
        public const int JSB_INDEX_MAX = 239;
        public const int JW_MAX = 0x1FFFF;
        public const int JW_INDEX_MIN = 1;
        public const int JW_INDEX_MAX = 239;
        public const int JSW_MAX = 0x1FF;
        public const int JSW_INDEX_MIN = 1;
        public const int JSW_INDEX_MAX = 239;
        /// <summary>
        /// The BLS extra number runs from 0 to 319 inclusive.
        /// </summary>
        public const int BLS_MAX = 0x7FFF;
        public const int BLS_INDEX_MIN = 0;
        public const int BLS_INDEX_MAX = 319;

        // FX5CPU
        public const int X_Y_DX_DY_MAX_FX5CPU = 1023;
        public const int M_MAX_FX5CPU = 32767;
        public const int L_F_V_MAX_FX5CPU = 32767;
        public const int B_MAX_FX5CPU = 0x7FFF;
        public const int SB_MAX_FX5CPU = 0x7FFF;
        public const int SM_MAX_FX5CPU = 9999;
        public const int D_MAX_FX5CPU = 7999;
        public const int W_MAX_FX5CPU = 0x7FFF;
        public const int SW_MAX_FX5CPU = 0x7FFF;
        public const int SD_MAX_FX5CPU = 11999;
        public const int R_MAX_FX5CPU = 32767;
        public const int T_C_ST_MAX_FX5CPU = 1023;
        public const int TS_TC_CS_CC_STS_STC_MAX_FX5CPU = 1023;
        public const int TN_CN_STN_MAX_FX5CPU = 1023;
        /// <summary>
        /// On FX5CPU, LC, LCS and LCC share one limit.
        /// </summary>
        public const int LC_LCS_LCC_MAX_FX5CPU = 1023;
        public const int LCN_MAX_FX5CPU = 1023;
        /// <summary>
        /// The UG range keeps 0 to 0xFF as on RCPU, but the device limit is lower.
        /// </summary>
        public const int UG_MAX_FX5CPU = 0x7FFFF;
        public const int UG_INDEX_MIN_FX5CPU = 0;
        public const int UG_INDEX_MAX_FX5CPU = 0xFF;
    }
}
