/*
 * A ComboBox whose items pair integer keys with display strings, filled from a sorted key-to-text
 * map, which exposes the selected key as an integer. When it is disabled with IsEscape on, it
 * saves the key of the shown text, clears the selection and marks itself escaped. While escaped,
 * IntValue reads and writes that saved key. Re-enabling shows the saved key's text again. DataMap
 * must be set before the IntValue setter has any effect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component
{
    public class CustomComboBox : ComboBox
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip;
        protected string _itemName = null;  // プロパティ名
        /// <summary>
        /// Key saved while escaped. It stays 0 until the first escape finds a matching item.
        /// </summary>
        protected int backupData = 0;
        protected SortedList<int, string> _dataMap = null;
        private bool _isEscaped = false;    // 無効化で値を退避中か

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomComboBox));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.EnabledChanged += new System.EventHandler(this.CustomComboBox_EnabledChanged);
            this.SelectedIndexChanged += new System.EventHandler(this.CustomComboBox_SelectedIndexChanged);
            this.ResumeLayout(false);

        }
        #endregion

        public CustomComboBox()
        {
            InitializeComponent();
        }

        public CustomComboBox(IContainer container)
        {
            ///
            /// Windows.Forms クラス コンポーネント デザイナ サポートに必要です。
            ///
            container.Add(this);
            InitializeComponent();
        }

        #region プロパティ
        private void CustomComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tooltip always mirrors the text now shown.
            toolTip.SetToolTip(this, Text);
        }

        private void CustomComboBox_EnabledChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                // Text is restored only if a map exists and a value was saved. If backupData is
                // not a key, Text is not set here. Example: backupData 3 with map {1:"A",3:"C"}
                // shows "C".
                if(_dataMap != null && _isEscaped)
                {
                    foreach(int key in _dataMap.Keys)
                    {
                        if(key == backupData)
                        {
                            Text = _dataMap[key];
                        }
                    }
                }
                // Cleared even when nothing was restored, so IntValue goes back to reading the
                // list.
                _isEscaped = false;
            }
            else if (IsEscape)
            {
                // Finds the item whose text equals Text. With duplicate texts the last match wins.
                // If none matches, backupData keeps its earlier value.
                foreach (ComboBoxItem item in Items)
                {
                    if (Text == item.ToString())
                    {
                        backupData = item.Value;
                    }
                }
                // Clears the selection so the disabled control shows nothing.
                SelectedIndex = -1;
                _isEscaped = true;
            }
        }

        /// <summary>
        /// 無効化時に値を退避して表示を消すか。falseなら無効中も選択を表示したままリストを読み書きする
        /// </summary>
        public bool IsEscape { get; set; } = true;

        /// <summary>
        /// DataMapにキーがあるか
        /// </summary>
        public bool IsDataMapContainsKey(int key)
        {
            // Returns false when no map has been set.
            return _dataMap != null && _dataMap.ContainsKey(key);
        }

        /// <summary>
        /// xml上の表示データ
        /// </summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        public SortedList<int, string> DataMap
        {
            set
            {
                _dataMap = value;
                // Replaces every item. The value must not be null, because the loop reads its
                // keys.
                this.Items.Clear();
                // SortedList keeps keys ascending, so items appear in key order: {5:"E",2:"B"}
                // lists B, then E.
                foreach (int key in _dataMap.Keys)
                {
                    Items.Add(new ComboBoxItem(key, _dataMap[key]));
                }
            }
        }

        private class ComboBoxItem
        {
            // コンボボックス用の値のコンテナ。
            // 例えば、値に数値を指定し、表示文字列だけ日本語にしたい場合などに利用できる。
            protected int _value;
            protected string _text;

            public ComboBoxItem(int value, string text)
            {
                _value = value;
                _text = text;
            }

            public int Value
            {
                get { return _value; }
            }

            public override string ToString()
            {
                return _text;
            }
        }

        /// <summary>
        /// While the value is escaped (disabled with IsEscape), reads and writes go to backupData
        /// instead of the list, so a value set then appears only once the control is enabled.
        /// </summary>
        public int IntValue
        {
            get
            {
                if (!_isEscaped)
                {
                    // Matches by display text, not by index. It returns 0 when no item matches,
                    // which looks the same as a real key 0.
                    foreach (ComboBoxItem item in Items)
                    {
                        if (Text == item.ToString())
                        {
                            return item.Value;
                        }
                    }
                    return 0;
                }
                else
                {
                    return backupData;
                }
            }
            set
            {
                // Writes are ignored until DataMap is set.
                if(_dataMap == null)
                {
                    return;
                }

                if (!_isEscaped)
                {
                    // An unknown key leaves Text unchanged.
                    foreach (int key in _dataMap.Keys)
                    {
                        if (key == value)
                        {
                            Text = _dataMap[key];
                        }
                    }
                }
                else
                {
                    // Stored without checking the map. It is shown on enable only if it is a key.
                    backupData = value;
                }
            }
        }
        #endregion
    }
}
