// Stand-in for the status codes and PLC series numbers of the engineering tool's project accessor
// library (see GXW3ProjectAccessor.cs): only the values GXW3ProjectLoader tests.
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    /// <summary>
    /// Values returned and reported by GXW3ProjectAccessor.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Return codes of the accessor's calls.
        /// </summary>
        public enum CommunicationRetStatus : int
        {
            /// <summary>Done.</summary>
            GS_LIB_NORMAL = 0,
            /// <summary>The exported project holds no program.</summary>
            GS_LIB_PRJXML_EMPTYDATA = 1,
            /// <summary>The project is missing or not in the project format.</summary>
            GS_LIB_E_ET_CANTACCESS_OBJECT = 40001,
            /// <summary>The project was made by another version of the tool.</summary>
            GS_LIB_E_UO_DATA_UNMATCHED = 40002,
            /// <summary>The project's settings do not allow opening it.</summary>
            GS_LIB_E_UO_PROJECT_SETTING_NG = 40003,
            /// <summary>The project is open elsewhere.</summary>
            GS_LIB_E_PROJECT_IN_USE = 40004,
            /// <summary>A program to export is not compiled.</summary>
            GS_LIB_E_EX_NOT_COMPILED = 40005,
            /// <summary>The project asks for a user name and password that were not given or do not match.</summary>
            GS_LIB_E_USER_NAME_AND_PSWD_AUTH = 41009,
            /// <summary>The project asks for a project password that was not given or does not match.</summary>
            GS_LIB_E_BACKUP_PROJECT_AUTH = 41010,
        }

        /// <summary>
        /// PLC series a project is made for.
        /// </summary>
        public enum CommunicationGXW3PlcSeries : uint
        {
            /// <summary>Q/L/R/FX5 series programmable controllers.</summary>
            MELSEC_Q_PLC = 1,
            /// <summary>LH series.</summary>
            GET_PLC_SERIES_LH = 2,
            /// <summary>Running-parameter units (motion controllers).</summary>
            GET_PLC_SERIES_RUNNING_PARAMETER_UNIT = 3,
        }
    }
}
