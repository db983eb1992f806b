/*
 * Shows a modal dialog that either reads logging and common setting files from a chosen removable
 * drive into the project, or writes the project's current settings to that drive. Initialize sets
 * the mode and the drive list before the form is shown. Load then fills the drive combo and builds
 * a two-level TreeView: from files on the drive in read mode (ViewRead), or from DataManager's
 * in-memory settings in write mode (ViewWrite). Node images act as check boxes, which mouse and
 * Space handlers toggle. On the action button, the checked nodes become a
 * DZClientlibCommunicationData that, after drive, confirmation and duplicate checks, drives
 * SettingFileBinOut's open or save; a declined or failed step sets isConfirmCancel so FormClosing
 * keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
   /// <summary>
   /// The mode can only come from Initialize, because the constructor hides both radio buttons. The
   /// file names this dialog looks for depend on IsRCPU_FX5CPU and are chosen in the constructor.
   /// </summary>
   public class UnitFileExpoertForm : DialogForm
   {
      /// <summary>
      /// Passed to Initialize to choose read or write. Only these two values check a radio button;
      /// any other value leaves both unchecked.
      /// </summary>
      public enum UnitFileExpoertFormFunc : sbyte
      {
         Read = 1,
         Writre = 2
      }

      /// <summary>
      /// Re-entry guard for ChangeTreeAfter. It is true only while one toggle is being applied and
      /// is reset to false at the end of every accepted call.
      /// </summary>
      private bool prevCallBack;

      /// <summary>
      /// Initialize replaces this list and Load copies it into the combo in the same order, so a
      /// combo index and a list index name the same drive.
      /// </summary>
      public List<string> DriveList
      {
         get => driveList;
         set => driveList = value;
      }

      /// <summary>
      /// Drive entries for the combo. ViewRead falls back to the first entry before the combo is
      /// filled, so at least one entry is expected.
      /// </summary>
      private List<string> driveList = new List<string>();
      /// <summary>
      /// The combo index last seen, which stays -1 until Load selects the first drive. It lets a
      /// committed selection of the same drive skip rebuilding the tree.
      /// </summary>
      private int m_iNowDriveIndek = -1;

      /// <summary>
      /// While this is true, FormClosing cancels every close attempt, whichever button caused it.
      /// </summary>
      public bool nowSettingDataCreateFlg = false;

      /// <summary>
      /// Per-slot record of which logging settings TreeViewDisp put into the tree. It is sized once
      /// from GetLogginSettingMaxCount when the form is created, and TreeViewDisp indexes it up to
      /// that same count.
      /// </summary>
      private readonly bool[] isLoggingSetting = new bool[DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

      /// <summary>
      /// Set by btnExtern_Click when the user declines or a step fails, so that the OK close
      /// following the click is cancelled. FormClosing clears it again, so it stops only one close.
      /// </summary>
      public bool isConfirmCancel = false;

      /// <summary>
      /// Stays false until Initialize has set the radio buttons, so the CheckedChanged handlers
      /// raised by that setup do nothing. Load then calls the active handler itself.
      /// </summary>
      private bool m_BeforeInitFlg = false;

      /// <summary>
      /// Set after any read attempt in btnExtern_Click, whether or not the open succeeded, and
      /// exposed to the caller through IsRead.
      /// </summary>
      private bool m_isRead = false;

      public bool IsRead
      {
         get => m_isRead;
         set => m_isRead = value;
      }

      /// <summary>
      /// Name of the common system file as FileInfo.Name reports it, with the leading slash
      /// removed. The field is static, so all instances share it and each constructor call
      /// overwrites it for the current CPU type.
      /// </summary>
      private static string m_CommnName = Resources.SettingFileUnit_SYSTEMFILEname.TrimStart('/');
      /// <summary>
      /// Names of the ten logging setting files, numbered 1 to 10 through the format argument, with
      /// leading slashes removed. A name's position in the array is the zero-based slot index that
      /// ViewRead records.
      /// </summary>
      private static string[] m_LoggingNameAry = new string[]
      {
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 1).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 2).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 3).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 4).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 5).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 6).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 7).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 8).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 9).TrimStart('/'),
         string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 10).TrimStart('/')
      };

      /// <summary>
      /// Hides the read/write radio buttons, so only Initialize can set the mode. It then reselects
      /// the static file names to match the project's CPU type.
      /// </summary>
      public UnitFileExpoertForm()
      {
         InitializeComponent();
         SetDialogResultAfterClick(this.btnExtern);

         rdoBtnRead.Visible = false;
         rdoBtnWrite.Visible = false;

         // The names are reassigned here instead of relying only on the static initializer,
         // because static values persist across instances and must follow the current project's
         // CPU type.
         if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
         {
            m_CommnName = Resources.SettingFileUnit_SYSTEMFILEname_RCPU.TrimStart('/');
            m_LoggingNameAry = new string[]
            {
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 1).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 2).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 3).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 4).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 5).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 6).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 7).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 8).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 9).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, 10).TrimStart('/')
            };
         }
         else
         {
            m_CommnName = Resources.SettingFileUnit_SYSTEMFILEname.TrimStart('/');
            m_LoggingNameAry = new string[]
            {
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 1).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 2).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 3).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 4).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 5).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 6).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 7).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 8).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 9).TrimStart('/'),
               string.Format(Resources.SettingFileUnit_LOGGINGFILEname, 10).TrimStart('/')
            };
         }
      }

      /// <summary>
      /// Runs after Initialize. It applies the mode's texts and tree through the matching
      /// CheckedChanged handler, then fills the drive combo.
      /// </summary>
      private void UnitFileExpoertForm_Load(object sender, EventArgs e)
      {
         // Placeholder icon and text; the handler called next overwrites both for the chosen mode.
         IcoLoggingSettings.Image = Resources.OnlineLoggingSettingsIconWrite;
         txtSettingPlace.Text = Resources.OnlineLoggingSettingsPlacePCText;

         // The handler is called directly because the CheckedChanged events raised inside
         // Initialize were ignored while m_BeforeInitFlg was false. The combo is still empty at
         // this point, so ViewRead uses the first listed drive.
         if (rdoBtnWrite.Checked)
            rdoBtnWrite_CheckedChanged(null, null);
         else
            rdoBtnRead_CheckedChanged(null, null);

         if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU() || rdoBtnRead.Checked)
         {
            //読込時と、互換PCに書込時は自動ログは無効
            lblLoggingAutoLogging.Visible = false;
         }
         else
         {
            lblLoggingAutoLogging.Visible = true;
         }

         // Maps each combo index to its drive text for the CustomComboBox DataMap. Keys follow
         // list order, e.g. the list {A, B} gives 0->A and 1->B.
         SortedList<int, string> sll = new SortedList<int, string>();

         for (int i = 0; i < driveList.Count; i++)
         {
            sll.Add(i, driveList[i]);
            cmbExportDrive.Items.Add(driveList[i]);
         }

         cmbExportDrive.DataMap = sll;
         // Requires a non-empty drive list. Setting SelectedIndex from code does not raise
         // SelectionChangeCommitted, so the tree is not rebuilt a second time here.
         cmbExportDrive.SelectedIndex = 0;

         // Baseline for the same-drive test in cmbExportDrive_SelectionChangeCommitted.
         m_iNowDriveIndek = cmbExportDrive.SelectedIndex;

      }

      /// <summary>
      /// btnExtern carries DialogResult OK, so the dialog starts to close after its Click handler
      /// runs. A set isConfirmCancel turns that one close into a no-op and is then cleared, so a
      /// later close, such as from the Close button, goes through.
      /// </summary>
      private void UnitFileExpoertForm_FormClosing(object sender, FormClosingEventArgs e)
      {
         if (nowSettingDataCreateFlg || isConfirmCancel)
         {
            e.Cancel = true;
            isConfirmCancel = false;
         }
      }


      /// <summary>
      /// 編集時の表示領域取得
      /// </summary>
      private void GetTargetPlaceDataForEdit()
      {
         // Read mode shows what is on the selected drive; write mode shows the in-memory settings,
         // which do not depend on the drive.
         if (rdoBtnRead.Checked)
         {
            ViewRead();
         }
         else
         {
            ViewWrite();
         }
      }

      /// <summary>
      /// Scans the settings folder on the selected drive, records which common and logging settings
      /// parse, and passes the result to TreeViewDisp. A missing folder leaves the data empty, so
      /// the tree shows the no-data text.
      /// </summary>
      private void ViewRead()
      {
         DZClientlibCommunicationData dispData = new DZClientlibCommunicationData();

         DataManager dm = DataManager.GetInstance();

         // Before Load fills the combo, its SelectedIndex is -1, so the first listed drive is
         // used.
         string nowDrive = DriveRoot(driveList[0]);

         if (cmbExportDrive.SelectedIndex != -1)
         {
            nowDrive = DriveRoot(cmbExportDrive.SelectedItem);
         }

         DirectoryInfo dirReadFile;

         // The folder under the drive root depends on CPU type; chkRedundant and the read branch
         // of btnExtern_Click make the same choice.
         if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
         {
            dirReadFile = new DirectoryInfo(nowDrive + Resources.SettingFilePathUnit_RCPU);
         }
         else
         {
            dirReadFile = new DirectoryInfo(nowDrive + Resources.SettingFilePathUnit);
         }

         if (dirReadFile.Exists)
         {
            FileInfo[] fileInfos = dirReadFile.GetFiles();

            // Collects one line per file that exists but could not be parsed, each prefixed with
            // MessagePointText, for a single message after the scan.
            string noSettingFile = "";

            foreach (FileInfo info in fileInfos)
            {
               // The common file is considered only when the project is not IsFX5CPU; otherwise a
               // file with this name falls through to the logging-name match. Once handled,
               // continue skips the logging match.
               if (!dm.ProjectData.ProjectFileData.IsFX5CPU() && info.Name == m_CommnName)
               {
                  SystemSettingData systemData = SettingFileBinOut.GetSystemSettingDataForFile(info.FullName);
                  // A null result means the file could not be parsed. The file is listed, and both
                  // buffer and auto-logging stay hidden.
                  if (systemData == null)
                  {
                     noSettingFile = noSettingFile + Resources.MessagePointText + info.FullName + "\n";
                     dispData.isBuffer = false;
                     dispData.isAutoLogging = false;
                  }
                  else
                  {
                     if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                     {
                        //R校正互換PCの場合、バッファなし
                        dispData.isBuffer = false;
                     }
                     else
                     {
                        dispData.isBuffer = true;
                     }
                     dispData.isAutoLogging = true;
                     dispData.isAutoLoggingEnable = systemData.AutoStartData.BAutoStart;
                  }
                  continue;
               }

               // Linear match against the ten logging names, where index i is the slot. Every
               // matching branch ends in break, because a file name can match at most one entry.
               for (int i = 0; i < m_LoggingNameAry.Length; i++)
               {
                  if (info.Name == m_LoggingNameAry[i])
                  {
                     bool okflg = true;

                     LoggingSettingData logData = SettingFileBinOut.GetLoggingSettingForFile(info.FullName, ref okflg);
                     // A false okflg ends only this inner loop. The file is skipped without being
                     // listed, and the scan continues with the next file.
                     if (!okflg)//バイナリアウトの読込に失敗したら命令を打ち切る
                     {
                        break;
                     }

                     // A null result while okflg is still true counts as an unreadable file, and
                     // the file is listed in the message.
                     if (logData == null)
                     {
                        noSettingFile = noSettingFile + Resources.MessagePointText + info.FullName + "\n";
                        dispData.isLoggingSetting[i] = false;
                        dispData.loggingSettingKind[i] = "";
                        break;
                     }

                     dispData.isLoggingSetting[i] = true;
                     dispData.loggingSettingFilename[i] = logData.StrLoggingName;
                     dispData.loggingSettingKind[i] = logData.StrLoggingType;

                     // Kept so that the tree text and node Tag can show each slot's transfer
                     // state.
                     dispData.isLoggingFtpSettingEnable[i] = logData.LoggingForwardSetting.BTransferEnable;

                     break;
                  }
               }
            }

            // A single message covers all unreadable files; the tree is still built from the files
            // that did parse.
            if (noSettingFile.Length > 0)
            {
               MessageBox.Show(string.Format(Resources.UnitFileExportErrMsgDefVersion,
                                   noSettingFile),
                               Resources.MessageBoxCaption,
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

         }

         TreeViewDisp(dispData);
      }

      /// <summary>
      /// Builds the display data from DataManager's current settings rather than from the drive, so
      /// this tree depends only on the mode, not on the selected drive.
      /// </summary>
      private void ViewWrite()
      {
         DZClientlibCommunicationData dispData = new DZClientlibCommunicationData();

         DataManager dm = DataManager.GetInstance();

         // Buffer and auto-logging entries exist only when the project is not IsFX5CPU;
         // TreeViewDisp applies the same test before drawing the common group.
         if (!dm.ProjectData.ProjectFileData.IsFX5CPU())
         {
            //バッファ容量 R校正互換PCの場合、バッファなし
            if (!dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU() && dm.SettingData.SystemSettingData.BufferCapacityDataArray != null)
            {
               dispData.isBuffer = true;
            }

            //自動ログ
            if (dm.SettingData.SystemSettingData.AutoStartData != null)
            {
               dispData.isAutoLogging = true;
               dispData.isAutoLoggingEnable = dm.SettingData.SystemSettingData.AutoStartData.BAutoStart;
            }
         }

         // A null slot is left unset and gets no node.
         for (int i = 0; i < dm.SettingData.LoggingSettingDataArray.Length; i++)
         {
            if (dm.SettingData.LoggingSettingDataArray[i] != null)
            {
               // Cのデバイスログは転送対象外なので弾く
               if (dm.SettingData.LoggingSettingDataArray[i].LoggingTypeData.MemoryType == MemoryType.CHI)
               {
                  continue;
               }

               dispData.isLoggingSetting[i] = true;
               dispData.loggingSettingFilename[i] = dm.SettingData.LoggingSettingDataArray[i].StrLoggingName;
               dispData.loggingSettingKind[i] = dm.SettingData.LoggingSettingDataArray[i].StrLoggingType;

               dispData.isLoggingFtpSettingEnable[i] = dm.SettingData.LoggingSettingDataArray[i].LoggingForwardSetting.BTransferEnable;

            }
         }

         TreeViewDisp(dispData);
      }

      /// <summary>
      /// データをTreeViewに表示
      /// </summary>
      /// <param name="disp">表示したいデータ</param>
      private void TreeViewDisp(DZClientlibCommunicationData disp)
      {
         // Rebuilds the whole tree from scratch. Every node starts with image 1, the checked box,
         // so each shown item is selected until the user unchecks it.
         viewTargetPlace.Nodes.Clear();

         int nodeCnt = 0;

         // The first pass records each slot's presence in the isLoggingSetting field and counts
         // the slots, so the child array can be sized exactly.
         for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
         {
            if (disp.isLoggingSetting[i])
            {
               isLoggingSetting[i] = true;
               nodeCnt++;
            }
            else
            {
               isLoggingSetting[i] = false;
            }
         }

         if (nodeCnt != 0)
         {
            TreeNode[] logSetting = new TreeNode[nodeCnt];

            // The array is filled from the highest slot downward while nodeCnt counts down, so the
            // children end up in ascending slot order. Example: with slots 1 and 4 present,
            // nodeCnt is 2; slot 4 goes to index 1, then slot 1 to index 0.
            for (int i = DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount() - 1; i >= 0; i--)
            {

               if (isLoggingSetting[i])
               {
                  nodeCnt--;

                  string logName = disp.loggingSettingFilename[i];
                  // The display name is cut to 64 bytes and the kind to 32 bytes, as StringUtil
                  // measures them. The shortened text is also what the Tag carries into
                  // CreateDZdataFromDisp and, from there, into chkRedundant's messages.
                  if (StringUtil.getByteSize(logName) > 64)
                  {
                     logName = StringUtil.subStringBytes(logName, 64);
                  }

                  string logKind = disp.loggingSettingKind[i];
                  if (StringUtil.getByteSize(logKind) > 32)
                  {
                     logKind = StringUtil.subStringBytes(logKind, 32);
                  }

                  string treeStr;
                  if (DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
                  {
                     // Slot numbers are one-based and zero-padded to two digits, so slot index 0
                     // shows as No.01. The FTP state is left out for this CPU type.
                     treeStr = string.Format("No.{0,0:D2}[{1}]({2})", i + 1, logName, logKind);
                  }
                  else
                  {
                     //転送設定ありなし追加。
                     treeStr = string.Format(Resources.OnlineLoggingSetting_SettingTreeFormat,
                                             i + 1, logName, logKind, (disp.isLoggingFtpSettingEnable[i]) ? Resources.FtpValidStrForTreeDisp : Resources.FtpInvalidStrForTreeDisp);
                  }
                  logSetting[nodeCnt] = new TreeNode(treeStr);
                  logSetting[nodeCnt].ImageIndex = 1;
                  logSetting[nodeCnt].SelectedImageIndex = 1;
                  // The Tag keeps the zero-based slot index, the texts and the FTP flag.
                  // CreateDZdataFromDisp reads everything back from the Tag, not from the node
                  // text.
                  logSetting[nodeCnt].Tag = new LCPUUtilTreeTypeData(FormType.LoggingSetting, i, logName, logKind, disp.isLoggingFtpSettingEnable[i]);
               }
            }

            // Parent node for all logging slots. CreateDZdataFromDisp inspects only second-level
            // nodes, so this root's Tag is not read there.
            TreeNode logTree = new TreeNode(Resources.OnlineLoggingSettingDataLogging, logSetting)
            {
               ImageIndex = 1,
               SelectedImageIndex = 1,
               Tag = new LCPUUtilTreeTypeData(FormType.LoggingSummary)
            };

            viewTargetPlace.Nodes.Add(logTree);
         }

         // The common group (buffer and auto-logging) is built only when the project is not
         // IsFX5CPU, matching the flags that ViewRead and ViewWrite set.
         if (!DataManager.GetInstance().ProjectData.ProjectFileData.IsFX5CPU())
         {
            nodeCnt = 0;

            if (disp.isBuffer)
            {
               nodeCnt++;
            }

            if (disp.isAutoLogging)
            {
               nodeCnt++;
            }

            if (nodeCnt != 0)
            {
               // Also filled from the end. With both flags set, buffer takes index 1 and
               // auto-logging takes index 0, so auto-logging is listed first.
               TreeNode[] settingData = new TreeNode[nodeCnt];

               if (disp.isBuffer)
               {
                  nodeCnt--;

                  settingData[nodeCnt] = new TreeNode(Resources.OnlineLoggingSettingDataBuffer)
                  {
                     ImageIndex = 1,
                     SelectedImageIndex = 1,
                     Tag = new LCPUUtilTreeTypeData(FormType.BufferCapacitySetting)
                  };
               }

               if (disp.isAutoLogging)
               {
                  nodeCnt--;

                  // The label resource differs for IsRCPU_FX5CPU; in both cases the valid/invalid
                  // suffix comes from isAutoLoggingEnable.
                  if (DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                  {
                     settingData[nodeCnt] = new TreeNode(Resources.OnlineLoggingSettingDataAutoLogging2 + ((disp.isAutoLoggingEnable) ? Resources.AutoLogValidStrForTreeDisp :
                                                                                                                                            Resources.AutoLogInvalidStrForTreeDisp));
                  }
                  else
                  {
                     settingData[nodeCnt] = new TreeNode(Resources.OnlineLoggingSettingDataAutoLogging + ((disp.isAutoLoggingEnable) ? Resources.AutoLogValidStrForTreeDisp :
                                                                                                                                       Resources.AutoLogInvalidStrForTreeDisp));
                  }

                  // The Tag carries the auto-start state, so a write can pass it on without
                  // rereading the settings.
                  settingData[nodeCnt].Tag = new LCPUUtilTreeTypeData(FormType.SystemAutoStart, disp.isAutoLoggingEnable);
                  settingData[nodeCnt].ImageIndex = 1;
                  settingData[nodeCnt].SelectedImageIndex = 1;
               }

               TreeNode setTree = new TreeNode(Resources.OnlineLoggingSettingDataCommon, settingData)
               {
                  ImageIndex = 1,
                  SelectedImageIndex = 1,
                  Tag = new LCPUUtilTreeTypeData(FormType.SystemMenu)
               };

               viewTargetPlace.Nodes.Add(setTree);
            }

         }

         // When the tree has no nodes, an overlay label appears in its place, with text for the
         // current mode.
         if (viewTargetPlace.Nodes.Count > 0)
         {
            viewTargetPlace.ExpandAll();
            txtViewError.Visible = false;
         }
         else
         {
            txtViewError.Visible = true;
            if (rdoBtnWrite.Checked)
            {
               txtViewError.Text = Resources.OnlineLoggingSettingNoDataForEdit;
            }
            else
            {
               txtViewError.Text = Resources.LocalLoggingSettingNoDataForRead;
            }
         }
      }


      /// <summary>
      /// TreeViewから FTP通信クラスに渡すデータを作成
      /// </summary>
      /// <param name="DZdata">打ち出すデータ</param>
      /// <returns>チェックが入っているかどうか</returns>
      private bool CreateDZdataFromDisp(ref DZClientlibCommunicationData DZdata)
      {
         // Returns true once any checked item has been copied. Only second-level nodes are
         // inspected, because roots only mirror their children. Children only ever get image 0 or
         // 1, so any value other than 0 means checked.
         bool flag = false;

         for (int lpCnt1 = 0; lpCnt1 < viewTargetPlace.Nodes.Count; lpCnt1++)
         {
            for (int lpCnt2 = 0; lpCnt2 < viewTargetPlace.Nodes[lpCnt1].Nodes.Count; lpCnt2++)
            {
               if (viewTargetPlace.Nodes[lpCnt1].Nodes[lpCnt2].ImageIndex != 0)
               {
                  LCPUUtilTreeTypeData tmp = (LCPUUtilTreeTypeData)viewTargetPlace.Nodes[lpCnt1].Nodes[lpCnt2].Tag;

                  switch (tmp.TreeType)
                  {
                     case FormType.SystemAutoStart:
                        DZdata.isAutoLogging = true;
                        // FTP and auto-start flags are copied only for writes; a read takes them
                        // from the files instead.
                        if (rdoBtnWrite.Checked)
                        {
                           DZdata.isAutoLoggingEnable = tmp.BAutoEnable;
                        }

                        flag = true;
                        break;
                     case FormType.BufferCapacitySetting:
                        DZdata.isBuffer = true;

                        flag = true;
                        break;
                     case FormType.LoggingSetting:
                        int indeX = tmp.SettingIndex;
                        // The file number is the one-based slot, so slot index 2 gives file number
                        // 3.
                        DZdata.loggingSettingFileNum[indeX] = indeX + 1;
                        DZdata.isLoggingSetting[indeX] = true;
                        DZdata.loggingSettingFilename[indeX] = tmp.StrLogName;
                        DZdata.loggingSettingKind[indeX] = tmp.StrLogKind;
                        if (rdoBtnWrite.Checked)
                        {
                           DZdata.isLoggingFtpSettingEnable[indeX] = tmp.BFtpEnable;
                        }

                        flag = true;
                        break;
                  }
               }
            }
         }

         return flag;
      }

      private void viewTargetPlace_AfterSelect(object sender, TreeViewEventArgs e)
      {
      }

      /// <summary>
      /// The root of a listed drive: "E:\" from its drive letter, or off Windows, where a folder
      /// stands in for the memory card, that folder.
      /// </summary>
      private static string DriveRoot(object drive)
      {
         // On Windows, the item text must start with the drive letter; everything after its first
         // character is dropped.
         return Path.DirectorySeparatorChar == '/' ? drive + "/" : drive.ToString().Remove(1) + ":\\";
      }

      /// <summary>
      /// Runs the read or write under a wait cursor. Each declined or failed check shows a message
      /// and sets isConfirmCancel before returning, so the OK close that follows is cancelled and
      /// the user can retry. The two catch blocks below return without setting it.
      /// </summary>
      private void btnExtern_Click(object sender, EventArgs e)
      {
         using (var waitCursol = new WaitCursol(this))
         {
            // DriveRoot takes the drive letter (the first character) of the combo item.
            string dispDrv = DriveRoot(cmbExportDrive.SelectedItem);

            DirectoryInfo targetDirectory = new DirectoryInfo(dispDrv);

            // ドライブの特定
            if (rdoBtnWrite.Checked)
            {
               // Asks for confirmation before the drive is touched; answering No keeps the dialog
               // open.
               DialogResult resul = MessageBox.Show(Resources.OnlineLoggingSetting_MsgCFWrite, Resources.MessageBoxCaption,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

               if (resul == DialogResult.No)
               {
                  isConfirmCancel = true;
                  return;
               }
            }

            if (rdoBtnRead.Checked)
            {
               DialogResult resul = MessageBox.Show(Resources.OnlineLoggingSetting_MsgCFRead, Resources.MessageBoxCaption,
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

               if (resul == DialogResult.No)
               {
                  isConfirmCancel = true;
                  return;
               }
            }

            // A folder that no longer exists, such as on a removed card, gets the mode-specific
            // not-found message.
            if (!targetDirectory.Exists)
            {
               CtrlError error = null;

               if (rdoBtnRead.Checked)
               {
                  error = new CtrlError(GuiIconIdType.Information, 0, 0,
                                        Resources.UnitFileExportDriveNotFountMessageRead + Resources.UnitFileExportDriveNotFountMessageMeasureRead);
               }
               else
               {
                  error = new CtrlError(GuiIconIdType.Information, 0, 0,
                                        Resources.UnitFileExportDriveNotFountMessageWrite + Resources.UnitFileExportDriveNotFountMessageMeasureWrite);
               }

               error.ShowMessageBox();
               isConfirmCancel = true;

               return;
            }

            // DriveInfo, built from the root, catches a drive letter that exists but has no medium
            // ready. The message is the same as for a missing folder.
            DriveInfo drvInfo = new DriveInfo(targetDirectory.Root.FullName);
            if (!drvInfo.IsReady)
            {
               CtrlError error = null;

               if (rdoBtnRead.Checked)
               {
                  error = new CtrlError(GuiIconIdType.Information, 0, 0,
                                        Resources.UnitFileExportDriveNotFountMessageRead + Resources.UnitFileExportDriveNotFountMessageMeasureRead);
               }
               else
               {
                  error = new CtrlError(GuiIconIdType.Information, 0, 0,
                                        Resources.UnitFileExportDriveNotFountMessageWrite + Resources.UnitFileExportDriveNotFountMessageMeasureWrite);
               }

               error.ShowMessageBox();
               isConfirmCancel = true;

               return;
            }

            // If nothing in the tree is checked, processing stops here, before any file access.
            DZClientlibCommunicationData dzFlgData = new DZClientlibCommunicationData();
            if (!CreateDZdataFromDisp(ref dzFlgData))
            {
               MessageBox.Show(Resources.UnitFileExport_NonSelectItem,
                               Resources.MessageBoxCaption,
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
               isConfirmCancel = true;
               return;
            }

            DataManager dm;

            // A non-RCPU write that leaves out the buffer setting needs the common system file to
            // be on the drive already; IsExistCommonSettingFile checks for it.
            if (!DataManager.GetInstance().ProjectData.ProjectFileData.IsRCPU_FX5CPU())
            {
               if (rdoBtnWrite.Checked && !dzFlgData.isBuffer)
               {
                  if (!IsExistCommonSettingFile())
                  {
                     MessageBox.Show(Resources.OnlineLoggingSetting_ErrMsgCFNoWrite,
                                     Resources.MessageBoxCaption,
                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     isConfirmCancel = true;

                     return;
                  }
               }
            }

            try
            {
               dm = DataManager.GetInstance();

               string strFilePath;
               if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
               {
                  strFilePath = Resources.SettingFilePathUnit_RCPU;
               }
               else
               {
                  strFilePath = Resources.SettingDirectoryUnit;
               }

               // strFilePath is passed as the search pattern and matched against the top-level
               // folder names of the drive root. Only a read stops when no folder matches; a write
               // continues.
               if (targetDirectory.GetDirectories(strFilePath, SearchOption.TopDirectoryOnly).Length == 0)
               {
                  if (rdoBtnRead.Checked)
                  {
                     MessageBox.Show(Resources.UnitFileExportFileNoRead,
                                     Resources.MessageBoxCaption,
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Asterisk);
                     isConfirmCancel = true;

                     return;
                  }
               }
            }
            catch (Win32Exception)
            {
               // An I/O failure during the folder test shows an error and returns without setting
               // isConfirmCancel, so the dialog then closes.
               CtrlError error = new CtrlError(GuiIconIdType.Error, 0, 0,
                                               Resources.UnitFileExportFailedInDriveMessage);
               error.ShowMessageBox();
               return;
            }
            catch (IOException)
            {
               CtrlError error = new CtrlError(GuiIconIdType.Error, 0, 0,
                                               Resources.UnitFileExportFailedInDriveMessage);
               error.ShowMessageBox();
               return;
            }

            // Starts from the drive root. A read appends the settings folder below; a write passes
            // the bare root to chkRedundant and UnitSettingFileSave.
            SettingDataCreateInstraction settingInst = new SettingDataCreateInstraction
            {
               strFilePath = dispDrv,
               isAutoLogging = dzFlgData.isAutoLogging,
               isBuffer = dzFlgData.isBuffer,
               isLoggingSetting = dzFlgData.isLoggingSetting
            };

            if (rdoBtnRead.Checked)
            {
               dm = DataManager.GetInstance();

               if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
               {
                  settingInst.strFilePath = settingInst.strFilePath + Resources.SettingFilePathUnit_RCPU;
               }
               else
               {
                  settingInst.strFilePath = settingInst.strFilePath + Resources.SettingFilePathUnit;
               }

               // On false, the dialog stays open. m_isRead is set afterwards in either case.
               bool ret = SettingFileBinOut.UnitSettingFileOpen(settingInst);

               if (ret)
               {
                  MessageBox.Show(Resources.UnitFileExportSuccessMsgRead,
                                  Resources.MessageBoxCaption,
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk);
               }
               else
               {
                  MessageBox.Show(Resources.UnitFileExportFileNoRead,
                                  Resources.MessageBoxCaption,
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Asterisk);
                  isConfirmCancel = true;
               }
               m_isRead = true;
            }
            else //書き込み
            {
               // The save happens only if chkRedundant finds no name clash with files left on the
               // drive and its mixed-setting check passes; otherwise the dialog stays open.
               if (chkRedundant(settingInst, dzFlgData))
               {
                  SettingFileBinOut sfbo = SettingFileBinOut.GetInstance();

                  try
                  {
                     sfbo.UnitSettingFileSave(settingInst);

                     CtrlError error = new CtrlError(GuiIconIdType.Information, 0, 0,
                         Resources.UnitFileExportSuccessMessage);
                     error.ShowMessageBox(this);
                  }
                  catch (SettingFileBinOutException ez)
                  {
                     // A save error carries its own message, and the dialog stays open for another
                     // attempt.
                     ez.ShowMessageBox(this);
                     isConfirmCancel = true;
                  }
               }
               else
               {
                  isConfirmCancel = true;
               }
            }
         }
      }

      /// <summary>
      /// リストの親チェック制御
      /// </summary>
      /// <param name="selected">選択中のツリー</param>
      private void TreeParentControl(TreeNode selected)
      {
         // Pushes the node's own state down to its children: image 1 checks them all, while image
         // 0 or 2 unchecks them all. A child node has no children, so nothing happens for it.
         for (int lpCnt1 = 0; lpCnt1 < selected.Nodes.Count; lpCnt1++)
         {

            if (selected.ImageIndex == 1)
            {
               selected.Nodes[lpCnt1].ImageIndex = 1;
               selected.Nodes[lpCnt1].SelectedImageIndex = 1;
            }
            else
            {
               selected.Nodes[lpCnt1].ImageIndex = 0;
               selected.Nodes[lpCnt1].SelectedImageIndex = 0;
            }
         }
      }

      /// <summary>
      /// リストの親チェック制御
      /// </summary>
      private void TreeViewControl()
      {
         // Recomputes each root from its children: all checked gives 1, none checked gives 0, and
         // a mix gives 2, the grey box. Example: a logging group whose children are 1, 0, 1
         // becomes 2. A root with no children would count as all checked, but TreeViewDisp never
         // adds one.
         for (int lpCnt1 = 0; lpCnt1 < viewTargetPlace.Nodes.Count; lpCnt1++)
         {
            bool allTrue = true;
            bool allFalse = true;

            for (int lpCnt2 = 0; lpCnt2 < viewTargetPlace.Nodes[lpCnt1].Nodes.Count; lpCnt2++)
            {
               if (viewTargetPlace.Nodes[lpCnt1].Nodes[lpCnt2].ImageIndex == 1)
               {
                  allFalse = false;
               }
               else
               {
                  allTrue = false;
               }
            }

            if (allTrue)
            {
               viewTargetPlace.Nodes[lpCnt1].ImageIndex = 1;
               viewTargetPlace.Nodes[lpCnt1].SelectedImageIndex = 1;
            }
            else if (allFalse)
            {
               viewTargetPlace.Nodes[lpCnt1].ImageIndex = 0;
               viewTargetPlace.Nodes[lpCnt1].SelectedImageIndex = 0;
            }
            else
            {
               viewTargetPlace.Nodes[lpCnt1].ImageIndex = 2;
               viewTargetPlace.Nodes[lpCnt1].SelectedImageIndex = 2;
            }
         }
      }

      /// <summary>
      /// インストール枚数設定の取込確認
      /// </summary>
      /// <returns></returns>
      private bool IsExistCommonSettingFile()
      {
         // Returns true when the selected drive holds the common system file, and also when no
         // drive is selected at all. A missing folder, a drive that is not ready, an absent file,
         // or a Win32 or IO error caught here all give false.
         bool flg = false;

         if (cmbExportDrive.SelectedItem == null)
         {
            flg = true;
            return flg;
         }

         string dispDrv = DriveRoot(cmbExportDrive.SelectedItem);

         DirectoryInfo targetDirectory = new DirectoryInfo(dispDrv);

         if (targetDirectory.Exists)
         {
            DriveInfo drvInfo = new DriveInfo(targetDirectory.Root.FullName);
            if (drvInfo.IsReady)
            {
               try
               {
                  DataManager dm = DataManager.GetInstance();
                  if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
                  {
                     // The path is the drive root, then the settings folder, then the system file
                     // name, using the RCPU resources for that CPU type.
                     if (File.Exists(dispDrv
                                     + Resources.SettingFilePathUnit_RCPU
                                     + Resources.SettingFileUnit_SYSTEMFILEname_RCPU))
                     {
                        flg = true;
                     }
                  }
                  else
                  {
                     // Non-RCPU projects use SettingDirectoryUnit here, as the folder test in
                     // btnExtern_Click does, rather than the SettingFilePathUnit folder that
                     // ViewRead scans.
                     if (File.Exists(dispDrv
                                     + Resources.SettingDirectoryUnit
                                     + Resources.SettingFileUnit_SYSTEMFILEname))
                     {
                        flg = true;
                     }
                  }
               }
               catch (Win32Exception)
               {
               }
               catch (IOException)
               {
               }
            }
         }

         return flg;
      }

      private void viewTargetPlace_BeforeSelect(object sender, TreeViewCancelEventArgs e)
      {
      }

      private void UnitFileExpoertForm_Activated(object sender, EventArgs e)
      {
      }

      private TreeNode GetNode(TreeNode baseNode, string NodeName)
      {
         // Depth-first search by exact Text: a node's subtree is searched before the node itself
         // is compared, and the first match ends the search. Returns null when nothing matches,
         // including for a node with no children.
         TreeNode Ret = null;

         foreach (TreeNode item in baseNode.Nodes)
         {
            if (item.Nodes.Count > 0)
            {
               Ret = GetNode(item, NodeName);
               if (Ret != null)
                  break;
            }

            if (item.Text == NodeName)
            {
               Ret = item;
               break;
            }
         }

         return Ret;
      }

      private void rdoBtnRead_CheckedChanged(object sender, EventArgs e)
      {
         // Guarded by m_BeforeInitFlg. Once that flag is set, switches the captions, icon and
         // window title to read mode and rebuilds the tree from the drive.
         if (m_BeforeInitFlg)
         {
            btnExtern.Text = Resources.UnitFileExpoertFormBtnTextRead;
            lblLoggingRetrieve.Text = Resources.UnitFileExpoertFormlblTextRead;
            txtRetrieveDrive.Text = Resources.UnitFileExpoertFormlblDriveTextRead;
            Text = Resources.UnitFileExportFormTextRead;

            IcoLoggingSettings.Image = Resources.UnitFileExpoertRead;
            txtSettingPlace.Text = Resources.UnitFileExpoertFormtxtSettingPlaceTextRead;

            GetTargetPlaceDataForEdit();
         }
      }

      private void rdoBtnWrite_CheckedChanged(object sender, EventArgs e)
      {
         // Guarded by m_BeforeInitFlg. Once that flag is set, switches the captions, icon and
         // window title to write mode and rebuilds the tree from the in-memory settings.
         if (m_BeforeInitFlg)
         {
            btnExtern.Text = Resources.UnitFileExpoertFormBtnTextWrite;
            lblLoggingRetrieve.Text = Resources.UnitFileExpoertFormlblTextWrite;
            txtRetrieveDrive.Text = Resources.UnitFileExpoertFormlblDriveTextWrite;
            Text = Resources.UnitFileExportFormTextWrite;

            IcoLoggingSettings.Image = Resources.UnivL;
            txtSettingPlace.Text = Resources.UnitFileExpoertFormtxtSettingPlaceTextWrite;

            GetTargetPlaceDataForEdit();
         }
      }

      /// <summary>
      /// Must be called before the form is shown, because Load reads driveList and the radio state.
      /// The radios are set while m_BeforeInitFlg is still false, so their handlers do not build
      /// the tree yet. Always returns true.
      /// </summary>
      public bool Initialize(UnitFileExpoertFormFunc Func, List<string> DList)
      {
         driveList = DList;

         rdoBtnRead.Checked = (Func == UnitFileExpoertFormFunc.Read);
         rdoBtnWrite.Checked = (Func == UnitFileExpoertFormFunc.Writre);

         m_BeforeInitFlg = true;

         return true;
      }

      private void cmbExportDrive_SelectionChangeCommitted(object sender, EventArgs e)
      {
         // Only a read depends on the drive, so a write never rebuilds here. In read mode,
         // re-choosing the current drive is ignored.
         if (!rdoBtnWrite.Checked)
         {
            // ドライブが変わった時だけツリーを再描画する
            if (m_iNowDriveIndek != cmbExportDrive.SelectedIndex)
            {
               GetTargetPlaceDataForEdit();
            }
         }

         // Recorded in both modes, so a later change is compared against the right index.
         m_iNowDriveIndek = cmbExportDrive.SelectedIndex;
      }

      /// <summary>
      /// A left click toggles a node's check image. Clicks to the right of the node's bounds, or
      /// left of a constant offset (23 pixels for roots, 42 for children), are ignored.
      /// </summary>
      private void viewTargetPlace_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
      {
         //チェックボックスはコントロールの座標では取れない?　ので位置で判断する

         if (e.Button == MouseButtons.Left)
         {
            TreeNode node = e.Node;

            if (node != null)
            {
               if (e.X > node.Bounds.X + node.Bounds.Width || (node.Level == 0 && e.X < 23) || (node.Level == 1 && e.X < 42))
               {
                  return;
               }

               // The node is selected first because ChangeTreeAfter works on SelectedNode, not on
               // the event's node. The synthetic ByMouse action passes ChangeTreeAfter's action
               // filter.
               viewTargetPlace.SelectedNode = node;

               TreeViewEventArgs tmpE = new TreeViewEventArgs(node, TreeViewAction.ByMouse);
               ChangeTreeAfter(tmpE);
            }
         }
      }

      /// <summary>
      /// Cancels a mouse-driven selection change on the buffer node when that node is not unchecked
      /// and the drive has no common system file. Unknown and keyboard actions are left alone.
      /// </summary>
      private void ChangeTreeBefore(TreeViewCancelEventArgs e)
      {
         if (e.Action != TreeViewAction.Unknown && e.Action != TreeViewAction.ByKeyboard)
         {
            TreeNode tn = e.Node;

            // The buffer node is identified by its display text, which TreeViewDisp sets from the
            // same resource.
            if (tn.Text == Resources.OnlineLoggingSettingDataBuffer)
            {
               if (!IsExistCommonSettingFile())
               {
                  if (tn.ImageIndex != 0)
                  {
                     e.Cancel = true;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Toggles the selected node: 0 becomes 1, 1 becomes 0, and grey 2 becomes 0, so a partly
      /// checked group is cleared. The children then follow the node, and every root is recomputed.
      /// Unknown and keyboard actions are ignored; prevCallBack skips a call that arrives while a
      /// toggle is in progress and is cleared afterwards.
      /// </summary>
      private void ChangeTreeAfter(TreeViewEventArgs e)
      {
         if (e.Action != TreeViewAction.Unknown && e.Action != TreeViewAction.ByKeyboard)
         {
            if (!prevCallBack)
            {
               prevCallBack = true;

               TreeNode tn = viewTargetPlace.SelectedNode;

               if (tn.ImageIndex == 0)
               {
                  tn.ImageIndex = 1;
                  tn.SelectedImageIndex = 1;
               }
               else if (tn.ImageIndex == 1)
               {
                  tn.ImageIndex = 0;
                  tn.SelectedImageIndex = 0;
               }
               else if (tn.ImageIndex == 2)
               {
                  tn.ImageIndex = 0;
                  tn.SelectedImageIndex = 0;
               }

               TreeParentControl(tn);
               TreeViewControl();
            }

            prevCallBack = false;
         }
      }

      /// <summary>
      /// Space toggles the selected node through the same path as a click, posing as a mouse action
      /// so ChangeTreeAfter accepts it.
      /// </summary>
      private void viewTargetPlace_KeyUp(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Space)
         {
            //Spaceでの処理時はBeforeが発生しない

            TreeNode node = viewTargetPlace.SelectedNode;

            if (node != null)
            {
               TreeViewEventArgs tmpE = new TreeViewEventArgs(node, TreeViewAction.ByMouse);
               ChangeTreeAfter(tmpE);
            }
         }
      }

      /// <summary>
      /// Returns false when a slot about to be written would clash with a logging name or save file
      /// name used by a slot left unchanged on the drive, or when ChkMixAutoFord rejects the mix of
      /// kept and new settings. Messages are shown here; the caller only keeps the dialog open.
      /// </summary>
      private bool chkRedundant(SettingDataCreateInstraction setting, DZClientlibCommunicationData dzData)
      {
         bool ret = true;

         string strFileName;
         DataManager dm = DataManager.GetInstance();
         // Same folder choice as ViewRead; at this point setting.strFilePath is still the bare
         // drive root.
         if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
         {
            strFileName = setting.strFilePath + Resources.SettingFilePathUnit_RCPU;
         }
         else
         {
            strFileName = setting.strFilePath + Resources.SettingFilePathUnit;
         }

         //自分以外の名称情報　作成
         string[] strlogName = new string[dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
         string[] strLogSaveName = new string[dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
         DZClientlibCommunicationData dz = new DZClientlibCommunicationData();

         // Collects names only from slots that are not being written, because those files stay on
         // the drive; entries for slots being written stay null. Kept files with transfer enabled
         // are also recorded in dz for the mixed check.
         for (int i = 0; i < dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
         {
            if (!setting.isLoggingSetting[i])
            {
               string logFileName;
               if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
               {
                  logFileName = strFileName + string.Format(Resources.SettingFileUnit_LOGGINGFILEname_RCPU, i + 1);
               }
               else
               {
                  logFileName = strFileName + string.Format(Resources.SettingFileUnit_LOGGINGFILEname, i + 1);
               }

               if (File.Exists(logFileName))
               {
                  LoggingSettingData logSetting = null;

                  bool okflg = true;

                  // okflg is not checked here; a null result simply leaves that slot out.
                  logSetting = SettingFileBinOut.GetLoggingSettingForFile(logFileName, ref okflg);

                  if (logSetting != null)
                  {
                     strLogSaveName[i] = logSetting.LoggingSaveData.StrFileName;
                     strlogName[i] = logSetting.StrLoggingName;

                     if (logSetting.LoggingForwardSetting.BTransferEnable)
                     {
                        dz.loggingSettingFilename[i] = strLogSaveName[i];
                        dz.loggingSettingKind[i] = logSetting.StrLoggingType;
                        dz.isLoggingFtpSettingEnable[i] = true;
                     }
                  }
               }
            }
         }

         string strDplLogName = "";
         string strDplSaveName = "";

         string[] nowLogname = new string[dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];
         string[] nowSaveName = new string[dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount()];

         // For each slot being written that has in-memory settings, asks DataManager for a
         // non-duplicate form of its names against the kept ones. A returned value that differs
         // from the current name marks a clash, which is listed with its one-based slot and tree
         // text.
         for (int i = 0; i < dm.ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
         {
            if (dm.SettingData.LoggingSettingDataArray[i] != null && setting.isLoggingSetting[i])
            {
               // Byte limit for the logging name passed to GetStringNotDuplicate: 64 for
               // IsRCPU_FX5CPU, 32 otherwise.
               int byteLength = 0;
               if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
               {
                  byteLength = 64;
               }
               else
               {
                  byteLength = 32;
               }

               nowLogname[i] = DataManager.GetStringNotDuplicate(strlogName, dm.SettingData.LoggingSettingDataArray[i].StrLoggingName, byteLength, false, false, false, false);

               if (dm.SettingData.LoggingSettingDataArray[i].StrLoggingName != nowLogname[i])
               {
                  strDplLogName = strDplLogName +
                                  string.Format(Resources.RedundantDataLoggingMsgFormatWrite2,
                                                i + 1, dzData.loggingSettingFilename[i], dzData.loggingSettingKind[i]);
               }

               // The save-name limit is 120 bytes when IsSupportEasySocketW is true and 32
               // otherwise. The add-name, add-date and add-time options are passed along with it.
               nowSaveName[i] = DataManager.GetStringNotDuplicateSameLS(strLogSaveName, dm.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName, DataManager.GetInstance().ProjectData.ProjectFileData.IsSupportEasySocketW() ? 120 : 32, //LR2対応  拡張フォルダ名を追加したとき、ファイル名が128超えるので処理しない
                                                dm.SettingData.LoggingSettingDataArray[i].LoggingSaveData.BFileAddName,
                                                dm.SettingData.LoggingSettingDataArray[i].LoggingSaveData.BFileAddDate,
                                                dm.SettingData.LoggingSettingDataArray[i].LoggingSaveData.BFileAddTime);
               if (dm.SettingData.LoggingSettingDataArray[i].LoggingSaveData.StrFileName != nowSaveName[i])
               {
                  strDplSaveName = strDplSaveName +
                                   string.Format(Resources.RedundantDataLoggingMsgFormatWrite2,
                                                 i + 1, dzData.loggingSettingFilename[i], dzData.loggingSettingKind[i]);
               }
            }
         }

         // When both names and save names clash, only the name list is shown. In either case ret
         // becomes false and the mixed check is skipped.
         if (strDplLogName != ""
             || strDplSaveName != "")
         {
            ret = false;

            if (strDplLogName != "")
            {
               MessageBox.Show(string.Format(Resources.RedundantDataLoggingMsgFormatWrite3, Resources.RedundantDataLoggingName, strDplLogName),
                               Resources.MessageBoxCaption,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
            else
            {
               MessageBox.Show(string.Format(Resources.RedundantDataLoggingMsgFormatWrite3, Resources.RedundantDataLoggingSaveDir, strDplSaveName),
                               Resources.MessageBoxCaption,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Asterisk);
            }
         }

         //混合チェックも行う
         if (ret)
         {
            // When auto-start is not part of this write, the setting already on the drive stays,
            // so its state is read into dz for the mixed check. An absent or unreadable file
            // leaves dz without it.
            if (!dzData.isAutoLogging)
            {
               if (dm.ProjectData.ProjectFileData.IsRCPU_FX5CPU())
               {
                  if (File.Exists(strFileName + Resources.SettingFileUnit_SYSTEMFILEname_RCPU))
                  {
                     SystemSettingData sysData = SettingFileBinOut.GetSystemSettingDataForFile(strFileName + Resources.SettingFileUnit_SYSTEMFILEname_RCPU);
                     if (sysData != null)
                     {
                        dz.isAutoLogging = true;
                        dz.isAutoLoggingEnable = sysData.AutoStartData.BAutoStart;
                     }
                  }
               }
               else if (File.Exists(strFileName + Resources.SettingFileUnit_SYSTEMFILEname))
               {
                  SystemSettingData sysData = SettingFileBinOut.GetSystemSettingDataForFile(strFileName + Resources.SettingFileUnit_SYSTEMFILEname);
                  if (sysData != null)
                  {
                     dz.isAutoLogging = true;
                     dz.isAutoLoggingEnable = sysData.AutoStartData.BAutoStart;
                  }
               }
            }

            // dz describes what stays on the drive and dzData describes what is being written; the
            // result of this check becomes the return value.
            ret = PLCCommunicationWirte.ChkMixAutoFord(this, dz, dzData);
         }

         return ret;
      }


      /// <summary>
      /// Releases the designer components, then the base form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();

         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout. The image list's index order is the check state used throughout: 0
      /// unchecked, 1 checked, 2 grey. btnExtern is the accept button with DialogResult OK, so
      /// Enter or a click runs btnExtern_Click and then closes the dialog unless FormClosing
      /// cancels.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitFileExpoertForm));
         this.txtRetrieveDrive = new System.Windows.Forms.Label();
         this.gbxTargetLoggingSettingsData = new System.Windows.Forms.GroupBox();
         this.txtViewError = new System.Windows.Forms.Label();
         this.IcoLoggingSettings = new System.Windows.Forms.PictureBox();
         this.viewTargetPlace = new System.Windows.Forms.TreeView();
         this.viewCheckBoxImage = new System.Windows.Forms.ImageList(this.components);
         this.txtSettingPlace = new System.Windows.Forms.Label();
         this.btnClose = new System.Windows.Forms.Button();
         this.btnExtern = new System.Windows.Forms.Button();
         this.lblLoggingRetrieve = new System.Windows.Forms.Label();
         this.rdoBtnRead = new System.Windows.Forms.RadioButton();
         this.rdoBtnWrite = new System.Windows.Forms.RadioButton();
         this.cmbExportDrive = new CustomComboBox(this.components);
         this.lblLoggingAutoLogging = new System.Windows.Forms.Label();
         this.gbxTargetLoggingSettingsData.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.IcoLoggingSettings)).BeginInit();
         this.SuspendLayout();
         //
         // txtRetrieveDrive
         //
         resources.ApplyResources(this.txtRetrieveDrive, "txtRetrieveDrive");
         this.txtRetrieveDrive.Name = "txtRetrieveDrive";
         //
         // gbxTargetLoggingSettingsData
         //
         resources.ApplyResources(this.gbxTargetLoggingSettingsData, "gbxTargetLoggingSettingsData");
         this.gbxTargetLoggingSettingsData.Controls.Add(this.txtViewError);
         this.gbxTargetLoggingSettingsData.Controls.Add(this.IcoLoggingSettings);
         this.gbxTargetLoggingSettingsData.Controls.Add(this.viewTargetPlace);
         this.gbxTargetLoggingSettingsData.Controls.Add(this.txtSettingPlace);
         this.gbxTargetLoggingSettingsData.Name = "gbxTargetLoggingSettingsData";
         this.gbxTargetLoggingSettingsData.TabStop = false;
         //
         // txtViewError
         //
         resources.ApplyResources(this.txtViewError, "txtViewError");
         this.txtViewError.BackColor = System.Drawing.Color.White;
         this.txtViewError.Name = "txtViewError";
         //
         // IcoLoggingSettings
         //
         resources.ApplyResources(this.IcoLoggingSettings, "IcoLoggingSettings");
         this.IcoLoggingSettings.Image = Resources.UnivL;
         this.IcoLoggingSettings.InitialImage = Resources.UnivL;
         this.IcoLoggingSettings.Name = "IcoLoggingSettings";
         this.IcoLoggingSettings.TabStop = false;
         //
         // viewTargetPlace
         //
         resources.ApplyResources(this.viewTargetPlace, "viewTargetPlace");
         this.viewTargetPlace.ImageList = this.viewCheckBoxImage;
         this.viewTargetPlace.Name = "viewTargetPlace";
         this.viewTargetPlace.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.viewTargetPlace_BeforeSelect);
         this.viewTargetPlace.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.viewTargetPlace_AfterSelect);
         this.viewTargetPlace.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.viewTargetPlace_NodeMouseClick);
         this.viewTargetPlace.KeyUp += new System.Windows.Forms.KeyEventHandler(this.viewTargetPlace_KeyUp);
         //
         // viewCheckBoxImage
         //
         this.viewCheckBoxImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("viewCheckBoxImage.ImageStream")));
         this.viewCheckBoxImage.TransparentColor = System.Drawing.Color.Transparent;
         this.viewCheckBoxImage.Images.SetKeyName(0, "OnlineLoggingSettingsCheckBoxOFF.JPG");
         this.viewCheckBoxImage.Images.SetKeyName(1, "OnlineLoggingSettingsCheckBoxOn.JPG");
         this.viewCheckBoxImage.Images.SetKeyName(2, "OnlineLoggingSettingsCheckBoxGray.JPG");
         //
         // txtSettingPlace
         //
         resources.ApplyResources(this.txtSettingPlace, "txtSettingPlace");
         this.txtSettingPlace.Name = "txtSettingPlace";
         //
         // btnClose
         //
         resources.ApplyResources(this.btnClose, "btnClose");
         this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btnClose.Name = "btnClose";
         this.btnClose.UseVisualStyleBackColor = true;
         //
         // btnExtern
         //
         resources.ApplyResources(this.btnExtern, "btnExtern");
         this.btnExtern.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.btnExtern.Name = "btnExtern";
         this.btnExtern.UseVisualStyleBackColor = true;
         this.btnExtern.Click += new System.EventHandler(this.btnExtern_Click);
         //
         // lblLoggingRetrieve
         //
         resources.ApplyResources(this.lblLoggingRetrieve, "lblLoggingRetrieve");
         this.lblLoggingRetrieve.ForeColor = System.Drawing.Color.CadetBlue;
         this.lblLoggingRetrieve.Name = "lblLoggingRetrieve";
         //
         // rdoBtnRead
         //
         resources.ApplyResources(this.rdoBtnRead, "rdoBtnRead");
         this.rdoBtnRead.Name = "rdoBtnRead";
         this.rdoBtnRead.UseVisualStyleBackColor = true;
         this.rdoBtnRead.CheckedChanged += new System.EventHandler(this.rdoBtnRead_CheckedChanged);
         //
         // rdoBtnWrite
         //
         resources.ApplyResources(this.rdoBtnWrite, "rdoBtnWrite");
         this.rdoBtnWrite.Name = "rdoBtnWrite";
         this.rdoBtnWrite.UseVisualStyleBackColor = true;
         this.rdoBtnWrite.CheckedChanged += new System.EventHandler(this.rdoBtnWrite_CheckedChanged);
         //
         // cmbExportDrive
         //
         resources.ApplyResources(this.cmbExportDrive, "cmbExportDrive");
         this.cmbExportDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbExportDrive.FormattingEnabled = true;
         this.cmbExportDrive.IntValue = 0;
         this.cmbExportDrive.ItemName = null;
         this.cmbExportDrive.Name = "cmbExportDrive";
         this.cmbExportDrive.SelectionChangeCommitted += new System.EventHandler(this.cmbExportDrive_SelectionChangeCommitted);
         //
         // lblLoggingAutoLogging
         //
         resources.ApplyResources(this.lblLoggingAutoLogging, "lblLoggingAutoLogging");
         this.lblLoggingAutoLogging.ForeColor = System.Drawing.Color.CadetBlue;
         this.lblLoggingAutoLogging.Name = "lblLoggingAutoLogging";
         //
         // UnitFileExpoertForm
         //
         this.AcceptButton = this.btnExtern;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.CancelButton = this.btnClose;
         this.Controls.Add(this.lblLoggingAutoLogging);
         this.Controls.Add(this.rdoBtnWrite);
         this.Controls.Add(this.rdoBtnRead);
         this.Controls.Add(this.lblLoggingRetrieve);
         this.Controls.Add(this.btnExtern);
         this.Controls.Add(this.btnClose);
         this.Controls.Add(this.gbxTargetLoggingSettingsData);
         this.Controls.Add(this.cmbExportDrive);
         this.Controls.Add(this.txtRetrieveDrive);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "UnitFileExpoertForm";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.Activated += new System.EventHandler(this.UnitFileExpoertForm_Activated);
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UnitFileExpoertForm_FormClosing);
         this.Load += new System.EventHandler(this.UnitFileExpoertForm_Load);
         this.gbxTargetLoggingSettingsData.ResumeLayout(false);
         this.gbxTargetLoggingSettingsData.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.IcoLoggingSettings)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label txtRetrieveDrive;
      /// <summary>
      /// Drive picker filled in Load from the drive list. On Windows, DriveRoot turns the first
      /// character of the selected item into a root path.
      /// </summary>
      private CustomComboBox cmbExportDrive;
      private System.Windows.Forms.GroupBox gbxTargetLoggingSettingsData;
      /// <summary>
      /// Two-level tree: roots are the logging and common groups, and children are the selectable
      /// settings. Each node's ImageIndex is its check state.
      /// </summary>
      private System.Windows.Forms.TreeView viewTargetPlace;
      private System.Windows.Forms.Button btnClose;
      private System.Windows.Forms.Button btnExtern;
      private System.Windows.Forms.PictureBox IcoLoggingSettings;
      private System.Windows.Forms.ImageList viewCheckBoxImage;
      private System.Windows.Forms.Label txtSettingPlace;
      private Label lblLoggingRetrieve;
      private RadioButton rdoBtnWrite;
      private RadioButton rdoBtnRead;
      private Label lblLoggingAutoLogging;

      /// <summary>
      /// Overlay label shown instead of the tree when the tree has no nodes.
      /// </summary>
      private Label txtViewError;
   }
}
