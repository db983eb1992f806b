/*
 * Builds an application error code from GUI icon, screen and unique codes, with all three library
 * fields zeroed.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common
{
	public class CtrlErrorCode : AppErrorCode
	{
		public CtrlErrorCode(ushort _guiIconId, ushort _guiScreenId, ushort _guiUniqueCode)
		{
			this._guiIconId = _guiIconId;
			this._guiScreenId = _guiScreenId;
			this._guiUniqueCode = _guiUniqueCode;

		    _libraryId = 0;
			_libraryFunctionId = 0;
			_libraryUniqueCode = 0;
		}
	}
}
