/*
 * Dialog that lets the user pick a PLC series from a combo box and returns the choice as a
 * ProjectPLCSeriesNo. Combo items are keyed by a private display enum, and the constructor builds
 * a map from that enum to ProjectPLCSeriesNo. The Load handler fills the combo, adding FX5CPU only
 * when FormType is DetailSetting, and preselects the entry mapped to the project's current series.
 * The ProjectPCSeriesNo getter converts the combo's IntValue back through the map. FormType has to
 * be set before the form loads for the list choice to apply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    /// <summary>
    /// クラス:ChagePLCSeriesForm
    /// 説明　:PLCシリーズ切替ダイアログ
    /// </summary>
    public partial class ChagePLCSeriesForm : DialogForm
    {
        #region enum
        /// <summary>
        /// These numbers double as combo item keys: RCPU 0, FX5CPU 1, QCPU 2, LCPU 3.
        /// </summary>
        private enum ProjectPLCSeriesDispType : ushort
        {
            RCPU = 0,
            FX5CPU,
            QCPU,
            LCPU,
        }
        #endregion enum

        #region fields
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄ設定録ﾃﾞｰﾀﾌｫｰﾑの種類
        /// </summary> 
        private ChagePLCSeriesFormType _formType;

        /// <summary>
        /// PLCシリーズ列挙型へ変換テーブル
        /// </summary>
        private SortedList<ProjectPLCSeriesDispType, ProjectPLCSeriesNo> convertMap = new SortedList<ProjectPLCSeriesDispType, ProjectPLCSeriesNo>();

        /// <summary>
        /// PCシリーズNoを設定する
        /// </summary>
        private ProjectPLCSeriesNo m_ProjectPCSeriesNo;
        #endregion fileds

        #region ctor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChagePLCSeriesForm()
        {
            // 初期化処理
            InitializeComponent();

            convertMap.Clear();
            // All four display values are mapped, FX5CPU included, even though the list offers it
            // only for DetailSetting. SortedList.Add throws on a duplicate key, so each value can
            // appear only once.
            convertMap.Add(ProjectPLCSeriesDispType.FX5CPU, ProjectPLCSeriesNo.FX5CPU);
            convertMap.Add(ProjectPLCSeriesDispType.LCPU, ProjectPLCSeriesNo.LCPU);
            convertMap.Add(ProjectPLCSeriesDispType.RCPU, ProjectPLCSeriesNo.RCPU);
            convertMap.Add(ProjectPLCSeriesDispType.QCPU, ProjectPLCSeriesNo.QCPU);
        }
        #endregion ctor

        #region internal properties
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄ設定録ﾃﾞｰﾀﾌｫｰﾑの種類
        /// </summary> 
        internal ChagePLCSeriesFormType FormType
        {
            get { return _formType; }
            set { this._formType = value; }
        }
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄPCシリーズの値を設定する
        /// </summary>
        internal ProjectPLCSeriesNo ProjectPCSeriesNo
        {
            get
            {
                // Load stores the display enum value in IntValue, so this cast reverses it; for
                // example, 3 becomes LCPU.
                ProjectPLCSeriesDispType tmpval = (ProjectPLCSeriesDispType)cmbPLCSeriesData.IntValue;
                // When the value has no mapping, the last stored value is returned: whatever the
                // setter assigned, or the enum default.
                if (this.convertMap.ContainsKey(tmpval))
                {
                    // The getter overwrites the field, so a value given through the setter is
                    // replaced by the combo's mapped choice.
                    m_ProjectPCSeriesNo = this.convertMap[tmpval];
                }
                return m_ProjectPCSeriesNo;
            }
            set
            {
                m_ProjectPCSeriesNo = value;
            }
        }
        #endregion

        /// <summary>
        /// ChagePLCSeriesForm_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChagePLCSeriesForm_Load(object sender, EventArgs e)
        {
            // Keys are the display enum values as int, and SortedList keeps them ordered by number
            // (RCPU 0 up to LCPU 3), not in Add order.
            SortedList<int, string> _liPLCSeriesList = new SortedList<int, string>();

            // FX5CPU is offered only for DetailSetting; every other form type gets the three
            // remaining series.
            if (_formType == ChagePLCSeriesFormType.DetailSetting)
            {
                // リスト化
                _liPLCSeriesList.Add((int)ProjectPLCSeriesDispType.QCPU, Properties.Resources.QCPUSeriesConnectSettingName);
                _liPLCSeriesList.Add((int)ProjectPLCSeriesDispType.LCPU, Properties.Resources.LCPUSeriesName);
                _liPLCSeriesList.Add((int)ProjectPLCSeriesDispType.RCPU, Properties.Resources.RCPUSeriesName);
                _liPLCSeriesList.Add((int)ProjectPLCSeriesDispType.FX5CPU, Properties.Resources.FX5CPUSeriesName);
            }
            else
            {
                // リスト化
                _liPLCSeriesList.Add((int)ProjectPLCSeriesDispType.QCPU, Properties.Resources.QCPUSeriesConnectSettingName);
                _liPLCSeriesList.Add((int)ProjectPLCSeriesDispType.LCPU, Properties.Resources.LCPUSeriesName);
                _liPLCSeriesList.Add((int)ProjectPLCSeriesDispType.RCPU, Properties.Resources.RCPUSeriesName);
            }

            // ドロップダウンリストをセット
            this.cmbPLCSeriesData.DataMap = _liPLCSeriesList;

            //　デフォルト設定
            DataManager manager = DataManager.GetInstance(); 
            // Map values are distinct, so at most one key matches the project's current series. If
            // none does, IntValue keeps the designer's 0.
            foreach (ProjectPLCSeriesDispType lpKey in this.convertMap.Keys)
            {
                if (this.convertMap[lpKey] == manager.ProjectData.ProjectFileData.PCSeriesData)
                {
                    this.cmbPLCSeriesData.IntValue = (ushort)lpKey;
                }
            }
        }
    }
}
