/*
 * Holds the settings for an automatic start (automatic transfer): three on/off flags and a time
 * value that defaults to 60 * 60, which is 3600. Clone and Compare work together to detect edits.
 * Clone takes a full copy of all four fields before an edit, and Compare later checks the edited
 * object against that copy field by field. The class is marked Serializable, so its private fields
 * are what gets persisted.
 */
using System;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail
{
    /// <summary>
    /// オートスタート情報(自動転送)の設定データ
    /// </summary>
    [Serializable]
    public class AutoStartData : ICloneable
    {
        /// <summary>
        /// 前ロギング停止・タイマー停止あり時、オートスタート(自動転送)ができるか
        /// </summary>
        private bool _bAutoStart = false;

        /// <summary>
        /// ロギング停止あり
        /// </summary>
        private bool _bLoggingStop = false;

        /// <summary>
        /// タイマー停止あり
        /// </summary>
        private bool _bTimerStop = false;

        /// <summary>
        /// 時間
        /// </summary>
        private int _iTime = 60 * 60;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoStartData()
        {
            // Nothing else is set here, so a new instance has all three flags false and ITime 3600
            // from the field initializers.
            return;
        }

        /// <summary>
        /// プロパティ：前ロギング停止、タイマー停止あり時オートスタート(自動転送)ができるか
        /// </summary>
        public bool BAutoStart
        {
            get
            {
                return this._bAutoStart;
            }
            set 	
            { 	
                this._bAutoStart = value; 	
            }
        }

        /// <summary>
        /// プロパティ：ロギング停止あり
        /// </summary>
        public bool BLoggingStop
        {
            get
            {
                return this._bLoggingStop;
            }
            set 	
            { 	
                this._bLoggingStop = value; 	
            }
        }

        /// <summary>
        /// プロパティ：タイマー停止あり
        /// </summary>
        public bool BTimerStop
        {
            get
            {
                return this._bTimerStop;
            }
            set 	
            { 	
                this._bTimerStop = value; 	
            }
        }

        /// <summary>
        /// プロパティ：時間
        /// </summary>
        public int ITime
        {
            get
            {
                return this._iTime;
            }
            set 	
            { 	
                this._iTime = value; 	
            }
        }

        /// <summary>
        /// クローン作ります。
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Each field is a bool or an int, so the new object shares nothing with this one, and
            // changing either afterwards leaves the other untouched.
            AutoStartData _autoStartData = new AutoStartData();
            _autoStartData.BAutoStart = this._bAutoStart;
            _autoStartData.BLoggingStop = this._bLoggingStop;
            _autoStartData.BTimerStop = this._bTimerStop;
            _autoStartData.ITime = this._iTime;

            return _autoStartData;
        }

        /// <summary>
        /// 受けましたデータ比較します。
        /// </summary>
        /// <param name="src">データ</param>
        /// <returns>true：一致、false：不一致</returns>
        public bool Compare(AutoStartData src)
        {
            // The result starts as true, and the else-if chain turns it false at the first
            // differing field, so later fields are not checked after a mismatch. A null src gives
            // false rather than an exception. For example, if all three flags match but ITime is
            // 3600 against 1800, the last branch makes the result false.
            bool _result = true;

            if (src == null)
            {
                _result = false;
            }
            else if (src.BAutoStart != this._bAutoStart)
            {
                _result = false;
            }
            else if (src.BLoggingStop != this._bLoggingStop)
            {
                _result = false;
            }
            else if (src.BTimerStop != this._bTimerStop)
            {
                _result = false;
            }
            else if (src.ITime != this._iTime)
            {
                _result = false;
            }

            return _result;
        }
    }
}
