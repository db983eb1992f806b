/*
 * Provides an integer text box that limits keystrokes to digits, minus and backspace, checks the
 * text against an inclusive Min/Max range, and exposes the text as an int through IntValue. Check
 * is the single validator. The IntValue setter runs it and blanks the text on error, and the Min
 * and Max setters go through IntValue to pull the current value inside the new bound. When the
 * control is disabled, IntValue reads and writes the base class's backupEnabled string instead of
 * Text, so a value set while disabled is kept there.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    public class CustomIntegerTextBox : CustomCharTextBox
    {
        #region フィールド変数
        /// <summary>
        /// 範囲外エラーの場合のメッセージ
        /// </summary>
        private string m_strNumberCheckErrMsg = "";
        #endregion

        #region プロパティ
        /// <summary>
        /// 数値チェック範囲外設定時に通知するエラーメッセージ
        /// </summary>
        public string StrNumberCheckErrMsg
        {
            set
            {
                // An empty string makes Check report the Max and Min bounds; any other value is
                // used as the error text instead.
                m_strNumberCheckErrMsg = value;
            }
            get
            {
                return m_strNumberCheckErrMsg;
            }
        }
        #endregion
        #region フィールド変数
        /// <summary>
        /// Minimum値
        /// </summary>
        protected int _min = int.MinValue;
        /// <summary>
        /// Maximum値
        /// </summary>
        protected int _max = int.MaxValue;

        #endregion
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomIntegerTextBox()
        {
            InitializeComponent();
        }
        #region オーバーロードメソッド
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// Minimumの値の取得\設定を行います。
        /// </summary>
        public int Min
        {
            get
            {
                return _min;
            }

            set
            {
                // The bound is stored first so the IntValue assignment below is checked against
                // it. An empty box reads as 0, so setting Min = 5 writes "5". If Max is below the
                // new Min, Check rejects the value and the text is cleared instead.
                _min = value;
                if (IntValue < (int)_min)
                {
                    IntValue = (int)_min;
                }
            }
        }
        /// <summary>
        /// Maximumの値の取得\設定を行います。
        /// </summary>
        public int Max
        {
            get
            {
                return _max;
            }

            set
            {
                // Mirrors Min: with Max = 10 and text "25", IntValue is set to 10. When Max is
                // below Min, the clamped value fails Check and the text is cleared.
                _max = value;
                if (IntValue > (int)_max)
                {
                    IntValue = (int)_max;
                }
            }
        }
        #endregion
        #region プロテクトメソッド
        /// <summary>
        /// キー値がtrueかどうか確認するメソッド
        /// </summary>
        /// <param name="c">キー値</param>
        protected override bool KeyCheck(char c)
        {
            if (c == '-')
            {
                if (this.Text.Length == 1) return false;
                if (this.Text.IndexOf('-') != 0 || this.Text.LastIndexOf('-') != 0) return false;
            }

            // 数値と-文字およびBS以外はチェック有効
            return Regex.IsMatch(c.ToString(), @"[0-9\-\x08]");
        }
        /// <summary>
        /// テキストボックスに入力した値がMinとMaxの間の数値かどうかチェックするメソッド
        /// </summary>
        /// <param name="text"></param>
        protected override AppCheckResult Check(string text)
        {
            // 空欄は無視
            if (string.IsNullOrEmpty(text))
                return new DataManagerCheckResult();

            // Parsed as long rather than int, so a digit string beyond the int range, such as
            // "3000000000", parses here and is then reported by the range test below rather than
            // as a parse failure.
            long temp = 0;
            try
            {
                // 数値以外はチェック範囲外
                temp = long.Parse(text);
            }
            catch (Exception)
            {
                // The item whose name equals this resource string gets an error carrying no range
                // or text. Other items get the custom message when one is set, and otherwise the
                // Max and Min bounds.
                if (ItemName == Properties.Resources.LoggingIntervalControlTxtLoggingIntervalTypeTimeItemName)
                {
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));

                }
                else
                {
                    if (m_strNumberCheckErrMsg == "")
                    {
                        return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0), _max, _min));
                    }
                    else
                    {
                        return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0), m_strNumberCheckErrMsg));
                    }
                }
            }

            // 範囲内かどうか
            if ((temp < _min) || (temp > _max))
            {
                // Same message choice as the parse failure branch. Example: with Min 1, Max 60 and
                // text "75", this branch is reached because 75 > 60, while "60" passes since both
                // bounds are inclusive.
                if (ItemName == Properties.Resources.LoggingIntervalControlTxtLoggingIntervalTypeTimeItemName)
                {
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));

                }
                else
                {
                    if (m_strNumberCheckErrMsg == "")
                    {
                        return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0), _max, _min));
                    }
                    else
                    {
                        return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0), m_strNumberCheckErrMsg));
                    }
                }
            }
            // 正常
            return new DataManagerCheckResult();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Text値の整数を取得または設定を行います。
        /// </summary>
        public int IntValue
        {
            get
            {
                // Enabled状態からテキスト値を取得
                string text = this.Enabled ? this.Text : backupEnabled;
                // 数値型に変換して返す
                int result = 0;
                // Any text that int.Parse rejects, including an empty box, reads as 0, so a blank
                // field and a typed 0 return the same value.
                try
                {
                    result = int.Parse(text);
                }
                catch (Exception) { }
                return result;
            }
            // A value that fails Check is written as an empty string rather than kept, so an
            // out-of-range assignment leaves the box blank.
            set
            {
                // 数値文字列に変換して代入
                string text = value.ToString();
                // チェック処理
                if (Check(text).IsError)
                    text = "";
                // テキスト値変更
                if (this.Enabled)
                {
                    this.Text = text;
                }
                // Disable状態の場合はバックアップに設定
                else
                {
                    // Stored in the base class's backup field so the getter returns it while the
                    // box stays disabled.
                    backupEnabled = text;
                }
            }
        }
        #endregion
        /// <summary>
        /// 使用されているリソースに、アンマネージリソースに対する後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);

        }


        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomIntegerTextBox));
            this.SuspendLayout();
            // 
            // CustomIntegerTextBox
            // 
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion
    }
}
