/*
 * Defines the data manager error for a failed word data type check on a device, pairing the given
 * code with its resource message.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
	public class DeviceDataTypeCheckWordError:DataManagerError
	{
		//----　コンストラクタ　----
		public DeviceDataTypeCheckWordError(AppErrorCode _errorCode)
			: base(_errorCode, Properties.Resources.DeviceDataTypeCheckWordErrorMessage)
		{
		}
	}
}
