namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error {
	using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
	using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

	/// <summary>
	/// The Error class that indicates the notification there is no setting of the
	/// unit range in the screen.
	/// </summary>
	public class DeleteDataNoneError : CtrlError
	{
		/// <summary>
		/// Initializes the instance with the default values.
		/// </summary>
		/// <param name="guiScreenId">The unique screen ID of the screen
		/// in which this object is shared</param>
		/// <param name="guiUniqueCode">The unique ID of this object in the
		/// screen in which this object is shared</param>
		public DeleteDataNoneError(ushort guiScreenId, ushort guiUniqueCode)
			: base(
			GuiIconIdType.ERROR,
			guiScreenId,
			guiUniqueCode,
			Resources.DeleteDataNoneErrorMessage
			)
		{
			// Do nothing.
		}
	}
}
