/*
 * Holds one assertion record: a number, class, function, process name, message and date string.
 * StrText renders the record as one comma-separated line, and Clone copies every field into a new
 * instance.
 */
using System;
using System.Text;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
	[Serializable]
	public class AssertInfo : System.ICloneable
	{
		private Int32 _iAssertNo;
		private String _strClassName;
		private String _strFunctionName;
		private String _strFunctionProcessName;
		private String _strAssertMessage;
		private String _strDate;

		//----　コンストラクタ　----
		private AssertInfo()
		{
			// Only Clone uses this constructor, and it then overwrites every field through the
			// setters.
			_iAssertNo				= 0;
			_strClassName			= "";
			_strFunctionName		= "";
			_strFunctionProcessName	= "";
			_strAssertMessage		= "";
			_strDate				= "";
		}

		public AssertInfo(String strClassName, String strFunctionName, String strFunctionProcessName, String strAssertMessage)
		{
			// The number starts at zero and the date starts empty; the caller sets both later
			// through IAssertNo and StrDate.
			_iAssertNo				= 0;
			_strClassName			= strClassName;
			_strFunctionName 		= strFunctionName;
			_strFunctionProcessName = strFunctionProcessName;
			_strAssertMessage 		= strAssertMessage;
			_strDate				= "";
		}

		//----　プロパティ　----
		public Int32 IAssertNo
		{
			get { return _iAssertNo; }
			set { _iAssertNo = value; }
		}

		public String StrClassName
		{
			get { return _strClassName; }
			set { _strClassName = value; }
		}

		public String StrFunctionName
		{
			get { return _strFunctionName; }
			set { _strFunctionName = value; }
		}

		public String StrFunctionProcessName
		{
			get { return _strFunctionProcessName; }
			set { _strFunctionProcessName = value; }
		}

		public String StrAssertMessage
		{
			get { return _strAssertMessage; }
			set { _strAssertMessage = value; }
		}

		public String StrDate
		{
			get { return _strDate; }
			set { _strDate = value; }
		}

		public String StrText
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				// The number is zero-padded to five digits, so 42 becomes 00042 and 123456 prints
				// in full.
				sb.Append(String.Format("{0:d5}", _iAssertNo));
				// Fields are joined with plain commas and no quoting, so a comma inside any field
				// shows up as an extra column in the text.
				sb.Append(String.Format(",{0}", _strClassName));
				sb.Append(String.Format(",{0}", _strFunctionName));
				sb.Append(String.Format(",{0}", _strFunctionProcessName));
				sb.Append(String.Format(",{0}", _strAssertMessage));
				sb.Append(String.Format(",{0}", _strDate));
				
				return sb.ToString();
			}
		}

		//----　関数　----
		public object Clone()
		{
			// Strings are immutable, so copying the references gives an independent copy.
			AssertInfo assertInfo = new AssertInfo();
			assertInfo.IAssertNo				= _iAssertNo;
			assertInfo.StrClassName				= _strClassName;
			assertInfo.StrFunctionName			= _strFunctionName;
			assertInfo.StrFunctionProcessName	= _strFunctionProcessName;
			assertInfo.StrAssertMessage			= _strAssertMessage;
			assertInfo.StrDate					= _strDate;

			return assertInfo;
		}
	}
}
