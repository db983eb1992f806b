/*
 * Resets logging settings to fixed defaults when the PLC series changes to this target, and checks
 * the text fields of one logging setting record. SetAllSettingDataDefault sets every system buffer
 * capacity to 128, then walks each non-null logging record and resets its interval, trigger, CSV,
 * forwarding and movement settings. Each Check method returns a DataManagerCheckResult. Text
 * values are loaded into short-lived validation text boxes, and the first failing check returns an
 * error with code (0,0). Otherwise the result comes from a static DataManager check or an empty
 * success result. The class declares no fields of its own.
 */
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck
{
    /// <summary>
    /// CheckPCSeries処理 (Q)
    /// </summary>
    public class PLCSeriesCheckToM2GCPU : PLCSeriesCheckBase
    {
        // コンストラクタ
        public PLCSeriesCheckToM2GCPU()
        {
        }

        /// <summary>
        /// PLCシリーズ変更時のデータをデフォルトに戻す(全体)
        /// </summary>
        /// <param name="settingData"></param>
        /// <param name="beforePLCSeriesNo"></param>
        public override void SetAllSettingDataDefault(SettingData settingData, ProjectPLCSeriesNo beforePLCSeriesNo)
        {
            DataManager dataManager = DataManager.GetInstance();

            // バッファ容量の設定 メイン基本機能のバッファ容量は初回選択時に更新するような仕様になっているので、
            // メイン基本機能以外のバッファ容量をここで初期化しておく
            // システム系
            BufferCapacityData[] bufferCapacityData = settingData.SystemSettingData.BufferCapacityDataArray;
            // Every entry of the system buffer array gets the same value, so its length does not
            // matter and an empty array is simply left as is.
            for (int i = 0; i < bufferCapacityData.Length; i++)
            {
                // 最大値はすべて128なので、固定値でいい。
                bufferCapacityData[i].iBufferCapacity = 128;
            }
            //[Q]のみ
            for (int i = 0; i < settingData.LoggingSettingDataArray.Length; i++)
            {

                // Unused logging slots may be null; they are skipped rather than given defaults.
                if (null == settingData.LoggingSettingDataArray[i])
                {
                    continue;
                }
                
                #region LoggingIntervalData
                LoggingIntervalData lit_Def_Q = settingData.LoggingSettingDataArray[i].LoggingIntervalData;
                // && binds tighter than ||, so this reads (BDetailedSetting &&
                // BLoggingCollectionStep) || BInterrupt; for example, BInterrupt true with both
                // other flags false still switches the record to continuous collection.
                if(lit_Def_Q.BDetailedSetting && lit_Def_Q.BLoggingCollectionStep || lit_Def_Q.BInterrupt)
                {
                    lit_Def_Q.BContinuous = true;
                    lit_Def_Q.BDetailedSetting = false;
                    lit_Def_Q.BLoggingCollectionStep = false;
                    lit_Def_Q.BInterrupt = false;
                }
                // This runs after the block above, so it only fires when detailed setting is on,
                // step collection is off and interrupt is off; when the first block ran,
                // BDetailedSetting is already false here.
                if (lit_Def_Q.BDetailedSetting && lit_Def_Q.BLoggingCollectionDevice)
                {
                    // Device-based collection is replaced by a fixed 200 ms period, and the device
                    // flag is cleared so only one collection mode stays selected.
                    lit_Def_Q.DataConstant = DataConstant.DC200ms;
                    lit_Def_Q.BLoggingCollectionDevice = false;
                }
                #endregion
                #region LoggingTriggerData
                LoggingTriggerData ltt_Def_Q = settingData.LoggingSettingDataArray[i].LoggingTriggerData;

                // Multiple trigger conditions are always joined with OR after the reset.
                ltt_Def_Q.JoinCondition = JoinConditionType.JC_OR_CONDITION;

                //固定
                int[] indexArray = new int[32];
                // A new 32-entry array filled with -1 is built for each record, so no two records
                // share the same index array.
                for (int j = 0; j < indexArray.Length; j++)
                {
                    indexArray[j] = -1;
                }
                settingData.LoggingSettingDataArray[i].ITriggerDataIndexArray = indexArray;

                // Trigger count is switched on with a count of 1, and saving a file count is
                // switched off.
                ltt_Def_Q.BTriggerCount = true;
                ltt_Def_Q.ITriggerCount = 1;
                ltt_Def_Q.BSaveFileNum = false;

                //Q
                ltt_Def_Q.BDeviceCondition = true;
                // Device triggering is forced on with the device/label selection, while the
                // existing DataType is kept and decides the condition below.
                ltt_Def_Q.SelectionDeviceLabel = TriggerDataType.TRIGGER_DATA_TYPE_DEVICE_LABEL;
                // A DATATYPE_DEVICE trigger gets the right_equel condition; every other data type
                // gets the plain right condition.
                if(ltt_Def_Q.DataType == DataType.DATATYPE_DEVICE)
                {
                    ltt_Def_Q.TriggerConditionType = Common.ConditionalExpression2.right_equel;
                }
                else
                {
                    ltt_Def_Q.TriggerConditionType = Common.ConditionalExpression2.right;
                }
                // Cycle and event triggers are switched off; the cycle value falls back to 1 and
                // the event code to an empty string.
                ltt_Def_Q.BCycle = false;
                ltt_Def_Q.ICycleValue = 1;
                ltt_Def_Q.BEvent = false;
                ltt_Def_Q.StrEventCode = "";

                // Step-number output in the CSV is turned off, in line with step-based collection
                // being cleared above.
                settingData.LoggingSettingDataArray[i].LoggingCsvData.BStepNoOutput = false;

                // Data forwarding is disabled for every reset record.
                settingData.LoggingSettingDataArray[i].LoggingForwardSetting.BTransferEnable = false;
                #endregion
                #region LoggingMovementData
                // This reads the same LoggingIntervalData object as the interval section and sets
                // only its start and stop movement modes.
                LoggingIntervalData lmt_Def_Q = settingData.LoggingSettingDataArray[i].LoggingIntervalData;
                lmt_Def_Q.LoggingMovementStart = LoggingMovementStart.RunOrStop;
                lmt_Def_Q.LoggingMovementStop = LoggingMovementStop.Q_DEFAULT;
                #endregion

            }
        }


        #region ロギング機能
        /// <summary>
        /// ロギング設定の入力値チェック(LoggingTypeData)
        /// </summary>
        /// <param name="loggingSettingData"></param>
        /// <returns></returns>
        public override DataManagerCheckResult CheckLoggingTypeData(LoggingSettingData loggingSettingData)
        {
            #region ローカル変数定義
            LoggingTypeData loggingTypeData = loggingSettingData.LoggingTypeData;     //ロギングタイプ入力値
            #endregion

            #region TargetProgramNameCheck ターゲットプログラム名Check
            // The text box only serves as a validator here; using disposes it on every path,
            // including the early error returns.
            using (RCPUCustomPrgrmNameTextBoxRCPU rcpuProgrmTextBox = new RCPUCustomPrgrmNameTextBoxRCPU())
            {
                rcpuProgrmTextBox.Text = loggingTypeData.TargetProgramName;
                // CheckRWord runs before character validation, so a missing or reserved program
                // name is reported first.
                if (!rcpuProgrmTextBox.CheckRWord())
                {
                    //入力値がないか、もしくは「RUN中書込み可能」の設定にもかかわらず、プログラム名に自動判別以外を指定した場合に発生
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
                // Any nonzero result from TextBoxValidating counts as a failure; every failure in
                // this class returns the same error code (0,0).
                if (rcpuProgrmTextBox.TextBoxValidating() != 0)
                {
                    //プログラム名に使用できない文字が入力された場合に入力値エラー
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
            }
            #endregion

            // The shared DataManager check runs only when both program-name checks pass.
            return DataManager.CheckTypeSettingInfo(loggingSettingData);
        }


        /// <summary>
        /// ロギング設定の入力値チェック(LoggingIntervalData)
        /// </summary>
        /// <param name="loggingSettingData"></param>
        /// <returns></returns>
        public override DataManagerCheckResult CheckLoggingIntervalData(LoggingSettingData loggingSettingData)
        {
            #region ローカル変数定義
            LoggingIntervalData loggingIntervalData = loggingSettingData.LoggingIntervalData;     //ロギング収集周期入力値
            #endregion

            #region TargetProgramNameCheck ターゲットプログラム名Check
            // Same two-step program-name check as CheckLoggingTypeData, but on the program name
            // stored with the interval settings.
            using (RCPUCustomPrgrmNameTextBoxRCPU rcpuProgrmTextBox = new RCPUCustomPrgrmNameTextBoxRCPU())
            {
                rcpuProgrmTextBox.Text = loggingIntervalData.StrProgram;
                if (!rcpuProgrmTextBox.CheckRWord())
                {
                    //入力値がないか、もしくは「RUN中書込み可能」の設定にもかかわらず、プログラム名に自動判別以外を指定した場合に発生
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
                if (rcpuProgrmTextBox.TextBoxValidating() != 0)
                {
                    //プログラム名に使用できない文字が入力された場合に入力値エラー
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
            }
            #endregion

            // The interval rules themselves are left to the static DataManager check.
            return DataManager.CheckIntervalSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// ロギング設定の入力値チェック(LoggingTriggerData)
        /// </summary>
        /// <param name="loggingSettingData"></param>
        /// <returns></returns>
        public override DataManagerCheckResult CheckLoggingTriggerData(LoggingSettingData loggingSettingData)
        {
            // Trigger checking needs no extra text check for this series and goes straight to
            // DataManager.
            return DataManager.CheckTriggerDeviceSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// ロギング設定の入力値チェック()
        /// </summary>
        /// <param name="loggingSettingData"></param>
        /// <returns></returns>
        public override DataManagerCheckResult CheckLogginSettingDataArray(LoggingSettingData loggingSettingData)
        {
            // The device list check is done entirely by DataManager.
            return DataManager.CheckDeviceSettingInfo(loggingSettingData);
        }

        /// <summary>
        /// ロギング設定の入力値チェック(データ出力(CSV))
        /// </summary>
        /// <param name="loggingSettingData"></param>
        /// <returns></returns>
        public override DataManagerCheckResult CheckLoggingOutputData(LoggingSettingData loggingSettingData)
        {
            #region ローカル変数定義
            LoggingCsvData loggingCsvData = loggingSettingData.LoggingCsvData;     //CSV出力入力値
            #endregion

            #region LoggingFileComment ロギングファイルコメント
            // The file comment only gets a character check, with no reserved-word check, unlike
            // the device comment file name below.
            using (CustomCommentTextBoxRCPU rcpuProgrmTextBox = new CustomCommentTextBoxRCPU())
            {
                rcpuProgrmTextBox.Text = loggingCsvData.StrFileComment;
                // The 256-character limit is set after Text and before TextBoxValidating, so the
                // limit is in place when validation runs.
                rcpuProgrmTextBox.MaxLength = 256;
                if (rcpuProgrmTextBox.TextBoxValidating() != 0)
                {
                    //使用できない文字が入力された場合に入力値エラー
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
            }
            #endregion

            #region DeviceCommentFileName デバイスコメントファイル名(ロギング)
            // The device comment file name gets both the reserved-word check and the character
            // check, in that order.
            using (CustomDeviceCommentFileNameTextBoxRCPU rcpuTextBox = new CustomDeviceCommentFileNameTextBoxRCPU())
            {
                rcpuTextBox.Text = loggingCsvData.StrDeviceCommentFileName;
                if (!rcpuTextBox.CheckRWord())
                {
                    //入力値がないか、もしくは「RUN中書込み可能」の設定にもかかわらず、デバイスコメントファイル名に不正
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
                if (rcpuTextBox.TextBoxValidating() != 0)
                {
                    //デバイスコメントファイル名に使用できない文字が入力された場合に入力値エラー
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
            }
            #endregion

            // Reached only when both CSV text fields pass; a result built with no error means
            // success.
            return new DataManagerCheckResult();
        }

        /// <summary>
        /// ロギング設定の入力値チェック(ロギングデータ保存)
        /// </summary>
        /// <param name="loggingSettingData"></param>
        /// <returns></returns>
        public override DataManagerCheckResult CheckLoggingSaveData(LoggingSettingData loggingSettingData)
        {
            #region ローカル変数定義
            LoggingSaveData loggingSaveData = loggingSettingData.LoggingSaveData;     //ロギングデータ保存入力値
            #endregion

            #region LoggingFileName ロギングファイル名
            // The save file name only gets a character check; no reserved-word check is made here.
            using (CustomFileTextBoxRCPU rcpuProgrmTextBox = new CustomFileTextBoxRCPU())
            {
                rcpuProgrmTextBox.Text = loggingSaveData.StrFileName;
                if (rcpuProgrmTextBox.TextBoxValidating() != 0)
                {
                    //使用できない文字が入力された場合に入力値エラー
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
            }
            #endregion

            #region LoggingSaveFileFormat ロギング保存ファイル形式
            using (CustomFileFormatTextBoxRCPU rcpuProgrmTextBox = new CustomFileFormatTextBoxRCPU())
            {
                // The save file format is checked the same way as the file name, with a separate
                // text box type.
                rcpuProgrmTextBox.Text = loggingSaveData.strSaveFileFormat;
                if (rcpuProgrmTextBox.TextBoxValidating() != 0)
                {
                    //使用できない文字が入力された場合に入力値エラー
                    return new DataManagerCheckResult(new NumberCheckError(new DataManagerErrorCode(0, 0)));
                }
            }
            #endregion
            // Both save fields passed, so an empty success result is returned without calling any
            // DataManager check.
            return new DataManagerCheckResult();
        }
        #endregion
    }
}
