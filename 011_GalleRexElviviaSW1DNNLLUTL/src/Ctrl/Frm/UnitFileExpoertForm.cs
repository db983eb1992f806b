/*
 * Shows a dialog that either reads unit setting files from a drive or writes the in-memory
 * settings to a drive, and lets the user choose which logging and common settings to transfer from
 * a checkable tree. Initialize must run before the form is shown: it fixes the mode through hidden
 * radio buttons, builds the drive list, and only then enables the mode handlers, which Load calls
 * to fill the tree. In read mode GetTargetPlaceDataForEdit and TreeViewDisp fill the tree from
 * files on the drive; in write mode they fill it from DataManager. Each node's check state is held
 * in its ImageIndex. On OK, btnExtern_Click checks the drive, turns the checked nodes into a
 * transfer request with CreateDZdataFromDisp and passes it to SettingFileBinOut, with chkRedundant
 * guarding writes. Any abort sets isConfirmCancel, which makes FormClosing keep the dialog open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;

using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Util;
using GalleRex.Elvivia.SW1DNN_LLUTL.Communication;


namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm
{
    /// <summary>
    /// 転送ログ設定画面クラス
    /// </summary>
    public class UnitFileExpoertForm : Form
    {
        /// <summary>
        /// 画面の機能種別
        /// </summary>
        public enum UnitFileExpoertFormFunc : sbyte
        {
            /// <summary>
            /// Initialize compares against these values. Any value other than Read uses the given
            /// drive list unfiltered. A value that is neither Read nor Writre leaves both radio
            /// buttons unchecked, so Load falls through to the read handler.
            /// </summary>
            Read = 1,
            Writre = 2,
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label txtRetrieveDrive;
        /// <summary>
        /// Holds the same entries as driveList, added in the same order by Load. Wherever the
        /// selection is read, only its first character is kept as the drive letter.
        /// </summary>
        private CustomComboBox cmbExportDrive;
        private System.Windows.Forms.GroupBox gbxTargetLoggingSettingsData;
        private System.Windows.Forms.TreeView viewTargetPlace;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExtern;
        private System.Windows.Forms.PictureBox IcoLoggingSettings;
        /// <summary>
        /// The keys set in InitializeComponent order this list as off, on and gray. A node's check
        /// state exists only as its ImageIndex into this list.
        /// </summary>
        private System.Windows.Forms.ImageList viewCheckBoxImage;
        private System.Windows.Forms.Label txtSettingPlace;
        private System.Windows.Forms.Label lblLoggingRetrieve;
        /// <summary>
        /// Both radio buttons are hidden by the constructor and set only by Initialize. Their
        /// Checked state is what every other method tests to tell read from write.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoBtnWrite;
        private System.Windows.Forms.RadioButton rdoBtnRead;

        /// <summary>メンバ変数</summary>
        private List<string>                driveList = new List<string>();
        /// <summary>
        /// Index of the drive the tree was last built for. It starts at -1 and Load sets it to 0,
        /// so SelectionChangeCommitted reloads the tree only when the user picks a different entry.
        /// </summary>
        private int                         m_iNowDriveIndek = -1;
        /// <summary>
        /// Records which of the ten logging slots have settings and is rewritten on every
        /// TreeViewDisp call. Slot i is logging number i+1.
        /// </summary>
        private bool[]                      isLoggingSetting = new bool[10];
        
        /// <summary>
        /// Flipped around the check toggle in ChangeTreeAfter. A call that finds it false does the
        /// toggle and leaves it false again when it finishes.
        /// </summary>
        private bool                        prevCallBack;
        /// <summary>
        /// Public and only read here. While it is true, FormClosing cancels every attempt to close
        /// the form.
        /// </summary>
        public bool                         nowSettingDataCreateFlg;
        /// <summary>
        /// btnExtern_Click sets this when the user declines or a step fails, so the close caused by
        /// the OK button's DialogResult is cancelled. FormClosing clears it after one use.
        /// </summary>
        public bool                         isConfirmCancel;
        /// <summary>
        /// Stays false until Initialize succeeds. Until then, the CheckedChanged events raised
        /// while Initialize sets the radio buttons do nothing, and Load later calls the handler
        /// itself.
        /// </summary>
        private bool                        m_BeforeInitFlg = false;
        /// <summary>
        /// Set to true after every read attempt in btnExtern_Click, whether or not the read
        /// succeeded.
        /// </summary>
        private bool                        m_isRead = false;
        /// <summary>
        /// The common settings file name with its leading '/' removed. This lets it be compared
        /// directly with FileInfo.Name, which holds no directory part.
        /// </summary>
        private static string               m_CommnName = Properties.Resources.SettingFileUnit_SYSTEMFILEname.TrimStart('/');
        /// <summary>
        /// The ten logging file names for numbers 1 to 10, formatted once with the leading '/'
        /// removed. Array index i matches logging number i+1 and the same slot index used in the DZ
        /// data arrays.
        /// </summary>
        private static string[]             m_LoggingNameAry = 
            new string[10] { string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 1).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 2).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 3).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 4).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 5).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 6).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 7).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 8).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 9).TrimStart('/') ,
                                               string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, 10).TrimStart('/') };

        /// <summary>
        /// ドライブリスト
        /// </summary>
        public List<string> DriveList
        {
            // Returns the live list, not a copy. In read mode Initialize appends the filtered
            // drives to it; in write mode it replaces it with the caller's list.
            get { return driveList; }
            set { driveList = value; }
        }

        /// <summary>
        /// 読み出し実行済みフラグ
        /// </summary>
        public bool IsRead
        {
            get { return m_isRead; }
            set { m_isRead = value; }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The ImageList and the combo box are created with components, so disposing it here
            // releases them together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitFileExpoertForm));
            this.txtRetrieveDrive = new System.Windows.Forms.Label();
            this.gbxTargetLoggingSettingsData = new System.Windows.Forms.GroupBox();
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
            this.gbxTargetLoggingSettingsData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IcoLoggingSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // txtRetrieveDrive
            // 
            this.txtRetrieveDrive.AccessibleDescription = null;
            this.txtRetrieveDrive.AccessibleName = null;
            resources.ApplyResources(this.txtRetrieveDrive, "txtRetrieveDrive");
            this.txtRetrieveDrive.Name = "txtRetrieveDrive";
            // 
            // gbxTargetLoggingSettingsData
            // 
            this.gbxTargetLoggingSettingsData.AccessibleDescription = null;
            this.gbxTargetLoggingSettingsData.AccessibleName = null;
            resources.ApplyResources(this.gbxTargetLoggingSettingsData, "gbxTargetLoggingSettingsData");
            this.gbxTargetLoggingSettingsData.BackgroundImage = null;
            this.gbxTargetLoggingSettingsData.Controls.Add(this.IcoLoggingSettings);
            this.gbxTargetLoggingSettingsData.Controls.Add(this.viewTargetPlace);
            this.gbxTargetLoggingSettingsData.Controls.Add(this.txtSettingPlace);
            this.gbxTargetLoggingSettingsData.Font = null;
            this.gbxTargetLoggingSettingsData.Name = "gbxTargetLoggingSettingsData";
            this.gbxTargetLoggingSettingsData.TabStop = false;
            // 
            // IcoLoggingSettings
            // 
            this.IcoLoggingSettings.AccessibleDescription = null;
            this.IcoLoggingSettings.AccessibleName = null;
            resources.ApplyResources(this.IcoLoggingSettings, "IcoLoggingSettings");
            this.IcoLoggingSettings.BackgroundImage = null;
            this.IcoLoggingSettings.Font = null;
            this.IcoLoggingSettings.Image = Properties.Resources.UnivL;
            this.IcoLoggingSettings.ImageLocation = null;
            this.IcoLoggingSettings.InitialImage = Properties.Resources.UnivL;
            this.IcoLoggingSettings.Name = "IcoLoggingSettings";
            this.IcoLoggingSettings.TabStop = false;
            // 
            // viewTargetPlace
            // 
            this.viewTargetPlace.AccessibleDescription = null;
            this.viewTargetPlace.AccessibleName = null;
            resources.ApplyResources(this.viewTargetPlace, "viewTargetPlace");
            this.viewTargetPlace.BackgroundImage = null;
            this.viewTargetPlace.Font = null;
            this.viewTargetPlace.ImageList = this.viewCheckBoxImage;
            this.viewTargetPlace.Name = "viewTargetPlace";
            this.viewTargetPlace.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.viewTargetPlace_AfterSelect);
            this.viewTargetPlace.KeyUp += new System.Windows.Forms.KeyEventHandler(this.viewTargetPlace_KeyUp);
            this.viewTargetPlace.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.viewTargetPlace_NodeMouseClick);
            this.viewTargetPlace.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.viewTargetPlace_BeforeSelect);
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
            this.txtSettingPlace.AccessibleDescription = null;
            this.txtSettingPlace.AccessibleName = null;
            resources.ApplyResources(this.txtSettingPlace, "txtSettingPlace");
            this.txtSettingPlace.Name = "txtSettingPlace";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = null;
            this.btnClose.AccessibleName = null;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.BackgroundImage = null;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = null;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnExtern
            // 
            this.btnExtern.AccessibleDescription = null;
            this.btnExtern.AccessibleName = null;
            resources.ApplyResources(this.btnExtern, "btnExtern");
            this.btnExtern.BackgroundImage = null;
            this.btnExtern.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnExtern.Font = null;
            this.btnExtern.Name = "btnExtern";
            this.btnExtern.UseVisualStyleBackColor = true;
            this.btnExtern.Click += new System.EventHandler(this.btnExtern_Click);
            // 
            // lblLoggingRetrieve
            // 
            this.lblLoggingRetrieve.AccessibleDescription = null;
            this.lblLoggingRetrieve.AccessibleName = null;
            resources.ApplyResources(this.lblLoggingRetrieve, "lblLoggingRetrieve");
            this.lblLoggingRetrieve.ForeColor = System.Drawing.Color.CadetBlue;
            this.lblLoggingRetrieve.Name = "lblLoggingRetrieve";
            // 
            // rdoBtnRead
            // 
            this.rdoBtnRead.AccessibleDescription = null;
            this.rdoBtnRead.AccessibleName = null;
            resources.ApplyResources(this.rdoBtnRead, "rdoBtnRead");
            this.rdoBtnRead.BackgroundImage = null;
            this.rdoBtnRead.Font = null;
            this.rdoBtnRead.Name = "rdoBtnRead";
            this.rdoBtnRead.UseVisualStyleBackColor = true;
            this.rdoBtnRead.CheckedChanged += new System.EventHandler(this.rdoBtnRead_CheckedChanged);
            // 
            // rdoBtnWrite
            // 
            this.rdoBtnWrite.AccessibleDescription = null;
            this.rdoBtnWrite.AccessibleName = null;
            resources.ApplyResources(this.rdoBtnWrite, "rdoBtnWrite");
            this.rdoBtnWrite.BackgroundImage = null;
            this.rdoBtnWrite.Font = null;
            this.rdoBtnWrite.Name = "rdoBtnWrite";
            this.rdoBtnWrite.UseVisualStyleBackColor = true;
            this.rdoBtnWrite.CheckedChanged += new System.EventHandler(this.rdoBtnWrite_CheckedChanged);
            // 
            // cmbExportDrive
            // 
            this.cmbExportDrive.AccessibleDescription = null;
            this.cmbExportDrive.AccessibleName = null;
            resources.ApplyResources(this.cmbExportDrive, "cmbExportDrive");
            this.cmbExportDrive.BackgroundImage = null;
            this.cmbExportDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExportDrive.FormattingEnabled = true;
            this.cmbExportDrive.IntValue = 0;
            this.cmbExportDrive.ItemName = null;
            this.cmbExportDrive.Name = "cmbExportDrive";
            this.cmbExportDrive.SelectionChangeCommitted += new System.EventHandler(this.cmbExportDrive_SelectionChangeCommitted);
            // 
            // UnitFileExpoertForm
            // 
            this.AcceptButton = this.btnExtern;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.rdoBtnWrite);
            this.Controls.Add(this.rdoBtnRead);
            this.Controls.Add(this.lblLoggingRetrieve);
            this.Controls.Add(this.btnExtern);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbxTargetLoggingSettingsData);
            this.Controls.Add(this.cmbExportDrive);
            this.Controls.Add(this.txtRetrieveDrive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitFileExpoertForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.UnitFileExpoertForm_Load);
            this.Activated += new System.EventHandler(this.UnitFileExpoertForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UnitFileExpoertForm_FormClosing);
            this.gbxTargetLoggingSettingsData.ResumeLayout(false);
            this.gbxTargetLoggingSettingsData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IcoLoggingSettings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 転送ログ設定画面クラス
        /// </summary>
        public UnitFileExpoertForm()
        {
            // Every control field is null until InitializeComponent has run, so it must come
            // before the lines below.
            InitializeComponent();
            // The mode is chosen only through Initialize, so the radio buttons are never shown to
            // the user. They still act as the mode flag for the rest of the form.
            rdoBtnRead.Visible = false;
            rdoBtnWrite.Visible = false;

        }

        /// <summary>
        /// フォームが表示される直前に発生
        /// </summary>
        private void UnitFileExpoertForm_Load(object sender, EventArgs e)
        {

            // These are defaults. Whichever mode handler runs next overwrites the icon and the
            // place text.
            IcoLoggingSettings.Image = Properties.Resources.OnlineLoggingSettingsIconWrite;
            txtSettingPlace.Text = Properties.Resources.OnlineLoggingSettingsPlacePCText;

            // The handler is called directly because the CheckedChanged event fired during
            // Initialize, when m_BeforeInitFlg was still false, did nothing. The combo box is
            // still empty at this point, so a read-mode load uses driveList[0].
            if(rdoBtnWrite.Checked)
            {
                rdoBtnWrite_CheckedChanged(null,null);
            }
            else
            {
                rdoBtnRead_CheckedChanged(null,null);
            }
            // Pairs each drive's position in the list with its text, in the same order the items
            // are added to the combo box, so a key matches a combo index.
            SortedList<int, string> tmplist = new SortedList<int, string>();
            for (int i = 0; i < driveList.Count; i++)
            {
                tmplist.Add(i, driveList[i]);
                cmbExportDrive.Items.Add(driveList[i]);
            }
            cmbExportDrive.DataMap = tmplist;
            // driveList must hold at least one drive here. Setting SelectedIndex in code does not
            // raise SelectionChangeCommitted, so the tree just built is not rebuilt, and recording
            // 0 lets the user's first change be compared against it.
            cmbExportDrive.SelectedIndex = 0; 
            m_iNowDriveIndek = cmbExportDrive.SelectedIndex;
        }

        /// <summary>
        /// フォーム終了時の処理
        /// </summary>
        private void UnitFileExpoertForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // btnExtern's DialogResult.OK closes the form after its Click handler returns. If that
            // handler set isConfirmCancel, the close is cancelled here and the flag reset, so a
            // later close through the Close button goes ahead.
            if (nowSettingDataCreateFlg || isConfirmCancel)
            {
                e.Cancel = true;
                isConfirmCancel = false;
            }
        }

        /// <summary>
        /// 編集用の設定情報を取得します
        /// </summary>
        private void GetTargetPlaceDataForEdit()
        {
            // A fresh DZ data object: any flag not set below keeps its initial value, and no tree
            // node is created for it.
            DZClientlibCommunicationData        DZdata       = new DZClientlibCommunicationData();
            DataManager                         dataInstance = DataManager.GetInstance();
            // Read mode builds the tree from the setting files on the selected drive.
            if(rdoBtnRead.Checked)
            {
                //対象ドライブの取得
                String                              checkPath    = driveList[0].Remove(1);
                // Before Load has filled the combo box, SelectedIndex is -1 and the first entry in
                // driveList is used. For example, an entry "E:\" gives the letter "E".
                if(cmbExportDrive.SelectedIndex != -1)
                {
                    checkPath = cmbExportDrive.SelectedItem.ToString().Remove(1);
                }

                //対象ディレクトリの取得
                DirectoryInfo                       dir = new DirectoryInfo(checkPath + ":\\" + Properties.Resources.SettingFilePathUnit);
                // If the settings directory is missing, DZdata stays empty and the tree is cleared
                // with no nodes.
                if(dir.Exists)
                {
                    //対象ディレクトリからファイルを取得
                    FileInfo[]                          files        = dir.GetFiles();
                    String                              invalidPath  = "";
                    // Files are matched by exact name. A file that matches neither the common name
                    // nor any of the ten logging names is ignored.
                    foreach(FileInfo file in files)
                    {
                        if(file.Name == m_CommnName)
                        {
                            SystemSettingData                   systemSetting = SettingFileBinOut.GetSystemSettingDataForFile(file.FullName);
                            // A null result marks the common file as unreadable. Its path is added
                            // to the message, and neither the buffer node nor the auto-logging
                            // node is created.
                            if(systemSetting == null)
                            {
                                invalidPath += Properties.Resources.MessagePointText + file.FullName + "\n";
                                DZdata.isBuffer = false;
                                DZdata.isAutoLogging = false;
                            }
                            else
                            {
                                DZdata.isBuffer = true;
                                DZdata.isAutoLogging = true;
                                DZdata.isAutoLoggingEnable = systemSetting.AutoStartData.BAutoStart;
                            }
                        }
                        else
                        {
                            // The position of the matching name gives the slot, so the file for
                            // logging 3 fills index 2.
                            for(int i = 0; i < m_LoggingNameAry.Length; i++)
                            {
                                if(file.Name == m_LoggingNameAry[i])
                                {
                                    LoggingSettingData                  loggingSetting = SettingFileBinOut.GetLoggingSettingForFile(file.FullName);
                                    // An unreadable logging file is listed in the message and its
                                    // slot gets no node. A readable file supplies the name, kind
                                    // and transfer flag shown in its node.
                                    if(loggingSetting == null)
                                    {
                                        invalidPath += Properties.Resources.MessagePointText + file.FullName + "\n";
                                        DZdata.isLoggingSetting[i]      = false;
                                        DZdata.loggingSettingKind[i]    = "";
                                    }
                                    else
                                    {
                                        DZdata.isLoggingSetting[i]              = true;
                                        DZdata.loggingSettingFilename[i]        = loggingSetting.StrLoggingName;
                                        DZdata.loggingSettingKind[i]            = loggingSetting.StrLoggingType;
                                        DZdata.isLoggingFtpSettingEnable[i]     = loggingSetting.LoggingForwardSetting.BTransferEnable;
                                    }
                                    // A file fills only the first slot whose name it matches.
                                    break;
                                }
                            }
                        }
                    }
                    // Every unreadable file is reported together in one message after the scan.
                    // Readable files still appear in the tree.
                    if(invalidPath.Length > 0)
                    {
                        MessageBox.Show(String.Format(Properties.Resources.UnitFileExportErrMsgDefVersion,invalidPath),Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }
                }
            }
            else
            {
                // Write mode ignores the drive and uses the settings held in DataManager. A null
                // BufferCapacityDataArray or AutoStartData means that item is not offered.
                if(dataInstance.SettingData.SystemSettingData.BufferCapacityDataArray != null)
                {
                    DZdata.isBuffer = true;
                }
                if(dataInstance.SettingData.SystemSettingData.AutoStartData != null)
                {
                    DZdata.isAutoLogging = true;
                    DZdata.isAutoLoggingEnable = dataInstance.SettingData.SystemSettingData.AutoStartData.BAutoStart;
                }
                // Only non-null slots become nodes. The slot index carries through to the node's
                // Tag and to the DZ arrays.
                for(int i = 0; i < dataInstance.SettingData.LoggingSettingDataArray.Length; i++)
                {
                    if (dataInstance.SettingData.LoggingSettingDataArray[i] != null )
                    {
                        DZdata.isLoggingSetting[i] = true;
                        DZdata.loggingSettingFilename[i] = dataInstance.SettingData.LoggingSettingDataArray[i].StrLoggingName;
                        DZdata.loggingSettingKind[i] = dataInstance.SettingData.LoggingSettingDataArray[i].StrLoggingType;
                        DZdata.isLoggingFtpSettingEnable[i] = dataInstance.SettingData.LoggingSettingDataArray[i].LoggingForwardSetting.BTransferEnable;
                    }
                }
            }

            // Both modes end by rebuilding the whole tree, which discards any check changes the
            // user has made.
            TreeViewDisp(DZdata);
        }

        /// <summary>
        /// TreeViewを書き込みます
        /// </summary>
        private void TreeViewDisp(DZClientlibCommunicationData disp)
        {
            // The tree is cleared and every rebuilt node starts checked, so earlier check states
            // are lost.
            viewTargetPlace.Nodes.Clear();
            int                     nodeMake       = 0;

            // The first pass counts the configured slots so the child array can be sized exactly.
            for (int i = 0; i < 10 ; i++)
            {
                if(disp.isLoggingSetting[i])
                {
                    //設定がある
                    isLoggingSetting[i] = true;
                    nodeMake ++;
                }
                else
                {
                    //設定がない
                    isLoggingSetting[i] = false;
                }
            }

            if(nodeMake != 0)
            {
                TreeNode[]              loggingNode    = new TreeNode[nodeMake];
                // Going from slot 9 down to 0 while counting nodeMake down fills the array in
                // ascending slot order. With slots 2 and 5 set, nodeMake starts at 2, slot 5 goes
                // to position 1 and slot 2 to position 0.
                for (int i = 9; i >=0  ; i--)
                {
                    if (isLoggingSetting[i] == true)
                    {
                        nodeMake--;
                        //設定ファイルIniの目印ファイルが存在する
                        String strLogName = disp.loggingSettingFilename[i];
                        // The name and the kind are each cut to 32 bytes, as measured by
                        // StringUtil. The shortened values are both displayed and stored in the
                        // Tag, so CreateDZdataFromDisp later sends the shortened text.
                        if (StringUtil.getByteSize(strLogName) > 32)
                        {
                            strLogName = StringUtil.subStringBytes(strLogName, 32);
                        }
                        String strLogKind = disp.loggingSettingKind[i];
                        if (StringUtil.getByteSize(strLogKind) > 32)
                        {
                            strLogKind = StringUtil.subStringBytes(strLogKind, 32);
                        }
                        String strName = string.Format(Properties.Resources.OnlineLoggingSetting_SettingTreeFormat, 
                                                        i+1,
                                                        strLogName,
                                                        strLogKind, 
                                                        disp.isLoggingFtpSettingEnable[i]==true?Properties.Resources.FtpValidStrForTreeDisp : Properties.Resources.FtpInvalidStrForTreeDisp);
                        loggingNode[nodeMake]               = new TreeNode(strName);
                        loggingNode[nodeMake].ImageIndex    = (int)ImageIndex.Checked;
                        loggingNode[nodeMake].SelectedImageIndex = (int)ImageIndex.Checked;
                        // The Tag holds the slot index and the values that CreateDZdataFromDisp
                        // reads back when OK is pressed.
                        loggingNode[nodeMake].Tag           = new LCPUUtilTreeTypeData(FormType.LoggingSetting, i, strLogName, strLogKind, disp.isLoggingFtpSettingEnable[i], null);
                   }
                }

                // The group node starts checked. CreateDZdataFromDisp reads only the children, so
                // the group's Tag never adds to the request.
                TreeNode                oneLoggingNode = new TreeNode(Properties.Resources.OnlineLoggingSettingDataLogging,loggingNode);
                oneLoggingNode.ImageIndex               = (int)ImageIndex.Checked;
                oneLoggingNode.SelectedImageIndex       = (int)ImageIndex.Checked;
                oneLoggingNode.Tag                      = new LCPUUtilTreeTypeData(FormType.LoggingSummary);

                viewTargetPlace.Nodes.Add(oneLoggingNode);
            }

            // The common group is counted the same way, with one child for the buffer and one for
            // auto logging.
            nodeMake = 0;
            if (disp.isBuffer)      nodeMake++;
            if (disp.isAutoLogging) nodeMake++;

            if ( nodeMake != 0)
            {
                TreeNode[] commonNode = new TreeNode[nodeMake];
                // The buffer takes the last array slot and auto logging the slot before it, so
                // when both exist auto logging is listed first.
                if (disp.isBuffer == true)
                {
                    nodeMake--;
                    //設定ファイルSystemの目印ファイルが存在する
                    commonNode[nodeMake]            = new TreeNode(Properties.Resources.OnlineLoggingSettingDataBuffer);
                    commonNode[nodeMake].ImageIndex = (int)ImageIndex.Checked;
                    commonNode[nodeMake].SelectedImageIndex = (int)ImageIndex.Checked;
                    commonNode[nodeMake].Tag        = new LCPUUtilTreeTypeData(FormType.BufferCapacitySetting);
                }
                if (disp.isAutoLogging == true)
                {
                    nodeMake--;
                    commonNode[nodeMake]            = new TreeNode(Properties.Resources.OnlineLoggingSettingDataAutoLogging + 
                                                                (disp.isAutoLoggingEnable==true?Properties.Resources.AutoLogValidStrForTreeDisp: Properties.Resources.AutoLogInvalidStrForTreeDisp));
                    // The Tag keeps the auto-start flag so that a write sends it back unchanged.
                    commonNode[nodeMake].Tag        = new LCPUUtilTreeTypeData(FormType.SystemAutoStart,disp.isAutoLoggingEnable);
                    commonNode[nodeMake].ImageIndex = (int)ImageIndex.Checked;
                    commonNode[nodeMake].SelectedImageIndex = (int)ImageIndex.Checked;
                }

                TreeNode                oneCommonNode  = new TreeNode(Properties.Resources.OnlineLoggingSettingDataCommon,commonNode);
                oneCommonNode.ImageIndex               = (int)ImageIndex.Checked;
                oneCommonNode.SelectedImageIndex       = (int)ImageIndex.Checked;
                oneCommonNode.Tag                      = new LCPUUtilTreeTypeData(FormType.SystemMenu);
                
                viewTargetPlace.Nodes.Add(oneCommonNode);
            }

            // The tree is expanded only when it has nodes; with no settings it stays empty.
            if (viewTargetPlace.Nodes.Count > 0)
            {
                viewTargetPlace.ExpandAll();
            }
        }

        /// <summary>
        /// 表示からDZデータを作成します
        /// </summary>
        private Boolean CreateDZdataFromDisp(ref DZClientlibCommunicationData DZdata)
        {
            // Returns true when at least one child node is checked. The caller treats false as
            // "nothing selected". Flags are only ever set to true, on top of whatever the caller's
            // DZdata already holds.
            Boolean         isChked = false;

            // Only second-level nodes are examined. A group node counts only through its children,
            // so a checked or grey group has no effect of its own.
            for (int parent = 0; parent < viewTargetPlace.Nodes.Count; parent++)
            {
                for (int child = 0; child < viewTargetPlace.Nodes[parent].Nodes.Count; child++)
                {
                    // Any image other than UnChecked counts as selected.
                    if (viewTargetPlace.Nodes[parent].Nodes[child].ImageIndex != (int)ImageIndex.UnChecked)
                    {
                        LCPUUtilTreeTypeData data = (LCPUUtilTreeTypeData)viewTargetPlace.Nodes[parent].Nodes[child].Tag;

                        switch(data.TreeType)
                        {
                        case FormType.SystemAutoStart:
                            DZdata.isAutoLogging        = true;
                            // In read mode the enable flags are not taken from the tree and keep
                            // the DZ object's initial values.
                            if(rdoBtnWrite.Checked)
                            {
                                DZdata.isAutoLoggingEnable  = data.BAutoEnable;
                            }
                            isChked = true;
                            break;
                        case FormType.BufferCapacitySetting:
                            DZdata.isBuffer = true;
                            isChked = true;
                            break;
                        case FormType.LoggingSetting:
                            int index = data.SettingIndex;
                            // The file number is the slot plus one, so slot 0 is file 1.
                            DZdata.loggingSettingFileNum[index]         = index + 1;
                            DZdata.isLoggingSetting[index]              = true;
                            DZdata.loggingSettingFilename[index]        = data.StrLogName;
                            DZdata.loggingSettingKind[index]            = data.StrLogKind;
                            if(rdoBtnWrite.Checked)
                            {
                                DZdata.isLoggingFtpSettingEnable[index]     = data.BFtpEnable;
                            }
                            isChked = true;
                            break;
                        default:
                            break;
                        }
                    }
                }
            }

            return isChked;
        }

        /// <summary>
        /// viewTargetPlaceのAfterSelectイベントハンドラ
        /// </summary>
        private void viewTargetPlace_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// OKボタンが押されたときの処理
        /// </summary>
        private void btnExtern_Click(object sender, EventArgs e)
        {
            // The wait cursor is disposed by the using block below, including on every early
            // return.
            WaitCursol cursor = new WaitCursol(this);

            String                      drive;
            SettingDataCreateInstraction folderInst  = new SettingDataCreateInstraction();
            DZClientlibCommunicationData DZdata = new DZClientlibCommunicationData();

            using (cursor)
            {
                // Only the drive letter is kept; it is rebuilt into "X:\" paths below.
                drive = cmbExportDrive.SelectedItem.ToString().Remove(1);

                //ディレクトリの存在チェック
                DirectoryInfo dir = new DirectoryInfo(drive + ":\\");

                // Confirmation comes before any drive check. Answering No sets isConfirmCancel, so
                // the dialog stays open.
                if(rdoBtnWrite.Checked)
                {
                    DialogResult                result         = MessageBox.Show(Properties.Resources.OnlineLoggingSetting_MsgCFWrite,     Properties.Resources.MessageBoxCaption,
                                                                            MessageBoxButtons.YesNo,  MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    if(result == DialogResult.No)
                    {
                        isConfirmCancel = true;
                        return;
                    }
                }
                if(rdoBtnRead.Checked)
                {
                    DialogResult                result         = MessageBox.Show(Properties.Resources.OnlineLoggingSetting_MsgCFRead,    Properties.Resources.MessageBoxCaption,
                                                                            MessageBoxButtons.YesNo,  MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    if(result == DialogResult.No)
                    {
                        isConfirmCancel = true;
                        return;
                    }
                }

                //ドライブ存在チェック
                if ( !dir.Exists )
                {
                    // A missing drive root and a drive that is not ready produce the same error
                    // message for the current mode.
                    CtrlError errMsg = null;

                    if(rdoBtnRead.Checked)
                    {
                        errMsg = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                    Properties.Resources.UnitFileExportDriveNotFountMessageRead + Properties.Resources.UnitFileExportDriveNotFountMessageMeasureRead);
                    }
                    else
                    {
                        errMsg = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                    Properties.Resources.UnitFileExportDriveNotFountMessageWrite + Properties.Resources.UnitFileExportDriveNotFountMessageMeasureWrite);
                    }
                    errMsg.ShowMessageBox();
                    isConfirmCancel = true;
                    return;
                }

                //ドライブの準備状態チェック
                DriveInfo info = new DriveInfo(drive);
                
                // IsReady covers a drive letter whose root exists but is not usable. The message
                // is the same as for a missing drive.
                if(!info.IsReady)
                {
                    CtrlError errMsg = null;

                    if(rdoBtnRead.Checked)
                    {
                        errMsg = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                    Properties.Resources.UnitFileExportDriveNotFountMessageRead + Properties.Resources.UnitFileExportDriveNotFountMessageMeasureRead);
                    }
                    else
                    {
                        errMsg = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                    Properties.Resources.UnitFileExportDriveNotFountMessageWrite + Properties.Resources.UnitFileExportDriveNotFountMessageMeasureWrite);
                    }
                    errMsg.ShowMessageBox();
                    isConfirmCancel = true;
                    return;
                }
                // The request is built from the tree only after the drive has passed both checks.
                // An empty selection keeps the dialog open.
                if(!CreateDZdataFromDisp(ref DZdata))
                {
                    MessageBox.Show(Properties.Resources.UnitFileExport_NonSelectItem, Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    isConfirmCancel = true;
                    return;
                }

                if(rdoBtnWrite.Checked)
                {
                    // A write that does not include the buffer needs a common settings file
                    // already on the drive. IsExistCommonSettingFile also returns true when no
                    // drive is selected.
                    if (!DZdata.isBuffer && !IsExistCommonSettingFile())
                    {
                        //保存先がないため保存できない
                        MessageBox.Show(Properties.Resources.OnlineLoggingSetting_ErrMsgCFNoWrite, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        isConfirmCancel = true;
                        return;
                    }
                }

                //ディレクトリ存在チェック
                try
                {
                    // Looks for the settings directory at the drive root. The IO work is wrapped
                    // so that drive errors end in a warning.
                    if (dir.GetDirectories(Properties.Resources.SettingDirectoryUnit, SearchOption.TopDirectoryOnly).Length > 0)
                    {
                        // 既存ファイルの確認
                        if( ( rdoBtnWrite.Checked == true ))
                        {

                            // Collects the target files that already exist: the common file when
                            // auto logging or the buffer is sent, and the file of each checked
                            // logging slot.
                            string strExistFiles = "";

                            if (DZdata.isAutoLogging == true || DZdata.isBuffer == true)
                            {
                                if (System.IO.File.Exists(drive + ":\\" + Properties.Resources.SettingDirectoryUnit + "\\" + Properties.Resources.SettingFileUnit_SYSTEMFILEname))
                                {
                                    strExistFiles += Properties.Resources.SettingFileUnit_SYSTEMFILEname.Substring(1) + "\n";
                                }
                            }


                            for (int index = 0; index < DZdata.loggingSettingSaveName.Length; index++)
                            {

                                if (DZdata.isLoggingSetting[index] == true)
                                {
                                    // Slot 0 checks the name formatted with number 1, with its
                                    // first character removed.
                                    string fileName = string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, index + 1).Substring(1);
                                    if (System.IO.File.Exists(drive + ":\\" + Properties.Resources.SettingDirectoryUnit + "\\" + fileName))
                                    {
                                        strExistFiles += fileName + "\n";
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // 転送設定フォルダが存在しない
                        if ( rdoBtnRead.Checked == true )
                        {
                            // Reading needs the settings directory, so its absence stops a read
                            // and keeps the dialog open. A write continues past this point.
                            MessageBox.Show(Properties.Resources.UnitFileExportSettinfFileNotFound, Properties.Resources.MessageBoxCaption,
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            isConfirmCancel = true;
                            return;
                        }

                    }
                }
                catch (Win32Exception)
                {
                    //書き込みエラーメッセージの表示
                    CtrlError errMsg = new CtrlError(GuiIconIdType.Warning, 0, 0,
                                                    Properties.Resources.UnitFileExportFailedInDriveMessage);
                    // Both warning paths return without setting isConfirmCancel, so the OK result
                    // closes the form.
                    errMsg.ShowMessageBox();
                    return;   //処理をキャンセル
                }
                catch (IOException)
                {
                    //書き込みエラーメッセージの表示
                    CtrlError errMsg = new CtrlError(GuiIconIdType.Warning, 0, 0,
                                                    Properties.Resources.UnitFileExportFailedInDriveMessage);
                    errMsg.ShowMessageBox();
                    return;   //処理をキャンセル
                }

                // The request reuses the DZ flags. isLoggingSetting is assigned as the same array
                // object, not a copy.
                folderInst.strFilePath  = drive + ":\\";
                folderInst.isAutoLogging= DZdata.isAutoLogging;
                folderInst.isBuffer     = DZdata.isBuffer;
                folderInst.isLoggingSetting = DZdata.isLoggingSetting;

                if(rdoBtnRead.Checked)
                {
                    // A read appends the settings path here. A write passes only the drive root,
                    // and chkRedundant appends the path itself.
                    folderInst.strFilePath += Properties.Resources.SettingFilePathUnit;

                    if (SettingFileBinOut.UnitSettingFileOpen(folderInst) == true)
                    {
                        MessageBox.Show(Properties.Resources.UnitFileExportSuccessMsgRead, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.UnitFileExportFileNoRead, Properties.Resources.MessageBoxCaption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        isConfirmCancel = true;
                    }
                    // Set even when the read failed, so IsRead shows that an attempt was made.
                    m_isRead = true;
                }
                else
                {
                    // chkRedundant shows its own message when it refuses. A false result skips the
                    // save and keeps the dialog open.
                    if(chkRedundant(folderInst,DZdata))
                    {
                        SettingFileBinOut                      settingFileBinOut;
                        settingFileBinOut = SettingFileBinOut.GetInstance();
                        try
                        {
                            settingFileBinOut.UnitSettingFileSave(folderInst);;

                            // 目印ファイル作成完了メッセージの表示
                            CtrlError errMsg = new CtrlError(GuiIconIdType.Error, 0, 0,
                                                            Properties.Resources.UnitFileExportSuccessMessage);
                            // On success isConfirmCancel stays false, so the form closes with OK
                            // once this message is dismissed.
                            errMsg.ShowMessageBox(this);
                        }
                        catch (SettingFileBinOutException caught)
                        {
                            //書き込みエラーメッセージの表示
                            caught.ShowMessageBox(this);
                            // A save failure shows the exception's own message and keeps the
                            // dialog open.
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
        /// 親コントローラのチェック変更
        /// </summary>
        private void TreeParentControl(TreeNode selected)
        {
            // Copies the node's new state onto its direct children only; for a child node the loop
            // does nothing. A grey group is always toggled to unchecked first, so clicking it
            // clears every child.
            for (int index = 0; index < selected.Nodes.Count; index++)
            {
                if (selected.ImageIndex == (int)ImageIndex.Checked)
                {
                    selected.Nodes[index].ImageIndex = (int)ImageIndex.Checked;
                    selected.Nodes[index].SelectedImageIndex = (int)ImageIndex.Checked;
                }
                else
                {
                    selected.Nodes[index].ImageIndex = (int)ImageIndex.UnChecked;
                    selected.Nodes[index].SelectedImageIndex = (int)ImageIndex.UnChecked;
                }
            }
        }

        /// <summary>
        /// Treeviewのチェック変更
        /// </summary>
        private void TreeViewControl()
        {
            // Recomputes every top-level node from its children: all checked gives Checked, none
            // checked gives UnChecked, and a mix gives Grey. A group with no children keeps chkOn
            // true and becomes Checked.
            for (int index = 0; index < viewTargetPlace.Nodes.Count; index++)
            {
                Boolean     chkOn  = true;
                Boolean     chkOff = true;

                for (int index2 = 0; index2 < viewTargetPlace.Nodes[index].Nodes.Count; index2++)
                {
                    if (viewTargetPlace.Nodes[index].Nodes[index2].ImageIndex == (int)ImageIndex.Checked)
                    {
                        chkOff = false;
                    }
                    else
                    {
                        chkOn = false;
                    }
                }
                if (chkOn == true)
                {
                    viewTargetPlace.Nodes[index].ImageIndex = (int)ImageIndex.Checked;
                    viewTargetPlace.Nodes[index].SelectedImageIndex = (int)ImageIndex.Checked;
                }
                else if (chkOff == true)
                {
                    viewTargetPlace.Nodes[index].ImageIndex = (int)ImageIndex.UnChecked;
                    viewTargetPlace.Nodes[index].SelectedImageIndex = (int)ImageIndex.UnChecked;
                }
                else 
                {
                    viewTargetPlace.Nodes[index].ImageIndex = (int)ImageIndex.Grey;
                    viewTargetPlace.Nodes[index].SelectedImageIndex = (int)ImageIndex.Grey;
                }
            }
        }

        /// <summary>
        /// 設定ファイルの存在をチェックする。 
        /// </summary>
        private Boolean IsExistCommonSettingFile()
        {
            // Starts false, so a missing drive, a drive that is not ready, or an IO error all
            // count as "no file".
            Boolean isExist = false;

            // With nothing selected in the combo box, the check passes as true.
            if (cmbExportDrive.SelectedItem == null)
            {
                isExist = true;
            }
            else
            {
                String drive = cmbExportDrive.SelectedItem.ToString().Remove(1);

                DirectoryInfo dir = new DirectoryInfo(drive + ":\\");
                if (dir.Exists)
                {
                    DriveInfo info = new DriveInfo(drive);
                    if (info.IsReady)
                    {
                        // 転送ログ設定ファイル存在チェック
                        try
                        {
                            // For drive E the path is "E:\", then the settings directory, a
                            // backslash and the common file resource name as stored.
                            if (System.IO.File.Exists(drive + ":\\" + Properties.Resources.SettingDirectoryUnit + "\\" + Properties.Resources.SettingFileUnit_SYSTEMFILEname))
                            {
                                isExist = true;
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
            }
            return isExist;
        }

        /// <summary>
        /// viewTargetPlaceのBeforeSelectイベントハンドラ
        /// </summary>
        private void viewTargetPlace_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            //ノードの選択を変更しようとしている時に発生。
        }

        /// <summary>
        /// フォームがアクティブになったすぐ発生
        /// </summary>
        private void UnitFileExpoertForm_Activated(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        ///   ノード名からノードを取得する。
        /// </summary>
        private TreeNode GetNode(TreeNode baseNode, string NodeName)
        {
            // Depth-first search: a node's descendants are searched before its own text is
            // compared, and the first match ends the search. Null means no node under baseNode has
            // that text.
            TreeNode rNode = null;
            foreach(TreeNode node in baseNode.Nodes)
            {
                if(node.Nodes.Count > 0)
                {
                    //階層の深いノードを検索
                    rNode = GetNode(node, NodeName);
                    if(rNode != null)
                    {
                        break;
                    }
                }
                if(node.Text == NodeName)
                {
                    rNode = node;
                    break;
                }                
            }
            return rNode;

        }

        /// <summary>
        /// rdoBtnReadのCheckedChangedイベントハンドラ
        /// </summary>
        private void rdoBtnRead_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing until Initialize has finished. After that it switches the captions,
            // icon and place text to read mode and rebuilds the tree from the selected drive.
            if(m_BeforeInitFlg)
            {
                btnExtern.Text = Properties.Resources.UnitFileExpoertFormBtnTextRead;
                lblLoggingRetrieve.Text = Properties.Resources.UnitFileExpoertFormlblTextRead;
                txtRetrieveDrive.Text = Properties.Resources.UnitFileExpoertFormlblDriveTextRead;
                this.Text = Properties.Resources.UnitFileExportFormTextRead;
                IcoLoggingSettings.Image = Properties.Resources.UnitFileExpoertRead;
                txtSettingPlace.Text = Properties.Resources.UnitFileExpoertFormtxtSettingPlaceTextRead;
                GetTargetPlaceDataForEdit();
            }
        }

        /// <summary>
        /// rdoBtnWriteのCheckedChangedイベントハンドラ
        /// </summary>
        private void rdoBtnWrite_CheckedChanged(object sender, EventArgs e)
        {
            // Does nothing until Initialize has finished. After that it switches the captions,
            // icon and place text to write mode and rebuilds the tree from DataManager.
            if(m_BeforeInitFlg)
            {
                btnExtern.Text = Properties.Resources.UnitFileExpoertFormBtnTextWrite;
                lblLoggingRetrieve.Text = Properties.Resources.UnitFileExpoertFormlblTextWrite;
                txtRetrieveDrive.Text = Properties.Resources.UnitFileExpoertFormlblDriveTextWrite;
                this.Text = Properties.Resources.UnitFileExportFormTextWrite;
                IcoLoggingSettings.Image = Properties.Resources.UnivL;
                txtSettingPlace.Text = Properties.Resources.UnitFileExpoertFormtxtSettingPlaceTextWrite;
                GetTargetPlaceDataForEdit();
            }
        }
        /// <summary>
        /// フォームの初期化処理
        /// </summary>
        public Boolean Initialize(UnitFileExpoertFormFunc Func,List<string> DList)
        {
            // Returns false only in read mode when no drive holds settings, after telling the
            // user. In that case neither the radio buttons nor m_BeforeInitFlg are set.
            Boolean rec = true;
            if (Func == UnitFileExpoertFormFunc.Read)
            {
                DirectoryInfo dirInfo;
                DirectoryInfo[] dirInfos;
                // A drive is kept only if its root has a settings directory holding at least one
                // file with the settings extension.
                int numOfDrive = DList.Count;
                for (int i = 0; i < numOfDrive; i++)
                {
                    // Any exception while probing a drive just skips that drive.
                    try
                    {
                        // The drive letter is joined with ':' and the root path resource.
                        dirInfo = new DirectoryInfo(DList[i].Remove(1) + ':'+ Properties.Resources.FileBrowsePcRootErrorPath);//ドライブ情報の取得

                        dirInfos = dirInfo.GetDirectories(Properties.Resources.SettingDirectoryUnit, SearchOption.TopDirectoryOnly);

                        //指定ドライブの設定フォルダ
                        if (dirInfos.Length > 0)
                        {
                            //目印拡張子があるか
                            foreach (DirectoryInfo dir in dirInfos)
                            {
                                if(dir.GetFiles("*" + Properties.Resources.SettingFileExtension,
                                                      SearchOption.TopDirectoryOnly).Length > 0)
                                {
                                    // Drives are appended to the existing driveList, so any
                                    // entries already in it remain.
                                    driveList.Add(DList[i]);
                                    // One matching directory is enough to keep the drive.
                                    break;
                                }
                            }
                        }
                    }catch
                    {

                    }
                }
                //ドライブリストがない場合のみ返却する
                if(driveList.Count ==0)
                {
                    MessageBox.Show(Properties.Resources.UnitFileExportSettinfFileNotFound, Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    rec = false;
                }
            }
            else
            {
                // Write mode takes the caller's list as is and shares the same list object.
                driveList = DList;
            }
            if (rec == true)
            {
                // Setting Checked raises CheckedChanged, but the handlers return early because
                // m_BeforeInitFlg is still false. Load fills the tree later.
                rdoBtnRead.Checked = (Func == UnitFileExpoertFormFunc.Read);
                rdoBtnWrite.Checked = (Func == UnitFileExpoertFormFunc.Writre);

                m_BeforeInitFlg = true;
            }
            return rec;
        }

        /// <summary>
        /// コンボボックス変更時の処理
        /// </summary>
        private void cmbExportDrive_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Write mode builds the tree from memory, so a drive change there needs no reload. In
            // read mode the tree is rebuilt only if the index actually changed.
            if(!rdoBtnWrite.Checked 
                && m_iNowDriveIndek != cmbExportDrive.SelectedIndex)
            {
                GetTargetPlaceDataForEdit();
            }
            m_iNowDriveIndek = cmbExportDrive.SelectedIndex;
        }


        /// <summary>
        /// viewTargetPlaceのMouseClickイベントハンドラ
        /// </summary>
        private void viewTargetPlace_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                TreeNode selected = e.Node;
                if (selected != null)
                {
                    // A click is ignored if it lands right of the node's bounds, left of x=23 on a
                    // level-0 node (16+7), or left of x=42 on a level-1 node (16*2+7+3). Only
                    // clicks from those offsets to the end of the label toggle.
                    if(((e.X > selected.Bounds.X + selected.Bounds.Width)) || 
                       (selected.Level == 0 &&  e.X < 16+7) || 
                       (selected.Level == 1 &&  e.X < 16*2+7+3)
                        )
                    {
                        return;
                    }
                    // The node is selected first because ChangeTreeAfter works on SelectedNode,
                    // not on the node in its arguments.
                    viewTargetPlace.SelectedNode = selected;
                    // The toggle happens here on every accepted click rather than in AfterSelect,
                    // so clicking a node that is already selected toggles it too.
                    TreeViewEventArgs treeArgs = new TreeViewEventArgs(selected, TreeViewAction.ByMouse);
                    ChangeTreeAfter(treeArgs);
                }
            }
        }

        /// <summary>
        /// ノードの切り替え前の処理
        /// </summary>
        private void ChangeTreeBefore(TreeViewCancelEventArgs e)
        {
            // Only mouse-driven changes are considered. Selecting the buffer node is cancelled
            // while it is checked or grey and no common settings file exists on the selected
            // drive.
            if ((e.Action != TreeViewAction.Unknown) &&
                (e.Action != TreeViewAction.ByKeyboard))
            {
                TreeNode selected = e.Node;
                if (selected.Text == Properties.Resources.OnlineLoggingSettingDataBuffer)
                {
                    if (IsExistCommonSettingFile() == false && selected.ImageIndex != (int)ImageIndex.UnChecked)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// ノード切り替え後の処理
        /// </summary>
        private void ChangeTreeAfter(TreeViewEventArgs e)
        {
            // Unknown and ByKeyboard actions are ignored, so moving with the arrow keys never
            // toggles a node. The Space handler passes ByMouse to get through this check.
            if ((e.Action != TreeViewAction.Unknown) &&
                (e.Action != TreeViewAction.ByKeyboard))
            {
                // The work runs only while prevCallBack is false. The flag is set true during the
                // toggle and flipped back at the end.
                if (prevCallBack == false)
                {
                    prevCallBack = !prevCallBack;

                    TreeNode selected = viewTargetPlace.SelectedNode;

                    // Unchecked becomes checked; checked and grey both become unchecked.
                    if (selected.ImageIndex == (int)ImageIndex.UnChecked)
                    {
                        selected.ImageIndex = (int)ImageIndex.Checked;
                        selected.SelectedImageIndex = (int)ImageIndex.Checked;
                    }
                    else if (selected.ImageIndex == (int)ImageIndex.Checked)
                    {
                        selected.ImageIndex = (int)ImageIndex.UnChecked;
                        selected.SelectedImageIndex = (int)ImageIndex.UnChecked;
                    }
                    else if (selected.ImageIndex == (int)ImageIndex.Grey)
                    {
                        selected.ImageIndex = (int)ImageIndex.UnChecked;
                        selected.SelectedImageIndex = (int)ImageIndex.UnChecked;
                    }
                    // Children are first set from the toggled node, then every group recomputes
                    // its state from its children.
                    TreeParentControl(selected);
                    TreeViewControl();
                }
                prevCallBack = !prevCallBack;
            }
        }

        /// <summary>
        /// viewTargetPlaceのKeyUpイベントハンドラ
        /// </summary>
        private void viewTargetPlace_KeyUp(object sender, KeyEventArgs e)
        {
            // Space toggles the selected node the same way an accepted mouse click does.
            if (e.KeyCode == Keys.Space)
            {
                TreeNode selected = viewTargetPlace.SelectedNode;
                if (selected != null)
                {
                    // ByMouse is used so ChangeTreeAfter does not drop the event as a keyboard
                    // action.
                    TreeViewEventArgs treeArgs = new TreeViewEventArgs(selected, TreeViewAction.ByMouse);
                    ChangeTreeAfter(treeArgs);
                }
            }
        }

        /// <summary>
        /// データの重複チェック
        /// </summary>
        private Boolean chkRedundant(SettingDataCreateInstraction setting,DZClientlibCommunicationData dzData)
        {
            // Returns true when the write may go ahead. Existing logging files on the drive for
            // slots not being written are read, and their names and save names are compared with
            // the slots being written. PLCCommunicationWirte.ChkMixAutoFord then makes the final
            // decision.
            Boolean                     isRetOK     = true;

            // setting.strFilePath is the drive root for a write, so this is the settings path on
            // the target drive.
            String                      dirPath     = setting.strFilePath + Properties.Resources.SettingFilePathUnit;
            DataManager                 dataManager = DataManager.GetInstance();
           
            String[] loggingName = new String[10];
            String[] loggingSaveDir = new String[10];
            DZClientlibCommunicationData retrieveFile = new DZClientlibCommunicationData();

            //ロギング取得
            for (int i = 0; i < 10; i++)
            {
                //不必要な読み込みを防ぐため、書き込み設定のある場所は確認しない
                if (!setting.isLoggingSetting[i] &&
                    System.IO.File.Exists(dirPath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, i + 1)))
                {
                    // Slots being written are skipped because their files will be replaced. Slot i
                    // reads the file formatted with number i+1.
                    LoggingSettingData ogSet = SettingFileBinOut.GetLoggingSettingForFile(dirPath + string.Format(Properties.Resources.SettingFileUnit_LOGGINGFILEname, i + 1));
                    if (ogSet != null)
                    {
                        loggingSaveDir[i] = ogSet.LoggingSaveData.StrFileName;
                        loggingName[i] = ogSet.StrLoggingName;
                        // Only files with transfer enabled go into retrieveFile, which is later
                        // passed to ChkMixAutoFord.
                        if (ogSet.LoggingForwardSetting.BTransferEnable)//転送設定が有効であるかどうかのチェック
                        {
                            retrieveFile.loggingSettingFilename[i] = loggingSaveDir[i];
                            retrieveFile.loggingSettingKind[i] = ogSet.StrLoggingType;
                            retrieveFile.isLoggingFtpSettingEnable[i] = true;
                        }
                    }
                }
            }


            String                      nameError   = "";
            String                      saveDirError = "";

            String[] loggingNameRedun = new String[10];
            String[] loggingSaveRedun = new String[10];
            
            // Each slot that is being written and also has data in DataManager is compared with
            // the names read from the files of the other slots.
            for (int index = 0; index < 10; index++)
            {
                
                //転送アドレス設定の重複チェック処理

                if (dataManager.SettingData.LoggingSettingDataArray[index] != null && setting.isLoggingSetting[index])
                {
                    //転送アドレス設定
                    loggingNameRedun[index] = DataManager.GetStringNotDuplicate(loggingName, dataManager.SettingData.LoggingSettingDataArray[index].StrLoggingName,
                        32,
                        false, false, false, false);

                    // GetStringNotDuplicate gets the existing names and a 32 limit. If the value
                    // it returns differs from the current name, it counts as a duplicate, and the
                    // slot is listed as number index+1 with its name and kind.
                    if (dataManager.SettingData.LoggingSettingDataArray[index].StrLoggingName != loggingNameRedun[index])
                    {
                        nameError += string.Format(Properties.Resources.RedundantDataLoggingMsgFormatWrite2, index + 1,
                            dzData.loggingSettingFilename[index], dzData.loggingSettingKind[index]);
                    }

                    //ロギング保存名の重複チェック
                    loggingSaveRedun[index] = DataManager.GetStringNotDuplicateSameLS(loggingSaveDir,
                                                                dataManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData.StrFileName,
                                                                32,
                                                                dataManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData.BFileAddName,
                                                                dataManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData.BFileAddDate,
                                                                dataManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData.BFileAddTime);
                    // The save file name is checked the same way, using that slot's add-name,
                    // add-date and add-time options.
                    if (dataManager.SettingData.LoggingSettingDataArray[index].LoggingSaveData.StrFileName != loggingSaveRedun[index])
                    {
                        saveDirError += string.Format(Properties.Resources.RedundantDataLoggingMsgFormatWrite2, index + 1,
                                                  dzData.loggingSettingFilename[index], dzData.loggingSettingKind[index]);
                    }
                }
            }
            if (nameError != "" || saveDirError != "")
            {
                isRetOK = false;
                // When both kinds of duplicate exist, only the name message is shown.
                if (nameError != "")
                {
                    MessageBox.Show(string.Format(Properties.Resources.RedundantDataLoggingMsgFormatWrite3, Properties.Resources.RedundantDataLoggingName, nameError), Properties.Resources.MessageBoxCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(string.Format(Properties.Resources.RedundantDataLoggingMsgFormatWrite3, Properties.Resources.RedundantDataLoggingSaveDir, saveDirError), Properties.Resources.MessageBoxCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            if (isRetOK)
            {
                // When the write leaves out auto logging, the auto-start state of the system file
                // already on the drive is read, so the check below sees what will remain there.
                if (dzData.isAutoLogging == false)
                {
                    if (System.IO.File.Exists(dirPath + Properties.Resources.SettingFileUnit_SYSTEMFILEname))//ファイルの存在チェック
                    {
                        SystemSettingData systemSetting = SettingFileBinOut.GetSystemSettingDataForFile(dirPath + Properties.Resources.SettingFileUnit_SYSTEMFILEname);
                        if (systemSetting != null)
                        {
                            retrieveFile.isAutoLogging = true;
                            retrieveFile.isAutoLoggingEnable = systemSetting.AutoStartData.BAutoStart;
                        }
                    }
                }
                
                // ChkMixAutoFord is given this form, the drive's remaining settings and the
                // request, and its result is returned as the final answer.
                isRetOK = PLCCommunicationWirte.ChkMixAutoFord(this, retrieveFile, dzData);
            }
            return isRetOK;
        }
    }
}
