/*
 * Opens a project file through the GXW3ProjectAccessor singleton and checks its controller series
 * and type against the project that DataManager already holds. It then exports the project's
 * program list and its GVL and per-program CRC values into a temporary folder under the user's
 * local application data, and fills a GXW3ProjectData with the call ID, the GVL CRC, the program
 * CRCs keyed by normalized block name and an SFCPU flag. The three public load methods differ only
 * in how they open the project: plainly, with user credentials tried after an authentication
 * reply, or with user and project passwords from the start. Each load keeps the caller's progress
 * dialog in a shared field so the private steps can poll it for cancellation and update its
 * message, and clears that field when it exits. Once a project has opened, any non-Success exit
 * closes it through DataManager, and every exit past that point deletes the export folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// GXW3プロジェクトローダクラス
    /// </summary>
    public class GXW3ProjectLoader
    {
        #region 列挙型

        /// <summary>
        /// GXW3プロジェクト読込戻り値
        /// </summary>
        public enum ResultGXW3ProjectLoad : int
        {
            /// <summary>
            /// 成功
            /// </summary>
            Success = 0,

            /// <summary>
            /// キャンセル
            /// </summary>
            Canceled = 1,

            /// <summary>
            /// アクセスエラー
            /// </summary>
            AccessError = 2,

            /// <summary>
            /// プロジェクトファイル重度のエラー
            /// </summary>
            FatalError = 3,

            /// <summary>
            /// プロジェクトの内容フォーマットのエラー
            /// </summary>
            FormatError = 4,

            /// <summary>
            /// プロジェクト未コンパイル
            /// </summary>
            NotCompiledError = 5,

            /// <summary>
            /// プロジェクトが見つからない
            /// </summary>
            NotFoundError = 6,

            /// <summary>
            /// プロジェクトを開けないエラー
            /// </summary>
            CanNotOpenError = 7,

            /// <summary>
            /// プロジェクトに未対応のCPU機種が設定されているエラー
            /// </summary>
            NotSupportCPUError = 8,

            /// <summary>
            /// プロジェクトに未対応のシリーズが設定されているエラー
            /// </summary>
            NotSupportSeriesError = 9,

            /// <summary>
            /// GXWorks3のバージョンと、SWnDN-LLUTLでサポートしているGXWorks3のバージョンが異なる
            /// </summary>
            VersionError = 10,

            /// <summary>
            /// ユーザー認証失敗エラー
            /// </summary>
            UserAuthError = 11,

            /// <summary>
            /// プロジェクト認証失敗エラー
            /// </summary>
            ProjectAuthError = 12,

            /// <summary>
            /// プロジェクトに設定されているM2Gのモデルと接続M2Gのモデルが異なっているエラー
            /// </summary>
            NotMatchM2GModel = 13,

        }
        #endregion


        #region フィールド

        // プログレスダイアログ
        private CtrlProgressDlg _prograssDlg;

        #endregion



        #region プロパティ

        #endregion


        #region 構築・破棄

        #endregion


        #region デリゲート

        #endregion


        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GXW3ProjectLoader()
        {
        }

        /// <summary>
        /// GXWorks3との通信の初期化
        /// </summary>
        public ResultGXW3ProjectLoad Initialize()
        {
            // GXWork3との通信開始
            try
            {
                // Initialize reports only whether starting the accessor singleton threw. Any
                // exception becomes FatalError and a normal return gives Success, so the caller
                // gets no finer reason for a failed start.
                GXW3ProjectAccessor.GetInstance().Initialize();
            }
            catch (Exception)
            {
                return ResultGXW3ProjectLoad.FatalError;
            }
            return ResultGXW3ProjectLoad.Success;
        }

        /// <summary>
        /// GXWorks3プロジェクト開く引数リストの取得
        /// </summary>
        /// <param name="projectPath">GXW3プロジェクトファイルパス</param>
        /// <param name="backupFormType">バックアップ領域画面</param>
        /// <returns>GXWorks3プロジェクト開く引数リスト</returns>
        public DoWorkArgument GetDoWorkArgument(string projectPath, FormTypeData backupFormType)
        {
            // Builds the parameter object with this loader as its owner. As set in the
            // DoWorkArgument constructor, the object starts with a fresh GXW3ProjectData and a
            // Success result, whatever path is given.
            return new DoWorkArgument(projectPath, this, backupFormType);
        }

        /// <summary>
        /// GXWorks3プロジェクトフォルダを開く
        /// </summary>
        /// <param name="gxw3ProjectPath">GXW3プロジェクトのパス</param>
        /// <param name="gxw3ProjectData">GXW3プロジェクトデータ</param>
        /// <param name="progressDlg">プログレスダイアログ</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        public ResultGXW3ProjectLoad LoadGXW3Project(string gxw3ProjectPath, ref GXW3ProjectData gxw3ProjectData, CtrlProgressDlg progressDlg)
        {
            // Two nested try blocks split the work. The outer one covers the existence check and
            // the open, and its finally always clears the dialog field. The inner one covers
            // everything after a successful open; its finally closes the project unless the load
            // succeeded, then removes the export folder.
            try
            {
                // The dialog is kept in a field so that ReadProgramInfoFromGXW3 and
                // ReadCRCInfoFromGXW3 can poll it for cancellation and change its message without
                // taking it as a parameter. A null dialog is allowed, and every use below is
                // guarded by a null check.
                _prograssDlg = progressDlg;

                // GXWork3ファイルが存在しない場合はキャンセル
                if (!System.IO.File.Exists(gxw3ProjectPath))
                {
                    // A missing file ends the load before any accessor call, so nothing has been
                    // opened, nothing needs closing and the export folder is not touched.
                    return ResultGXW3ProjectLoad.NotFoundError;
                }

                // プロジェクト開く
                Byte[] callID = new Byte[32];
                // The same 32-byte callID array is passed to the open step, every later accessor
                // call, the close call in the finally block and the stored GXW3ProjectData. All of
                // them therefore refer to one buffer for this load.
                ResultGXW3ProjectLoad resultGXW3ProjectLoad = OpenGXW3Project(gxw3ProjectPath, callID);
                // When the open fails, the project is not closed. A cancel pressed on the dialog
                // during the open overrides the mapped error and is reported as Canceled;
                // otherwise the mapped open result is returned unchanged.
                if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                {
                    // ユーザーにより中断された場合は、プロジェクトを開いた状態を解除しない
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }
                    return resultGXW3ProjectLoad;
                }


                // From here on the project is open. The finally block reads resultGXW3ProjectLoad,
                // not the value being returned, to decide whether to close it. Every exit
                // therefore has to leave that variable non-Success unless the whole load
                // completed.
                try
                {
                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            // The variable is set before the return so the finally block sees
                            // Canceled and closes the project. Returning Canceled without this
                            // assignment would leave the variable at Success from the open, and
                            // the project would stay open.
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // プロジェクトの型名チェック
                    resultGXW3ProjectLoad = CheckGXW3ProjectType(callID);
                    // CheckGXW3ProjectType compares the opened project's series and type with the
                    // project held by DataManager. Its error is already stored in
                    // resultGXW3ProjectLoad, so this return also leads the finally block to close
                    // the project.
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 型名チェック成功時にダイアログ表示メッセージ更新
                    if (_prograssDlg != null)
                    {
                        // The message changes only after the type check passes. The export folder
                        // is then deleted and recreated, so no file left by an earlier load can be
                        // read as part of this project's export.
                        _prograssDlg.Message = Properties.Resources.GXW3ProjectDialogOpening + " " + Properties.Resources.GXW3ProjectWait;
                    }

                    // エクスポート用一時フォルダ削除
                    DeleteExportTemporaryFolder();
                    // エクスポート用一時フォルダ作成
                    System.IO.Directory.CreateDirectory(GetExportTemporaryFolder());


                    
                    // プログラムファイルリストとプログラムブロック情報を読込む
                    List<string> programFileList = null;
                    // programBlockDic maps each program block name to the name of the program file
                    // that holds it. The names in programFileList later locate each exported
                    // program file, and programTypeList is passed on to the export call without
                    // change.
                    Dictionary<string, string> programBlockDic = null;
                    List<string> programTypeList = null;
                    // On the empty-data reply the three collections come back empty rather than
                    // null. The CRC step and the block loop below then run with zero entries, and
                    // only the GVL CRC is read.
                    resultGXW3ProjectLoad = ReadProgramInfoFromGXW3(callID,out programFileList, out programBlockDic, out programTypeList);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        // Cancellation is polled again between stages. As before, Canceled is
                        // stored in the variable first so the finally block closes the project.
                        if (_prograssDlg.GetCansel())
                        {
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // 読み込んだGXW3ファイルのGVL/プログラム毎のCRC値を取得
                    ulong gvlCRC64;
                    List<GXW3ProjectData.STGXW3PROGRAMFILEINFO> programFileInfoList = null;
                    Dictionary<string, GXW3ProjectData.STGXW3PROGRAMFILEINFO> programFileNameToCRCInfo = null;
                    // ReadCRCInfoFromGXW3 exports the GVL and every listed program into the
                    // temporary folder and reads back one CRC for the GVL and one for each program
                    // file. It returns the per-file results both as a list in programFileList
                    // order and as a lookup by file name.
                    resultGXW3ProjectLoad = ReadCRCInfoFromGXW3(callID, programFileList, out gvlCRC64, out programFileInfoList, out programFileNameToCRCInfo, programTypeList);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        // This is the last cancellation point. After it only the result writes and
                        // the SFCPU query remain.
                        if (_prograssDlg.GetCansel())
                        {
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // データを保存
                    gxw3ProjectData.CallID = callID;
                    // Results go into the caller's GXW3ProjectData only after every export and
                    // read has passed. If the SFCPU query below fails, the values written here
                    // stay in gxw3ProjectData even though the result is non-Success and the
                    // project is closed.
                    gxw3ProjectData.GvlCRC = gvlCRC64;
                    gxw3ProjectData.ProgramFileInfoList = programFileInfoList;
                    // Each block name is normalized with DataManager.ToUpperHalfWidthOnly and
                    // mapped to the CRC entry of its program file. For example, a block held in
                    // file MAINPRG is stored with the entry whose Name is MAINPRG. A block whose
                    // file has no CRC entry throws KeyNotFoundException from the lookup, which the
                    // inner catch turns into FatalError.
                    foreach (string programBlockName in programBlockDic.Keys)
                    {
                        gxw3ProjectData.ProgramBlockDic.Add(DataManager.ToUpperHalfWidthOnly(programBlockName), programFileNameToCRCInfo[programBlockDic[programBlockName]]);
                    }
                    bool isSFCPU;
                    // The controller type is queried a second time to set IsSFCPU. A failed query
                    // makes the whole load fail, and the project is closed.
                    resultGXW3ProjectLoad = isSFCPUOfGXW3Project(callID, out isSFCPU);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }
                    gxw3ProjectData.IsSFCPU = isSFCPU;

                    // Only this path leaves resultGXW3ProjectLoad at Success. The project
                    // therefore stays open, with its callID kept in gxw3ProjectData.
                    return ResultGXW3ProjectLoad.Success;
                }
                catch (Exception)
                {
                    // Any exception after the open becomes FatalError. This includes exceptions
                    // from the folder creation and from the block loop. The variable is set so
                    // that the finally block closes the project.
                    resultGXW3ProjectLoad = ResultGXW3ProjectLoad.FatalError;
                    return ResultGXW3ProjectLoad.FatalError;
                }
                finally
                {
                    // The close runs for every non-Success exit from the inner block, including
                    // Canceled. The export folder is then removed whether or not the load
                    // succeeded, because the exported files are only read for their CRC values.
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        // プロジェクトを閉じた状態にする
                        DataManager.GetInstance().CloseGXW3Project(callID);
                    }

                    // エクスポート用一時フォルダ削除
                    DeleteExportTemporaryFolder();
                }
            }
            catch (Exception)
            {
                // Exceptions from the existence check or from the open step land here. No close is
                // attempted, because the inner block that owns the close has not been entered.
                return ResultGXW3ProjectLoad.FatalError;
            }
            finally
            {
                // Clearing the field ends the dialog's link to this loader, so a helper called
                // outside a load sees no dialog and does no cancellation checks.
                _prograssDlg = null;
            }
        }

        #endregion

        #region 非公開メソッド
        /// <summary>
        /// GXWorks3プロジェクトフォルダを開く
        /// </summary>
        /// <param name="gxw3ProjectPath">GXW3プロジェクトのパス</param>
        /// <param name="callID">callIDのバイト配列</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        ResultGXW3ProjectLoad OpenGXW3Project(string gxw3ProjectPath, Byte[] callID)
        {
            // Turns the accessor's integer status from a plain open into a ResultGXW3ProjectLoad.
            // The codes are tested one at a time, and the first match decides the result.
            try
            {
                int iGSLibRetVal;

                // プロジェクト開く
                iGSLibRetVal = GXW3ProjectAccessor.GetInstance().OpenProject(gxw3ProjectPath, callID);

                if (iGSLibRetVal != (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL)
                {
                    // An authentication reply from a plain open is not retried here. For an M2G or
                    // R CPU project in DataManager it becomes UserAuthError. For any other CPU it
                    // is reported as NotSupportCPUError.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_USER_NAME_AND_PSWD_AUTH == iGSLibRetVal)
                    {
                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsM2GCPU())
                        {
                            //ユーザー認証失敗                                
                            return ResultGXW3ProjectLoad.UserAuthError;
                        }
                        else if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
                        {
                            //ユーザー認証失敗
                            return ResultGXW3ProjectLoad.UserAuthError;
                        }
                        //パスワード付きPRJ
                        //この仕様は存在しないので、CPUに対応してないとみなす（RCPU以外）
                        //パスワード付きプロジェクト読込不可
                        return ResultGXW3ProjectLoad.NotSupportCPUError;
                    }
                    // The raw status 4609 is compared as a literal rather than through Constants
                    // and is reported as an unsupported CPU.
                    if (4609 == iGSLibRetVal)
                    {
                        //未対応のCPU
                        return ResultGXW3ProjectLoad.NotSupportCPUError;
                    }
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_UO_DATA_UNMATCHED == iGSLibRetVal)
                    {
                        //GXWorks3とのバージョンが合わない場合に出力される戻り値
                        return ResultGXW3ProjectLoad.VersionError;
                    }
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_ET_CANTACCESS_OBJECT == iGSLibRetVal)
                    {
                        //使用されている形式と異なるプロジェクトを開こうとしたときに出力される戻り値
                        return ResultGXW3ProjectLoad.FormatError;
                    }
                    // The settings-mismatch status here and the project-in-use status below both
                    // map to CanNotOpenError. A caller cannot tell the two apart from the result
                    // alone.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_UO_PROJECT_SETTING_NG == iGSLibRetVal)
                    {
                        //型名違い（指定プロジェクトでないプロジェクトを開こうとしたときに出力される戻り値）
                        return ResultGXW3ProjectLoad.CanNotOpenError;
                    }

                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_PROJECT_IN_USE == iGSLibRetVal)
                    {
                        //指定したGXW2プロジェクトが既に開いている
                        return ResultGXW3ProjectLoad.CanNotOpenError;
                    }
                    // Of the three open helpers, only this plain open maps
                    // GS_LIB_E_BACKUP_PROJECT_AUTH to ProjectAuthError. The credentialed helpers
                    // have no branch for that status.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_BACKUP_PROJECT_AUTH == iGSLibRetVal)
                    {
                        //プロジェクト認証失敗
                        return ResultGXW3ProjectLoad.ProjectAuthError;
                    }

                    // A status of -1 is reported as Canceled. LoadGXW3Project then returns it
                    // without closing anything, because the open did not succeed.
                    if (-1 == iGSLibRetVal)
                    {
                        //キャンセル押下
                        //(GXWoroks3電源切断時などに出現すると思われる)
                        return ResultGXW3ProjectLoad.Canceled;
                    }

                    // Any status that no branch above matched falls through to FatalError.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_NORMAL != iGSLibRetVal)
                    {
                        //その他未確認戻り値 
                        return ResultGXW3ProjectLoad.FatalError;
                    }

                }

                // This point is reached only when the status was GS_LIB_NORMAL, since every other
                // value returned inside the block above.
                return ResultGXW3ProjectLoad.Success;
            }
            catch (Exception)
            {
                // Exceptions thrown by the accessor or by the DataManager checks become
                // FatalError.
                return ResultGXW3ProjectLoad.FatalError;
            }
        }

        /// <summary>
        /// GXWorks3プロジェクトの型名チェック
        /// </summary>
        /// <param name="callID">callIDのバイト配列</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        ResultGXW3ProjectLoad CheckGXW3ProjectType(Byte[] callID)
        {
            // The rule that applies is chosen from the project that DataManager already holds, not
            // from the opened file. The opened file only supplies the type and series being
            // tested.
            try
            {
                GXW3ProjectAccessor gcinstance = GXW3ProjectAccessor.GetInstance();
                uint plcType = 0;
                uint plcSeries = 0;
                // GetPlcType fills plcType and plcSeries through ref. A non-normal status returns
                // FatalError before any value is compared.
                int iGSLibRetVal = gcinstance.GetPlcType(callID, ref plcType, ref plcSeries);
                if (iGSLibRetVal != (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL)
                {
                    return ResultGXW3ProjectLoad.FatalError;
                }

                // プロジェクトのシリーズチェック
                if (DataManager.GetInstance().ProjectData.ProjectFileData.IsLHCPU())
                {
                    // A project held as an LH CPU needs the LH series in the opened file. No type
                    // ID is checked on this path.
                    if (plcSeries != (uint)Constants.CommunicationGXW3PlcSeries.GET_PLC_SERIES_LH)
                    {
                        return ResultGXW3ProjectLoad.NotSupportSeriesError;
                    }
                }
                else if (DataManager.GetInstance().ProjectData.ProjectFileData.IsM2GCPU())
                {
                    // For an M2G project, both a series mismatch and a controller model mismatch
                    // give NotMatchM2GModel. The model is tested only when the series already
                    // matches.
                    if (plcSeries != (uint)Constants.CommunicationGXW3PlcSeries.GET_PLC_SERIES_RUNNING_PARAMETER_UNIT)
                    {
                        return ResultGXW3ProjectLoad.NotMatchM2GModel;
                    }
                    if (!DataManager.GetInstance().ProjectData.ProjectFileData.IsMatchM2GControllerModel(plcType))
                    {
                        return ResultGXW3ProjectLoad.NotMatchM2GModel;
                    }

                }
                else
                {
                    // Every other project needs the one series constant compared here. A wrong
                    // series gives NotSupportSeriesError. A right series with a type outside
                    // IsSupportedPcTypeOfLabel gives NotSupportCPUError.
                    if (plcSeries != (uint)Constants.CommunicationGXW3PlcSeries.MELSEC_Q_PLC)
                    {
                        return ResultGXW3ProjectLoad.NotSupportSeriesError;
                    }

                    // プロジェクトの型名チェック
                    if (!IsSupportedPcTypeOfLabel(plcType))
                    {
                        return ResultGXW3ProjectLoad.NotSupportCPUError;
                    }
                }
                // Success means the series matched and, where that path checks it, so did the type
                // or model.
                return ResultGXW3ProjectLoad.Success;
            }
            catch (Exception)
            {
                // Exceptions from the accessor or from DataManager become FatalError.
                return ResultGXW3ProjectLoad.FatalError;
            }
        }

        /// <summary>
        /// SFCPUかどうかの判定
        /// </summary>
        /// <param name="callID">開かれているプロジェクトのID</param>
        /// <param name="isSFCPU">CPUタイプ</param>
        /// <returns>処理の成功/失敗</returns>
        ResultGXW3ProjectLoad isSFCPUOfGXW3Project(Byte[] callID, out bool isSFCPU)
        {
            // isSFCPU is set to false before the try and changes only after a normal GetPlcType
            // reply, so it is false on every failure path.
            isSFCPU = false;
            try
            {
                GXW3ProjectAccessor gcinstance = GXW3ProjectAccessor.GetInstance();
                // プロジェクトの型名チェック
                uint plcType = 0;
                uint plcSeries = 0;
                int iGSLibRetVal = gcinstance.GetPlcType(callID, ref plcType, ref plcSeries);
                if (iGSLibRetVal != (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL)
                {
                    return ResultGXW3ProjectLoad.FatalError;
                }
                // For example, type 4386 passes IsSupportedPcTypeOfLabel and sets isSFCPU to true.
                // Type 7745 would also give true but is not in the supported list. For projects
                // checked against that list, only 4386 to 4389 can give true.
                isSFCPU = IsSFCPU(plcType);
            }
            catch (Exception)
            {
                return ResultGXW3ProjectLoad.FatalError;
            }
            // Success is returned even when isSFCPU is false. The flag, not the result, carries
            // the answer.
            return ResultGXW3ProjectLoad.Success;
        }

        /// <summary>
        /// GXWorks3のプログラムファイルリストとプログラムブロック情報の読み込み
        /// </summary>
        /// <param name="callID">callIDのバイト配列</param>
        /// <param name="programFileList">プログラムファイルリスト</param>
        /// <param name="programBlockDic">キー:プログラムブロック名、値:プログラムファイル名</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        ResultGXW3ProjectLoad ReadProgramInfoFromGXW3(Byte[] callID, out List<string> programFileList, out Dictionary<string, string> programBlockDic, out List<string> programTypeList)
        {
            // The out collections start as null, so every early error return leaves them null.
            // Callers must check the result before using them.
            programFileList = null;
            programBlockDic = null;
            programTypeList = null;
            try
            {
                int iGSLibRetVal;

                // プログラムファイルリストとプログラムブロック情報を読込む
                iGSLibRetVal = GXW3ProjectAccessor.GetInstance().ExportObjectXml(callID, GetGXW3ProjectExportFilePath(), "*", 8192);
                // ExportObjectXml is given the gxw3.xml path that GetGXW3ProgramFileList later
                // reads, with "*" and 8192 passed as shown. An empty-data status is not an error:
                // it yields three empty collections and the file is not parsed.
                if (iGSLibRetVal == (int)Constants.CommunicationRetStatus.GS_LIB_PRJXML_EMPTYDATA)
                {
                    programFileList = new List<string>();
                    programBlockDic = new Dictionary<string, string>();
                    programTypeList = new List<string>();
                    //何もしない 
                }
                else
                {
                    if (iGSLibRetVal != (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL)
                    {
                        // Status 4109 is mapped to NotSupportCPUError, and every other non-normal
                        // status to FatalError.
                        if (4109 == iGSLibRetVal)
                        {
                            //プロジェクトコンパイル時の戻り値（未コンパイルで該当する戻り値は存在しないため後に出現する）
                            return ResultGXW3ProjectLoad.NotSupportCPUError;
                        }
                        else
                        {
                            return ResultGXW3ProjectLoad.FatalError;
                        }
                    }



                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        // Returning Canceled here stores a non-Success result in the calling load
                        // method, so that method's finally block closes the project.
                        if (_prograssDlg.GetCansel())
                        {
                            // ユーザーにより中断された場合
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }


                    // 読込み中にダイアログ表示メッセージ更新
                    if (_prograssDlg != null)
                    {
                        // While the exported XML is parsed, the message switches to the loading
                        // text.
                        _prograssDlg.Message = Properties.Resources.GXW3ProjectDialogLoading + " " + Properties.Resources.GXW3ProjectWait;
                    }
                    // GetGXW3ProgramFileList parses the exported file and sets the three
                    // collections through ref. A false return is reported as a format problem with
                    // the export.
                    if (!GXW3ProjectAccessor.GetGXW3ProgramFileList(GetGXW3ProjectExportFilePath(), ref programFileList, ref programBlockDic, ref programTypeList))
                    {
                        return ResultGXW3ProjectLoad.FormatError;
                    }

                    // A second cancellation check after parsing lets a cancel pressed during the
                    // parse stop the load before the CRC export.
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            // ユーザーにより中断された場合
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                }

                // Both the empty-data path and the parsed path reach Success here.
                return ResultGXW3ProjectLoad.Success;
            }
            catch (Exception)
            {
                // Any exception during export or parsing becomes FatalError, and the out
                // collections may still be null.
                return ResultGXW3ProjectLoad.FatalError;
            }
        }

        /// <summary>
        /// GXWorks3のCRC情報の読み込み
        /// </summary>
        /// <param name="callID">callIDのバイト配列</param>
        /// <param name="programFileList">プログラムファイル情報リストの配列</param>
        /// <param name="gvlCRC64">GVLファイルのCRC64値の配列</param>
        /// <param name="programFileInfoList">プログラムファイル情報リストの配列</param>
        /// <param name="programFileNameToCRCInfo">プログラムファイル名をキーとしてプログラムファイル情報を値とするディクショナリ</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        ResultGXW3ProjectLoad ReadCRCInfoFromGXW3(Byte[] callID, List<string> programFileList, out ulong gvlCRC64, out List<GXW3ProjectData.STGXW3PROGRAMFILEINFO> programFileInfoList, out Dictionary<string, GXW3ProjectData.STGXW3PROGRAMFILEINFO> programFileNameToCRCInfo, List<string> programTypeList)
        {
            // 読込み中にダイアログ表示メッセージ更新
            if (_prograssDlg != null)
            {
                // The opening text is shown while the export runs. It is switched to the loading
                // text once the export has finished.
                _prograssDlg.Message = Properties.Resources.GXW3ProjectDialogOpening + " " + Properties.Resources.GXW3ProjectWait;
            }

            // The outputs get defaults first so every return, including the catch, meets the out
            // contract. On failure the GVL CRC is zero and the collections are null or partly
            // filled.
            gvlCRC64 = 0;
            programFileInfoList = null;
            programFileNameToCRCInfo = null;
            try
            {
                int iGSLibRetVal;

                // GVL/プログラム毎のCRC値をエクスポート
                iGSLibRetVal = GXW3ProjectAccessor.GetInstance().ExportPlcFormatGvlAndPrgData(callID, GetExportTemporaryFolder(), programFileList, programTypeList);
                // ExportPlcFormatGvlAndPrgData is given the export folder, programFileList and
                // programTypeList. GS_LIB_E_EX_NOT_COMPILED is the only status with its own
                // result, NotCompiledError. Every other non-normal status is FatalError.
                if (iGSLibRetVal != (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL)
                {
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_EX_NOT_COMPILED == iGSLibRetVal)
                    {
                        // プログラム未コンパイル
                        return ResultGXW3ProjectLoad.NotCompiledError;
                    }

                    return ResultGXW3ProjectLoad.FatalError;
                }

                // 戻り値をチェック
                if (_prograssDlg != null)
                {
                    // Polling here lets a cancel pressed during a long export stop the load before
                    // any file is read.
                    if (_prograssDlg.GetCansel())
                    {
                        return ResultGXW3ProjectLoad.Canceled;
                    }
                }

                // 読込み中にダイアログ表示メッセージ更新
                if (_prograssDlg != null)
                {
                    _prograssDlg.Message = Properties.Resources.GXW3ProjectDialogLoading + " " + Properties.Resources.GXW3ProjectWait;
                }

                // The GVL CRC is read from GLBLINF.IFG under the export folder. A false return is
                // reported as FormatError, and gvlCRC64 keeps whatever the read left in it.
                if (!GXW3ProjectAccessor.GetProgramAttachedCRC(GetGXW3GvlFileExportFilePath(), ref gvlCRC64))
                {
                    // プログラムファイルの読込み失敗
                    return ResultGXW3ProjectLoad.FormatError;
                }

                // 戻り値をチェック
                if (_prograssDlg != null)
                {
                    if (_prograssDlg.GetCansel())
                    {
                        return ResultGXW3ProjectLoad.Canceled;
                    }
                }

                // The collections are created only after the GVL read succeeds, so any failure
                // before this point returns them as null.
                programFileInfoList = new List<GXW3ProjectData.STGXW3PROGRAMFILEINFO>();
                programFileNameToCRCInfo = new Dictionary<string, GXW3ProjectData.STGXW3PROGRAMFILEINFO>();
                // programCRC64 is reused across iterations and overwritten by each ref read. Its
                // value belongs to the file just read at the moment it is copied into
                // programFileInfo.
                ulong programCRC64 = 0;
                foreach (string programFile in programFileList)
                {
                    // For a program file named MAIN, the CRC is read from the MAIN.PRG path built
                    // by GetGXW3PrgFileExportFilePath. Any unreadable file stops the loop with
                    // FormatError, and the caller ignores the partial collections.
                    if (!GXW3ProjectAccessor.GetProgramAttachedCRC(GetGXW3PrgFileExportFilePath(programFile), ref programCRC64))
                    {
                        // プログラムファイルの読込み失敗
                        return ResultGXW3ProjectLoad.FormatError;
                    }

                    GXW3ProjectData.STGXW3PROGRAMFILEINFO programFileInfo = new GXW3ProjectData.STGXW3PROGRAMFILEINFO { Name = programFile, CRC = programCRC64 };
                    programFileInfoList.Add(programFileInfo);
                    // Dictionary.Add throws ArgumentException if programFileList holds the same
                    // name twice. The catch below turns that into FatalError.
                    programFileNameToCRCInfo.Add(programFile, programFileInfo);


                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        // Checking after each file lets a cancel stop a long program list partway
                        // through.
                        if (_prograssDlg.GetCansel())
                        {
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }
                }

                // On success the list and the lookup hold one entry for each name in
                // programFileList. An empty list gives two empty collections.
                return ResultGXW3ProjectLoad.Success;
            }
            catch (Exception)
            {
                return ResultGXW3ProjectLoad.FatalError;
            }
        }

        /// <summary>
        /// 使用可能なPCタイプかを確認
        /// </summary>
        /// <param name="pcType">PC型名ID</param>
        /// <returns>確認結果（true:使用可能、false:使用不可）</returns>
        bool IsSupportedPcTypeOfLabel(uint pcType)
        {
            // Exactly 16 type IDs are accepted, listed as literals. Any other value, including the
            // zero that GetPlcType's ref variables start with, returns false and leads
            // CheckGXW3ProjectType to NotSupportCPUError.
            if (4097u == pcType ||
                4098u == pcType ||
                4099u == pcType ||
                4100u == pcType ||
                4101u == pcType ||
                4104u == pcType ||
                4105u == pcType ||
                4106u == pcType ||
                4107u == pcType ||
                4108u == pcType ||
                4610u == pcType ||
                4611u == pcType ||
                4386u == pcType ||
                4387u == pcType ||
                4388u == pcType ||
                4389u == pcType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// SFCPUかどうかの判定
        /// </summary>
        /// <param name="pcType">PC型名ID</param>
        /// <returns>CPUの種類（true:SFCPU、false:非SFCPU）</returns>
        bool IsSFCPU(uint pcType)
        {
            // Seven IDs count as SFCPU. The first four are also in IsSupportedPcTypeOfLabel, and
            // the last three are not.
            if (4386u == pcType ||
                4387u == pcType ||
                4388u == pcType ||
                4389u == pcType ||
                7745u == pcType ||
                7747u == pcType ||
                7748u == pcType)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// エクスポート用一時フォルダを取得
        /// </summary>
        /// <returns>エクスポート用一時フォルダ</returns>
        public string GetExportTemporaryFolder()
        {
            // The folder is built from the current user's local application data folder and is the
            // same on every call, so every load by that user on the machine uses one folder. It is
            // public, so code outside this class can call it.
            return System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MELVIRIX\\SWnDN-LLUTL\\GXW3Export";
        }

        /// <summary>
        /// GXWork3プロジェクトエクスポートファイルパスを取得
        /// </summary>
        /// <returns>GXWork3プロジェクトエクスポートファイルパス</returns>
        string GetGXW3ProjectExportFilePath()
        {
            // All export paths are built by appending backslash-separated parts to this folder.
            // The project XML used for the program list sits directly inside it.
            return GetExportTemporaryFolder() + "\\gxw3.xml";
        }

        /// <summary>
        /// GXWork3プロジェクト内GVLファイルエクスポートファイルパスを取得
        /// </summary>
        /// <returns>GXWork3プロジェクト内GVLファイルエクスポートファイルパス</returns>
        string GetGXW3GvlFileExportFilePath()
        {
            // This is the GVL file that ReadCRCInfoFromGXW3 reads for its CRC. It lies in a
            // subfolder, and this class itself creates only the top export folder.
            return GetExportTemporaryFolder() + "\\$MELPRJ$\\GLBLINF.IFG";
        }

        /// <summary>
        /// GXWork3プロジェクトに内包するプログラムファイルのエクスポートファイルパスを取得
        /// </summary>
        /// <param name="programFileName">プログラム名</param>
        /// <returns>GXWork3プロジェクトに内包するプログラムファイルのエクスポートファイルパス</returns>
        string GetGXW3PrgFileExportFilePath(string programFileName)
        {
            // For programFileName MAIN, the result is the export folder, then the same subfolder
            // used for GLBLINF.IFG, then MAIN.PRG. The name is inserted as given, with no case
            // change.
            return GetExportTemporaryFolder() + String.Format("\\$MELPRJ$\\{0}.PRG", programFileName);
        }

        /// <summary>
        /// エクスポート用一時フォルダ削除
        /// </summary>
        void DeleteExportTemporaryFolder()
        {
            // Deletion is recursive, and any exception is swallowed, so a folder left behind never
            // turns a load into an error. When the folder remains, the CreateDirectory call in the
            // load methods leaves the existing folder in place.
            try
            {
                // エクスポート用一時フォルダ削除
                string folder = GetExportTemporaryFolder();
                if (System.IO.Directory.Exists(folder))
                {
                    System.IO.Directory.Delete(folder, true);
                }
            }
            catch
            {
                // 処理中断
            }
        }

        /// <summary>
        /// GXWorks3プロジェクト開く（認証あり）
        /// </summary>
        /// <param name="callID">callIDのバイト配列</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="gxw3ProjectPath">GXW3プロジェクトのパス</param>
        /// <returns>認証結果のステータスコード</returns>
        public int AuthOpenProject(string userName, string password, string gxw3ProjectPath, Byte[] callID)
        {
            // プロジェクト開く
            return GXW3ProjectAccessor.GetInstance().OpenProjectWithPassword(gxw3ProjectPath, userName, password, callID);
        }

        /// <summary>
        /// GXWorks3プロジェクトフォルダを開く（ユーザ認証あり）
        /// </summary>
        /// <param name="gxw3ProjectPath">GXW3プロジェクトのパス</param>
        /// <param name="gxw3ProjectData">GXW3プロジェクトデータ</param>
        /// <param name="progressDlg">プログレスダイアログ</param>
        /// <param name="username">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        public ResultGXW3ProjectLoad LoadGXW3ProjectAuth(string username, string password, string gxw3ProjectPath, ref GXW3ProjectData gxw3ProjectData, CtrlProgressDlg progressDlg)
        {
            // Runs the same stages and cleanup as LoadGXW3Project. Only the open step differs: it
            // goes through OpenGXW3ProjectAuth with the given user name and password.
            try
            {
                // As in the plain load, the dialog field lets the shared helpers poll for
                // cancellation, and the outer finally clears it.
                _prograssDlg = progressDlg;

                // GXWork3ファイルが存在しない場合はキャンセル
                if (!System.IO.File.Exists(gxw3ProjectPath))
                {
                    // A missing file returns before any open attempt, so the credentials are never
                    // sent.
                    return ResultGXW3ProjectLoad.NotFoundError;
                }

                // プロジェクト開く
                Byte[] callID = new Byte[32];
                // OpenGXW3ProjectAuth tries a plain open first and uses the credentials only if
                // that reply asks for user authentication.
                ResultGXW3ProjectLoad resultGXW3ProjectLoad = OpenGXW3ProjectAuth(username, password, gxw3ProjectPath, callID);
                // A failed open is not closed. A cancel on the dialog replaces the mapped error
                // with Canceled.
                if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                {
                    // ユーザーにより中断された場合は、プロジェクトを開いた状態を解除しない
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }
                    return resultGXW3ProjectLoad;
                }


                // The inner finally closes the project on any exit that leaves
                // resultGXW3ProjectLoad non-Success, so each return below keeps that variable in
                // step.
                try
                {
                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            // Storing Canceled before the return makes the finally block close the
                            // project that was just opened with credentials.
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // プロジェクトの型名チェック
                    resultGXW3ProjectLoad = CheckGXW3ProjectType(callID);
                    // A type mismatch found after an authenticated open still closes the project,
                    // because the error is already held in resultGXW3ProjectLoad.
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 型名チェック成功時にダイアログ表示メッセージ更新
                    if (_prograssDlg != null)
                    {
                        // The folder reset follows this message update, exactly as in the plain
                        // load, so earlier export files cannot be mixed in.
                        _prograssDlg.Message = Properties.Resources.GXW3ProjectDialogOpening + " " + Properties.Resources.GXW3ProjectWait;
                    }

                    // エクスポート用一時フォルダ削除
                    DeleteExportTemporaryFolder();
                    // エクスポート用一時フォルダ作成
                    System.IO.Directory.CreateDirectory(GetExportTemporaryFolder());



                    // プログラムファイルリストとプログラムブロック情報を読込む
                    List<string> programFileList = null;
                    Dictionary<string, string> programBlockDic = null;
                    List<string> programTypeList = null;
                    // The program list, block map and type list come from the same XML export as
                    // in the plain load. Empty-data replies give empty collections.
                    resultGXW3ProjectLoad = ReadProgramInfoFromGXW3(callID, out programFileList, out programBlockDic, out programTypeList);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            // Canceled is stored before the return so that the close in the
                            // finally block runs.
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // 読み込んだGXW3ファイルのGVL/プログラム毎のCRC値を取得
                    ulong gvlCRC64;
                    List<GXW3ProjectData.STGXW3PROGRAMFILEINFO> programFileInfoList = null;
                    Dictionary<string, GXW3ProjectData.STGXW3PROGRAMFILEINFO> programFileNameToCRCInfo = null;
                    // CRC values are read for the GVL and for each listed program.
                    // NotCompiledError and FormatError pass straight through to the caller.
                    resultGXW3ProjectLoad = ReadCRCInfoFromGXW3(callID, programFileList, out gvlCRC64, out programFileInfoList, out programFileNameToCRCInfo, programTypeList);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // データを保存
                    gxw3ProjectData.CallID = callID;
                    // The caller's GXW3ProjectData is filled only after all exports and reads have
                    // succeeded.
                    gxw3ProjectData.GvlCRC = gvlCRC64;
                    gxw3ProjectData.ProgramFileInfoList = programFileInfoList;
                    // Block names are normalized the same way as in the plain load. A block whose
                    // file has no CRC entry throws, and the catch turns that into FatalError.
                    foreach (string programBlockName in programBlockDic.Keys)
                    {
                        gxw3ProjectData.ProgramBlockDic.Add(DataManager.ToUpperHalfWidthOnly(programBlockName), programFileNameToCRCInfo[programBlockDic[programBlockName]]);
                    }
                    bool isSFCPU;
                    // The second type query sets IsSFCPU. Its failure closes the project.
                    resultGXW3ProjectLoad = isSFCPUOfGXW3Project(callID, out isSFCPU);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }
                    gxw3ProjectData.IsSFCPU = isSFCPU;

                    // This is the only path that keeps the project open after an authenticated
                    // open.
                    return ResultGXW3ProjectLoad.Success;
                }
                catch (Exception)
                {
                    // Setting the variable makes the finally block close the project for any
                    // unexpected exception.
                    resultGXW3ProjectLoad = ResultGXW3ProjectLoad.FatalError;
                    return ResultGXW3ProjectLoad.FatalError;
                }
                finally
                {
                    // Close on failure, then always delete the export folder.
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        // プロジェクトを閉じた状態にする
                        DataManager.GetInstance().CloseGXW3Project(callID);
                    }

                    // エクスポート用一時フォルダ削除
                    DeleteExportTemporaryFolder();
                }
            }
            catch (Exception)
            {
                // Exceptions from the existence check or the open step end here without a close.
                return ResultGXW3ProjectLoad.FatalError;
            }
            finally
            {
                // The dialog link is dropped on every exit, including early ones.
                _prograssDlg = null;
            }
        }

        /// <summary>
        /// GXWorks3プロジェクトフォルダを開く（ユーザ認証あり）
        /// </summary>
        /// <param name="username">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="gxw3ProjectPath">GXW3プロジェクトのパス</param>
        /// <param name="callID">callIDのバイト配列</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        ResultGXW3ProjectLoad OpenGXW3ProjectAuth(string username, string password, string gxw3ProjectPath, Byte[] callID)
        {
            // Opens in two steps. First it tries a plain OpenProject. Only when that reply is the
            // user name and password status for an M2G or R CPU project in DataManager does it
            // open again through AuthOpenProject. Whichever status came last then goes through the
            // same chain of checks.
            try
            {
                int iGSLibRetVal;

                // プロジェクト開く
                iGSLibRetVal = GXW3ProjectAccessor.GetInstance().OpenProject(gxw3ProjectPath, callID);

                if (iGSLibRetVal != (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL)
                {
                    // For a CPU that is neither M2G nor R, the authentication reply returns
                    // NotSupportCPUError without using the credentials.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_USER_NAME_AND_PSWD_AUTH == iGSLibRetVal)
                    {
                        if (DataManager.GetInstance().ProjectData.ProjectFileData.IsM2GCPU())
                        {
                            //ユーザー認証失敗
                            iGSLibRetVal = AuthOpenProject(username, password, gxw3ProjectPath, callID);
                        }
                        else if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU())
                        {
                            //ユーザー認証失敗
                            iGSLibRetVal = AuthOpenProject(username, password, gxw3ProjectPath, callID);
                        }
                        else
                        {
                            //パスワード付きPRJ
                            //この仕様は存在しないので、CPUに対応してないとみなす（RCPU以外）
                            //パスワード付きプロジェクト読込不可
                            return ResultGXW3ProjectLoad.NotSupportCPUError;
                        }
                    }

                    // For example, a retry that returns GS_LIB_NORMAL skips every branch below and
                    // reaches Success. A retry that returns the authentication status again
                    // reaches the UserAuthError branch further down.
                    if (4609 == iGSLibRetVal)
                    {
                        //未対応のCPU
                        return ResultGXW3ProjectLoad.NotSupportCPUError;
                    }
                    // A version mismatch from either the plain open or the retry maps to
                    // VersionError.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_UO_DATA_UNMATCHED == iGSLibRetVal)
                    {
                        //GXWorks3とのバージョンが合わない場合に出力される戻り値
                        return ResultGXW3ProjectLoad.VersionError;
                    }
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_ET_CANTACCESS_OBJECT == iGSLibRetVal)
                    {
                        //使用されている形式と異なるプロジェクトを開こうとしたときに出力される戻り値
                        return ResultGXW3ProjectLoad.FormatError;
                    }
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_UO_PROJECT_SETTING_NG == iGSLibRetVal)
                    {
                        //型名違い（指定プロジェクトでないプロジェクトを開こうとしたときに出力される戻り値）
                        return ResultGXW3ProjectLoad.CanNotOpenError;
                    }

                    // As in the plain open, both the settings mismatch and the in-use status give
                    // CanNotOpenError.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_PROJECT_IN_USE == iGSLibRetVal)
                    {
                        //指定したGXW2プロジェクトが既に開いている
                        return ResultGXW3ProjectLoad.CanNotOpenError;
                    }
                    // -1 from either attempt is reported as Canceled, and the load method returns
                    // it without a close.
                    if (-1 == iGSLibRetVal)
                    {
                        //キャンセル押下
                        //(GXWoroks3電源切断時などに出現すると思われる)
                        return ResultGXW3ProjectLoad.Canceled;
                    }
                    // This branch sees the authentication status only from a retry. A first reply
                    // with that status either retried or returned above.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_USER_NAME_AND_PSWD_AUTH == iGSLibRetVal)
                    {
                        //ユーザー認証失敗
                        return ResultGXW3ProjectLoad.UserAuthError;
                    }

                    // Statuses with no branch here, including GS_LIB_E_BACKUP_PROJECT_AUTH, become
                    // FatalError.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_NORMAL != iGSLibRetVal)
                    {
                        //その他未確認戻り値 
                        return ResultGXW3ProjectLoad.FatalError;
                    }

                }

                // Reached when the first open or the retry returned GS_LIB_NORMAL.
                return ResultGXW3ProjectLoad.Success;
            }
            catch (Exception)
            {
                // Exceptions from either open attempt or from the DataManager checks become
                // FatalError.
                return ResultGXW3ProjectLoad.FatalError;
            }
        }

        /// <summary>
        /// GXWorks3プロジェクト開く処理（プロジェクトPW付き認証あり）
        /// </summary>
        /// <param name="callID">callIDのバイト配列</param>
        /// <param name="userName">ユーザ名</param>
        /// <param name="password">パスワード</param>
        /// <param name="projectPassword">プロジェクトパスワード</param>
        /// <param name="gxw3ProjectPath">GXW3プロジェクトのパス</param>
        /// <returns>認証結果のステータスコード</returns>
        public int AuthOpenProjectPassword(string userName, string password, string projectPassword, string gxw3ProjectPath, Byte[] callID)
        {
            // プロジェクト開く
            return GXW3ProjectAccessor.GetInstance().OpenProjectWithPasswordExt(gxw3ProjectPath, userName, password, projectPassword, callID);
        }

        /// <summary>
        /// GXWorks3プロジェクトフォルダを開く（プロジェクトPW付きユーザ認証あり）
        /// </summary>
        /// <param name="gxw3ProjectPath">GXW3プロジェクトのパス</param>
        /// <param name="gxw3ProjectData">GXW3プロジェクトデータ</param>
        /// <param name="progressDlg">プログレスダイアログ</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="projectPassword">プロジェクトパスワード</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        public ResultGXW3ProjectLoad LoadGXW3ProjectPasswordAuth(string userName, string password, string projectPassword, string gxw3ProjectPath, ref GXW3ProjectData gxw3ProjectData, CtrlProgressDlg progressDlg)
        {
            // Same flow as the other two loads. The open is done by OpenGXW3ProjectPasswordAuth,
            // which sends the user name, password and project password in one call.
            try
            {
                // The dialog field is set for the shared helpers and cleared by the outer finally.
                _prograssDlg = progressDlg;

                // GXWork3ファイルが存在しない場合はキャンセル
                if (!System.IO.File.Exists(gxw3ProjectPath))
                {
                    return ResultGXW3ProjectLoad.NotFoundError;
                }

                // プロジェクト開く
                Byte[] callID = new Byte[32];
                // No plain open is tried first. The credentials and project password go out on the
                // first call.
                ResultGXW3ProjectLoad resultGXW3ProjectLoad = OpenGXW3ProjectPasswordAuth(userName, password, projectPassword, gxw3ProjectPath, callID);
                // A failed open is not closed. A cancel pressed on the dialog overrides the mapped
                // error with Canceled.
                if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                {
                    // ユーザーにより中断された場合は、プロジェクトを開いた状態を解除しない
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }
                    return resultGXW3ProjectLoad;
                }

                // After a successful open, the result variable controls the close in the finally
                // block, as in the other loads.
                try
                {
                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            // Storing Canceled makes the finally block close the project before
                            // the method returns.
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // プロジェクトの型名チェック
                    resultGXW3ProjectLoad = CheckGXW3ProjectType(callID);
                    // A series, type or model mismatch is returned and also triggers the close.
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 型名チェック成功時にダイアログ表示メッセージ更新
                    if (_prograssDlg != null)
                    {
                        // After the message update the export folder is reset, so the program
                        // export starts from an empty folder.
                        _prograssDlg.Message = Properties.Resources.GXW3ProjectDialogOpening + " " + Properties.Resources.GXW3ProjectWait;
                    }

                    // エクスポート用一時フォルダ削除
                    DeleteExportTemporaryFolder();
                    // エクスポート用一時フォルダ作成
                    System.IO.Directory.CreateDirectory(GetExportTemporaryFolder());

                    // プログラムファイルリストとプログラムブロック情報を読込む
                    List<string> programFileList = null;
                    Dictionary<string, string> programBlockDic = null;
                    List<string> programTypeList = null;
                    // Reads the program list and block map. Its Canceled, FormatError,
                    // NotSupportCPUError or FatalError result is returned and closes the project.
                    resultGXW3ProjectLoad = ReadProgramInfoFromGXW3(callID, out programFileList, out programBlockDic, out programTypeList);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            // Canceled is recorded before the return so the project opened with
                            // passwords is closed.
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // 読み込んだGXW3ファイルのGVL/プログラム毎のCRC値を取得
                    ulong gvlCRC64;
                    List<GXW3ProjectData.STGXW3PROGRAMFILEINFO> programFileInfoList = null;
                    Dictionary<string, GXW3ProjectData.STGXW3PROGRAMFILEINFO> programFileNameToCRCInfo = null;
                    // The GVL and per-program CRCs come from the export into the temporary folder.
                    // Any error here closes the project.
                    resultGXW3ProjectLoad = ReadCRCInfoFromGXW3(callID, programFileList, out gvlCRC64, out programFileInfoList, out programFileNameToCRCInfo, programTypeList);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }


                    // 戻り値をチェック
                    if (_prograssDlg != null)
                    {
                        if (_prograssDlg.GetCansel())
                        {
                            resultGXW3ProjectLoad = ResultGXW3ProjectLoad.Canceled;
                            return ResultGXW3ProjectLoad.Canceled;
                        }
                    }

                    // データを保存
                    gxw3ProjectData.CallID = callID;
                    // Results are written only after every export and read has passed.
                    gxw3ProjectData.GvlCRC = gvlCRC64;
                    gxw3ProjectData.ProgramFileInfoList = programFileInfoList;
                    // Each normalized block name maps to its file's CRC entry. A block with no
                    // matching file throws, and the catch turns that into FatalError.
                    foreach (string programBlockName in programBlockDic.Keys)
                    {
                        gxw3ProjectData.ProgramBlockDic.Add(DataManager.ToUpperHalfWidthOnly(programBlockName), programFileNameToCRCInfo[programBlockDic[programBlockName]]);
                    }
                    bool isSFCPU;
                    // A failed second type query makes the load fail even though the data above
                    // has already been written.
                    resultGXW3ProjectLoad = isSFCPUOfGXW3Project(callID, out isSFCPU);
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        return resultGXW3ProjectLoad;
                    }
                    gxw3ProjectData.IsSFCPU = isSFCPU;

                    // The project stays open only on this path.
                    return ResultGXW3ProjectLoad.Success;
                }
                catch (Exception)
                {
                    // Unexpected exceptions close the project through the finally block.
                    resultGXW3ProjectLoad = ResultGXW3ProjectLoad.FatalError;
                    return ResultGXW3ProjectLoad.FatalError;
                }
                finally
                {
                    // Close on failure, then always delete the export folder.
                    if (resultGXW3ProjectLoad != ResultGXW3ProjectLoad.Success)
                    {
                        // プロジェクトを閉じた状態にする
                        DataManager.GetInstance().CloseGXW3Project(callID);
                    }

                    // エクスポート用一時フォルダ削除
                    DeleteExportTemporaryFolder();
                }
            }
            catch (Exception)
            {
                // Exceptions before the inner block end here without a close.
                return ResultGXW3ProjectLoad.FatalError;
            }
            finally
            {
                // The dialog link is dropped on every exit.
                _prograssDlg = null;
            }
        }

        /// <summary>
        /// GXWorks3プロジェクトフォルダを開く（プロジェクトPW付きユーザ認証あり）
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="projectPassword">プロジェクトパスワード</param>
        /// <param name="gxw3ProjectPath">GXW3プロジェクトのパス</param>
        /// <param name="callID">callIDのバイト配列</param>
        /// <returns>戻り値がResultGXW3ProjectLoad.Success以外はエラー</returns>
        ResultGXW3ProjectLoad OpenGXW3ProjectPasswordAuth(string userName, string password, string projectPassword, string gxw3ProjectPath, Byte[] callID)
        {
            try
            {
                GXW3ProjectAccessor gcinstance = GXW3ProjectAccessor.GetInstance();
                int iGSLibRetVal;

                // プロジェクト開く
                iGSLibRetVal = this.AuthOpenProjectPassword(userName, password, projectPassword, gxw3ProjectPath, callID);

                // The status comes straight from AuthOpenProjectPassword and is tested in order.
                // The first matching branch decides the result.
                if (iGSLibRetVal != (int)Constants.CommunicationRetStatus.GS_LIB_NORMAL)
                {
                    // The raw status 4609 is reported as an unsupported CPU, as in the other open
                    // helpers.
                    if (4609 == iGSLibRetVal)
                    {
                        //未対応のCPU
                        return ResultGXW3ProjectLoad.NotSupportCPUError;
                    }
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_UO_DATA_UNMATCHED == iGSLibRetVal)
                    {
                        //GXWorks3とのバージョンが合わない場合に出力される戻り値
                        return ResultGXW3ProjectLoad.VersionError;
                    }
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_ET_CANTACCESS_OBJECT == iGSLibRetVal)
                    {
                        //使用されている形式と異なるプロジェクトを開こうとしたときに出力される戻り値
                        return ResultGXW3ProjectLoad.FormatError;
                    }
                    // As in the other open helpers, the settings-mismatch and in-use statuses both
                    // give CanNotOpenError.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_UO_PROJECT_SETTING_NG == iGSLibRetVal)
                    {
                        //型名違い（指定プロジェクトでないプロジェクトを開こうとしたときに出力される戻り値）
                        return ResultGXW3ProjectLoad.CanNotOpenError;
                    }

                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_PROJECT_IN_USE == iGSLibRetVal)
                    {
                        //指定したGXW2プロジェクトが既に開いている
                        return ResultGXW3ProjectLoad.CanNotOpenError;
                    }
                    // -1 is reported as Canceled, and the load method returns it without a close.
                    if (-1 == iGSLibRetVal)
                    {
                        //キャンセル押下
                        //(GXWoroks3電源切断時などに出現すると思われる)
                        return ResultGXW3ProjectLoad.Canceled;
                    }

                    // The raw status 41010 maps to ProjectAuthError. This helper has no branch for
                    // GS_LIB_E_BACKUP_PROJECT_AUTH.
                    if (41010 == iGSLibRetVal)
                    {
                        //プロジェクト認証失敗
                        return ResultGXW3ProjectLoad.ProjectAuthError;
                    }

                    // A user name or password rejection from the single call gives UserAuthError.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_E_USER_NAME_AND_PSWD_AUTH == iGSLibRetVal)
                    {
                        //ユーザー認証失敗
                        return ResultGXW3ProjectLoad.UserAuthError;
                    }

                    // Any other non-normal status becomes FatalError.
                    if ((int)Constants.CommunicationRetStatus.GS_LIB_NORMAL != iGSLibRetVal)
                    {
                        //その他未確認戻り値 
                        return ResultGXW3ProjectLoad.FatalError;
                    }

                }

                // Reached only when the single call returned GS_LIB_NORMAL.
                return ResultGXW3ProjectLoad.Success;
            }
            catch (Exception)
            {
                // Exceptions from the accessor call become FatalError.
                return ResultGXW3ProjectLoad.FatalError;
            }
        }
        #endregion

        /// <summary>
        /// GXW3プロジェクト開くバックグラウンド処理パラメータクラス
        /// </summary>
        public class DoWorkArgument
        {
            /// <summary>
            /// GXWorks3プロジェクトデータ
            /// </summary>
            public GXW3ProjectData GXW3ProjectData { get; private set; }

            /// <summary>
            /// GXWorks3プロジェクトローダ
            /// </summary>
            public GXW3ProjectLoader GXW3ProjectLoader { get; private set; }

            /// <summary>
            /// GXWorks3プロジェクトファイルパス
            /// </summary>
            public string ProjectPath { get; private set; }

            /// <summary>
            /// GXWorks3プロジェクト読込戻り値
            /// </summary>
            public GXW3ProjectLoader.ResultGXW3ProjectLoad GXW3ProjectLoadResult { get; set; }

            /// <summary>
            /// バックアップ領域画面
            /// </summary>
            public FormTypeData BackupFormType{ get; set; }

            /// <summary>
            /// The constructor does not set this flag, so it starts false until a caller assigns
            /// it.
            /// </summary>
            public  bool GXW3FirstRead { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public DoWorkArgument(string projectPath, GXW3ProjectLoader gxw3ProjectLoader, FormTypeData backupFormType)
            {
                // Each argument object gets its own new GXW3ProjectData, so data filled for one
                // argument is not shared with another.
                this.GXW3ProjectData = new GXW3ProjectData();
                // Keeps a reference to the loader that created the argument, so code holding only
                // the argument can reach that loader.
                this.GXW3ProjectLoader = gxw3ProjectLoader;
                this.ProjectPath = projectPath;
                // The result starts as Success and has a public setter. The value alone does not
                // show whether a load has run.
                this.GXW3ProjectLoadResult = ResultGXW3ProjectLoad.Success;
                this.BackupFormType = backupFormType;
            }
        }

    }
}
