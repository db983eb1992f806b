/*
 * Rebuilds the form's navigation tree from the current project and logging settings, keeping the
 * expansion state and selection across the rebuild. ShowTreePanel records which fixed nodes were
 * expanded and what was selected, then clears and rebuilds the tree. It builds a project root, a
 * logging summary with one branch per non-null setting slot, and a series-dependent system branch.
 * While building, it runs the series check object's validations, and SetTreeErrorColor paints
 * failing child nodes red and raises two shared error flags. ShowTreePanel reads those flags
 * afterwards to colour the parent nodes and set isErrSettingForProject. SetTreeRootName only
 * renames whatever node ShowTreePanel last stored in rootNode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Common;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Component;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.LCPU_QCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.RCPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.FrmCtrl.Unique.FX5CPU;
using GalleRex.Elvivia.SW1DNN_LLUTL.Properties;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.Detail;
using GalleRex.Elvivia.SW1DNN_LLUTL.Data.PCSeriesCheck;

namespace GalleRex.Elvivia.SW1DNN_LLUTL.Ctrl.Frm.Common
{
    public partial class BaseForm : DialogForm
    {
        #region パブリック メソッド

        /// <summary>
        /// ツリーノードを表示する
        /// </summary>
        /// <param name="formTypeDataDisp">今選択しているフォームで開きたいもののデータ</param>
        public void ShowTreePanel(FormTypeData formTypeDataDisp)
        {
            // Re-entrancy guard: a call made while a rebuild is already running returns at once
            // without touching the tree.
            if (isTreeLocked)
            {
                return;
            }
            isTreeLocked = true;
            // The Project node is the default to reselect when nothing is currently selected.
            FormTypeData formTypeData = new FormTypeData(FormType.Project);
            TreeNode selectedNode = treeView.SelectedNode;
            if (selectedNode != null)
            {
                formTypeData = ((CustomTreeNode)selectedNode).FormTypeData;
            }
            try
            {
                // This call passes 0 before the rebuild, and the finally block sends the same
                // message with 1, so the two calls always come as a pair even when an exception
                // leaves the try block.
                Program.SendMessage(treeView.Handle, 11u, (IntPtr)0, (IntPtr)0);
                // Only these fixed nodes and the per-setting branch nodes have their expanded
                // state carried over; expansion of the tab-level subnodes is not restored.
                List<FormTypeData> defaultExpandNodeTypeDataList = new List<FormTypeData>();
                defaultExpandNodeTypeDataList.Add(new FormTypeData(FormType.Project));
                defaultExpandNodeTypeDataList.Add(new FormTypeData(FormType.SystemMenu));
                defaultExpandNodeTypeDataList.Add(new FormTypeData(FormType.LoggingSummary));
                // One entry per possible setting slot, so a maximum count of 4 adds LoggingSetting
                // entries for indexes 0 to 3, whether or not each slot currently holds a setting.
                for (int i = 0; i < DataManager.GetInstance().ProjectData.ProjectFileData.GetLogginSettingMaxCount(); i++)
                {
                    defaultExpandNodeTypeDataList.Add(new FormTypeData(FormType.LoggingSetting, i));
                }
                List<FormTypeData> nowExpandedNodeList = new List<FormTypeData>();
                TreeNode tmpNode;
                foreach (FormTypeData ftd in defaultExpandNodeTypeDataList)
                {
                    // rootNode still points at the old tree here, so expansion is read from the
                    // nodes that are about to be cleared.
                    tmpNode = GetNode(rootNode, ftd);
                    if (tmpNode != null && tmpNode.IsExpanded)
                    {
                        nowExpandedNodeList.Add(ftd);
                    }
                }
                DataManager dm = DataManager.GetInstance();
                String rootText = "";
                // The root caption is taken from the first visible node, or from a resource string
                // when the tree is empty, such as on the first build.
                if (treeView.TopNode != null)
                {
                    rootText = treeView.TopNode.Text;
                }
                else
                {
                    rootText = Resources.QCPUSeriesConnectSettingName;
                }
                treeView.Nodes.Clear();
                // プロジェクト
                TreeNode pNode = new CustomTreeNode(rootText, 0, 0, new FormTypeData(FormType.Project));
                // A recognised series replaces the caption read above. The text taken from
                // TopNode, for example a name set through SetTreeRootName, survives only when none
                // of the four series checks match.
                if (dm.ProjectData.ProjectFileData.IsLCPU())
                {
                    pNode = new CustomTreeNode(Resources.LCPUSeriesName, 0, 0, new FormTypeData(FormType.Project));
                }
                else if (dm.ProjectData.ProjectFileData.IsRCPU())
                {
                    pNode = new CustomTreeNode(Resources.RCPUSeriesName, 0, 0, new FormTypeData(FormType.Project));
                }
                else if (dm.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    pNode = new CustomTreeNode(Resources.FX5CPUSeriesName, 0, 0, new FormTypeData(FormType.Project));
                }
                else if (dm.ProjectData.ProjectFileData.IsQCPU())
                {
                    pNode = new CustomTreeNode(Resources.QCPUSeriesConnectSettingName, 0, 0, new FormTypeData(FormType.Project));
                }
                treeView.Nodes.Add(pNode);

                // 収集パターン設定概要
                TreeNode logNode = new CustomTreeNode(Resources.LoggingSettingText, 2, 2, new FormTypeData(FormType.LoggingSummary));
                pNode.Nodes.Add(logNode);
                LoggingSettingData[] settingArr = dm.SettingData.LoggingSettingDataArray;
                // The all-settings flag is cleared once per rebuild; SetTreeErrorColor raises it,
                // and it is read after the loop.
                m_BErrAllLoggingSettingInfo = false;
                for (int lsi = 0; lsi < settingArr.Length; lsi++)
                {
                    // Null slots are skipped, but nodes keep the array index. Slots 0 and 2 filled
                    // with 1 empty give branches indexed 0 and 2 and none for 1.
                    if (settingArr[lsi] != null)
                    {
                        // The per-setting error flag is cleared just below for each branch, so its
                        // colour reflects only this slot's checks.
                        string logName = DataManager.GetSettingDataTitle(SettingType.COMMON, lsi);
                        // ツリー作成
                        m_BErrLoggingSettingInfo = false;
                        // 各種収集登録名
                        TreeNode lNode = new CustomTreeNode(logName, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi));
                        logNode.Nodes.Add(lNode);

                        // 各種収集設定
                        bool isOnLoggingSettingForm = false;
                        // The logging control class that counts as "this setting's form" depends
                        // on the series; LCPU, QCPU and any other series fall to the LQCPU
                        // control.
                        if (dm.ProjectData.ProjectFileData.IsRCPU())
                        {
                            isOnLoggingSettingForm = (activeForm is LoggingControl_RCPU);
                        }
                        else if (dm.ProjectData.ProjectFileData.IsFX5CPU())
                        {
                            isOnLoggingSettingForm = (activeForm is LoggingControl_FX5CPU);
                        }
                        else
                        {
                            isOnLoggingSettingForm = (activeForm is LoggingControl_LQCPU);
                        }
                        // Subnodes and error checks are skipped only when the active form is the
                        // series' logging control, is editing this same slot, and reports IsNew.
                        // Such a branch appears without children.
                        if (!isOnLoggingSettingForm ||
                            ((SettingControl)activeForm).SettingIndex != lsi ||
                            !((SettingControl)activeForm).IsNew)
                        {
                            // サブノード
                            int no = 0;
                            // The counter runs alongside the child position, so each subnode's
                            // FormTypeData carries the same index as its place under lNode.
                            lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameType, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                            lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameInterval, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                            lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameData, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));

                            // Trigger-type settings get two extra children at positions 3 and 4,
                            // which shifts every later tab by two.
                            if (settingArr[lsi].LoggingTypeData.LoggingType == LoggingType.TRIGGER)
                            {
                                // トリガー条件
                                lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameTrigger, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                                // 停止条件
                                lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameLine, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                            }

                            // 出力
                            if (dm.ProjectData.ProjectFileData.IsRCPU())
                            {
                                // 出力
                                lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameOutput, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                            }
                            else if (dm.ProjectData.ProjectFileData.IsFX5CPU())
                            {
                                // 出力
                                lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameBinaryOutput, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                            }
                            else
                            {
                                // 収集データ
                                lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameCsv, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                            }
                            // 保存
                            lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameSave, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));

                            // LCPU, QCPU, RCPUのみノード
                            if (dm.ProjectData.ProjectFileData.IsLCPU_QCPU_RCPU())
                            {
                                // 転送
                                lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameForward, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                            }

                            // 自動送信
                            lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameMovement, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));
                            // 後処理
                            lNode.Nodes.Add(new CustomTreeNode(Resources.LoggingControlTabNameComplete, 2, 2, new FormTypeData(FormType.LoggingSetting, lsi, no++)));

                            // エラー項目があるか調査
                            PLCSeriesCheckBase pCheck = PLCSeriesCheckBase.GetPLCSeriesCheckObj();
                            // 周期
                            if (pCheck.CheckLoggingIntervalData(settingArr[lsi]).IsError)
                            {
                                // The numbers are child positions under lNode. For a trigger
                                // setting the order is 0 type, 1 interval, 2 data, 3 trigger, 4
                                // line, 5 output, 6 save, 7 forward. Without the trigger pair it
                                // is 0 type, 1 interval, 2 data, 3 output, 4 save, 5 forward.
                                SetTreeErrorColor(lNode, 1);
                            }
                            // データ
                            if (pCheck.CheckLogginSettingDataArray(settingArr[lsi]).IsError)
                            {
                                SetTreeErrorColor(lNode, 2);
                            }
                            // トリガー
                            if (pCheck.CheckLoggingTriggerData(settingArr[lsi]).IsError)
                            {
                                SetTreeErrorColor(lNode, 3);
                            }
                            // 出力
                            if (pCheck.CheckLoggingOutputData(settingArr[lsi]).IsError)
                            {
                                // Output sits at position 5 after the trigger pair and at position
                                // 3 without it.
                                if (LoggingType.TRIGGER == settingArr[lsi].LoggingTypeData.LoggingType)
                                {
                                    SetTreeErrorColor(lNode, 5);
                                }
                                else
                                {
                                    SetTreeErrorColor(lNode, 3);
                                }
                            }
                            // 保存
                            if (pCheck.CheckLoggingSaveData(settingArr[lsi]).IsError)
                            {
                                // Save follows output, so it sits at 6 for trigger settings and 4
                                // otherwise.
                                if (LoggingType.TRIGGER == settingArr[lsi].LoggingTypeData.LoggingType)
                                {
                                    SetTreeErrorColor(lNode, 6);
                                }
                                else
                                {
                                    SetTreeErrorColor(lNode, 4);
                                }
                            }
                            // 転送
                            if (pCheck.CheckLoggingExtendLoggingForwardSettingData(settingArr[lsi]).IsError)
                            {
                                // Forward follows save, so it sits at 7 for trigger settings and 5
                                // otherwise.
                                if (LoggingType.TRIGGER == settingArr[lsi].LoggingTypeData.LoggingType)
                                {
                                    SetTreeErrorColor(lNode, 7);
                                }
                                else
                                {
                                    SetTreeErrorColor(lNode, 5);
                                }
                            }
                        }

                        // Set by SetTreeErrorColor when any child of this slot failed a check, so
                        // the branch name turns red along with the failing tabs.
                        if (m_BErrLoggingSettingInfo)
                        {
                            lNode.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                        }
                    }
                }
                // Any failing slot turns the summary node red and marks the whole project as
                // having a setting error; otherwise the project flag is cleared on every rebuild.
                if (m_BErrAllLoggingSettingInfo)
                {
                    logNode.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
                    isErrSettingForProject = true;
                }
                else
                {
                    isErrSettingForProject = false;
                }

                // システム設定
                TreeNode sysNode = new CustomTreeNode(Resources.SystemSettingText, 1, 1, new FormTypeData(FormType.SystemMenu));
                // RCPU gets a system branch with only the auto-start item, using its own caption.
                // Other series except FX5 get auto-start plus buffer capacity, and FX5 gets no
                // system branch at all.
                if (dm.ProjectData.ProjectFileData.IsRCPU())
                {
                    pNode.Nodes.Add(sysNode);
                    // 自動起動
                    sysNode.Nodes.Add(new CustomTreeNode(Resources.AutoStartSettingText2, 4, 4, new FormTypeData(FormType.SystemAutoStart)));
                }
                else if (!dm.ProjectData.ProjectFileData.IsFX5CPU())
                {
                    pNode.Nodes.Add(sysNode);
                    // 自動起動
                    sysNode.Nodes.Add(new CustomTreeNode(Resources.AutoStartSettingText, 4, 4, new FormTypeData(FormType.SystemAutoStart)));
                    // バッファ容量設定
                    sysNode.Nodes.Add(new CustomTreeNode(Resources.BufferCapacitySettingText, 3, 3, new FormTypeData(FormType.BufferCapacitySetting)));
                }

                // Only now does rootNode switch to the new tree, so every later GetNode call
                // searches the rebuilt nodes.
                this.rootNode = pNode;

                // Reapplies the expansion recorded before the clear; entries whose node no longer
                // exists, such as a slot that became null, are skipped.
                foreach (FormTypeData ftd in nowExpandedNodeList)
                {
                    tmpNode = GetNode(rootNode, ftd);
                    if (tmpNode != null)
                    {
                        tmpNode.Expand();
                    }
                }
            }
            finally
            {
                Program.SendMessage(treeView.Handle, 11u, (IntPtr)1, (IntPtr)0);
            }
            // An explicit target wins; otherwise the node selected before the rebuild is looked up
            // again by its FormTypeData.
            if (formTypeDataDisp != null)
            {
                selectedNode = GetNode(rootNode, formTypeDataDisp);
            }
            else
            {
                selectedNode = GetNode(rootNode, formTypeData);
            }
            if (selectedNode == null)
            {
                // If that node no longer exists, the app-wide active form type is tried next.
                selectedNode = GetNode(rootNode, AppManager.GetInstance().ActiveFormTypeData);
            }
            if (selectedNode != null)
            {
                treeView.SelectedNode = selectedNode;
            }
            else
            {
                // The root is the last fallback, so the tree always ends with a selection.
                treeView.SelectedNode = rootNode;
            }
            // The lock is still held while SelectedNode is assigned above, so a call back into
            // ShowTreePanel during that assignment returns at once.
            isTreeLocked = false;
        }

        /// <summary>
        /// Paints the child at position nodeNo red, so nodeNo must be a valid index into node.Nodes
        /// at call time. The first call for a setting also raises both the per-setting flag and the
        /// all-settings flag.
        /// </summary>
        private void SetTreeErrorColor(TreeNode node, int nodeNo)
        {
            node.Nodes[nodeNo].ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);

            // The all-settings flag is only ever set here, never cleared, so after one error in
            // any slot it stays true until ShowTreePanel resets it.
            if (m_BErrLoggingSettingInfo == false)
            {

                m_BErrLoggingSettingInfo = true;
                m_BErrAllLoggingSettingInfo = true;
            }
        }

        /// <summary>
        /// ツリーのルートノードテキストの設定を行う。
        /// </summary>
        /// <param name="text"></param>
        public void SetTreeRootName(string text)
        {
            // Renames the current root node; the next ShowTreePanel keeps this text only when no
            // series-specific caption applies.
            rootNode.Text = text;
        }

        #endregion
    }
}
