/*
 * Mutable data holders for device names and numbered work-device readouts. Each constructor zeroes
 * the numbers and fills the strings and arrays, so no field of these classes starts null.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib.DZStruct
{
    public class EDeviceName2
    {
        public byte cDevCode;
        public byte cExtCode;
        public uint wDevNo;
        public uint wExtNo;
        public ushort wDevMod;
        public ushort wDevModInfo;
        public byte wExtMod;
        public byte wExtModInfo;

        /// <summary>
        /// Every field starts at zero, so a new instance needs no further setup before its fields
        /// are read.
        /// </summary>
        public EDeviceName2()
        {
            cDevCode = 0;
            cExtCode = 0;
            wDevNo = 0U;
            wExtNo = 0U;
            wDevMod = 0;
            wDevModInfo = 0;
            wExtMod = 0;
            wExtModInfo = 0;
        }
    }

    public class STWORKDEVICE_NO85_INDIVIDUAL
    {
        public string strFilePath;
        public string strFileTitle;
        public ushort wLoggingType;
        public ushort wLoggingStatus;
        public ushort wProgres;
        public ushort wPreservation;

        /// <summary>
        /// wPreservation is not set here and keeps the default zero. The two strings start empty
        /// rather than null, so callers can read them without a null check.
        /// </summary>
        public STWORKDEVICE_NO85_INDIVIDUAL()
        {
            wLoggingType = 0;
            wLoggingStatus = 0;
            strFilePath = string.Empty;
            strFileTitle = string.Empty;
            wProgres = 0;
        }
    }

    public class STWORKDEVICE_NO85
    {
        public STWORKDEVICE_COMMON cCommonData;
        public STWORKDEVICE_NO85_INDIVIDUAL[] acIndividualData;

        /// <summary>
        /// Always holds exactly ten individual entries, each created here, so indices 0 through 9
        /// are non-null right after construction. cCommonData is created as well.
        /// </summary>
        public STWORKDEVICE_NO85()
        {
            cCommonData = new STWORKDEVICE_COMMON();
            acIndividualData = new STWORKDEVICE_NO85_INDIVIDUAL[10];
            for (int i = 0; i < 10; i++)
            {
                acIndividualData[i] = new STWORKDEVICE_NO85_INDIVIDUAL();
            }
        }
    }

    public class STWORKDEVICE_NO90
    {
        public ushort wEndStatus;
        public ushort wState;

        /// <summary>
        /// Both status words start at zero until a caller fills them.
        /// </summary>
        public STWORKDEVICE_NO90()
        {
            wEndStatus = 0;
            wState = 0;
        }
    }

    public class STWORKDEVICE_NO104
    {
        public ushort wDirectStateFlg;
        public ushort wOtherStateFlg;
        public ushort wDirectErrFlg;
        public ushort wOtherErrFlg;
        public ushort wDirectMoveFlg;
        public ushort wOtherMoveFlg;
        public ushort wDirectChangeRefUnitNum;
        public ushort wOtherChangeRefUnitNum;

        /// <summary>
        /// All eight flag and count words start at zero, paired as Direct and Other values.
        /// </summary>
        public STWORKDEVICE_NO104()
        {
            wDirectStateFlg = 0;
            wOtherStateFlg = 0;
            wDirectErrFlg = 0;
            wOtherErrFlg = 0;
            wDirectMoveFlg = 0;
            wOtherMoveFlg = 0;
            wDirectChangeRefUnitNum = 0;
            wOtherChangeRefUnitNum = 0;
        }
    }
}
