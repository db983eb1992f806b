using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Communication
{
    /// <summary>
    /// Defines a communication exception class  for absorbing the difference in the UDP/IP and serial.
    /// </summary>
    public class DZClientlibCommunicationException : System.ApplicationException
    {
        #region Memeber variables

        /// <summary>
        /// an error message
        /// </summary>
        private string PropMessage;

        /// <summary>
        /// an error code
        /// </summary>
        private DZClientlibCommunicationErrorCodeEnum PropErrorCode;

        /// <summary>
        /// an error information
        /// </summary>
        private LibErrorInfo PropErrorInfo;
        #endregion

        #region Constructor
        /// <summary>
        /// Message starts empty rather than null; the error code is GENERAL_ERROR in every
        /// constructor.
        /// </summary>
        public DZClientlibCommunicationException()
        {
            PropMessage = "";
            PropErrorCode = DZClientlibCommunicationErrorCodeEnum.GENERAL_ERROR;
            PropErrorInfo = new LibErrorInfo();
        }
        public DZClientlibCommunicationException(string message)
        {
            PropMessage = message;
            PropErrorCode = DZClientlibCommunicationErrorCodeEnum.GENERAL_ERROR;
            PropErrorInfo = new LibErrorInfo();
        }
        /// <summary>
        /// The base gets an empty message because Message is overridden to return PropMessage; only
        /// the inner exception reaches the base.
        /// </summary>
        public DZClientlibCommunicationException(string message, System.Exception innerException)
            : base("", innerException)
        {
            PropMessage = message;
            PropErrorCode = DZClientlibCommunicationErrorCodeEnum.GENERAL_ERROR;
            PropErrorInfo = new LibErrorInfo();
        }
        #endregion

        #region method
        /// <summary>
        /// The method to set message.
        /// </summary>
        /// <param name="message"></param>
        public void SetMessage(string message)
        {
            // Null is ignored, so Message keeps its previous value and stays non-null if the
            // constructor set a non-null one.
            if (message != null)
            {
                PropMessage = message;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Getter of the error message
        /// </summary>
        public override string Message
        {
            get
            {
                // Returns this class's text, not the base exception's message.
                return PropMessage;
            }
        }

        /// <summary>
        /// Getter of the error code
        /// </summary>
        public DZClientlibCommunicationErrorCodeEnum ErrorCode
        {
            get
            {
                // No member here assigns any other value, so this is always GENERAL_ERROR.
                return PropErrorCode;
            }
        }

        /// <summary>
        /// Getter of the error information
        /// </summary>
        public LibErrorInfo ErrorInfo
        {
            get
            {
                // A new, separate LibErrorInfo is created for every instance, so callers never
                // share one.
                return PropErrorInfo;
            }
        }
        #endregion
    }
}
