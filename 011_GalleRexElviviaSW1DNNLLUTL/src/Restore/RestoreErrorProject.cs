/*
 * Cleans up a ProjectFileData that was read from a project with errors, working in place on its
 * logging settings. For Q and R series projects, RestoreDeviceData clears every device entry whose
 * position is not listed in that setting's index array. RestoreCSVData replaces the file comment
 * of each setting whose comment output is off with a numbered default. Both loop over as many
 * slots as the DataManager's current project reports, not the passed data.
 */
namespace GalleRex.Elvivia.SW1DNN_LLUTL.Restore
{
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
    using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

    /// <summary>
    /// エラープロジェクト読み込み復元クラス
    /// </summary>
    class RestoreErrorProject
    {
        /// <summary>
        /// RestoreErrorProjectクラスのインスタンスを初期化する
        /// </summary>
        public RestoreErrorProject()
        {
        }

        /// <summary>
        /// デバイスデータ復元処理
        /// </summary>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        internal void RestoreDeviceData(ref ProjectFileData projectFileData)
        {
            // subCPU追加
            DataManager manager = DataManager.GetInstance();

            // Device entries are trimmed only for the QCpu and RCpu series; other series are left
            // as loaded.
            if (projectFileData.PCSeriesData == ProjectPLCSeriesNo.QCpu ||
                projectFileData.PCSeriesData == ProjectPLCSeriesNo.RCpu)
            {
                ProjectFileData projectFileDataWk = projectFileData;

                // The slot count comes from the manager's current project, so the passed data must
                // have at least that many logging setting slots.
                for (int ii = 0; ii < manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
                {
                    if (projectFileData.SettingData.LoggingSettingDataArray[ii] != null)
                    {
                        DeviceData[] deviceDataArray = projectFileData.SettingData.LoggingSettingDataArray[ii].DeviceDataArray;
                        int[] deviceDataIndexArray = projectFileData.SettingData.LoggingSettingDataArray[ii].IDeviceDataIndexArray;

                        // Example: with index array {0, 2} and entries at 0, 1 and 2, entry 1 is
                        // set to null and the others stay.
                        for (int i = 0; i < deviceDataArray.Length; i++)
                        {
                            if (deviceDataArray[i] != null)
                            {
                                bool flag = false;
                                // The index array is searched linearly for the current position; a
                                // match keeps the entry.
                                foreach (int j in deviceDataIndexArray)
                                {
                                    if (j == i)
                                    {
                                        flag = true;
                                        break;
                                    }
                                }

                                if (flag == false)
                                {
                                    // The entry is cleared inside the setting's own array,
                                    // changing the passed data directly.
                                    deviceDataArray[i] = null;
                                }
                            }
                        }
                    }
                }

                // ref パラメータへの代入
                projectFileData = projectFileDataWk;
            }
        }

        /// <summary>
        /// csvデータ復元処理
        /// </summary>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        internal void RestoreCSVData(ref ProjectFileData projectFileData)
        {
            // subCPU追加
            DataManager manager = DataManager.GetInstance();

            // 編集可能でないファイルコメントはデバイス変更によりデフォルトで上書き
            ProjectFileData projectFileDataWk = projectFileData;

            // Same slot count as in RestoreDeviceData; empty slots are skipped.
            for (int ii = 0; ii < manager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); ii++)
            {
                //CSVデータの設定ありの場合のみ実施
                if (projectFileData.SettingData.LoggingSettingDataArray[ii] != null)
                {
                    LoggingCsvData csvData = projectFileData.SettingData.LoggingSettingDataArray[ii].LoggingCsvData;
                    // When comment output is off, the comment is overwritten with the default
                    // format using the 1-based slot number, so slot 0 gets 1.
                    if (!csvData.BFileCommentOutput)
                    {
                        csvData.StrFileComment = string.Format(
                            Resources.LoggingCsvDataFileCommentInitFormat, ii + 1);
                    }
                }
            }

            // ref パラメータへの代入
            projectFileData = projectFileDataWk;
        }
    }
}
