using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace EasysocketUni
{
    // ************************************************************
    // * CLASS DEFINITION
    // ************************************************************
    // ============================================================
    // FUNCTION    : Manage system quantity structure.
    // MODULE ID   : STD-001
    // CREATION    : 02/11/06 CSPU Extension
    // REVISION    : 04/01/28 Change the bit/digit designation existence check method.
    // ============================================================
    // STESSTDBDEVICERECORD "TABLE2 Const table"
    // ============================================================
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("D4DCDB16-2A1F-4bf5-BED0-8561A90CCC4A")]
    public struct STESSTDBDEVICERECORD
    {
        // dConstStartPoint CPU module start number (0 to 99999999)
        public double dConstStartPoint;
        // dConstPoints CPU module points (0 to 99999999)
        public double dConstPoints;
        // szName The name of device
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        // szDeviceTitle Device title
        [MarshalAs(UnmanagedType.BStr)]
        public string szDeviceTitle;
        // uCode The third byte of the family individual code.
        public byte uCode;
        // uExtCode The fourth byte of the family individual code.
        public byte uExtCode;
        // szDeviceType Device type
        [MarshalAs(UnmanagedType.BStr)]
        public string szDeviceType;
        // iBitWidth Bit/digit designation possibility.
        public int iBitWidth;
        // iNumericalScale c specification possibility
        public int iNumericalScale;
        // uiStartPoint Range select start number
        public uint uiStartPoint;
        // uiPoints Range select points
        public uint uiPoints;
        // uiMaxPoints Maximum number of points
        public uint uiMaxPoints;
        // Adding comments
        public bool bCommentAddition;
        // Adding index comments
        public bool bIndexAddition;
        // Indirect specification possibility
        public bool bIndirect;
        // Status latch latch possibility
        public bool bStatusLatch;
        // Sampling trace "sampling count" specification possibility
        public bool bSamplingTrace;
        // monitor monitor specification possibility
        public bool bMonitor;
        // test test execution specified possibility
        public bool bTest;
        // device memory existence
        public bool bDeviceMemory;
        // Initial value existence
        public bool bInitialValue;
        // Switch list table existence
        public bool bSwitchList;
        // Coil list table existence
        public bool bCoilList;                      // V4:Coil List
        // Device list table existence
        public bool bDeviceList;                    // V4:Device List
        // Point number change possibility
        public bool bModifyPoints;
        // Extended device existence
        public bool bExtension;
        // Bit specification possibility
        public bool bBitDesignation;
        // Digit specification possibility
        public bool bDigitDesignation;          // V4:Digit assign
    };

    // ============================================================
    // FUNCTION    : Manage switch list.
    // MODULE ID   : DEV-051
    // CREATION    : 04/02/17 SK3.5-DEV3-0032. CPU Unit Extension
    // ============================================================
    // STESSTDBSWITCHCOMMENTRECORD "SWITCH_LIST table"
    // ============================================================
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("4BA1F64A-E54F-49b0-8954-EF96F9D1369C")]
    public struct STESSTDBSWITCHCOMMENTRECORD
    {
        // End mark
        public bool bEnd;
        // COMMON_ID table reference index
        public int iConstantID;
        // Initial value
        public int iInitValue;
        // Switch No.
        public int iSwitchNo;
        // Switch output No.
        public int iSwitchBitNo;
        // Device point designation
        public int iLength;
        // Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string szComment;
    };


    // ============================================================
    // FUNCTION    : Manage index comment list.
    // MODULE ID   : DEV-052
    // CREATION    : 04/02/17 SK3.5-DEV3-0032. CPU Unit Extension
    // ============================================================
    // STESSTDBMEMORYCOMMENTRECORD "MEMORY_LIST table"
    // ============================================================
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("DBF378EA-2A59-46b2-BD1C-53199791EFAE")]
    public struct STESSTDBMEMORYCOMMENTRECORD
    {
        // End mark
        public bool bEnd;
        // COMMON_ID table reference index
        public int iConstantID;
        // Count
        public int iCount;
        // offset
        public int iOffset;
        // Initial value
        public int iInitValue;
        // Address (word)
        public int iAddressWord;
        // Address (bit)
        public int iAddressBit;
        // Length
        public int iLength;
        // Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string szComment;
        // Content
        [MarshalAs(UnmanagedType.BStr)]
        public string szContent;
    };

    // ============================================================
    // CLASS       : STESSTDBIOCOMMENTRECORD
    // FUNCTION    : Manage device number list retrieval structure.
    // MODULE ID   : DEV-014
    // CREATION    : 03/11/27 SK3.4-DEV3-0028   iECP V4.00 Development
    // REVISION    : 04/09/16 Change of Comment Setting Limit
    //               04/11/12 SKIK0-DEV3-0005  bDeviceEnable Addition
    // ------------------------------------------------------------
    // Composition device number list retrieval structure
    // STESSTDBIOCOMMENTRECORD "IO_COMMENT_LIST table"
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("E11514AC-FA5A-4ef2-B064-3916B6D6207D")]
    public struct STESSTDBIOCOMMENTRECORD
    {
        //* Device symbol
        [MarshalAs(UnmanagedType.BStr)]
        public string szDeviceSymbol;		// = DeviceName
        //* Device number
        public int iDeviceNumber;			// = StartNo
        //* Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string szComment;
        //* Device valid/invalid flag
        public bool bDeviceEnable;
    };

    // ============================================================
    // FUNCTION    : Manage SP device comment list.
    // MODULE ID   : DEV-023
    // CREATION    : 03/10/9 SK3.4-DEV3-0027 iECP V4.00 Development
    // REVISION    : 04/08/10 Activation of unused member variables
    //             : 05/04/07 SKS-20050301-01_0CHK Virus check processing
    // ============================================================
    // STESSTDBSPDEVICECOMMENTRECORD "SP_DEVICE_COMMENT_LIST table"
    // ============================================================
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("B594BEE3-C617-4f16-BEF2-C5428D51C15A")]
    public struct STESSTDBSPDEVICECOMMENTRECORD
    {
        // Device symbol
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        // Device type name
        [MarshalAs(UnmanagedType.BStr)]
        public string szDeviceType;
        // Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string szComment;
    };

    // ============================================================
    // FUNCTION    : Manage SP unit device comment list.
    // MODULE ID   : DEV-022
    // CREATION    : 03/9/26 SK3.4-DEV3-0027 iECP V4.00 Development
    // REVISION    : 04/08/10 Activation of unused member variables
    // ============================================================
    // STESSTDBSPUNITSAMPLECOMMENTRECORD "SP_UNIT_SAMPLEDEVICECOMMENT table"
    // ============================================================
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("81083F06-9B33-4585-9E6D-71EBBD6588C4")]
    public struct STESSTDBSPUNITSAMPLECOMMENTRECORD
    {
        // Setting necessity flag
        public bool bEnable;
        // Axis repeat flag
        public bool bAxisRepeat;
        // COMMON_ID table reference index
        public int iConstantID;
        // Device quantity
        public int iCount;
        // offset
        public int iOffset;
        // Device No.
        public int iDeviceNo;
        // Infeed address [bit]
        public int iAddressBit;
        // Axis input offset
        public int iAxisOffset;
        // Device name
        [MarshalAs(UnmanagedType.BStr)]
        public string szDeviceName;
        // Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string szComment;
    };

    // ************************************************************
    // ************************************************************
    // TABLE1 structure definition
    // ************************************************************
    // ************************************************************
    // table COMMON_ID
    // Mentioned structure record structure.COMMON_ID
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("E2C6098A-55E9-485a-9136-1B3EAA6B9F78")]
    public struct STESSTDBIDTABLE
    {
        /// <summary>
        /// Key of the COMMON_ID table. The iConstantID fields of the switch, memory and SP unit
        /// comment records and the iID field of STESSTDBINSTRUCTIONLIST hold values of this column.
        /// </summary>
        public int lID;
        /// <summary>
        /// BStr fields are marshaled as pointers to length-prefixed Unicode strings, so
        /// CharSet.Unicode does not change their encoding. Pack = 1 only removes padding between
        /// the fields of the unmanaged copy.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
    };

    /// <summary>
    /// Instruction list row. Each flag marks whether the named instruction may appear in ladder,
    /// IL, SFC step or SFC transition code, so one instruction can carry several true flags at
    /// once.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("C6199734-DA2B-4d61-A10D-53D561F36EA6")]
    public struct STESSTDBINSTRUCTIONLIST
    {
        // id COMMON_ID table referral index
        public int iID;
        // szName Instruction name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        // bLD Ladder logic language flag
        public bool bLD;
        // bIL IL statement
        public bool bIL;
        // bSFCStep Step flag
        public bool bSFCStep;
        // bSFCTran Transition flag
        public bool bSFCTran;
    };

    // ************************************************************
    // Name      : STESSTDBINSTRUCTIONARGRECORD
    // Syntax    : STESSTDBINSTRUCTIONARGRECORD
    // Description   : Contents of operand record acquired by inquiring about
    //          instruction table
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("C66227C5-40AD-42ca-8679-F8752404F747")]
    public struct STESSTDBINSTRUCTIONARGRECORD
    {
        // iArgNumber Operand number(starting from 1)
        public int iArgNumber;
        // szDataKind Operand class
        [MarshalAs(UnmanagedType.BStr)]
        public string szDataKind;
        // szDataType Operand type
        [MarshalAs(UnmanagedType.BStr)]
        public string szDataType;
    };

    // ************************************************************
    // Name      : STESSTDBINSTRUCTIONINFO
    // Syntax    : STESSTDBINSTRUCTIONINFO
    // Description   :  Instruction information record member definition
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("3967906C-00D0-4aac-8350-F944327C0B93")]
    public struct STESSTDBINSTRUCTIONINFO	//ECP3_BUG_0036
    {
        //* Instruction name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        //* Valid operand quantity
        public int iValidOperandCount;
        //* Instruction division
        public int iInstructionClass;
        //* Detailed instruction division
        public int iDetailClass;
        //* Instruction title
        [MarshalAs(UnmanagedType.BStr)]
        public string szTitle;
        //* Contents
        [MarshalAs(UnmanagedType.BStr)]
        public string szComment;
        //* Selection of whether to be turned into pulse
        public bool bPulse;
    };

    /// <summary>
    /// Field order here is the unmanaged layout order, because the layout is Sequential. Inserting,
    /// removing or reordering a member shifts every later offset, and the COM side then reads the
    /// wrong data. The same holds for every struct in this file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("D60C0F09-7912-4380-BD15-FE7F83C17D07")]
    public struct STESSTDBINSTRUCTIONRECORD //"INSTRUCTION_TABLE"
    {
        //* Instruction name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        //* Valid operand quantity
        public int iValidOperandCount;
        //* Instruction division (character string)
        [MarshalAs(UnmanagedType.BStr)]
        public string szInstructionCIass;
        //* Detailed instruction divison (character string)
        [MarshalAs(UnmanagedType.BStr)]
        public string szDetailClass;
        //* Instruction title
        [MarshalAs(UnmanagedType.BStr)]
        public string szTitle;
        //* Contents
        [MarshalAs(UnmanagedType.BStr)]
        public string szComment;
        //* Selection of whether to be turned into pulse
        public bool bPulse;
        //* Instruction class code
        public byte uClassCode;
        //* Instruction code
        public byte uInstCode;
    };

    /// <summary>
    /// Same members as STESSTDBINSTRUCTIONRECORD, in the same order, with iInstructionID placed
    /// first. Every later offset is therefore 4 bytes further on, so a buffer filled for one of the
    /// two types cannot be read as the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("2B7FC233-83AC-4c6e-9548-A1FAF18160D0")]
    public struct STESSTDBINSTRUCTIONRECORDWITHID //"INSTRUCTION_TABLE"
    {
        //* Instruction ID
        public int iInstructionID;
        //* Instruction name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        //* Valid operand quantity
        public int iValidOperandCount;
        //* Instruction division (character string)
        [MarshalAs(UnmanagedType.BStr)]
        public string szInstructionCIass;
        //* Detailed instruction divison (character string)
        [MarshalAs(UnmanagedType.BStr)]
        public string szDetailClass;
        //* Instruction title
        [MarshalAs(UnmanagedType.BStr)]
        public string szTitle;
        //* Contents
        [MarshalAs(UnmanagedType.BStr)]
        public string szComment;
        //* Selection of whether to be turned into pulse
        public bool bPulse;
        //* Instruction class code
        public byte uClassCode;
        //* Instruction code
        public byte uInstCode;
    };

    // ============================================================
    //FUNCTION    : Manage error message structure.
    // ============================================================
    // STESSTDBERRORRECORD "ERROR_INFO table"
    // szTitle     Title
    // szMessage   Message
    // szRecover   Recovery method
    // ============================================================
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("E1660876-9B6F-494e-B217-5DD9C4E62A8A")]
    public struct STESSTDBERRORRECORD
    {
        /// <summary>
        /// Error number. This is the only non-string member, and it comes ahead of the three BStr
        /// texts.
        /// </summary>
        public int iCode;
        /// <summary>
        /// Title, message and recovery text follow as three separate BStr pointers. Each one is
        /// released independently when the marshaled copy is cleaned up.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szTitle;
        /// <summary>
        /// The message text is kept apart from szRecover, so the description of an error and its
        /// remedy can be shown separately.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szMessage;
        /// <summary>
        /// Recovery method, the last field. Anything appended after it only grows the unmanaged
        /// size and leaves earlier offsets unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string szRecover;
    };

    // Name      : STESSTDBCABLERECORD
    // "CABLE_TABLE"
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("B068B9CF-C47B-4d47-848C-56AAA3605470")]
    public struct STESSTDBCABLERECORD
    {
        // Unit name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        // Cable type specification
        [MarshalAs(UnmanagedType.BStr)]
        public string szCableType;
        // Cable length
        public int iLength;
    };

    // ************************************************************
    // Table "MEMORY_TABLE"
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("24DBAF07-F5B2-4c2b-90C8-7531A39B1AD3")]
    public struct STESSTDBMEMORYRECORD {
        // szName System name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        // szMemoryType Memory type
        [MarshalAs(UnmanagedType.BStr)]
        public string szMemoryType;
        // iRamSize RAM size
        public int iRamSize;
        // iRomSize ROM size
        public int iRomSize;
        // iRamFileSize Busy area
        public int iRamFileSize;
        // iRomFileSize Busy area
        public int iRomFileSize;
    };

    // ************************************************************
    // Name      : STESSTDBSPUNITRECORD
    // Syntax    : STESSTDBSPUNITRECORD
    // Description   : Structure to store the COM record required for evaluation
    //         of special functional module
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("22DCDA58-5128-4c37-A1D6-DD8415B47732")]
    public struct STESSTDBSPUNITRECORD //"SP_UNIT_TABLE"
    {
        //* name : Module name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        //* szFunctionType : CPU function type
        [MarshalAs(UnmanagedType.BStr)]
        public string szFunctionType;
        //* iPoints : Special module points
        public int iPoints;
        //* iSlots : Number of occupied slots
        public int iSlots;
        //* iVacantSlotPos : Sub base unit vacant slot start position
        public int iVacantSlotPos;
        //* iVacantSlotPoints : Sub base unit vacant slot points
        public int iVacantSlotPoints;
        //* iProperCode : Adaptive model code
        // Adaptive model code
        public int iProperCode;
        //* iCorrProperCode : Adaptive correction model code
        // Adaptive correction model code
        public int iCorrProperCode;
    };

    /************************************************************************/
    /* NAME      : STESSTDBDEFPARAMRECORD                                   */
    /* SYNTAX    : struct STESSTDBDEFPARAMRECORD                            */
    /* FUNCTION  : Default parameter save data                              */
    /************************************************************************/
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("77E6532D-9812-47b1-B5DD-0A8647C7ADA1")]
    public struct STESSTDBDEFPARAMRECORD
    {
        // Default parameter size
        public int iDefaultParameterSize;

        // Default parameter data
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public Byte[] cDefaultParameterData;
    };


    // ============================================================
    // CLASS       : STESSTDBPOWERRECORD
    // Syntax      : STESSTDBPOWERRECORD
    // Description : Power supply module record member definition
    // ------------------------------------------------------------
    // Possible to configure any of the following record members
    // STESSTDBPOWERRECORD "POWER_TABLE"
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("6E4A0412-34C7-4b45-B29B-3ADAE013F133")]
    public struct STESSTDBPOWERRECORD //"POWER_TABLE"
    {
        //* Name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        //* Electricity specification (input)
        [MarshalAs(UnmanagedType.BStr)]
        public string szInputElectricType;
        //* Output consumption current for 5 V
        public float sOutputElectricCurrent5V;
        //* Output consumption current for 24 V
        public float sOutputElectricCurrent24V;
    };  //STESSTDBPOWERRECORD "POWER_TABLE"

    // ************************************************************
    // Name      : STESSTDBSERVERERRORRECORD
    // Syntax    : STESSTDBSERVERERRORRECORD
    // Description   : Server error information record member definition
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("A67FB970-59C3-4f35-8165-74D732615BE6")]
    public struct STESSTDBSERVERERRORRECORD {
        //* szServer Server name
        [MarshalAs(UnmanagedType.BStr)]
        public string szServer;
        //* iCode code number
        public int iCode;
        //* iClass Class
        public int iClass;
        //* szDefine definition identifier
        [MarshalAs(UnmanagedType.BStr)]
        public string szDefine;
        //* szMessage Error message
        [MarshalAs(UnmanagedType.BStr)]
        public string szMessage;
        //* szRecover Recovery method
        [MarshalAs(UnmanagedType.BStr)]
        public string szRecover;
    };

    // ********************************************
    //
    // Project data DB
    //
    // ********************************************

    // ************************************************************
    // Name      : STESSTDBBASERECORD
    // Syntax    : STESSTDBBASERECORD
    // Description   : base unit record member definition
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("58E6D706-082C-4088-8AB9-0DA0CC952353")]
    public struct STESSTDBBASERECORD {
        //* szName   "name"
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        //* szBaseType   "Base type
        [MarshalAs(UnmanagedType.BStr)]
        public string szBaseType;
        //* bExtension   "extended specification"
        public bool bExtension;
        //* Installation unit number iUnitCount
        public int iUnitCount;
    };

    // ************************************************************
    // Name      : STESSTDBCPURECORD
    // Syntax    : struct STESSTDBCPURECORD
    // Description   : Structure of information acquired from CPU table
    // ************************************************************
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 1)]
    [Guid("AA062E76-10AB-42cd-869C-B8A9D5B44447")]
    public struct STESSTDBCPURECORD //"CPU_TABLE"
    {
        //* Module name
        [MarshalAs(UnmanagedType.BStr)]
        public string szName;
        //* CPU type
        [MarshalAs(UnmanagedType.BStr)]
        public string szCpuSeries;
        //* Model
        [MarshalAs(UnmanagedType.BStr)]
        public string szBuildingType;
        //* I/O points
        public int iIOPoints;
        //* Program capacity
        public int iProgramCapacity;
        //* Number of programs savable
        public int iProgramCount;
        //* Maximum number of extension
        public int iExtensionMaxCount;
    };
}
