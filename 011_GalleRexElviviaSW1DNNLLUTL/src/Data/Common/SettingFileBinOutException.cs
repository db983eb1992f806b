/*
 * An AppException subtype that passes its AppError to the base constructor unchanged.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    class SettingFileBinOutException : AppException
    {
        private const ushort CLASS_CODE = 0x1C05;

        public SettingFileBinOutException(AppError error)
            : base(error)
        {
        }
  
    }
}
