/*
 * Wraps one error or a list of errors as an exception, and stores a check result built from the
 * same errors alongside it.
 */
using System.Collections.Generic;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
	public class DataManagerException:AppException
	{
        public DataManagerException(AppError error)
            : base(error)
        {
            _result = new DataManagerCheckResult(error);
        }

        public DataManagerException(List<AppError> errorList)
            : base(errorList)
        {
            _result = new DataManagerCheckResult(errorList);
        }
    }
}
