/*
 * Moves the shared DataManager settings to and from disk in two forms. The first is one project
 * file: a length-prefixed header, a section table, then one GZip stream of all sections. The
 * second is a folder of unit files: a system file plus one file per logging slot. Section encoders
 * and decoders are picked from the manager's current series, so the project parser first switches
 * that series to match the file's type string, and puts it back if a header check fails. Loads
 * replace settings between StartChange and Commit. The ICMem variants hold a lock file that is
 * created first and removed in a finally block.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.IO.Compression;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.DZClientlib;
using GalleRex.Elvivia.SW1DNN_LLUTL.StructureDefine;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Error;
using GalleRex.Elvivia.SW1DNN_LLUTL.Restore;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common
{
    /// <summary>
    /// 設定ファイルの二進データ作成、二進データからの設定値取り出し
    /// </summary>
    public class SettingFileBinOut
    {
        /// <summary>
        /// データマネージャインスタンス
        /// </summary>
        private static SettingFileBinOut instance = new SettingFileBinOut();

        /// <summary>
        /// 初期化
        /// </summary>
        public static SettingFileBinOut GetInstance()
        {
            // Every caller gets the one instance created by the static field initializer. The
            // class has no instance fields, so all real state lives in the DataManager singleton
            // that each method fetches for itself.
            return instance;
        }

        /// <summary>
        /// クラスコード
        /// </summary>
        private const UInt16 CLASS_CODE = 0x1002;

        /// <summary>
        /// プロジェクトファイル保存
        /// </summary>
        /// <param name="filePath">プロジェクトファイルパス</param>
        public void ProjectFileSave(string filePath)
        {
            // Saving runs in two phases. The full file image is built in memory first, and the
            // target path is opened only after that succeeds. A failure in either phase ends in a
            // SettingFileBinOutException wrapping SaveProjectFileError with the path, so callers
            // see one error type for both.
            DataManager dataManager = DataManager.GetInstance();

            // 値チェック
            if (dataManager.Status == DataManagerStatusType.FixData)
            {
                // A manager in FixData status only records an assertion here. Nothing returns, so
                // the save still goes on with the current data.
                dataManager.AddAssertInfo(
                    new AssertInfo(
                        "DataManager",
                        "Serialize",
                        "",
                        Properties.Resources.ConfirmedAssertMessage
                        )
                    );
            }

            // プロジェクトファイルのデータを生成する
            Byte[] settingBinaryData = null;

            // A failure while building the bytes is logged here. The save then ends without
            // touching the existing file and reports the same error as a failed write.
            try
            {
                // Besides returning the image, the builder stores the new checksum into the
                // manager's header data. A successful save therefore also updates UsCheckSum on
                // the shared header.
                settingBinaryData = this.ProjectFileDataCreater();
                if (settingBinaryData == null)
                {
                    // A null image is turned into an exception so it takes the same catch path
                    // below as a failure inside the builder.
                    throw new DataManagerException(
                        new ProjectFileCreatorError(
                            new AppErrorCode()
                            )
                        );
                }
            }
            catch (Exception)
            {
                // 呼び出し元に例外を返却しない
                AssertInfo assertInfo = new AssertInfo("SettingFileBinOut", "ProjectFileSave",
                     "ProjectFileCreator", "ProjectFileCreatorError");
                // Whatever was thrown, the original exception is dropped. An assertion is logged,
                // and a new SettingFileBinOutException carrying the path is thrown to the caller,
                // with sub-code (CLASS_CODE, 0) and the error icon.
                DataManager.GetInstance().AddAssertInfo(assertInfo);
                SettingFileBinOutErrorCode subError
                    = new SettingFileBinOutErrorCode(CLASS_CODE, 0);
                subError.GuiIconId = (ushort)GuiIcon.ERROR;
                throw new SettingFileBinOutException(
                    new SaveProjectFileError(subError, filePath));
            }

            // プロジェクトファイルを保存する
            try
            {
                // FileMode.Create empties an existing file or makes a new one. FileShare.None
                // keeps other handles out while the image is written, and leaving the using block
                // closes the stream after the explicit Flush.
                using (Stream fs = new FileStream(filePath, FileMode.Create,
                    FileAccess.Write, FileShare.None))
                {
                    fs.Write(settingBinaryData, 0, settingBinaryData.Length);
                    fs.Flush();
                }
            }
            catch (Exception)
            {
                // Because FileMode.Create already emptied any previous content, a failure here can
                // leave a truncated or partly written file at the path.
                SettingFileBinOutErrorCode subError
                    = new SettingFileBinOutErrorCode(CLASS_CODE, 0);

                subError.GuiIconId = (ushort)GuiIcon.ERROR;

                // 書き込みに失敗したファイルを削除する
                try
                {
                    // The partial file is removed so a broken project file is not left behind. Any
                    // error from that deletion is swallowed, so the error reported stays the save
                    // error.
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                }
                catch (Exception)
                {
                }
                throw new SettingFileBinOutException(
                    new SaveProjectFileError(subError, filePath));
            }
        }

        /// <summary>
        /// プロジェクトファイルオープン
        /// </summary>
        /// <param name="filePath">プロジェクトファイルパス</param>
        public void ProjectFileOpen(string filePath)
        {
            // Opening runs three steps in order: read the whole file into memory, parse it with
            // ProjectFileDataParcer (which also switches the shared manager's series), then apply
            // the result with ProjectFileDataOpen. Only the file read is mapped to
            // DataManagerException here; parse errors arrive from the parser as
            // SettingFileBinOutException.
            byte[] binary = null;

            // バイナリ抽出
            try
            {
                using (FileStream instream = new FileStream(filePath,
                    FileMode.Open, FileAccess.Read))
                {
                    // The buffer is sized from the stream length and filled by one Read call. A
                    // zero-length file gives an empty array, which the parser then rejects through
                    // its minimum-size check.
                    long size = instream.Length;
                    binary = new byte[size];
                    instream.Read(binary, 0, binary.Length);
                }
            }
            catch (FileNotFoundException)
            {
                // A missing file is reported with OpenProjectFileError. Every other read failure,
                // such as a locked or inaccessible file, falls to the next catch and is reported
                // with OpenProjectError.
                throw new DataManagerException(
                    new OpenProjectFileError(
                        new DataManagerErrorCode(
                            CLASS_CODE,
                            0
                            )
                        )
                    );
            }
            catch (Exception)
            {
                throw new DataManagerException(
                    new OpenProjectError(
                        new DataManagerErrorCode(
                            CLASS_CODE,
                            0
                            )
                        )
                    );
            }

            // バイナリの解析
            ProjectFileData projectFileData = this.ProjectFileDataParcer(binary);

            // データのオープン
            this.ProjectFileDataOpen(projectFileData);
        }

        /// <summary>
        /// 予約語チェック
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <returns>true:予約語とマッチしていない</returns>
        public static bool ChkReservWord(string FileName)
        {
            // The name is upper-cased, cut at its last dot, then cut after its last backslash, and
            // the rest is compared for exact equality with each entry of a reserved-word list. For
            // example, C:\Work\abc.def.txt becomes C:\WORK\ABC.DEF.TXT, then C:\WORK\ABC.DEF, then
            // ABC.DEF. A null argument throws from ToUpper.
            bool bRet = true;

            // Matching is done on the upper-cased form, so abc and ABC give the same result
            // against the list.
            string strTmp = FileName.ToUpper();

            int lastIndexOf = strTmp.LastIndexOf('.');

            // 拡張子を除いたファイル名にする
            if (lastIndexOf != -1)
            {
                // Remove drops the last dot and everything after it, so only the last extension
                // goes: ABC.DEF.TXT keeps ABC.DEF.
                strTmp = strTmp.Remove(lastIndexOf);
            }

            // パスを除いたファイル名にする
            lastIndexOf = strTmp.LastIndexOf('\\');
            if (lastIndexOf != -1)
            {
                // Taking the text after the last backslash removes any directory part; a name with
                // no backslash is used whole. Only the backslash is treated as a separator here.
                strTmp = strTmp.Substring(lastIndexOf + 1);
            }

            DataManager dataManager = DataManager.GetInstance();
            // The list depends on the shared manager's current series: the IsRCPU_FX5CPU case
            // compares against ReservWord_EasySocketW, and every other case against ReservWord.
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
                foreach (string reserv in AppConst.ReservWord_EasySocketW)
                {
                    if (strTmp == reserv)
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            else
            {
                foreach (string reserv in AppConst.ReservWord)
                {
                    if (strTmp == reserv)
                    {
                        bRet = false;
                        break;
                    }
                }
            }

            // true means no entry matched. The loops stop at the first match, having set false.
            return bRet;
        }

        /// <summary>
        /// 予約語チェック（フォルダ用予約語一覧と比較）
        /// </summary>
        /// <param name="FileName">ファイル名</param>
        /// <returns>true:予約語とマッチしていない</returns>
        public static bool ChkReservWordForFolder(string FileName)
        {
            // Trims the name exactly as ChkReservWord does, but always compares against ReservWord
            // whatever the current series. Folder names therefore get the same list in every case.
            // The return is true when nothing matched.
            bool bRet = true;

            string strTmp = FileName.ToUpper();

            int lastIndexOf = strTmp.LastIndexOf('.');

            // 拡張子を除いたファイル名にする
            if (lastIndexOf != -1)
            {
                strTmp = strTmp.Remove(lastIndexOf);
            }

            // パスを除いたファイル名にする
            lastIndexOf = strTmp.LastIndexOf('\\');
            if (lastIndexOf != -1)
            {
                strTmp = strTmp.Substring(lastIndexOf + 1);
            }

            foreach (string reserv in AppConst.ReservWord)
            {
                if (strTmp == reserv)
                {
                    bRet = false;
                    break;
                }
            }

            return bRet;
        }

        /// <summary>
        /// プロジェクトファイルデータオープン
        /// </summary>
        /// <param name="projectFileData">プロジェクトファイルデータ</param>
        public void ProjectFileDataOpen(ProjectFileData projectFileData)
        {
            // Replaces the shared manager's whole setting state with already-parsed file data. It
            // keeps the code page, initialises, opens a change, repairs the parsed data, swaps in
            // its settings, makes logging file names unique, and shows one notice for renamed
            // slots. It then puts back the code page and the PC series and type, and commits. Only
            // after Commit does it hand the connection bytes to the manager and refresh the type
            // and series names.
            DataManager dataManager = DataManager.GetInstance();
            // The code page is read before Initilize and written back just before Commit. The
            // value in effect before the open therefore survives whatever Initilize sets.
            int oldCodePage = dataManager.ProjectFileHeaderData.ICodePage;

            // プロジェクトファイルを読み込んだ場合に
            // 全ての設定データの初期化処理を実施する
            DataManager.GetInstance().Initilize();
            // StartChange pairs with the Commit further down. The connection data and the name
            // refresh happen after Commit, outside this change.
            dataManager.StartChange();

            // 共通で、復旧対象データの確認とデフォルト値への復旧
            var restore = new RestoreErrorProject();
            // Both repairs take the parsed data by ref, so they may replace the object as well as
            // alter its fields. The assignments below come after them so they pick up the repaired
            // values.
            restore.RestoreDeviceData(ref projectFileData);
            restore.RestoreCSVData(ref projectFileData);

            // 再取得したプロジェクトデータの内容で各データを上書き
            dataManager.SettingData = projectFileData.SettingData;
            // SettingData and AttachedData are replaced by reference with the parsed objects, not
            // merged with what the manager held before.
            dataManager.AttachedData = projectFileData.AttachedData;

            // 保存名を重複しないようにする
            String[] tmpStrFileName = new String[dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

            // msg collects one formatted line per renamed slot. When every name was already unique
            // it stays empty, and no dialog is shown.
            String msg = "";

            // Slots are visited in index order, and each name is checked only against names of
            // slots already visited. The lower-numbered slot keeps its name and a later duplicate
            // is the one changed. If slots 1 and 3 are both named LOG, slot 1 stays LOG and slot 3
            // takes whatever GetStringNotDuplicateSameLS returns with LOG already taken.
            for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                // Empty slots are skipped and leave null in the name table, so they never block a
                // name.
                LoggingSettingData lsd = dataManager.SettingData.LoggingSettingDataArray[i];
                if (lsd != null)
                {
                    String dupStr = lsd.LoggingSaveData.StrFileName;
                    // The length limit passed is 120 characters when IsSupportEasySocketW holds,
                    // else 32. The slot's add-name, add-date and add-time flags are passed along
                    // with it.
                    lsd.LoggingSaveData.StrFileName = DataManager.GetStringNotDuplicateSameLS(
                        tmpStrFileName,
                        dupStr, DataManager.GetInstance().ProjectData.ProjectFileData.IsSupportEasySocketW() ? 120 : 32,
                        lsd.LoggingSaveData.BFileAddName, lsd.LoggingSaveData.BFileAddDate, lsd.LoggingSaveData.BFileAddTime);
                    // The final, possibly changed name goes into the table, so later slots are
                    // compared against it rather than against the name read from the file.
                    tmpStrFileName[i] = lsd.LoggingSaveData.StrFileName;
                    // A changed name is reported with its 1-based slot number, so array index 2
                    // appears as 3.
                    if (lsd.LoggingSaveData.StrFileName != dupStr)
                    {
                        msg += String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead2,
                            (i + 1),
                            Properties.Resources.RedundantDataLoggingSaveDir,
                            lsd.LoggingSaveData.StrFileName);
                    }
                }
            }

            if (msg != "")
            {
                String tmpStr;
                // The outer format differs by series, with the IsRCPU_FX5CPU case using the _RCPU
                // resource. This test reads the parsed data, while the length limit above reads
                // the shared manager.
                if (projectFileData.IsRCPU_FX5CPU())
                {
                    tmpStr = String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead3_RCPU,
                        Properties.Resources.RedundantDataLoggingSaveDir,
                        msg);
                }
                else
                {
                    tmpStr = String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead3,
                        Properties.Resources.RedundantDataLoggingSaveDir,
                        msg);
                }
                // The dialog is owned by Application.OpenForms[0], so at least one form must
                // already be open or the index throws.
                MessageBox.Show(Application.OpenForms[0],
                                tmpStr,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
            }

            // 以下は、プロジェクトファイルから取得したものを設定する場合のみ

            dataManager.ProjectFileHeaderData.ICodePage = oldCodePage; // コードページを元に戻す

            // プロジェクトファイルから取得したPC名称データを使用する
            dataManager.ProjectData.ProjectFileData.PCSeriesData = projectFileData.PCSeriesData;
            // The series and type come from the parsed data, which the parser set from the file's
            // type string.
            dataManager.ProjectData.ProjectFileData.PCTypeData = projectFileData.PCTypeData;

            // Commit ends the change opened by StartChange. Everything the dialog reported is
            // already applied by this point.
            dataManager.Commit();

            byte[] connectionProject = projectFileData.CnctProjectData;
            // The raw connection block from the file's CONNECTION section is passed by ref. If the
            // file had no such section, the parsed data's default value is passed instead.
            dataManager.SetConnectionDataReg(ref connectionProject);

            // 機種名・シリーズ名を反映する
            dataManager.SetStrPCTypeParameter(dataManager.ProjectData.ProjectFileData.PCTypeData);
            String strPCSeriesData = "";
            // The series name is chosen from the predicates in the order LCPU, RCPU, FX5CPU, with
            // QCPU as the fallback for anything else. It is pushed to the manager after the type
            // name.
            if (dataManager.ProjectData.ProjectFileData.IsLCPU())
            {
                strPCSeriesData = Properties.Resources.LCPUSeriesName;
            }
            else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
            {
                strPCSeriesData = Properties.Resources.RCPUSeriesName;
            }
            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                strPCSeriesData = Properties.Resources.FX5CPUSeriesName;
            }
            else
            {
                strPCSeriesData = Properties.Resources.QCPUSeriesName;
            }
            dataManager.SetStrPCSeriesParameter(strPCSeriesData);
        }

        /// <summary>
        /// プロジェクトファイル作成
        /// </summary>
        /// <returns>プロジェクトファイル</returns>
        public byte[] ProjectFileDataCreater()
        {
            // Builds the project file image. Sections are compressed into one GZip stream while a
            // parallel list records each one's type, index and length. The image is then laid out
            // as a 4-byte header length, the header, the section table, and the compressed bytes.
            // Sections appear in the order comment, system, logging slots by index, connection;
            // absent ones get no table entry.
            DataManager dataManager = DataManager.GetInstance();

            // 設定情報バイナリ生成用データ
            List<SettingDataInformation> setingDataInformationlist = new List<SettingDataInformation>();

            // プロジェクトファイルデータの生成
            ProjectFileData projectFileData = new ProjectFileData();
            // Of this object, only SettingData is read below, for the comment; the other sections
            // are taken straight from the manager.
            projectFileData.AttachedData = dataManager.AttachedData;
            projectFileData.ProjectFileHeaderData = dataManager.ProjectFileHeaderData;
            projectFileData.SettingData = dataManager.SettingData;
            projectFileData.PCSeriesData = dataManager.ProjectData.ProjectFileData.PCSeriesData;
            projectFileData.PCTypeData = dataManager.ProjectData.ProjectFileData.PCTypeData;

            // データ統合用
            MemoryStream gzipMem = new MemoryStream();
            // gzipMem receives the compressed sections, dataMem the section table, and totalMem
            // the length-prefixed header. They are joined only at the end, once the checksum over
            // gzipMem is known.
            MemoryStream dataMem = new MemoryStream();
            MemoryStream totalMem = new MemoryStream();

            // 圧縮対象のチェックサムを設定する
            // PC情報は計算の対象外とする
            using (GZipStream gzip = new GZipStream(gzipMem, CompressionMode.Compress))
            {
                // 圧縮用のバイナリライターを生成
                using (BinaryWriter gzipWriter = new BinaryWriter(gzip))
                {
                    // コメント領域
                    if (string.IsNullOrEmpty(projectFileData.SettingData.StrComment) == false)
                    {
                        // The comment is stored as UTF-16 little-endian with no terminator or
                        // byte-order mark, so its length is twice its character count: a
                        // 5-character comment takes 10 bytes. A null or empty comment gets no
                        // section at all.
                        byte[] binary = Encoding.Unicode.GetBytes(projectFileData.SettingData.StrComment);

                        // コメントをバイナリ生成用データに登録
                        gzipWriter.Write(binary);

                        // バイナリ生成用データに追加
                        setingDataInformationlist.Add(new SettingDataInformation((int)SettingDataTypeNo.COMMENT, 0, binary.Length));
                    }

                    // CPU システム領域
                    if (dataManager.ProjectData.ProjectFileData.IsFX5CPU() == false)
                    {
                        byte[] binary;
                        // No system section is written for the IsFX5CPU series. Otherwise the
                        // IsRCPU_FX5CPU case uses the CSettingBinary2 encoder and the rest use
                        // CSettingBinary; the entry's index is always 0.
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            binary = this.GetProjectFileDataSystem_RCPU();
                        }
                        else
                        {
                            binary = this.GetProjectFileDataSystem();
                        }

                        // CPUシステム領域をバイナリ生成用データに登録
                        gzipWriter.Write(binary);

                        // バイナリ生成用データに追加
                        setingDataInformationlist.Add(
                            new SettingDataInformation(
                            (int)SettingDataTypeNo.SYSTEM, 0, binary.Length));
                    }

                    // ログ設定領域
                    int maxIndex = dataManager.SettingData.LoggingSettingDataArray.GetLength(0);

                    // The loop covers the whole array length, not GetLogginSettingMaxCount. Each
                    // non-null slot goes through the encoder for the current series. The entry's
                    // index is the array index, so the parser can put it back in the same slot.
                    for (int i = 0; i < maxIndex; i++)
                    {
                        if (dataManager.SettingData.LoggingSettingDataArray[i] != null)
                        {
                            byte[] binary;

                            if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                            {
                                // 形式1のログ設定領域
                                binary = this.GetProjectFileDataLogging(i);
                            }
                            else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                            {
                                // 形式2のログ設定領域
                                binary = this.GetProjectFileDataLogging_RCPU(i);
                            }
                            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                            {
                                // 形式3のログ設定領域
                                binary = this.GetProjectFileDataLogging_FX5CPU(i);
                            }
                            else
                            {
                                // 旧仕様のログ設定領域
                                binary = this.GetProjectFileDataLogging_QCPU(i);
                            }

                            // A slot whose encoder returns null is left out of both the stream and
                            // the table. This keeps table entries and stream contents in step.
                            if (binary != null)
                            {
                                // ログ設定領域をバイナリ生成用データに登録
                                gzipWriter.Write(binary);

                                // バイナリ生成用データに追加
                                setingDataInformationlist.Add(
                                    new SettingDataInformation(
                                    (int)SettingDataTypeNo.LOGGING, i, binary.Length));
                            }
                        }
                    }

                    // 接続設定領域
                    byte[] cnctBinary = new Byte[0];
                    // The connection block is written only when the manager returns
                    // DZCLILIB_SUCCESS. On any other code the file simply has no connection
                    // section, and nothing is raised.
                    if (dataManager.GetConnectionDataReg(ref cnctBinary)
                        == CDZClientlibErr.DZCLILIB_SUCCESS)
                    {
                        // 接続設定領域をバイナリ生成用データに登録
                        gzipWriter.Write(cnctBinary);

                        // バイナリ生成用データに追加
                        setingDataInformationlist.Add(
                            new SettingDataInformation(
                            (int)SettingDataTypeNo.CONNECTION, 0, cnctBinary.Length));
                    }
                    // After this flush the writer is disposed, which also disposes the GZip
                    // stream. Only then are the last compressed bytes written, so gzipMem is
                    // complete only once the outer using has ended.
                    gzipWriter.Flush();
                }
            }
            gzipMem.Flush();
            {
                // チェックサムの算出
                byte[] dataBinary = gzipMem.ToArray();
                // The checksum covers only the compressed bytes, not the header or section table.
                // It is kept in the shared header data and then written into the header's checksum
                // field. ToArray still returns the content even though disposing the GZip stream
                // closed gzipMem.
                dataManager.ProjectFileHeaderData.UsCheckSum = AppUtil.CalcCheckSum(dataBinary);

                // バイナリ生成用データをバイナリデータ生成
                using (BinaryWriter writer = new BinaryWriter(dataMem))
                {
                    // Each entry is written as type, index, size and a zero reserve, which the
                    // parser reads back as four Int32 values (16 bytes) in the same order.
                    for (int i = 0; i < setingDataInformationlist.Count; i++)
                    {
                        writer.Write(setingDataInformationlist[i].DataType);
                        writer.Write(setingDataInformationlist[i].Index);
                        writer.Write(setingDataInformationlist[i].Size);
                        writer.Write(0);//予備領域
                    }
                    writer.Flush();
                }
                dataMem.Flush();

                //ファイルヘッダ領域
                using (BinaryWriter writer = new BinaryWriter(totalMem))
                {
                    // The header is built in its own stream so its length is known and can be
                    // written in front of it.
                    byte[] headerBinary = null;
                    using (MemoryStream headerMem = new MemoryStream())
                    {
                        using (BinaryWriter hederWriter = new BinaryWriter(headerMem))
                        {
                            //ユニット名称
                            byte[] unitName = AppUtil.StringToAsciiBytes(Properties.Resources.UnitName, 0x12);
                            // Field order fixes the offsets the parser reads: name at 0, version
                            // at 0x12, 2 pad bytes, section count at 0x16, checksum at 0x1a, type
                            // string from 0x1c, PC info at 0x2e, then 978 pad bytes. With both
                            // name fields at 0x12 bytes, the header is 1026 bytes long.
                            hederWriter.Write(unitName);

                            //ファイル形式バージョン
                            if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                            {
                                // LCPU files always carry version 7, within the LCPU limit the
                                // parser enforces. The other series write the manager's
                                // UsSettingVersion, which the parser checks against that series'
                                // own limit.
                                hederWriter.Write((UInt16)7);	// 7固定
                            }
                            else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                            {
                                hederWriter.Write(dataManager.ProjectFileHeaderData.UsSettingVersion);
                            }
                            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                            {
                                hederWriter.Write(dataManager.ProjectFileHeaderData.UsSettingVersion);
                            }
                            else
                            {
                                hederWriter.Write(dataManager.ProjectFileHeaderData.UsSettingVersion);
                            }

                            //PAD
                            hederWriter.Write(new byte[2]);

                            //設定情報数
                            hederWriter.Write(setingDataInformationlist.Count);

                            //チェックサムヘッダ
                            hederWriter.Write(dataManager.ProjectFileHeaderData.UsCheckSum);

                            //機種選択
                            byte[] seriesNo = AppUtil.StringToAsciiBytes(dataManager.ProjectData.ProjectFileData.PCTypeData, 0x012);
                            // The type string is converted to 0x12 bytes here. The parser reads at
                            // most 16 of them and stops at the first zero byte.
                            hederWriter.Write(seriesNo);

                            //PC情報
                            if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                            {
                                // PC info is 8 for LCPU and 0 for every other series. The parser
                                // rejects an LCPU file whose value exceeds 8, and passes the value
                                // to the LCPU, RCPU and FX5CPU logging decoders.
                                hederWriter.Write((UInt16)8); // 8固定
                            }
                            else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                            {
                                hederWriter.Write((UInt16)0);
                            }
                            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                            {
                                hederWriter.Write((UInt16)0);
                            }
                            else
                            {
                                hederWriter.Write((UInt16)0);
                            }

                            //PAD
                            hederWriter.Write(new byte[978]);
                            hederWriter.Flush();
                        }
                        headerMem.Flush();
                        headerBinary = headerMem.ToArray();
                    }
                    // The header length goes first as an Int32 so the parser knows how many bytes
                    // to take before the section table.
                    writer.Write(headerBinary.Length);
                    writer.Write(headerBinary);
                    writer.Flush();
                }
                totalMem.Flush();

                // ヘッダサイズ + データ作成
                byte[] setingBinaryData = null;

                using (MemoryStream ms = new MemoryStream())
                {
                    using (BinaryWriter writer = new BinaryWriter(ms))
                    {
                        // The final image is the length-prefixed header, then the section table,
                        // then the compressed data. The parser reads headerSize, the header and
                        // count table entries, and treats everything left as the compressed data
                        // whose checksum it checks.
                        writer.Write(totalMem.ToArray());
                        writer.Write(dataMem.ToArray());
                        writer.Write(dataBinary);
                        writer.Flush();
                    }
                    ms.Flush();
                    setingBinaryData = ms.ToArray();
                }
                return setingBinaryData;
            }
        }

        /// <summary>
        /// プロジェクトファイルデータパーサー
        /// </summary>
        /// <param name="binary">プロジェクトバイナリ</param>
        /// <returns>プロジェクトファイルデータ</returns>
        public ProjectFileData ProjectFileDataParcer(byte[] binary)
        {
            // Parses a project image into a new ProjectFileData. As a side effect it switches the
            // shared manager's series to the one named by the file's type string, and that series
            // then picks each section's decoder. The order is: size check, header and table read,
            // series detection, checksum check, version check, unit-name check, decompression.
            ProjectFileData returnProjectFileData = new ProjectFileData();
            // The manager's current series is saved so each rejection path can put it back through
            // RestorePCSeries before throwing.
            ProjectPLCSeriesNo oldPCSeriesData = DataManager.GetInstance().ProjectData.ProjectFileData.PCSeriesData;

            using (MemoryStream inMem = new MemoryStream(binary))
            {
                // posBinary becomes the offset of the first compressed byte, just past the section
                // table.
                long posBinary = 0;

                // Holds the section count read from the header at 0x16, which decides how many
                // table entries follow the header.
                int CommandIDLength = 0;

                // データ領域情報
                List<SettingDataInformation> setingDataInformationlist
                    = new List<SettingDataInformation>();

                //ヘッダ領域
                UInt16 settingVersion2 = 0;
                // sumCheck is computed over the bytes after the table. It is compared later with
                // the stored value, which is read into settingVersion2.
                UInt16 sumCheck = 0;
                UInt16 usSettingVersion = 0;
                UInt16 usPCInfo = 0;
                String PCType = "";
                String PCSeries = "";
                String UnitName = "";

                using (BinaryReader reader = new BinaryReader(inMem))
                {
                    // サイズチェック
                    if (1028 > inMem.Length)
                    {
                        // Anything under 1028 bytes is rejected before any field is read, as a
                        // ProjectFileCheckError, without touching the shared series.
                        throw new SettingFileBinOutException(
                            new ProjectFileCheckError(
                                new SettingFileBinOutErrorCode(
                                    CLASS_CODE,
                                    0
                                    )
                                )
                            );
                    }
                    // Any failure in this block ends in the catch, which restores the series and
                    // throws a check error. Examples are a header shorter than the offsets read
                    // below, or a table running past the end of the data.
                    try
                    {
                        // headerSize comes from the file itself. ReadBytes returns fewer bytes if
                        // the data is shorter, and the fixed-offset reads below then throw.
                        int headerSize = reader.ReadInt32();

                        byte[] headerBinary = reader.ReadBytes(headerSize);

                        // A zero or negative count skips the table loop and leaves the file with
                        // no sections to decode.
                        CommandIDLength = BitConverter.ToInt32(headerBinary, 0x16);

                        // Entries are read in file order into the same list shape the writer used.
                        // The fourth Int32 is the reserve and is discarded.
                        for (int i = 0; i < CommandIDLength; i++)
                        {
                            int iKbn = reader.ReadInt32();
                            int iIndex = reader.ReadInt32();
                            int iSize = reader.ReadInt32();
                            reader.ReadInt32(); // iDMY 予備領域

                            setingDataInformationlist.Add(
                                new SettingDataInformation(iKbn, iIndex, iSize));
                        }

                        // データ開始位置保存
                        posBinary = inMem.Position;

                        //チェックサムを抜きだす
                        settingVersion2 = BitConverter.ToUInt16(headerBinary, 0x1a);

                        // The reader now sits at posBinary, so this sums exactly the bytes from
                        // the end of the table to the end of the file. That is the same range the
                        // writer summed.
                        sumCheck = AppUtil.CalcCheckSum(reader.ReadBytes((int)(inMem.Length - inMem.Position)));

                        // The unit name is read from the first 18 header bytes, up to the first
                        // zero, taking each byte as one character. It must later equal
                        // Properties.Resources.UnitName exactly.
                        for (int i = 0; i < 18; i++)
                        {
                            string wStr;
                            if (headerBinary[i] == 0) break;
                            wStr = new string((Char)headerBinary[i], 1);
                            UnitName += wStr;
                        }

                        usSettingVersion = BitConverter.ToUInt16(headerBinary, 0x12);

                        // The type string spans at most 16 bytes from 0x1c and ends at the first
                        // zero byte; each byte becomes one character.
                        for (int i = 0x1c; i < 0x2c; i++)
                        {
                            string wStr;
                            if (headerBinary[i] == 0x00)
                            {
                                break;
                            }
                            wStr = new string((Char)headerBinary[i], 1);
                            PCType += wStr;
                        }

                        // 機種なしが渡される時は、L26-BTになるようにしておく
                        if (PCType == "")
                        {
                            // An empty type string is replaced by a fixed default type before
                            // series detection, so it goes through the same lookup as any other
                            // type.
                            PCType = "L26-BT";
                        }

                        // PC情報
                        usPCInfo = BitConverter.ToUInt16(headerBinary, 0x2e);

                        DataManager dataManagerTemp = DataManager.GetInstance();
                        // Series detection runs on the shared manager. The series is set to QCPU
                        // and applied with ChangePcSeriese, then the type string is looked up; if
                        // that gives the LCPU series name, the series becomes LCPU.
                        dataManagerTemp.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.QCPU;
                        dataManagerTemp.ChangePcSeriese();
                        dataManagerTemp.GetStrProjectPLCSeriesFromPLCType(PCType, ref PCSeries);
                        if (PCSeries == Properties.Resources.LCPUSeriesName)
                        {
                            dataManagerTemp.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.LCPU;
                        }
                        else
                        {
                            // Otherwise the lookup is repeated under the RCPU series. The
                            // resulting name is tested against the RCPU, FX5CPU and LCPU name
                            // checks in that order, with QCPU as the fallback, and each choice is
                            // applied with ChangePcSeriese.
                            dataManagerTemp.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.RCPU;
                            dataManagerTemp.ChangePcSeriese();
                            dataManagerTemp.GetStrProjectPLCSeriesFromPLCType(PCType, ref PCSeries);

                            if (dataManagerTemp.ProjectData.ProjectFileData.IsRCPUSeriesName(PCSeries))
                            {
                                dataManagerTemp.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.RCPU;
                                dataManagerTemp.ChangePcSeriese();
                            }
                            else if (dataManagerTemp.ProjectData.ProjectFileData.IsFX5CPUSeriesName(PCSeries))
                            {
                                dataManagerTemp.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.FX5CPU;
                                dataManagerTemp.ChangePcSeriese();
                            }
                            else if (dataManagerTemp.ProjectData.ProjectFileData.IsLCPUSeriesName(PCSeries))
                            {
                                dataManagerTemp.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.LCPU;
                                dataManagerTemp.ChangePcSeriese();
                            }
                            else
                            {
                                dataManagerTemp.ProjectData.ProjectFileData.PCSeriesData = ProjectPLCSeriesNo.QCPU;
                                dataManagerTemp.ChangePcSeriese();
                            }
                        }
                        // The parsed data takes the series chosen on the shared manager. That
                        // manager's series is put back if a check below throws.
                        returnProjectFileData.PCSeriesData = dataManagerTemp.ProjectData.ProjectFileData.PCSeriesData;
                        // PCSeries keeps the name from the last lookup. The version checks below
                        // compare it with the resource series names.
                        returnProjectFileData.PCTypeData = PCType;


                    }
                    catch (Exception)
                    {
                        // Restoring before throwing leaves the shared manager on the series it had
                        // when the call began.
                        RestorePCSeries(oldPCSeriesData);
                        throw new SettingFileBinOutException(
                            new ProjectFileCheckError(
                                new SettingFileBinOutErrorCode(
                                    CLASS_CODE,
                                    0
                                    )
                                )
                            );
                    }
                }

                // チェックサム確認
                if (settingVersion2 != sumCheck && settingVersion2 != 0xFFFF)
                {
                    // A stored value of 0xFFFF skips the comparison; any other mismatch is a check
                    // error. For example, stored 0x1234 against computed 0x1235 is rejected.
                    RestorePCSeries(oldPCSeriesData);
                    SettingFileBinOutErrorCode subError
                        = new SettingFileBinOutErrorCode(CLASS_CODE, 0);

                    subError.GuiIconId = (ushort)GuiIcon.ERROR;

                    throw new SettingFileBinOutException(
                        new ProjectFileCheckError(
                            subError
                            )
                        );
                }

                // バージョンチェック
                if (PCSeries == Properties.Resources.LCPUSeriesName)
                {
                    // Version limits per series: LCPU accepts version up to 7 and PC info up to 8,
                    // RCPU up to 6, and FX5CPU up to 1. Any other name, QCPU included, must be
                    // exactly 7. A higher value is reported as ProjectFileVersionError.
                    if (usSettingVersion > 7
                        || usPCInfo > 8)
                    {
                        RestorePCSeries(oldPCSeriesData);
                        SettingFileBinOutErrorCode subError
                            = new SettingFileBinOutErrorCode(CLASS_CODE, 0);

                        subError.GuiIconId = (ushort)GuiIcon.ERROR;

                        throw new SettingFileBinOutException(
                            new ProjectFileVersionError(
                                subError
                                )
                            );
                    }
                }
                else if (PCSeries == Properties.Resources.RCPUSeriesName)
                {
                    if (usSettingVersion > 6)
                    {
                        RestorePCSeries(oldPCSeriesData);
                        SettingFileBinOutErrorCode subError
                            = new SettingFileBinOutErrorCode(CLASS_CODE, 0);

                        subError.GuiIconId = (ushort)GuiIcon.ERROR;

                        throw new SettingFileBinOutException(
                            new ProjectFileVersionError(
                                subError
                                )
                            );
                    }
                }
                else if (PCSeries == Properties.Resources.FX5CPUSeriesName)
                {
                    if (usSettingVersion > 1)
                    {
                        RestorePCSeries(oldPCSeriesData);
                        SettingFileBinOutErrorCode subError
                            = new SettingFileBinOutErrorCode(CLASS_CODE, 0);

                        subError.GuiIconId = (ushort)GuiIcon.ERROR;

                        throw new SettingFileBinOutException(
                            new ProjectFileVersionError(
                                subError
                                )
                            );
                    }
                }
                else
                {
                    if (usSettingVersion > 7)
                    {
                        RestorePCSeries(oldPCSeriesData);
                        SettingFileBinOutErrorCode subError
                            = new SettingFileBinOutErrorCode(CLASS_CODE, 0);

                        subError.GuiIconId = (ushort)GuiIcon.ERROR;

                        throw new SettingFileBinOutException(
                            new ProjectFileVersionError(
                                subError
                                )
                            );
                    }

                    // Below 7 is rejected in this branch as a ProjectFileCheckError rather than a
                    // version error. So a file showing version 6 here fails as malformed, while 8
                    // fails as too new.
                    if (usSettingVersion < 7)
                    {
                        RestorePCSeries(oldPCSeriesData);
                        SettingFileBinOutErrorCode subError
                            = new SettingFileBinOutErrorCode(CLASS_CODE, 0);

                        subError.GuiIconId = (ushort)GuiIcon.ERROR;

                        throw new SettingFileBinOutException(
                            new ProjectFileCheckError(
                                subError
                                )
                            );
                    }
                }

                // ユニット名確認
                if (UnitName != Properties.Resources.UnitName)
                {
                    // The unit-name check comes last among the header checks. A file that fails
                    // the checksum or version is reported as that error, even when its name is
                    // also wrong.
                    RestorePCSeries(oldPCSeriesData);
                    SettingFileBinOutErrorCode subError
                        = new SettingFileBinOutErrorCode(CLASS_CODE, 0);

                    subError.GuiIconId = (ushort)GuiIcon.ERROR;

                    throw new SettingFileBinOutException(
                        new ProjectFileCheckError(
                            subError
                            )
                        );
                }

                // データ領域の展開
                {
                    // The MemoryStream views the original array from posBinary to its end without
                    // copying it, and the GZip stream decompresses that slice.
                    MemoryStream compMem = new MemoryStream(binary, (int)posBinary, (int)(binary.Length - posBinary));
                    using (GZipStream gzip = new GZipStream(compMem, CompressionMode.Decompress))
                    {
                        using (BinaryReader binReader = new BinaryReader(gzip))
                        {
                            DataManager dataManager = DataManager.GetInstance();

                            // Sections are consumed strictly in table order from one decompressed
                            // stream, so each Size must match what was written; a wrong size
                            // shifts every later section. ReadBytes returns fewer bytes if the
                            // stream ends early.
                            for (int id = 0; id < setingDataInformationlist.Count; id++)
                            {
                                byte[] settingBinary;

                                // The decoder is chosen by the series set during detection above,
                                // not by the manager's series at entry.
                                switch (setingDataInformationlist[id].DataType)
                                {
                                    case (int)SettingDataTypeNo.COMMENT:
                                        {
                                            // Comment bytes are decoded as UTF-16, the inverse of
                                            // the writer's Encoding.Unicode.GetBytes.
                                            settingBinary = binReader.ReadBytes(
                                                setingDataInformationlist[id].Size);
                                            returnProjectFileData.SettingData.StrComment
                                                = System.Text.Encoding.Unicode.GetString(settingBinary);
                                        }
                                        break;

                                    case (int)SettingDataTypeNo.SYSTEM:
                                        {
                                            int settingBinarySize = setingDataInformationlist[id].Size;
                                            settingBinary = binReader.ReadBytes(settingBinarySize);

                                            // System data uses CSettingBinary2 in the
                                            // IsRCPU_FX5CPU case and CSettingBinary otherwise,
                                            // mirroring the writer's choice.
                                            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                                            {
                                                returnProjectFileData.SettingData.SystemSettingData
                                                    = CSettingBinary2.BINtoSystemSettingData(settingBinary);
                                            }
                                            else
                                            {
                                                returnProjectFileData.SettingData.SystemSettingData
                                                    = CSettingBinary.BINtoSystemSettingData(settingBinary);
                                            }
                                        }
                                        break;

                                    case (int)SettingDataTypeNo.LOGGING:
                                        {
                                            // The table's index puts the decoded slot back at its
                                            // original position. An index outside the array throws
                                            // here, and this decode loop has no catch of its own.
                                            int iIndex = setingDataInformationlist[id].Index;

                                            int settingBinarySize = setingDataInformationlist[id].Size;
                                            settingBinary = binReader.ReadBytes(settingBinarySize);

                                            // The LCPU, RCPU and FX5CPU decoders also receive the
                                            // header version and PC info; the QCPU decoder
                                            // receives only the version.
                                            if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                                            {
                                                returnProjectFileData.SettingData.LoggingSettingDataArray[iIndex]
                                                = CSettingBinary.BINtoLoggingSettingData(settingBinary, usSettingVersion, usPCInfo);
                                            }
                                            else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                                            {
                                                returnProjectFileData.SettingData.LoggingSettingDataArray[iIndex]
                                                = CSettingBinary2.BINtoLoggingSettingData(settingBinary, usSettingVersion, usPCInfo);
                                            }
                                            else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                                            {
                                                returnProjectFileData.SettingData.LoggingSettingDataArray[iIndex]
                                                = CSettingBinary2.BINtoLoggingSettingData_FX5CPU(settingBinary, usSettingVersion, usPCInfo);
                                            }
                                            else
                                            {
                                                returnProjectFileData.SettingData.LoggingSettingDataArray[iIndex]
                                                = CSettingBinary.BINtoLoggingSettingData_QCPU(settingBinary, usSettingVersion);
                                            }
                                        }
                                        break;

                                    case (int)SettingDataTypeNo.CONNECTION:
                                        {
                                            // The connection block is kept as raw bytes.
                                            // ProjectFileDataOpen hands it to the manager after
                                            // Commit.
                                            returnProjectFileData.CnctProjectData
                                                = binReader.ReadBytes(setingDataInformationlist[id].Size);
                                        }
                                        break;

                                    // An unknown section type only logs an assertion; its Size
                                    // bytes are not read from the stream.
                                    default:
                                        // ノーケア
                                        AssertInfo assertInfo
                                            = new AssertInfo("DataManager",
                                                                "ProjectFileDataParcer",
                                                                "Setting area read func",
                                                                "incorrect setting type");
                                        DataManager.GetInstance().AddAssertInfo(assertInfo);
                                        break;
                                }
                            }
                        }
                    }
                }
                // Returned with PCSeriesData and PCTypeData set. On this path the shared manager
                // stays on the detected series.
                return returnProjectFileData;
            }
        }

        /// <summary>
        /// 共有データマネージャのシリーズを元に戻す
        /// </summary>
        /// <param name="pcSeriesData">元のシリーズ</param>
        private void RestorePCSeries(ProjectPLCSeriesNo pcSeriesData)
        {
            // Sets the series on the shared manager and calls ChangePcSeriese, the same pair used
            // during detection, so a restore is applied the same way a detected series is.
            DataManager dataManager = DataManager.GetInstance();
            dataManager.ProjectData.ProjectFileData.PCSeriesData = pcSeriesData;
            dataManager.ChangePcSeriese();
        }
        /// <summary>
        /// Reads only the header's type string, classifying a project file without loading it or
        /// changing the shared manager. Three fixed type strings map to QCPU, RCPU and FX5CPU; any
        /// other string, the empty one included, maps to LCPU. No checksum, version or unit-name
        /// check is made.
        /// </summary>
        public ProjectPLCSeriesNo GetPLCSeriesForProjectFilePath(string filePath)
        {

            byte[] binary = null;

            //ヘッダ領域
            String PCType = "";
            String PCSeries = "";

            // バイナリ抽出
            try
            {
                // Read and error mapping are the same as in ProjectFileOpen: a missing file gives
                // OpenProjectFileError, and any other failure gives OpenProjectError.
                using (FileStream instream = new FileStream(filePath,
                    FileMode.Open, FileAccess.Read))
                {
                    long size = instream.Length;
                    binary = new byte[size];
                    instream.Read(binary, 0, binary.Length);
                }
            }
            catch (FileNotFoundException)
            {
                throw new DataManagerException(
                    new OpenProjectFileError(
                        new DataManagerErrorCode(
                            CLASS_CODE,
                            0
                            )
                        )
                    );
            }
            catch (Exception)
            {
                throw new DataManagerException(
                    new OpenProjectError(
                        new DataManagerErrorCode(
                            CLASS_CODE,
                            0
                            )
                        )
                    );
            }

            using (MemoryStream inMem = new MemoryStream(binary))
            {

                using (BinaryReader reader = new BinaryReader(inMem))
                {
                    // サイズチェック
                    if (1028 > inMem.Length)
                    {
                        // Uses the same 1028-byte minimum as the full parser.
                        throw new SettingFileBinOutException(
                            new ProjectFileCheckError(
                                new SettingFileBinOutErrorCode(
                                    CLASS_CODE,
                                    0
                                    )
                                )
                            );
                    }
                    try
                    {
                        int headerSize = reader.ReadInt32();

                        byte[] headerBinary = reader.ReadBytes(headerSize);

                        PCType = "";

                        // This is the same zero-terminated 16-byte type field at 0x1c. Unlike the
                        // full parser, an empty string gets no default here and falls to the LCPU
                        // case.
                        for (int i = 0x1c; i < 0x2c; i++)
                        {
                            string wStr;
                            if (headerBinary[i] == 0x00)
                            {
                                break;
                            }
                            wStr = new string((Char)headerBinary[i], 1);
                            PCType += wStr;
                        }

                        switch (PCType)
                        {
                            case "Q26UDV":
                                PCSeries = ProjectPLCSeriesNo.QCPU.ToString();
                                break;
                            case "R120":
                                PCSeries = ProjectPLCSeriesNo.RCPU.ToString();
                                break;
                            case "FX5U":
                                PCSeries = ProjectPLCSeriesNo.FX5CPU.ToString();
                                break;
                            default:
                                // LCPU 他
                                PCSeries = ProjectPLCSeriesNo.LCPU.ToString();
                                break;
                        }
                        // The names always come from ToString of enum members, so Enum.Parse maps
                        // them straight back to the same member.
                        return ((ProjectPLCSeriesNo)Enum.Parse(typeof(ProjectPLCSeriesNo), PCSeries));
                    }
                    catch (Exception)
                    {
                        // A short or malformed header, for example one too small for the 0x1c
                        // offset, ends here as a ProjectFileCheckError.
                        throw new SettingFileBinOutException(
                            new ProjectFileCheckError(
                                new SettingFileBinOutErrorCode(
                                    CLASS_CODE,
                                    0
                                    )
                                )
                            );
                    }
                }
            }
        }
        /// <summary>
        /// リモコン設定用の設定ファイルを作成
        /// </summary>
        /// <param name="setting">書込データとする設定データ</param>
        public void UnitSettingFileSave(SettingDataCreateInstraction setting)
        {
            // Writes the unit folder: an optional system file, then one file per selected,
            // non-null logging slot. Any failure anywhere is caught at the end and turned into one
            // of two AppErrors, chosen by whether the drive still has free space.
            try
            {
                DataManager dataManager = DataManager.GetInstance();

                // 各ファイルバイナリ
                byte[] fileBinary = null;

                // チェックサムリスト
                List<UInt16> checkSumList = new List<ushort>();

                // 設定ファイルの格納されているディレクトリ
                String strFilePathUnit;
                // The folder under strFilePath depends on the series: the IsRCPU_FX5CPU case uses
                // SettingFilePathUnit_RCPU.
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                {
                    strFilePathUnit = setting.strFilePath + Properties.Resources.SettingFilePathUnit_RCPU;
                }
                else
                {
                    strFilePathUnit = setting.strFilePath + Properties.Resources.SettingFilePathUnit;
                }

                byte[] systemByte = null;
                // ディレクトリがない場合は作成を行う
                if (File.Exists(strFilePathUnit) == false)
                {
                    // DirectoryInfo.Create also makes missing parent folders, and does nothing if
                    // the folder already exists.
                    DirectoryInfo directryInfo
                       = new DirectoryInfo(strFilePathUnit);
                    directryInfo.Create();
                }

                // No system file is written for the IsFX5CPU series.
                if (dataManager.ProjectData.ProjectFileData.IsFX5CPU() == false)
                {
                    // Systemファイル
                    String strFileNameSystem;
                    if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        strFileNameSystem = strFilePathUnit + Properties.Resources.SettingFileUnit_SYSTEMFILEname_RCPU;
                    }
                    else
                    {
                        strFileNameSystem = strFilePathUnit + Properties.Resources.SettingFileUnit_SYSTEMFILEname;
                    }

                    // An existing system file is read whole and passed to the encoder as the base
                    // image. With no file, a zeroed array of the common file size is used as the
                    // base instead.
                    if (File.Exists(strFileNameSystem) == true)
                    {
                        using (FileStream fs = new FileStream(strFileNameSystem, FileMode.Open, FileAccess.Read))
                        {
                            using (BinaryReader binReader = new BinaryReader(fs))
                            {
                                systemByte = binReader.ReadBytes((int)fs.Length);
                                binReader.Close();
                                fs.Close();
                            }
                        }
                    }
                    else
                    {
                        //ファイル無しの場合は、設定してあるサイズで空の設定データを生成する
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            systemByte = new byte[CSettingBinary2.GetUnitCommonFileSize()];
                        }
                        else
                        {
                            systemByte = new byte[CSettingBinary.GetUnitCommonFileSize()];
                        }
                    }

                    //自動格納またはバッファリングを行わない場合は書き込まない
                    if ((setting.isAutoLogging == true) || (setting.isBuffer == true))
                    {
                        // flgDrive records which parts are selected: 0 for both auto logging and
                        // buffering, 1 for buffering only, 2 for auto logging only. The enclosing
                        // condition guarantees at least one is set.
                        int flgDrive = 0;
                        if ((setting.isAutoLogging == true) && (setting.isBuffer == true))
                        {
                            flgDrive = 0;
                        }
                        else if ((setting.isAutoLogging == false) && (setting.isBuffer == true))
                        {
                            flgDrive = 1;
                        }
                        else if ((setting.isAutoLogging == true) && (setting.isBuffer == false))
                        {
                            flgDrive = 2;
                        }
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            fileBinary = CSettingBinary2.SystemSettingDatatoBINForUnit(dataManager.SettingData.SystemSettingData, systemByte, flgDrive);
                        }
                        else
                        {
                            fileBinary = CSettingBinary.SystemSettingDatatoBINForUnit(dataManager.SettingData.SystemSettingData, systemByte, flgDrive);
                        }
                        // チェックサムリストに登録
                        checkSumList.Add(AppUtil.CalcCheckSum(fileBinary));

                        try
                        {
                            // FileMode.Create replaces the previous system file. If the write
                            // fails, the partial file is deleted and the same exception object is
                            // thrown again to reach the outer catch.
                            using (FileStream fs = new FileStream(strFileNameSystem, FileMode.Create, FileAccess.Write))
                            {
                                using (BinaryWriter binWriter = new BinaryWriter(fs))
                                {
                                    binWriter.Write(fileBinary);
                                    binWriter.Flush();
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            try
                            {
                                File.Delete(strFileNameSystem);
                            }
                            catch (Exception)
                            { }
                            throw e;
                        }
                    }
                }

                // Only slots that hold data and are flagged in isLoggingSetting are written; other
                // slots leave any existing file on disk as it is. File names use the 1-based slot
                // number.
                for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    if (dataManager.SettingData.LoggingSettingDataArray[i] != null &&
                        setting.isLoggingSetting[i] == true)
                    {
                        // Encoder per series: CSettingBinary for LCPU and the QCPU fallback,
                        // CSettingBinary2 for RCPU and FX5CPU.
                        if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                        {
                            fileBinary = CSettingBinary.LoggingSettingDatatoBINForUnit(
                                dataManager.SettingData.LoggingSettingDataArray[i]);
                        }
                        else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                        {
                            fileBinary = CSettingBinary2.LoggingSettingDatatoBINForUnit(
                                dataManager.SettingData.LoggingSettingDataArray[i]);
                        }
                        else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            fileBinary = CSettingBinary2.LoggingSettingDatatoBINForUnit_FX5CPU(
                                dataManager.SettingData.LoggingSettingDataArray[i]);
                        }
                        else
                        {
                            fileBinary = CSettingBinary.LoggingSettingDatatoBINForUnit_QCPU(
                                dataManager.SettingData.LoggingSettingDataArray[i]);
                        }
                        // チェックサムリストに登録
                        checkSumList.Add(AppUtil.CalcCheckSum(fileBinary));

                        try
                        {
                            String strFileName;
                            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                            {
                                strFileName
                                = strFilePathUnit + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, (i + 1));
                            }
                            else
                            {
                                strFileName
                                    = strFilePathUnit + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, (i + 1));
                            }

                            using (FileStream fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write))
                            {
                                using (BinaryWriter binWriter = new BinaryWriter(fs))
                                {
                                    binWriter.Write(fileBinary);
                                    binWriter.Flush();
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            try
                            {
                                // The delete path is rebuilt from the same format string, so it
                                // names the file whose write just failed.
                                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                                {
                                    File.Delete(strFilePathUnit + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, (i + 1)));
                                }
                                else
                                {
                                    File.Delete(strFilePathUnit + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, (i + 1)));
                                }
                            }
                            catch (Exception)
                            { }
                            throw e;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The drive is taken from the first character of strFilePath, so the path is
                // expected to start with a drive letter: for D:\out the drive is D.
                DriveInfo drv = new DriveInfo(setting.strFilePath.ToCharArray()[0].ToString());

                if (drv.IsReady == true)
                {
                    // Zero free space on a ready drive selects the not-enough-capacity message.
                    // Every other case, including a drive that is not ready, gets the general save
                    // message.
                    if (drv.AvailableFreeSpace <= 0)
                    {
                        throw new SettingFileBinOutException(
                            new AppError(
                                new AppErrorCode(
                                    (UInt16)ErrClassType.ERRCLASS_DATA_MANAGER,
                                    0,
                                    0,
                                    (UInt16)ErrLogLevelType.LOGLEV_ERROR,
                                    CLASS_CODE,
                                    0
                                    ),
                                Properties.Resources.UnitSettingFileSaveNotEnoughCapacityErrorMessage
                                )
                            );
                    }
                }
                // Both errors carry the same code fields and differ only in their message. The
                // caught exception is not attached to either.
                throw new SettingFileBinOutException(
                    new AppError(
                        new AppErrorCode(
                            (UInt16)ErrClassType.ERRCLASS_DATA_MANAGER,
                            0,
                            0,
                            (UInt16)ErrLogLevelType.LOGLEV_ERROR,
                            CLASS_CODE,
                            0
                            ),
                        Properties.Resources.UnitSettingFileSaveErrorMessage
                        )
                    );
            }
        }

        /// <summary>
        /// リモコン設定用の設定ファイルから取得したデータを設定
        /// </summary>
        /// <param name="setting">格納内容</param>
        /// <returns>TRUE:取得成功 False:取得失敗</returns>
        public static bool UnitSettingFileOpen(SettingDataCreateInstraction setting)
        {
            // 戻り値
            bool ret = true;

            // 変更開始
            DataManager dataManager = DataManager.GetInstance();
            // Everything up to the Commit at the end runs inside one change on the shared manager.
            dataManager.StartChange();

            // 自動格納データまたはバッファリングデータの取得
            if ((setting.isBuffer == true) || (setting.isAutoLogging == true))
            {
                // The system file is read only when buffering or auto logging is selected. Each
                // selected part is copied separately, so choosing buffering alone leaves
                // AutoStartData unchanged.
                String strFileNameSystem;
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                {
                    strFileNameSystem = setting.strFilePath + Properties.Resources.SettingFileUnit_SYSTEMFILEname_RCPU;
                }
                else
                {
                    strFileNameSystem = setting.strFilePath + Properties.Resources.SettingFileUnit_SYSTEMFILEname;
                }

                // A null result, for example from a missing file, the IsFX5CPU series or a too-new
                // version, makes the method return false. It does not stop the logging slots from
                // loading.
                SystemSettingData systemSettingFileData = SettingFileBinOut.GetSystemSettingDataForFile(strFileNameSystem);

                if (systemSettingFileData != null)
                {
                    if (setting.isBuffer == true)
                    {
                        dataManager.SettingData.SystemSettingData.BufferCapacityDataArray = systemSettingFileData.BufferCapacityDataArray;
                    }

                    if (setting.isAutoLogging == true)
                    {
                        dataManager.SettingData.SystemSettingData.AutoStartData = systemSettingFileData.AutoStartData;
                    }
                }
                else
                {
                    ret = false;
                }
            }

            // 格納済みログ設定の保存ファイル名・ログ設定名を取得
            String[] tmpStrFileName = new String[dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()]; //重複させないための変数
            // The name tables start with the names of existing slots that are not being loaded, so
            // loaded slots are renamed around them. Selected slots start as null and fill in as
            // they load.
            String[] tmpStrLoggingName = new String[dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()]; //重複させないための変数

            // 取得対象外のデータの名前を控える
            for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if (dataManager.SettingData.LoggingSettingDataArray[i] != null &&
                    setting.isLoggingSetting[i] == false)
                {
                    tmpStrFileName[i] = dataManager.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
                    tmpStrLoggingName[i] = dataManager.SettingData.LoggingSettingDataArray[i].StrLoggingName;
                }
            }

            string msg_FileName = "";
            string msg_LoggingName = "";

            // 次にログ設定ファイル取得
            for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                if (setting.isLoggingSetting[i] == true)
                {
                    String strFileName;
                    if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        strFileName = setting.strFilePath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, (i + 1));
                    }
                    else
                    {
                        strFileName = setting.strFilePath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, (i + 1));
                    }
                    Boolean matchPCFlg = true;
                    // The reader sets matchPCFlg to false when the file is for another type, and
                    // returns null in that case too.
                    LoggingSettingData loggingSettingFileData = SettingFileBinOut.GetLoggingSettingForFile(strFileName, ref matchPCFlg);

                    if (loggingSettingFileData != null)
                    {
                        // The slot is cleared before its replacement is repaired and renamed, and
                        // filled again at the end of this block.
                        dataManager.SettingData.LoggingSettingDataArray[i] = null; //ログ設定ファイルのデータ取得前にnullに

                        // The loaded setting is repaired first, by ref, so renaming works on the
                        // repaired names.
                        var restore = new RestoreErrLoggingSettings();
                        restore.RestoreDeviceData(ref loggingSettingFileData);
                        restore.RestoreCSVData(ref loggingSettingFileData,i);

                        //保存ファイル名 ---------------------------------------
                        String tmpStrFileName_current = loggingSettingFileData.LoggingSaveData.StrFileName;
                        // File names are checked against the table with the same 120-or-32 limit
                        // and add-flags as in ProjectFileDataOpen. The result goes back into the
                        // table for later slots.
                        loggingSettingFileData.LoggingSaveData.StrFileName =
                            DataManager.GetStringNotDuplicateSameLS(tmpStrFileName, tmpStrFileName_current, DataManager.GetInstance().ProjectData.ProjectFileData.IsSupportEasySocketW() ? 120 : 32,
                                loggingSettingFileData.LoggingSaveData.BFileAddName,
                                loggingSettingFileData.LoggingSaveData.BFileAddDate,
                                loggingSettingFileData.LoggingSaveData.BFileAddTime);
                        tmpStrFileName[i] = loggingSettingFileData.LoggingSaveData.StrFileName;
                        if (loggingSettingFileData.LoggingSaveData.StrFileName != tmpStrFileName_current)
                        {
                            msg_FileName += String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead2, (i + 1),
                                                            Properties.Resources.RedundantDataLoggingSaveDir, loggingSettingFileData.LoggingSaveData.StrFileName);
                        }

                        // ログ設定名 ---------------------------------------
                        String tmpStrLoggingName_current = loggingSettingFileData.StrLoggingName;

                        // 文字数制限
                        int iFileCount = 0;
                        // Logging names may be up to 64 characters when IsSupportEasySocketW
                        // holds, else 32. They are deduplicated with all four flags false.
                        if (dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW())
                        {
                            iFileCount = 64;
                        }
                        else
                        {
                            iFileCount = 32;
                        }

                        loggingSettingFileData.StrLoggingName =
                             DataManager.GetStringNotDuplicate(tmpStrLoggingName, tmpStrLoggingName_current, iFileCount,
                                                               false, false, false, false); // ログ設定名は追加時分、数字もつけない

                        tmpStrLoggingName[i] = loggingSettingFileData.StrLoggingName;
                        // Each renamed logging name adds a line with its 1-based slot number to a
                        // message kept apart from the file-name message.
                        if (loggingSettingFileData.StrLoggingName != tmpStrLoggingName_current)
                        {
                            msg_LoggingName += String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead2, (i + 1),
                                                             Properties.Resources.RedundantDataLoggingName, loggingSettingFileData.StrLoggingName);
                        }

                        dataManager.SettingData.LoggingSettingDataArray[i] = loggingSettingFileData;
                    }
                    else
                    {
                        // A null result leaves the slot as it was and makes the method return
                        // false.
                        ret = false;
                    }
                }
            }

            // Up to two dialogs are shown, logging names first and file names second, each only
            // when its message has lines.
            if ((msg_FileName != "") || (msg_LoggingName != ""))
            {
                String tmpMessage = "";

                if (msg_LoggingName != "")
                {
                    tmpMessage += String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead1,
                                               Properties.Resources.RedundantDataLoggingName, msg_LoggingName);
                    MessageBox.Show(Application.OpenForms[0],
                                    tmpMessage,
                                    Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }

                if (msg_FileName != "")
                {
                    if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        tmpMessage = String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead3_RCPU,
                                                    Properties.Resources.RedundantDataLoggingSaveDir,
                                                    msg_FileName);
                    }
                    else
                    {
                        tmpMessage = String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead3,
                                                    Properties.Resources.RedundantDataLoggingSaveDir,
                                                    msg_FileName);
                    }
                    MessageBox.Show(Application.OpenForms[0],
                                    tmpMessage,
                                    Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }
            }


            // Commit runs even when some reads failed, so the slots that did load are kept. The
            // return value tells the caller whether every requested part loaded.
            dataManager.Commit();
            return ret;
        }

        /// <summary>
        /// リモコン設定フォルダの削除
        /// </summary>
        /// <param name="filepath">削除するファイルパス</param>
        private void DeleteUnitSettingFile(String filepath)
        {
            // ディレクトリのチェックせずそのまま削除
            DirectoryInfo directryInfo = new DirectoryInfo(filepath + Properties.Resources.SettingFilePathUnit_Unit);

            // Delete(true) removes the folder with its contents and throws if the folder does not
            // exist. A missing first folder therefore stops the method before the second is tried.
            directryInfo.Delete(true);
            DirectoryInfo directryInfo2;
            DataManager dataManager = DataManager.GetInstance();
            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
                directryInfo2 = new DirectoryInfo(filepath + Properties.Resources.SettingFilePathUnit_RCPU);
            }
            else
            {
                directryInfo2 = new DirectoryInfo(filepath + Properties.Resources.SettingFilePathUnit);
            }
            directryInfo2.Delete(true);
        }

        /// <summary>
        /// UnitSettingの取得(SystemSetting）
        /// </summary>
        /// <returns>UnitSetting（SystemSetting)</returns>
        public byte[] GetUnitSettingDataSystem()
        {
            DataManager dataManager = DataManager.GetInstance();

            byte[] ret;

            // Unlike the unit save, no base image is given and flgDrive is 0.
            ret = CSettingBinary.SystemSettingDatatoBINForUnit(dataManager.SettingData.SystemSettingData, null, 0);

            return ret;
        }

        /// <summary>
        /// UnitSettingの取得(SystemSetting）
        /// </summary>
        /// <returns>UnitSetting（SystemSetting)</returns>
        public byte[] GetUnitSettingDataSystem_RCPU()
        {
            DataManager dataManager = DataManager.GetInstance();

            byte[] ret;

            // Same as GetUnitSettingDataSystem, but through CSettingBinary2.
            ret = CSettingBinary2.SystemSettingDatatoBINForUnit(dataManager.SettingData.SystemSettingData, null, 0);

            return ret;
        }

        /// <summary>
        /// プロジェクトファイルに吐きだすSystemSetting
        /// </summary>
        /// <returns>バッファリングSetting</returns>
        private byte[] GetProjectFileDataSystem()
        {
            DataManager dataManager = DataManager.GetInstance();
            // Project-file form of the system settings, used for the SYSTEM section when the
            // IsRCPU_FX5CPU case does not hold.
            byte[] retBinary = CSettingBinary.SystemSettingDatatoBINForProject(dataManager.SettingData.SystemSettingData);
            return retBinary;
        }
        /// <summary>
        /// プロジェクトファイルに吐きだすSystemSetting
        /// </summary>
        /// <returns>バッファリングSetting</returns>
        private byte[] GetProjectFileDataSystem_RCPU()
        {
            DataManager dataManager = DataManager.GetInstance();
            // Used for the SYSTEM section in the IsRCPU_FX5CPU case.
            byte[] retBinary = CSettingBinary2.SystemSettingDatatoBINForProject(dataManager.SettingData.SystemSettingData);
            return retBinary;
        }

        /// <summary>
        /// プロジェクトファイルに吐きだすLoggingSetting
        /// </summary>
        /// <param name="i">インデックス</param>
        /// <returns>ログ設定</returns>
        private byte[] GetProjectFileDataLogging(int i)
        {
            DataManager dataManager = DataManager.GetInstance();
            // LCPU logging-section encoder for slot i. ProjectFileDataCreater calls it only for
            // non-null slots.
            byte[] retBinary = CSettingBinary.LoggingSettingDatatoBINForProject(dataManager.SettingData.LoggingSettingDataArray[i]);
            return retBinary;
        }

        /// <summary>
        /// プロジェクトファイルに吐きだすLoggingSetting
        /// </summary>
        /// <param name="i">インデックス</param>
        /// <returns>ログ設定</returns>
        private byte[] GetProjectFileDataLogging_QCPU(int i)
        {
            DataManager dataManager = DataManager.GetInstance();
            // Encoder for the QCPU fallback, used when no other series predicate holds.
            byte[] retBinary = CSettingBinary.LoggingSettingDatatoBINForProject_QCPU(dataManager.SettingData.LoggingSettingDataArray[i]);
            return retBinary;
        }

        /// <summary>
        /// プロジェクトファイルに吐きだすLoggingSetting
        /// </summary>
        /// <param name="i">インデックス</param>
        /// <returns>ログ設定</returns>
        private byte[] GetProjectFileDataLogging_RCPU(int i)
        {
            DataManager dataManager = DataManager.GetInstance();
            // Encoder for slot i under the RCPU series.
            byte[] retBinary = CSettingBinary2.LoggingSettingDatatoBINForProject(dataManager.SettingData.LoggingSettingDataArray[i]);
            return retBinary;
        }

        /// <summary>
        /// プロジェクトファイルに吐きだすLoggingSetting
        /// </summary>
        /// <param name="i">インデックス</param>
        /// <returns>ログ設定</returns>
        private byte[] GetProjectFileDataLogging_FX5CPU(int i)
        {
            DataManager dataManager = DataManager.GetInstance();
            // Encoder for slot i under the FX5CPU series.
            byte[] retBinary = CSettingBinary2.LoggingSettingDatatoBINForProject_FX5CPU(dataManager.SettingData.LoggingSettingDataArray[i]);
            return retBinary;
        }

        /// <summary>
        /// リモコンセット設定ファイルからシステム設定を取得
        /// </summary>
        /// <param name="FilePass">設定ファイルパス</param>
        /// <returns>格納するシステム設定</returns>
        public static SystemSettingData GetSystemSettingDataForFile(String FilePass)
        {
            // Returns null in three cases: the IsFX5CPU series, a missing file, or a file version
            // above its encoder's limit (6 in the IsRCPU_FX5CPU case, 8 otherwise).
            DataManager dataManager = DataManager.GetInstance();
            SystemSettingData systemSetting = null;
            // システム設定の取り出し
            if (dataManager.ProjectData.ProjectFileData.IsFX5CPU() == false)
            {
                byte[] settingBinary = null;
                if (File.Exists(FilePass) == true)
                {
                    using (FileStream fs = new FileStream(FilePass, FileMode.Open, FileAccess.Read))
                    {
                        using (BinaryReader binReader = new BinaryReader(fs))
                        {
                            // The file is read whole. Its length is cast to int, which limits the
                            // readable size to the int range.
                            settingBinary = binReader.ReadBytes((int)fs.Length);
                            binReader.Close();
                            fs.Close();
                        }
                    }
                    if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        if (CSettingBinary2.GetFileVersion(settingBinary) <= 6)
                        {
                            systemSetting = CSettingBinary2.BINtoSystemSettingDataForUnit(settingBinary);
                        }
                    }
                    else
                    {
                        if (CSettingBinary.GetFileVersion(settingBinary) <= 8)
                        {
                            systemSetting = CSettingBinary.BINtoSystemSettingDataForUnit(settingBinary);
                        }
                    }
                }
            }
            return systemSetting;
        }

        /// <summary>
        /// リモコンセット設定ファイルからログ設定を取得
        /// </summary>
        /// <param name="FilePass">設定ファイルパス</param>
        /// <param name="matchPCFlg">機種が一致しない場合にfalseを設定</param>
        /// <returns>格納するログ設定</returns>
        public static LoggingSettingData GetLoggingSettingForFile(String FilePass, ref Boolean matchPCFlg)
        {
            // Returns null for a missing file, a type mismatch, or a version over the limit: 8 for
            // LCPU and the QCPU fallback, 6 for RCPU, 1 for FX5CPU. matchPCFlg is only ever set to
            // false here, so callers start it at true.
            byte[] settingBinary = null;
            LoggingSettingData loggingSetting = null;

            // ログ設定ファイルの格納
            if (File.Exists(FilePass) == true)
            {
                using (FileStream fs = new FileStream(FilePass, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader binReader = new BinaryReader(fs))
                    {
                        settingBinary = binReader.ReadBytes((int)fs.Length);
                        binReader.Close();
                        fs.Close();
                    }
                }

                DataManager dataManager = DataManager.GetInstance();
                if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                {
                    if (CSettingBinary.GetFileVersion(settingBinary) <= 8)
                    {
                        loggingSetting = CSettingBinary.BINtoLoggingSettingDataForUnit(settingBinary);
                    }
                }
                else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                {
                    // For RCPU and FX5CPU a type flag in the file is checked before the version. A
                    // mismatch is reported through matchPCFlg and yields null.
                    Boolean iMatchPCFlg = CSettingBinary2.IsUnitPCFlg_RCPU(settingBinary); // 機種が一致しているか確認
                    if (iMatchPCFlg)
                    {
                        if (CSettingBinary2.GetFileVersion(settingBinary) <= 6)
                        {
                            loggingSetting = CSettingBinary2.BINtoLoggingSettingDataForUnit(settingBinary);
                        }
                    }
                    else
                    {
                        matchPCFlg = false;
                    }
                }
                else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    Boolean iMatchPCFlg = CSettingBinary2.IsUnitPCFlg_FX5CPU(settingBinary); // 機種が一致しているか確認
                    if (iMatchPCFlg)
                    {
                        if (CSettingBinary2.GetFileVersion(settingBinary) <= 1)
                        {
                            loggingSetting = CSettingBinary2.BINtoLoggingSettingDataForUnit_FX5CPU(settingBinary);
                        }
                    }
                    else
                    {
                        matchPCFlg = false;
                    }
                }
                else
                {
                    if (CSettingBinary.GetFileVersion(settingBinary) <= 8)
                    {
                        loggingSetting = CSettingBinary.BINtoLoggingSettingDataForUnit_QCPU(settingBinary);
                    }
                }
            }
            return loggingSetting;
        }

        /// <summary>
        /// リモコンセット設定ファイルを読み込み(ファイル名固定)
        /// </summary>
        /// <param name="setting">読込対象とする設定データ</param>
        /// <returns>TRUE:読込成功 False:読込失敗</returns>
        public static Boolean UnitSettingFileOpenForICMem(
            SettingDataCreateInstraction setting)
        {
            // Reads the ICMem folder like UnitSettingFileOpen, but under a lock file and with
            // dialogs for missing files. In the finally block the return value is replaced by the
            // lock-file deletion result. So once the lock is taken, the method reports only
            // whether that file could be removed.
            Boolean ret = true;

            // 変更開始
            DataManager dataManager = DataManager.GetInstance();
            dataManager.StartChange();

            String strFilePath = setting.strFilePath;

            // 排他用ファイルを作成
            try
            {
                // CreateAllSaveLoadFile returns false when the lock file already exists, which is
                // treated as the folder being in use. An exception, such as one from an
                // unreachable drive, shows the drive-not-found message instead.
                ret = CreateAllSaveLoadFile(strFilePath);
            }
            catch
            {
                // This dialog has no owner form, unlike the others in this method.
                MessageBox.Show(Properties.Resources.UnitSettingFileForICMemFormNotFoundDriveToRead,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }
            // 排他用ファイルが既に存在したのでリターン
            if (ret == false)
            {
                MessageBox.Show(Application.OpenForms[0],
                    Properties.Resources.UnitSettingFileForICMemExclusionErrToRead,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }
            // RetryFlg limits the not-read dialog to one showing: the first missing file shows it,
            // and later ones are silent.
            Boolean RetryFlg = false;

            try
            {
                // システム設定の取り出し
                if (!dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    // Same selective copy as UnitSettingFileOpen: buffer capacity and auto start
                    // are replaced only when their flag is set.
                    if (setting.isBuffer == true || setting.isAutoLogging == true)
                    {
                        String strFileNameSystem;
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            strFileNameSystem = setting.strFilePath + Properties.Resources.SettingFileUnit_SYSTEMFILEname_RCPU;
                        }
                        else
                        {
                            strFileNameSystem = setting.strFilePath + Properties.Resources.SettingFileUnit_SYSTEMFILEname;
                        }
                        SystemSettingData systemSettingFileData = SettingFileBinOut.GetSystemSettingDataForFile(strFileNameSystem);
                        if (systemSettingFileData != null)
                        {
                            if (setting.isBuffer == true)
                            {
                                dataManager.SettingData.SystemSettingData.BufferCapacityDataArray = systemSettingFileData.BufferCapacityDataArray;
                            }

                            if (setting.isAutoLogging == true)
                            {
                                dataManager.SettingData.SystemSettingData.AutoStartData = systemSettingFileData.AutoStartData;
                            }
                        }
                        else
                        {
                            MessageBox.Show(Application.OpenForms[0],
                                    Properties.Resources.UnitFileExportFileNoRead,
                                    Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                            RetryFlg = true;
                        }
                    }
                }

                // 格納済みログ設定の保存ファイル名・ログ設定名を取得
                String[] tmpStrFileName = new String[dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()]; //重複させないための変数
                String[] tmpStrLoggingName = new String[dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount()]; //重複させないための変数

                // 取得対象外のデータの名前を控える
                for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    if (dataManager.SettingData.LoggingSettingDataArray[i] != null
                        && setting.isLoggingSetting[i] == false)
                    {
                        tmpStrFileName[i] = dataManager.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName;
                        tmpStrLoggingName[i] = dataManager.SettingData.LoggingSettingDataArray[i].StrLoggingName;
                    }
                }

                String msg_FileName = "";
                String msg_LoggingName = "";

                // 次にログ設定ファイル取得
                for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    if (setting.isLoggingSetting[i] == true)
                    {
                        String strFileName;
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            strFileName = setting.strFilePath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, (i + 1));
                        }
                        else
                        {
                            strFileName = setting.strFilePath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, (i + 1));
                        }
                        Boolean matchPCFlg = true;
                        LoggingSettingData loggingSettingFileData =
                            SettingFileBinOut.GetLoggingSettingForFile(strFileName, ref matchPCFlg);

                        if (loggingSettingFileData != null)
                        {
                            dataManager.SettingData.LoggingSettingDataArray[i] = null;  //ログ設定ファイルのデータ取得前にnullに

                            //保存ファイル名 ----------------------------------------
                            String tmpStrFileName_current = loggingSettingFileData.LoggingSaveData.StrFileName;

                            // File names keep the 120-or-32 limit, but logging names further down
                            // are always limited to 32 in this method.
                            int iLengthWork = dataManager.ProjectData.ProjectFileData.IsSupportEasySocketW() ? 120 : 32;

                            loggingSettingFileData.LoggingSaveData.StrFileName =
                                DataManager.GetStringNotDuplicateSameLS(tmpStrFileName, tmpStrFileName_current, iLengthWork,
                                    loggingSettingFileData.LoggingSaveData.BFileAddName,
                                    loggingSettingFileData.LoggingSaveData.BFileAddDate,
                                    loggingSettingFileData.LoggingSaveData.BFileAddTime);
                            tmpStrFileName[i] = loggingSettingFileData.LoggingSaveData.StrFileName;
                            if (loggingSettingFileData.LoggingSaveData.StrFileName != tmpStrFileName_current)
                            {
                                msg_FileName += String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead2, (i + 1),
                                                              Properties.Resources.RedundantDataLoggingSaveDir, loggingSettingFileData.LoggingSaveData.StrFileName);
                            }

                            // ログ設定名 ------------------------------------
                            String tmpStrLoggingName_current = loggingSettingFileData.StrLoggingName;

                            loggingSettingFileData.StrLoggingName =
                             DataManager.GetStringNotDuplicate(tmpStrLoggingName, tmpStrLoggingName_current, 32,
                                                               false, false, false, false); // ログ設定名は追加時分、数字もつけない

                            tmpStrLoggingName[i] = loggingSettingFileData.StrLoggingName;
                            if (loggingSettingFileData.StrLoggingName != tmpStrLoggingName_current)
                            {
                                msg_LoggingName += String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead2, (i + 1),
                                                                 Properties.Resources.RedundantDataLoggingName, loggingSettingFileData.StrLoggingName);
                            }

                            dataManager.SettingData.LoggingSettingDataArray[i] = loggingSettingFileData;
                        }
                        else if (RetryFlg == false)
                        {
                            MessageBox.Show(Application.OpenForms[0],
                                Properties.Resources.UnitFileExportFileNoRead,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            RetryFlg = true;
                        }
                    }
                }

                // メッセージ出力
                if ((msg_FileName != "") || (msg_LoggingName != ""))
                {
                    String tmpMessage = "";

                    if (msg_LoggingName != "")
                    {
                        tmpMessage += String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead1,
                                    Properties.Resources.RedundantDataLoggingName, msg_LoggingName);
                        MessageBox.Show(Application.OpenForms[0],
                                        tmpMessage,
                                        Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    }

                    if (msg_FileName != "")
                    {
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            tmpMessage = String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead3_RCPU,
                                                        Properties.Resources.RedundantDataLoggingSaveDir,
                                                        msg_FileName);
                        }
                        else
                        {
                            tmpMessage = String.Format(Properties.Resources.RedundantDataLoggingMsgFormatRead3,
                                                        Properties.Resources.RedundantDataLoggingSaveDir,
                                                        msg_FileName);
                        }
                        MessageBox.Show(Application.OpenForms[0],
                                        tmpMessage,
                                        Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    }
                }

                // 反映
                dataManager.Commit();
            }
            finally
            {
                // 排他用ファイルの削除
                ret = DeleteALLSaveLoadFile(strFilePath);

                // A lock file that cannot be removed is reported with its full path, built from
                // strFilePath and the lock file name.
                if (ret == false)
                {
                    MessageBox.Show(Application.OpenForms[0],
                                Properties.Resources.UnitFileExportFileDeleteSystemFileErr + setting.strFilePath + Properties.Resources.UnitSettingFileForICMemAllSaveLoadName,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                }
            }

            return ret;
        }

        /// <summary>
        /// リモコンセット設定ファイルを作成（ファイル名固定）
        /// </summary>
        /// <param name="setting">書込データとする設定データ</param>
        /// <param name="ItargetTypeSelectIndex">書込先選択インデックス</param>
        /// <returns>TRUE:書込成功 False:書込失敗</returns>
        public static Boolean UnitSettingFileSaveForICMem(
            SettingDataCreateInstraction setting, int ItargetTypeSelectIndex)
        {
            // Writes the ICMem folder in this order: ensure the folder, take the lock, delete old
            // setting files, write new ones while collecting their names, then update the list
            // file through the manager. Each handled failure shows a dialog and returns false. A
            // write exception from WriteAllLoggingSettingForICMem propagates once the lock file is
            // removed.
            Boolean ret = true;

            // 保存ディレクトリチェック
            String strFilePath = setting.strFilePath;

            // 保存用ディレクトリがない場合は作成
            DirectoryInfo saveDir = new DirectoryInfo(strFilePath);
            try
            {
                // The folder is created first so the lock file can be made inside it.
                if (saveDir.Exists == false)
                {
                    saveDir.Create();
                }
            }
            catch
            {
                MessageBox.Show(Application.OpenForms[0],
                    Properties.Resources.UnitSettingFileForICMemForWriteErr,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }

            // 排他用ファイルを作成
            try
            {
                ret = CreateAllSaveLoadFile(strFilePath);
            }
            catch
            {
                MessageBox.Show(Application.OpenForms[0],
                    Properties.Resources.UnitSettingFileForICMemForWriteErr,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }
            // 排他用ファイルが既に存在したのでリターン
            if (ret == false)
            {
                MessageBox.Show(Application.OpenForms[0],
                    Properties.Resources.UnitSettingFileForICMemExclusionErrToWrite,
                    Properties.Resources.MessageBoxCaption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }

            try
            {
                // 既存の設定ファイルを削除
                ret = DeleteAllLoggingSettingForICMem(strFilePath);
                // Old files are deleted first, so files for slots that are no longer selected do
                // not remain beside the new ones.
                if (ret == false)
                {
                    MessageBox.Show(Application.OpenForms[0],
                        Properties.Resources.UnitSettingFileForICMemForWriteErr,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    // A return inside try still runs the finally below. The value false is already
                    // fixed, so the lock-file result stored in ret there does not change it.
                    return false;
                }

                // LloggingList collects the ICMem names of the files actually written, in write
                // order: the system file first, then slots by index.
                ArrayList LloggingList = new ArrayList();

                WriteAllLoggingSettingForICMem(strFilePath, setting, ref LloggingList);
                // The collected names and the target selection index go to the manager, which
                // writes the list file named by UnitSettingFileForICMemFormSVLDINFName.
                ret = UpdateSystemDataToWrite(strFilePath, LloggingList, ItargetTypeSelectIndex); // 設定ファイル名を渡す
                if (ret == false)
                {
                    MessageBox.Show(Application.OpenForms[0],
                        Properties.Resources.UnitSettingFileForICMemForWriteErr,
                        Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            finally
            {
                // 排他用ファイルの削除
                ret = DeleteALLSaveLoadFile(strFilePath);
                if (ret == false)
                {
                    MessageBox.Show(Application.OpenForms[0],
                                Properties.Resources.UnitFileExportFileDeleteSystemFileErr + setting.strFilePath + Properties.Resources.UnitSettingFileForICMemAllSaveLoadName,
                                Properties.Resources.MessageBoxCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                }
            }

            // Reached only on full success, where the result equals whether the lock file was
            // removed.
            return ret;
        }

        /// <summary>
        /// 排他用ファイルの作成(ICMemオプション用)
        /// </summary>
        /// <param name="settingFilePath">保存パス</param>
        /// <returns>TRUE=成功  FALSE=既に存在する</returns>
        private static bool CreateAllSaveLoadFile(string settingFilePath)
        {
            // The lock file sits in the target folder. Its existence alone is the lock; the file
            // stays empty.
            String AllSaveLoadFilename = settingFilePath + Properties.Resources.UnitSettingFileForICMemAllSaveLoadName;

            // 処理前にAllSaveLoadファイルが存在したら作成処理は行わない
            if (File.Exists(AllSaveLoadFilename))
            { // 既存ファイルあり
                return false;
            }
            else
            { // 新規ファイルを作成する
                // File.Create returns an open stream, which is closed at once so the file can
                // later be deleted.
                File.Create(AllSaveLoadFilename).Close();
            }
            return true;
        }

        /// <summary>
        /// 排他用ファイルの削除(ICMemオプション用)
        /// </summary>
        /// <param name="settingFilePath">保存パス</param>
        /// <returns>TRUE=成功  FALSE=失敗</returns>
        private static bool DeleteALLSaveLoadFile(string settingFilePath)
        {
            // A lock file that is already gone counts as success; only an exception from the
            // delete returns false.
            String AllSaveLoadFilename = settingFilePath + Properties.Resources.UnitSettingFileForICMemAllSaveLoadName;
            try
            {
                if (File.Exists(AllSaveLoadFilename))
                { // ファイルがあったらファイルを削除する
                    File.Delete(AllSaveLoadFilename);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存先ディレクトリに含まれる設定ファイル（共通設定、LOGxx.QLG)を全て削除(ICMemオプション用)
        /// </summary>
        private static bool DeleteAllLoggingSettingForICMem(String settingFilePath)
        {
            // Deletes the common setting file and LOG01.QLG up to the maximum slot count, skipping
            // any that are absent. The first exception stops further deletions and returns false.
            try
            {
                DataManager dataManager = DataManager.GetInstance();

                // 共通設定ファイル
                string instfile_cpu1;
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                {
                    instfile_cpu1 = settingFilePath + Properties.Resources.UnitSettingFileForICMemFormPathSeparator + Properties.Resources.UnitSettingFileForICMemCommonSettingName;
                }
                else
                {
                    instfile_cpu1 = settingFilePath + Properties.Resources.UnitSettingFileForICMemFormPathSeparator + Properties.Resources.UnitSettingFileForICMemCommonSettingName;
                }
                if (File.Exists(instfile_cpu1) == true)
                {
                    File.Delete(instfile_cpu1);
                }

                // LOGxx.QLGの削除
                for (int ICounter = 0;
                                ICounter < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount();
                                ICounter++)
                {
                    // D2 pads the 1-based number to two digits, so slot index 0 gives LOG01.QLG
                    // and index 11 gives LOG12.QLG.
                    string strFilename = "LOG" + String.Format("{0,0:D2}", (ICounter + 1)) + ".QLG";


                    string instfile_cpu2 = settingFilePath + Properties.Resources.UnitSettingFileForICMemFormPathSeparator + strFilename;
                    if (File.Exists(instfile_cpu2) == true)
                    {
                        File.Delete(instfile_cpu2);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存先ディレクトリに、システム設定とログ設定のバイナリファイルを出力し、出力したファイル名をリストに追加
        /// </summary>
        private static void WriteAllLoggingSettingForICMem(String settingFilePath,
                                                           SettingDataCreateInstraction setting,
                                                           ref ArrayList LloggingList)
        {

            // Writes into the folder with the unit-file names and records the matching ICMem names
            // in LloggingList. Unlike UnitSettingFileSave, the system base image here is always a
            // zeroed array, never the file on disk.
            byte[] settingBinary = null;
            DataManager dataManager = DataManager.GetInstance();
            // checkSumList is filled in write order.
            List<UInt16> checkSumList = new List<ushort>();

            if (!dataManager.ProjectData.ProjectFileData.IsFX5CPU())
            {
                byte[] systemByte = null;
                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                {
                    systemByte = new byte[CSettingBinary2.GetUnitCommonFileSize()];
                }
                else
                {
                    systemByte = new byte[CSettingBinary.GetUnitCommonFileSize()];
                }

                //自動格納またはバッファリングを行う場合のみシステム設定を出力する
                if ((setting.isAutoLogging == true) || (setting.isBuffer == true))
                {
                    // Same mapping as in UnitSettingFileSave: 0 for both parts, 1 for buffering
                    // only, 2 for auto logging only.
                    int flgDrive = 0;
                    if ((setting.isAutoLogging == true) && (setting.isBuffer == true))
                    {
                        flgDrive = 0;
                    }
                    else if ((setting.isAutoLogging == false) && (setting.isBuffer == true))
                    {
                        flgDrive = 1;
                    }
                    else if ((setting.isAutoLogging == true) && (setting.isBuffer == false))
                    {
                        flgDrive = 2;
                    }

                    if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                    {
                        settingBinary = CSettingBinary2.SystemSettingDatatoBINForUnit(dataManager.SettingData.SystemSettingData, systemByte, flgDrive);
                    }
                    else
                    {
                        settingBinary = CSettingBinary.SystemSettingDatatoBINForUnit(dataManager.SettingData.SystemSettingData, systemByte, flgDrive);
                    }

                    // チェックサム保持
                    checkSumList.Add(AppUtil.CalcCheckSum(settingBinary));

                    try
                    {
                        String tmpStrFileName;
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            tmpStrFileName = settingFilePath + Properties.Resources.SettingFileUnit_SYSTEMFILEname_RCPU;
                        }
                        else
                        {
                            tmpStrFileName = settingFilePath + Properties.Resources.SettingFileUnit_SYSTEMFILEname;
                        }

                        using (FileStream fs = new FileStream(tmpStrFileName, FileMode.Create, FileAccess.Write))
                        {
                            using (BinaryWriter binWriter = new BinaryWriter(fs))
                            {
                                binWriter.Write(settingBinary);
                                binWriter.Flush();

                                // The name is added only after the bytes were written and flushed,
                                // so a failed write leaves it out of the list.
                                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                                {
                                    LloggingList.Add(Properties.Resources.UnitSettingFileForICMem_SYSTEMFILEname_RCPU);
                                }
                                else
                                {
                                    LloggingList.Add(Properties.Resources.UnitSettingFileForICMem_SYSTEMFILEname);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // On a failed write the partial file is deleted, errors from that delete
                        // are ignored, and the exception is thrown again to the caller.
                        try
                        {
                            string tmpStrFileName;
                            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                            {
                                tmpStrFileName = settingFilePath + Properties.Resources.SettingFileUnit_SYSTEMFILEname_RCPU;
                            }
                            else
                            {
                                tmpStrFileName = settingFilePath + Properties.Resources.SettingFileUnit_SYSTEMFILEname;
                            }
                            File.Delete(tmpStrFileName);
                        }
                        catch (Exception)
                        { }
                        throw e;
                    }
                }
            }

            // 格納済みログ設定ファイルのファイルバイナリ作成
            for (int i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
            {
                // Slot selection matches UnitSettingFileSave: a slot must be non-null and flagged
                // in isLoggingSetting.
                if (dataManager.SettingData.LoggingSettingDataArray[i] != null
                    && setting.isLoggingSetting[i] == true)
                {
                    if (dataManager.ProjectData.ProjectFileData.IsLCPU())
                    {
                        settingBinary =
                            CSettingBinary.LoggingSettingDatatoBINForUnit(
                                            dataManager.SettingData.LoggingSettingDataArray[i]);
                    }
                    else if (dataManager.ProjectData.ProjectFileData.IsRCPU())
                    {
                        settingBinary =
                            CSettingBinary2.LoggingSettingDatatoBINForUnit(
                                            dataManager.SettingData.LoggingSettingDataArray[i]);
                    }
                    else if (dataManager.ProjectData.ProjectFileData.IsFX5CPU())
                    {
                        settingBinary =
                            CSettingBinary2.LoggingSettingDatatoBINForUnit_FX5CPU(
                                            dataManager.SettingData.LoggingSettingDataArray[i]);
                    }
                    else
                    {
                        settingBinary =
                            CSettingBinary.LoggingSettingDatatoBINForUnit_QCPU(
                                            dataManager.SettingData.LoggingSettingDataArray[i]);
                    }

                    // チェックサム保持
                    checkSumList.Add(AppUtil.CalcCheckSum(settingBinary));

                    try
                    {
                        String tmpStrFileName;
                        if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                        {
                            tmpStrFileName = settingFilePath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, (i + 1));
                        }
                        else
                        {
                            tmpStrFileName = settingFilePath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, (i + 1));
                        }
                        using (FileStream fs = new FileStream(tmpStrFileName, FileMode.Create, FileAccess.Write))
                        {
                            using (BinaryWriter binWriter = new BinaryWriter(fs))
                            {
                                binWriter.Write(settingBinary);
                                binWriter.Flush();
                                // The ICMem name is formatted with the same 1-based slot number as
                                // the file just written.
                                if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                                {
                                    LloggingList.Add(String.Format(Properties.Resources.UnitSettingFileForICMem_LOGGINGFILEname_RCPU, (i + 1)));
                                }
                                else
                                {
                                    LloggingList.Add(String.Format(Properties.Resources.UnitSettingFileForICMem_LOGGINGFILEname, (i + 1)));
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            string tmpStrFileName;
                            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                            {
                                tmpStrFileName = settingFilePath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, (i + 1));
                            }
                            else
                            {
                                tmpStrFileName = settingFilePath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, (i + 1));
                            }
                            File.Delete(tmpStrFileName);
                        }
                        catch (Exception)
                        { }
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// SVLD.INFに書き込まれるファイルのデータを格納
        /// </summary>
        private static bool UpdateSystemDataToWrite(String settingFilePath,
                                                    ArrayList LloggingList, int ItargetTypeSelectIndex)
        {

            // Returns true only for DZCLILIB_SUCCESS; the error code itself is not passed on.
            DataManager dataManager = DataManager.GetInstance();
            uint uiRet = CDZClientlibErr.DZCLILIB_SUCCESS;

            //リストファイル名
            string tmpSvldFileName = settingFilePath + Properties.Resources.UnitSettingFileForICMemFormPathSeparator + Properties.Resources.UnitSettingFileForICMemFormSVLDINFName;

            uiRet = dataManager.UpdateSystemDataToWrite(tmpSvldFileName, LloggingList, ItargetTypeSelectIndex);

            if (uiRet != CDZClientlibErr.DZCLILIB_SUCCESS)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定ファイルリストを取得
        /// </summary>
        /// <param name="checkSumList">各設定ファイルのチェックサム</param>
        /// <returns>UnitSetting（ファイルリスト)</returns>
        public byte[] GetUnitSettingDataFileList(List<UInt16> checkSumList)
        {

            // Builds the file-list image: a 2-byte version, 2 reserved bytes, then 40-byte records
            // padded to 256 in all, 10244 bytes when the total does not exceed 256. The system
            // record always comes first with checkSumList[0], and each non-null slot then takes
            // the next checksum. The list must therefore hold 1 plus the number of non-null slots,
            // or the indexing throws.
            DataManager dataManager = DataManager.GetInstance();

            byte[] ret;

            using (MemoryStream ms = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(ms))
                {

                    //文書書き出し形式バージョン
                    writer.Write(dataManager.ProjectFileHeaderData.UsSettingVersion);

                    //予約
                    byte[] dum = new byte[2];
                    writer.Write(dum);

                    int iCounter = 0;

                    //SYSTEMファイル
                    String strFilename = Properties.Resources.SettingFileUnit_SYSTEMFILEname;
                    writer.Write(GetSettingFileListByteArray((int)SETTING_FILE_TYPE.SYSTEMFILE,
                                                             0,
                                                             Encoding.ASCII.GetBytes(strFilename),
                                                             checkSumList[iCounter],
                                                             0));
                    iCounter++;

                    //LOGGINGファイル
                    for (UInt16 i = 0; i < dataManager.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                    {
                        // Only non-null slots get records. The record's index is the 0-based slot
                        // index, while its name uses the 1-based number.
                        if (dataManager.SettingData.LoggingSettingDataArray[i] != null)
                        {
                            String tmpStrFileName;
                            if (dataManager.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                            {
                                tmpStrFileName = string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname_RCPU, (i + 1));
                            }
                            else
                            {
                                tmpStrFileName = string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, (i + 1));
                            }

                            writer.Write(GetSettingFileListByteArray((int)SETTING_FILE_TYPE.LOGGINGFILE,
                                                                     i,
                                                                     Encoding.ASCII.GetBytes(tmpStrFileName),
                                                                     checkSumList[iCounter],
                                                                     0));
                            iCounter++;
                        }
                    }

                    // The remaining records up to 256 are NODATA with an all-zero name and
                    // checksum; with 3 used records, 253 filler records follow.
                    for (; iCounter < 256; iCounter++)
                    {
                        writer.Write(GetSettingFileListByteArray((int)SETTING_FILE_TYPE.NODATA,
                                                                 0,
                                                                 null,
                                                                 0,
                                                                 0));
                    }

                    writer.Flush();
                }

                ms.Flush();
                ret = ms.ToArray();
            }

            return ret;
        }
        /// <summary>
        /// ファイルリストバイナリ情報作成
        /// </summary>
        /// <param name="settingFileType">ファイル種別</param>
        /// <param name="index">番号</param>
        /// <param name="filepath">ファイル名 文字列をバイナリに変換済みのバイト配列</param>
        /// <param name="checksum">チェックサム</param>
        /// <param name="dummy">未使用</param>
        /// <returns>ファイルリストバイナリ情報</returns>
        private byte[] GetSettingFileListByteArray(ushort settingFileType,
                                                   ushort index,
                                                   byte[] filepath,
                                                   ushort checksum,
                                                   ushort dummy)
        {
            //ファイルリストの対象データをバイナリに格納
            Byte[] typeBinary = BitConverter.GetBytes((UInt16)settingFileType);
            // Each field is converted with BitConverter, so byte order follows the machine. On
            // little-endian hardware it matches the BinaryWriter output used elsewhere.
            Byte[] IndexNumBinary = BitConverter.GetBytes((UInt16)index);
            Byte[] verBinary = BitConverter.GetBytes((UInt16)checksum);
            Byte[] dmyBinary = BitConverter.GetBytes((UInt16)dummy);

            // The name field is fixed at 32 bytes: shorter names are zero-padded, longer ones cut
            // to their first 32 bytes, and null leaves all zeros. For a 5-byte name, bytes 5 to 31
            // are 0.
            byte[] binaryPath = new byte[32];

            byte[] tmpPath = (byte[])filepath;
            if (tmpPath != null) // ファイル無しの場合はnull
            {
                for (int i = 0; i < 32; i++)
                {
                    if (i < tmpPath.Length)
                    {
                        binaryPath[i] = tmpPath[i];
                    }
                    else
                    {
                        binaryPath[i] = (Byte)0;
                    }
                }
            }

            // Record layout: type at 0, index at 2, name at 4 to 35, checksum at 36, unused at 38,
            // 40 bytes in total.
            byte[] WritefilelineBuffer = new byte[32 + 8];
            int CounterSet = 0;

            for (int i = 0; i < typeBinary.Length; i++)
            {
                WritefilelineBuffer[CounterSet + i] = typeBinary[i];
            }

            // CounterSet advances by each field's length, 2 for each UInt16 field and 32 for the
            // name, ending at 40.
            CounterSet = CounterSet + typeBinary.Length;
            for (int i = 0; i < IndexNumBinary.Length; i++)
            {
                WritefilelineBuffer[CounterSet + i] = IndexNumBinary[i];
            }

            CounterSet = CounterSet + IndexNumBinary.Length;
            for (int i = 0; i < binaryPath.Length; i++)
            {
                WritefilelineBuffer[CounterSet + i] = binaryPath[i];
            }

            CounterSet = CounterSet + binaryPath.Length;
            for (int i = 0; i < verBinary.Length; i++)
            {
                WritefilelineBuffer[CounterSet + i] = verBinary[i];
            }

            CounterSet = CounterSet + verBinary.Length;
            for (int i = 0; i < dmyBinary.Length; i++)
            {
                WritefilelineBuffer[CounterSet + i] = dmyBinary[i];
            }

            CounterSet = CounterSet + dmyBinary.Length;

            return WritefilelineBuffer;
        }
    }
}
