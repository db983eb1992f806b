/*
 * Builds an error code tagged with the data manager library, the message icon and no screen or
 * function, plus the caller's function id and unique code.
 */
using System;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
	public class DataManagerErrorCode : AppErrorCode
	{
		public DataManagerErrorCode(UInt16 _libraryFunctionId, UInt16 _libraryUniqueCode)
		{
			this._guiIconId		    = (UInt16)SW1DNN_LLUTL.GuiIconId.Message;
			this._guiScreenId		= (UInt16)GuiScreenId.None;
			this._guiUniqueCode	    = (UInt16)GuiFunctionId.None;
			// The library id fixes which library the code belongs to.
			this._libraryId			= (UInt16)LibraryId.DataManager;
            this._libraryFunctionId = _libraryFunctionId;
            this._libraryUniqueCode = _libraryUniqueCode;
		}
	}
}
