/*
 * Holds a table of device replacement entries, and Clone deep-copies it while keeping empty slots
 * as null.
 */
using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
	[Serializable]
	public class DeviceReplaceInfo : System.ICloneable
	{
		/// <summary>
		/// Starts as 32 null slots, and no entries are created here, so callers check each slot for
		/// null. The setter can swap in an array of any length.
		/// </summary>
		private DeviceReplaceDetailInfo[] _deviceReplaceDetailInfoArray		= null;//デバイス置換設定情報

		//----　コンストラクタ　----
		public DeviceReplaceInfo()
		{
			// デバイス置換設定情報配列の生成
			_deviceReplaceDetailInfoArray = new DeviceReplaceDetailInfo[32];
		}

		//----　プロパティ　----
		public DeviceReplaceDetailInfo[] DeviceReplaceDetailInfoArray
		{
			get { return _deviceReplaceDetailInfoArray; }
			set { _deviceReplaceDetailInfoArray = value; }
		}

		//----　関数　----
		public object Clone()
		{
			DeviceReplaceInfo deviceReplaceInfo = new DeviceReplaceInfo();
			// The copy is sized from the current array rather than 32, so a table replaced through
			// the setter keeps its own length.
			deviceReplaceInfo.DeviceReplaceDetailInfoArray = new DeviceReplaceDetailInfo[_deviceReplaceDetailInfoArray.Length];
			for (int iIndex = 0; iIndex < _deviceReplaceDetailInfoArray.Length; iIndex++)
			{
				if ( _deviceReplaceDetailInfoArray[iIndex] != null )
				{
					deviceReplaceInfo.DeviceReplaceDetailInfoArray[iIndex] = (DeviceReplaceDetailInfo)_deviceReplaceDetailInfoArray[iIndex].Clone();
				}
				else
				{
					deviceReplaceInfo.DeviceReplaceDetailInfoArray[iIndex] = null;
				}
			}

			return deviceReplaceInfo;
		}
	}
}
