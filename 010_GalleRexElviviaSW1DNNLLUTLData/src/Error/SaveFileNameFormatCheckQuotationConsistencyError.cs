/*
 * Defines the data manager error for inconsistent quotation marks in a save file name format,
 * pairing the given code with its resource message.
 */
using System;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error
{
    public class SaveFileNameFormatCheckQuotationConsistencyError : DataManagerError
    {
        //----　コンストラクタ　----
        public SaveFileNameFormatCheckQuotationConsistencyError(AppErrorCode _errorCode)
            : base(_errorCode, Properties.Resources.SaveFileNameFormatCheckQuotationConsistencyErrorMessage)
        {
            // Sets the icon on the supplied code to the message icon after the base constructor
            // has run.
            this._errorCode.GuiIconId = (UInt16)GuiIconId.Message;
        }
    }
}
