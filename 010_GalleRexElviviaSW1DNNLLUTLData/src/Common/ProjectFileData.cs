/*
 * Serializable root of what a project file stores: the PLC series (RCPU by default), the model
 * name string, raw connected-project bytes, the setting data, the attached data and the header.
 * Most methods are predicates that classify the project by series. The parameterless checks read
 * PCSeriesData, while the overloads taking a series name or series number test their argument and
 * ignore this instance. IsLHCPU and IsM2GCPU also read the model string, uppercasing it and
 * treating null as empty; IsLHCPU additionally needs the LCPU series. GetLogginSettingMaxCount and
 * GetPLCSeriesName turn the series into a setting limit and into the name passed to the
 * communication library. ProjectFileHeaderData and SettingData reach this object through
 * DataManager.GetInstance(), so changing PCSeriesData also changes the values they compute.
 */
using System;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// プロジェクトファイルに保存する情報
    /// </summary>
    [Serializable]
    public class ProjectFileData
    {
        /// <summary>PLCシリーズ</summary>
        public ProjectPLCSeriesNo PCSeriesData { get; set; } = ProjectPLCSeriesNo.ePLCSeries_RCPU;

        /// <summary>PLC形名</summary>
        public string PCTypeData { get; set; } = "";

        /// <summary>接続先プロジェクトのデータ</summary>
        public byte[] CnctProjectData { get; set; } = new byte[0];

        /// <summary>設定データ</summary>
        public SettingData SettingData { get; set; } = new SettingData();

        /// <summary>付帯情報</summary>
        public AttachedData AttachedData { get; set; } = new AttachedData();

        /// <summary>ヘッダ情報</summary>
        public ProjectFileHeaderData ProjectFileHeaderData { get; set; } = new ProjectFileHeaderData();

        /// <summary>
        /// ロギング設定の最大数
        /// </summary>
        /// <returns>最大数</returns>
        public int GetLogginSettingMaxCount()
        {
            // The FX5CPU screens hold four settings (its summary grid has four data rows).
            return this.IsFX5CPU() ? 4 : LoggingSettingData.SETTING_MAX;
        }

        /// <summary>
        /// PLCシリーズ名(通信ライブラリに渡す名前)
        /// </summary>
        /// <returns>シリーズ名</returns>
        public string GetPLCSeriesName()
        {
            // Only the four named series are mapped; any other value, ePLCSeries_NONE included,
            // falls to default. For example, a project left at the RCPU default returns "RCPU",
            // which IsRCPUSeriesName and IsSupportEasySocketW(string) accept, since they compare
            // case-insensitively.
            switch (this.PCSeriesData)
            {
                case ProjectPLCSeriesNo.ePLCSeries_RCPU: return "RCPU";
                case ProjectPLCSeriesNo.ePLCSeries_FX5CPU: return "FX5CPU";
                case ProjectPLCSeriesNo.ePLCSeries_QCPU: return "QCPU";
                case ProjectPLCSeriesNo.ePLCSeries_LCPU: return "LCPU";
                // An empty name means no recognised series. Every series-name check returns false
                // for it, so IsSupportEasySocketW(string) is also false.
                default: return "";
            }
        }

        /// <summary>RCPUか</summary>
        public bool IsRCPU() { return this.PCSeriesData == ProjectPLCSeriesNo.ePLCSeries_RCPU; }

        /// <summary>RCPUをベースとするCPUか</summary>
        public bool IsRBaseCPU() { return this.IsRCPU(); }

        /// <summary>FX5CPUか</summary>
        public bool IsFX5CPU() { return this.PCSeriesData == ProjectPLCSeriesNo.ePLCSeries_FX5CPU; }

        /// <summary>LCPUか</summary>
        public bool IsLCPU() { return this.PCSeriesData == ProjectPLCSeriesNo.ePLCSeries_LCPU; }

        /// <summary>QCPUか</summary>
        public bool IsQCPU() { return this.PCSeriesData == ProjectPLCSeriesNo.ePLCSeries_QCPU; }

        /// <summary>LCPUかQCPUか</summary>
        public bool IsLCPU_QCPU() { return this.IsLCPU() || this.IsQCPU(); }

        /// <summary>LCPU、QCPU、RCPUのいずれかか</summary>
        public bool IsLCPU_QCPU_RCPU() { return this.IsLCPU_QCPU() || this.IsRCPU(); }

        /// <summary>RCPUかFX5CPUか</summary>
        public bool IsRCPU_FX5CPU() { return this.IsRCPU() || this.IsFX5CPU(); }

        /// <summary>LHCPU(形名がL*HCPU)か</summary>
        public bool IsLHCPU() { return this.IsLCPU() && (this.PCTypeData ?? "").ToUpper().EndsWith("HCPU"); }

        /// <summary>M2GCPU(形名がM2Gで始まる)か</summary>
        public bool IsM2GCPU() { return (this.PCTypeData ?? "").ToUpper().StartsWith("M2G"); }

        /// <summary>M2Gコントローラの形名</summary>
        public string GetM2GControllerModelName() { return this.IsM2GCPU() ? this.PCTypeData : ""; }

        /// <summary>エンジニアリングツールの形名コードがこのプロジェクトのM2Gコントローラの形名(コード)と一致するか</summary>
        public bool IsMatchM2GControllerModel(uint plcType) { return this.IsM2GCPU() && string.Equals(this.PCTypeData, plcType.ToString(), StringComparison.OrdinalIgnoreCase); }

        /// <summary>通信にEasySocketWを使うシリーズ(RCPU、FX5CPU)か</summary>
        public bool IsSupportEasySocketW() { return this.IsRCPU_FX5CPU(); }

        /// <summary>指定のシリーズ名が通信にEasySocketWを使うシリーズか</summary>
        public bool IsSupportEasySocketW(string pcSeries) { return this.IsRCPUSeriesName(pcSeries) || this.IsFX5CPUSeriesName(pcSeries); }

        /// <summary>指定のシリーズがEasySocketW対応か(R/FX5)</summary>
        public bool IsSupportEasySocketW(ProjectPLCSeriesNo pcSeries) { return this.IsRCPUProjectPLCSeriesNo(pcSeries) || this.IsFX5CPUProjectPLCSeriesNo(pcSeries); }

        /// <summary>指定のシリーズ名がRCPUか</summary>
        public bool IsRCPUSeriesName(string pcSeries) { return string.Equals(pcSeries, "RCPU", StringComparison.OrdinalIgnoreCase); }

        /// <summary>指定のシリーズ名がFX5CPUか</summary>
        public bool IsFX5CPUSeriesName(string pcSeries) { return string.Equals(pcSeries, "FX5CPU", StringComparison.OrdinalIgnoreCase); }

        /// <summary>指定のシリーズ名がLCPUか</summary>
        public bool IsLCPUSeriesName(string pcSeries) { return string.Equals(pcSeries, "LCPU", StringComparison.OrdinalIgnoreCase); }

        /// <summary>指定のシリーズ番号がRCPUか</summary>
        public bool IsRCPUProjectPLCSeriesNo(ProjectPLCSeriesNo no) { return no == ProjectPLCSeriesNo.ePLCSeries_RCPU; }

        /// <summary>指定のシリーズ番号がFX5CPUか</summary>
        public bool IsFX5CPUProjectPLCSeriesNo(ProjectPLCSeriesNo no) { return no == ProjectPLCSeriesNo.ePLCSeries_FX5CPU; }
    }
}
