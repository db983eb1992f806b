/*
 * Nested enumerations give integer selection codes; in each one NOTHING is 0 and every later
 * member is one more than the member before it, in the order declared.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    public class CommunicationEnum
    {
        

        #region Utility

        /// <summary>
        /// BACKUP_ members take the values 1 to 7 and SEPARATE_ members take 8 to 14. Inserting or
        /// reordering a member shifts every code that follows it.
        /// </summary>
        public enum SelectCPUIONumber
        {
            NOTHING = 0,
            BACKUP_A_CONTROL,
            BACKUP_A_STANDBY,
            BACKUP_B_CONTROL,
            BACKUP_B_STANDBY,
            BACKUP_A_NOTHING,
            BACKUP_B_NOTHING,
            BACKUP_NOTHING_NOTHING,
            SEPARATE_A_CONTROL,
            SEPARATE_A_STANDBY,
            SEPARATE_B_CONTROL,
            SEPARATE_B_STANDBY,
            SEPARATE_A_NOTHING,
            SEPARATE_B_NOTHING,
            SEPARATE_NOTHING_NOTHING
        }

        /// <summary>
        /// The members are NOTHING 0, A_SYSTEM 1 and B_SYSTEM 2.
        /// </summary>
        public enum SelectCPUABIONumber
        {
            NOTHING = 0,
            A_SYSTEM,
            B_SYSTEM
        }

        public enum SelectCPUCtrlIONumber
        {
            NOTHING = 0,
            CTRL_SYSTEM,
            SBY_SYSTEM
        }

        


        #endregion


    }
}
