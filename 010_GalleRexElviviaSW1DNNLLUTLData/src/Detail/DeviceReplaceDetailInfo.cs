/*
 * Holds one device replacement entry: an old and a new device name plus an offset count kept as
 * text together with its radix. IPoint parses that text in the chosen radix, and Clone copies all
 * four fields.
 */
using System;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
	[Serializable]
	public class DeviceReplaceDetailInfo : System.ICloneable
	{
        private String _strDeviceOld;     //古いデバイス名
		private String _strDeviceNew;       //新しいデバイス名
		private String _strPoint;		//オフセット点数
		private PointType _pointType;	//オフセット点数の入力形式

		//----　コンストラクタ　----
		public DeviceReplaceDetailInfo()
		{
            _strDeviceOld		    = "";
			_strDeviceNew		    = "";
			_strPoint			= "";
			_pointType			= PointType.Dec;
		}

        //----　プロパティ　----
        public String StrDeviceOld
        {
            get { return _strDeviceOld; }
			set { _strDeviceOld = value; }
        }

		public String StrDeviceNew
		{
			get { return _strDeviceNew; }
			set { _strDeviceNew = value; }
		}

		public Int32 IPoint
		{
			get
			{
				// The result stays 0 whenever parsing is skipped or fails.
				Int32 iPoint = 0;
				try
				{
					// PointType picks the radix: "1F" gives 31 as Hex but fails as Dec and yields
					// 0. Empty text, overflow or any other PointType value also give 0.
					if (_pointType == PointType.Dec)
					{
						iPoint = Convert.ToInt32(_strPoint, 10);
					}
					else if (_pointType == PointType.Hex)
					{
						iPoint = Convert.ToInt32(_strPoint, 16);
					}
				}
				catch (System.Exception)
				{
				}
				// Parse errors are caught above, so this getter does not throw.
				return iPoint;
			}
		}

        public String StrPoint
        {
            get { return _strPoint; }
            set { _strPoint = value; }
        }

		public PointType PointType
		{
			get { return _pointType; }
			set { _pointType = value; }
		}

		//----　関数　----
		public object Clone()
		{
            DeviceReplaceDetailInfo devReplaceDetailInfo = new DeviceReplaceDetailInfo();
            devReplaceDetailInfo.StrDeviceOld		= _strDeviceOld;
			devReplaceDetailInfo.StrDeviceNew		= _strDeviceNew;
			devReplaceDetailInfo.StrPoint			= _strPoint;
			devReplaceDetailInfo.PointType		= _pointType;

			return devReplaceDetailInfo;
		}
	}
}
