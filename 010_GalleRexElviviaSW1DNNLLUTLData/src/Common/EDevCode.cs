/*
 * Byte-sized intermediate codes for the device part of a device reference, with one named member
 * per code. The values are not contiguous: they fall in the bands 0x01–0x17, 0x20–0x31, 0x40–0x4A,
 * 0x60 and 0x70–0x72. Casting an arbitrary byte can therefore give a value with no named member,
 * so check it with Enum.IsDefined before relying on a name.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// デバイスの中間コード(デバイス部)
    /// </summary>
    public enum EDevCode : byte
    {
        EN_M_CODE = 0x01,
        EN_SM_CODE = 0x02,
        EN_L_CODE = 0x03,
        EN_F_CODE = 0x04,
        EN_V_CODE = 0x05,
        EN_S_CODE = 0x08,
        EN_X_CODE = 0x10,
        EN_Y_CODE = 0x11,
        EN_FX_CODE = 0x12,
        EN_FY_CODE = 0x13,
        EN_B_CODE = 0x14,
        EN_SB_CODE = 0x15,
        EN_DX_CODE = 0x16,
        EN_DY_CODE = 0x17,
        EN_D_CODE = 0x20,
        EN_SD_CODE = 0x21,
        EN_FD_CODE = 0x22,
        EN_G_CODE = 0x23,
        EN_R_CODE = 0x27,
        EN_ZR_CODE = 0x28,
        EN_W_CODE = 0x30,
        EN_SW_CODE = 0x31,
        EN_TC_CODE = 0x40,
        EN_STC_CODE = 0x41,
        EN_T_CODE = 0x42,
        EN_CC_CODE = 0x44,
        EN_CS_CODE = 0x45,
        EN_C_CODE = 0x46,
        EN_SC_CODE = 0x48,
        EN_SS_CODE = 0x49,
        EN_ST_CODE = 0x4A,
        EN_Z_CODE = 0x60,
        EN_U_CODE = 0x70,
        EN_J_CODE = 0x71,
        EN_BL_CODE = 0x72
    }
}
