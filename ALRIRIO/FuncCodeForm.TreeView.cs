/*
 * Handles the function code editor's file commands and device-setting dialog, and runs the
 * category tree that filters the function code grid. Selecting a tree node leads to
 * treeView_Upload, which picks a filter by the node's level and name. Each filter walks grid rows
 * 0 through grid_no alongside funcCodeCollection.getFuncCode(row), so grid row i is treated as
 * function code i, and it shows or hides rows by display flag, secret level and communication
 * flag. The five user-defined names are held in three places: the User node texts, context menu
 * items 2 to 6, and a comma-joined string in funcCodeCollection. Set_UserDefineName copies the
 * menu texts into that string, so it runs before every save.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ALRIRIO.FormSource.MainForm.SettingFile;
using ALRIRIO.Properties;
using AlmeTo;

namespace ALRIRIO
{
    /// <summary>
    /// ファンクションコードクラス.
    /// </summary>
    public partial class FuncCodeForm : System.Windows.Forms.Form
    {
        #region ファンクション画面定義ファイルのインポート

        /// <summary>
        /// Lets the user pick a function code file and compares it with the loaded collection,
        /// passing NAmpNo. On success it fills the comparison grid and remembers the file's folder
        /// for the next dialog.
        /// </summary>
        private void Comp_FileReading()
        {
            string tmpfilename = "";
            OpenFileDialog tmp_cmp = new OpenFileDialog();

			//openDialogでファイルを選択
			tmp_cmp.RestoreDirectory = true;
			
			string temp_Directory = MainSetting.Default.OpenDirectory;
            string defaultDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // Only a null setting falls back to the Personal folder; an empty string is passed to
            // InitialDirectory as it is.
            tmp_cmp.InitialDirectory = (temp_Directory != null) ? temp_Directory : defaultDir;
            tmp_cmp.Filter = Resources.Filter_FunctionCodeFile;

			if (tmp_cmp.ShowDialog() == DialogResult.OK)
			{
				tmpfilename = tmp_cmp.FileName;

                // A nonzero result from compareToFile is treated as failure: a warning is shown,
                // and neither the grid nor the remembered folder is updated.
                int ret = funcCodeCollection.compareToFile(tmpfilename, NAmpNo);

                if (ret != 0)
                {
                    Common.dispWarning(Resources.WarnMsg_FailureOpenSaveFile);

                    return;
                }
				
				LET_DataGridView_Comp();

				// The folder is stored only after a successful comparison, so a failed file does
				// not become the next starting folder.
				MainSetting.Default.OpenDirectory = Path.GetDirectoryName(tmpfilename);
			}
			tmp_cmp.Dispose();
		}
        #endregion

        #region 自動チューニング画面を表示する
        /// <summary>
        /// Runs auto tuning only after CustomizableLogicFunc.IsAnyFormsInverterAccessOK agrees, the
        /// form has a MainForm MDI parent, and the operation combo is past index 0.
        /// </summary>
        private void ATT_button_Start_Click(object sender, EventArgs e)
        {
            if(!CustomizableLogicFunc.IsAnyFormsInverterAccessOK())
            {
                return;
            }
            MainForm mdiForm = this.MdiParent as MainForm;

            if (mdiForm == null)
            {
                Common.dispError(Resources.WarnMsg_ForcedEnding);
                return;
            }

            // Index 0 is rejected with a warning before any communication is started.
            if (ATT_comboBox_OperationSelect.SelectedIndex == 0)
            {
                Common.dispWarning(Resources.WarnMsg_AutoTuning);
                return;
            }

            // Steps are nested: communication starts, the parent's connection check stops, and the
            // button is disabled while ATT_StartAutoTuning runs. They are then undone in reverse
            // order.
            PrdAdaptor.StartCommunicationWithoutPortLock(this);

            mdiForm.StopConnectionCheck();
            ATT_button_Start.Enabled = false;
            ATT_StartAutoTuning();
            ATT_button_Start.Enabled = true;
            mdiForm.StartConnectionCheck();
            
            PrdAdaptor.EndCommunication(this);
        }
        #endregion


        #region 初期設定ファンククションで使用するファンクション定義ファイル指定ボタン
        /// <summary>
        /// Shows the device-selection dialog and applies only the first kind of change it finds,
        /// checked in this order: definition file, model, region, voltage, capacity. For example,
        /// if both model and voltage change, the model branch handles it and also stores the new
        /// voltage and capacity.
        /// </summary>
        private void FIT_button_Setting_Click(object sender, EventArgs e)
        {
            //AlmeTo.Dialog_FuncCode_SettingSelect - ファンクションコード設定選択
            Dialog_FuncCode_SettingSelect dlg = 
                new Dialog_FuncCode_SettingSelect(
                    NKisyu,
                    NInitSetVal,
                    NVolt,
                    NCapa,
                    funcCodeCollection.getOpenDspFile());
            dlg.StartPosition = FormStartPosition.CenterParent;

            DialogResult ret;
            // Repeats the dialog until the user cancels, or confirms a definition file that
            // exists. A missing file shows a warning and reopens the dialog without leaving this
            // method.
            while(true)
            {
                ret = dlg.ShowDialog();

                if (ret != DialogResult.OK)
                {
                    dlg.Dispose();
                    return;
                }

                //ファイルが存在しない
                if (!File.Exists(dlg.PathDefineFile))
                {
                    Common.dispWarning(Resources.WarnMsg_FileNotFound);

                    continue;
                }

                break;
            }

            //開いている機器選択情報ファイルが変更された場合
            FileNamePath = dlg.PathDefineFile;
            // A different definition file reloads everything through Change_DefinitionFile, so
            // none of the narrower branches below are needed.
            if (funcCodeCollection.getOpenDspFile() != dlg.PathDefineFile)
            {
                nKisyu = dlg.IndexMode;
                NInitSetVal = dlg.IndexRegion;
                NVolt = dlg.IndexVoltage;
                NCapa = dlg.IndexCapacity;

                Change_DefinitionFile();
            }
            //機器選択にて，機種が変更された場合
            else if (nKisyu != dlg.IndexMode) 
            {
                this.nKisyu = dlg.IndexMode;
                NInitSetVal = dlg.IndexRegion;
                NVolt = dlg.IndexVoltage;
                NCapa = dlg.IndexCapacity;

                funcCodeCollection.changeDefineFile(FileNamePath, NKisyu, NInitSetVal, NVolt, NCapa);
                // After a model change, changeDefineFile reloads the definitions with all four
                // indexes, and the grid is refreshed with an empty code argument.
                UpdateChangeRegionFuncCodeDataGridView("");
            }
            //機器選択にて，初期設定値のの変更値が変更された場合
            else if(NInitSetVal != dlg.IndexRegion)
            {
                nKisyu = dlg.IndexMode;
                NInitSetVal = dlg.IndexRegion;
                NVolt = dlg.IndexVoltage;
                NCapa = dlg.IndexCapacity;

                funcCodeCollection.changeDefineFile(FileNamePath, NKisyu, NInitSetVal, NVolt, NCapa);

                // A region change reloads the definitions, then refreshes only the rows for these
                // two codes.
                UpdateAllFuncCodeDataGridView("u96");
                UpdateAllFuncCodeDataGridView("u98");
            }
            //機器選択にて，電圧を変更した場合 
            else if(NVolt != dlg.IndexVoltage)
            {
                // The region is not stored here because reaching this branch means the region
                // index is unchanged.
                nKisyu = dlg.IndexMode;
                NVolt = dlg.IndexVoltage;
                NCapa = dlg.IndexCapacity;

                FIT_Change_VoltCapa_Set_DataGridView();
            }
            //機器選択にて，容量を変更した場合
            else if(NCapa != dlg.IndexCapacity)
            {
                nKisyu = dlg.IndexMode;
                NCapa = dlg.IndexCapacity;

                FIT_Change_VoltCapa_Set_DataGridView();
            }

            // Runs after any confirmed dialog, even when nothing differed from the current
            // settings.
            UpdateFileInfo();
            dlg.Dispose();
        }
        #endregion

        #region ======================== L E TreeView ========================

        /// <summary>
        /// Every category node sits under the first top-level node. Its children are reached by
        /// EnumLetNodeCtgry index, so the tree must have at least one top-level node before this
        /// property is read.
        /// </summary>
        private TreeNode RootNode
        {
            get
            {
                return LET_treeView_FuncCode.Nodes[0];
            }
        }

        /// <summary>
        /// Mono restores no TreeNode.Name from the resources: take it from the Tag that holds the same name.
        /// </summary>
        private static void RestoreTreeNodeNames(TreeNodeCollection nodes)
        {
            // Walks the whole tree depth first. A node keeps its Name when the Name is already
            // non-empty or its Tag is not a string.
            foreach (TreeNode node in nodes)
            {
                if (string.IsNullOrEmpty(node.Name) && node.Tag is string)
                {
                    node.Name = (string)node.Tag;
                }
                RestoreTreeNodeNames(node.Nodes);
            }
        }

        /// <summary>
        /// Subscribes with +=, so it must be called once; a second call would make each handler run
        /// twice per event.
        /// </summary>
        private void Init_LET_TreeView()
        {
            LET_treeView_FuncCode.AfterLabelEdit +=
                new NodeLabelEditEventHandler(LET_treeView_FuncCode_AfterLabelEdit);

            LET_treeView_FuncCode.NodeMouseClick +=
                new TreeNodeMouseClickEventHandler(LET_treeView_FuncCode_NodeMouseClick);

            LET_treeView_FuncCode.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(LET_treeView_FuncCode_KeyDown);
        }

        /// <summary>
        /// ツリービューキーダウンイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">キーボードイベント</param>
        public void LET_treeView_FuncCode_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F2 starts label editing, but only for the five User nodes. Every other key, and F2
            // with no selected node, is ignored.
            if (e.KeyCode != Keys.F2)
            {
                return;
            }

            if (LET_treeView_FuncCode.SelectedNode == null)
            {
                return;
            }

            if (isUserDefinedNode(LET_treeView_FuncCode.SelectedNode.Name))
            {
                LET_treeView_FuncCode.LabelEdit = true;
                LET_treeView_FuncCode.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Loads the stored user-defined names into the five User child nodes and into menu items 2
        /// to 6. The names are applied only when the stored string splits into exactly five parts;
        /// otherwise the current texts stay.
        /// </summary>
        private void Init_LET_TreeView_UserNode()
        {
            string[] defNames = funcCodeCollection.getUserDefineNames().Split(',');
            if (defNames.Length == 5)
            {
                for (int i = 0; i < defNames.Length; ++i)
                {
                    // Child i of the User category and menu item i + 2 always show the same name.
                    // For example, the third stored name goes to User node child 2 and menu item
                    // 4.
                    RootNode.Nodes[(int)EnumLetNodeCtgry.User_Node].Nodes[i].Text = defNames[i];
                    LET_DataGridView_MenuStrip.Items[i + 2].Text = defNames[i];
                }
            }
        }

        /// <summary>
        /// Accepts a new label only for the User1 to User5 nodes. Any other node, or an empty or
        /// comma-containing label, cancels the edit so the old text stays.
        /// </summary>
        private void LET_treeView_FuncCode_AfterLabelEdit(System.Object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // Only the first character of the node name is examined here. Nodes whose names do not
            // start with 'U' go straight to cancelling in the else branch.
            char ch = e.Node.Name.ToString()[0];

            if (e.Label == null || e.Label == "")
            {
                e.CancelEdit = true;
                return;
            }

            // Commas are refused because Set_UserDefineName joins the five names with commas. A
            // comma inside a name would make Init_LET_TreeView_UserNode split the stored string
            // into more than five parts and ignore it.
            if (e.Label.Contains(","))
            {
                Common.dispWarning(Resources.WarnMsg_UserName);
                e.CancelEdit = true;
                return;
            }

            if (ch == 'U')
            {
                switch (e.Node.Name)
                {
                    // The parent User category itself is not renameable, even though its name
                    // starts with 'U'.
                    case "UserNode":
                        e.CancelEdit = true;
                        break;

                    case "User1":
                        LET_DataGridView_MenuStrip.Items[2].Text = e.Label;
                        break;

                    case "User2":
                        LET_DataGridView_MenuStrip.Items[3].Text = e.Label;
                        break;

                    case "User3":
                        LET_DataGridView_MenuStrip.Items[4].Text = e.Label;
                        break;

                    case "User4":
                        LET_DataGridView_MenuStrip.Items[5].Text = e.Label;
                        break;

                    case "User5":
                        LET_DataGridView_MenuStrip.Items[6].Text = e.Label;
                        break;

                    default:
                        e.CancelEdit = true;
                        return;
                }

                // Persisted only after a menu item text was updated; a cancelled edit does not
                // reach this call.
                Set_UserDefineName();
            }
            else
            {
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// Builds the stored name string from menu items 2 to 6 rather than from the tree nodes. A
        /// rename therefore counts only once it has been copied into the menu, as AfterLabelEdit
        /// does.
        /// </summary>
        private void Set_UserDefineName()
        {
            funcCodeCollection.setUserDefineNames(
                    LET_DataGridView_MenuStrip.Items[2].Text + "," +
                    LET_DataGridView_MenuStrip.Items[3].Text + "," +
                    LET_DataGridView_MenuStrip.Items[4].Text + "," +
                    LET_DataGridView_MenuStrip.Items[5].Text + "," +
                    LET_DataGridView_MenuStrip.Items[6].Text);
        }

        /// <summary>
        /// Column 5 of the grid is shown only while the error category is selected. The wait cursor
        /// covers the refilter done by treeView_Upload.
        /// </summary>
        private void LET_treeView_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            if (isErrorNode(LET_treeView_FuncCode.SelectedNode.Name))
            {
                LET_dataGridView.Columns[5].Visible = true;
            }
            else
            {
                LET_dataGridView.Columns[5].Visible = false;
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            treeView_Upload();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Re-filters the grid for the selected tree node and keeps the user's place. It remembers
        /// the current cell, suspends redraw of both controls, picks a filter by node level and
        /// name, then restores the cell, scrolls to the first matching row and repaints node
        /// colours.
        /// </summary>
        public void treeView_Upload()
        {
            if (LET_dataGridView.CurrentCell != null)
            {
                latestSelectedCell = LET_dataGridView.CurrentCell;
            }
            else
            {
                latestSelectedCell = null;
            }

            // Both controls are suspended in pairs, and every exit path resumes both, including
            // the early return when no node is selected.
            API.SuspendUpdate(LET_treeView_FuncCode);
            API.SuspendUpdate(LET_dataGridView);

            // Each filter returns the index of the first row it made visible, or -1 when it made
            // none visible. Unrecognised node names leave this at -1.
            codeNum = -1;

            TreeNode node = LET_treeView_FuncCode.SelectedNode;

            if (node == null)
            {
                API.ResumeUpdate(LET_treeView_FuncCode);
                API.ResumeUpdate(LET_dataGridView);
                return;
            }

            LET_DataGridView_CompChangeColumns(false);

            switch (node.Level)
            {
                case 0:
                    codeNum = FilterAllList();
                    break;

                case 1:
                    switch (node.Name)
                    {
                        case "GroupNode":
                            codeNum = FilterGroupList();
                            break;
                        case "ShipmentNode":
                            codeNum = FilterChangeValue();
                            break;
                        case "EditNode":
                            codeNum = FilterEditValue();
                            break;
                        case "InvErrNode":
                            codeNum = FilterInvErrValue();
                            break;
                        case "UserNode":
                            codeNum = FilterUserDefinition();
                            break;
                        case "CommunicationNode":
                            codeNum = FilterCommunicationList();
                            break;
                        case "ComparisonNode":
                            codeNum = FilterComparison();
                            break;
                        case "RetrievalNode":
                            codeNum = FilterRetrieval();
                            break;
                    }
                    break;

                 case 2:

                    // Child nodes are named from a code initial plus "Code" by LET_AddSecretNode,
                    // so removing "Code" gives back the initial. For example, a node named "FCode"
                    // filters on "F".
                    string tmp_str = node.Name.Replace("Code", "");

                    switch (node.Parent.Name)
                    {
                        case "GroupNode":
                            // Group and Communication children call FilterAllInvisible first.
                            // FilterFunctionGroupCode's first branch only shows rows and never
                            // hides them, so rows it skips keep whatever state they were given
                            // here.
                            FilterAllInvisible();
                            codeNum = FilterFunctionGroupCode(tmp_str);
                            break;
                        case "CommunicationNode":
                            FilterAllInvisible();
                            codeNum = FilterFunctionCommCode(tmp_str);                            
                            break;
                        case "UserNode":

                            switch (node.Name)
                            {
                                case "User1":
                                    codeNum = FilterUserDefinitionNo(EnumUserDef.Define1);
                                    break;
                                case "User2":
                                    codeNum = FilterUserDefinitionNo(EnumUserDef.Define2);
                                    break;
                                case "User3":
                                    codeNum = FilterUserDefinitionNo(EnumUserDef.Define3);
                                    break;
                                case "User4":
                                    codeNum = FilterUserDefinitionNo(EnumUserDef.Define4);
                                    break;
                                case "User5":
                                    codeNum = FilterUserDefinitionNo(EnumUserDef.Define5);
                                    break;
                            }
                            break;
                    }
                    break;

                default:
                    LET_DataGridView_CompChangeColumns(false);
                    codeNum = FilterAllList();
                    break;
            }

            // 前回選択されていたセルを再度選択状態にする
            if (latestSelectedCell != null && latestSelectedCell.Visible)
            {
                LET_dataGridView.CurrentCell = latestSelectedCell;
            }

            // Scrolls so the first matching row is at the top, if that row is visible. A -1 result
            // becomes 0 and no scrolling happens.
            if (codeNum != -1)
            {
                if (LET_dataGridView.Rows[codeNum].Visible)
                {
                    LET_dataGridView.FirstDisplayedScrollingRowIndex = codeNum;
                }
            }
            else
            {
                codeNum = 0;
            }

            repaintTreeNodeColor(LET_treeView_FuncCode.Nodes);
              
            // SelectPrm_SetValue is called with empty strings after each refilter.
            SelectPrm_SetValue("", "");

            API.ResumeUpdate(LET_treeView_FuncCode);
            API.ResumeUpdate(LET_dataGridView);
        }

        /// <summary>
        /// Rebuilds the Group category's children from the loaded codes, using communication flag
        /// values 0 and 3.
        /// </summary>
        private void LET_MakeTree_GroupNode()
        {
            int childCount = RootNode.Nodes[(int)EnumLetNodeCtgry.Group_Node].Nodes.Count;
            RootNode.Nodes[(int)EnumLetNodeCtgry.Group_Node].Nodes.Clear();

            LET_AddSecretNode(
                (int)EnumLetNodeCtgry.Group_Node, 
                0, 
                3);
        }

        /// <summary>
        /// Rebuilds the Communication category's children, using communication flag values 1 and 8.
        /// </summary>
        private void LET_MakeTree_CommNode()
        {
            int childCount = RootNode.Nodes[(int)EnumLetNodeCtgry.Com_Node].Nodes.Count;
            RootNode.Nodes[(int)EnumLetNodeCtgry.Com_Node].Nodes.Clear();

            LET_AddSecretNode(
                (int)EnumLetNodeCtgry.Com_Node, 
                1, 
                8);
        }

        /// <summary>
        /// Adds one child node per distinct code initial. A code counts only if IsDispSecret lets
        /// it show and its communication flag equals either argument. Nodes are added in the order
        /// each initial first qualifies.
        /// </summary>
        private void LET_AddSecretNode(int nodeNo, byte communicationCodeflg1, byte communicationCodeflg2)
        {
            ArrayList nameList = new ArrayList();
            string tmpstr = "";

            funcCodeCollection.getVGModel(CODE_VG_MODE);

            foreach(WrapFuncCode tmp_st in funcCodeCollection.getFuncCodes())
            {
                tmpstr = tmp_st.getInitial();

                if (!IsDispSecret(tmp_st))
                {
                    continue;
                }

                // An initial is recorded only when a node is created for it. A code with a
                // non-matching flag therefore does not stop a later code with the same initial
                // from creating the node.
                if(nameList.Contains(tmpstr))
                {
                    continue;
                }

                if(tmp_st.getCommunicationFlg() == communicationCodeflg1 || tmp_st.getCommunicationFlg() == communicationCodeflg2)
                { 
                    TreeNode node = new TreeNode();
                    
                    nameList.Add(tmpstr);
                    node.Text = tmpstr + Resources.Str_Code;
                    // The Name suffix must stay "Code", because treeView_Upload strips exactly
                    // that text to recover the initial.
                    node.Name = tmpstr + "Code";
                    RootNode.Nodes[nodeNo].Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Selects the top-level category whose Name equals tmpStr, leaving the selection unchanged
        /// if none matches. It then refreshes the grid explicitly.
        /// </summary>
        private void LET_ChangeSelectTree(string tmpStr)
		{
			//選択されているツリーノード名

            for (int i = 0; i < RootNode.Nodes.Count; i++)
			{
                if (RootNode.Nodes[i].Name == tmpStr)
                {
                    LET_treeView_FuncCode.SelectedNode = RootNode.Nodes[i];
                }
			}
			LET_treeView_FuncCode.Focus();
			//ツリービュー（左上の項目欄）更新関数
			treeView_Upload();
		}

        /// <summary>
        /// ツリービューマウスクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ツリーノードクリックイベント</param>
        private void LET_treeView_FuncCode_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // A left click enables label editing only for User nodes, and shows grid column 5 only
            // for the error category.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (isUserDefinedNode(e.Node.Name))
                {
                    LET_treeView_FuncCode.LabelEdit = true;
                }
                else
                {
                    LET_treeView_FuncCode.LabelEdit = false;
                }

                if (isErrorNode(e.Node.Name))
                {
                    LET_dataGridView.Columns[5].Visible = true;
                }
                else
                {
                    LET_dataGridView.Columns[5].Visible = false;
                }
            }

            // A right click first selects the node under the mouse, so the menu commands act on
            // that node. User nodes get the rename and send menu, the error node gets the error
            // menu, and other nodes get no menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // マウスの下にあるノードを選択する
                LET_treeView_FuncCode.SelectedNode = e.Node;

                if (isUserDefinedNode(e.Node.Name))
                {
                    LET_treeView_FuncCode.LabelEdit = true;
                    LET_TreeView_MenuStrip.Show(Control.MousePosition);
                }
                else if (isErrorNode(e.Node.Name))
                {
                    // LabelEdit is left as it was for the error node, unlike the other two
                    // branches.
                    LET_TreeView_MenuStrip_Err.Show(Control.MousePosition);
                }
                else
                {
                    LET_treeView_FuncCode.LabelEdit = false;
                }
            }
        }

        private void NameChange_MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LET_treeView_FuncCode.SelectedNode != null)
            {
                LET_treeView_FuncCode.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Sends the rows currently visible in the grid to the inverter as the selected user
        /// definition. Only a level-2 User1 to User5 node under UserNode maps to a definition
        /// number; anything else leaves it at None and nothing is sent.
        /// </summary>
        private void SendUserDef_MToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = LET_treeView_FuncCode.SelectedNode;
            if (node == null)
            {
                return;
            }

            int user_no = (int)EnumUserDef.None;

            if (node.Level == 2)
            {
                if (node.Parent.Name == "UserNode")
                {
                    switch (node.Name)
                    {
                        case "User1":
                            user_no = (int)EnumUserDef.Define1;
                            break;
                        case "User2":
                            user_no = (int)EnumUserDef.Define2;
                            break;
                        case "User3":
                            user_no = (int)EnumUserDef.Define3;
                            break;
                        case "User4":
                            user_no = (int)EnumUserDef.Define4;
                            break;
                        case "User5":
                            user_no = (int)EnumUserDef.Define5;
                            break;
                    }
                }
            }

            if (user_no != (int)EnumUserDef.None)
            {
                // The node's display text, not its Name, is passed so the confirmation message
                // shows the user's own name for the definition.
                WriteUserDefToInverter(user_no, node.Text);
            }
        }

        /// <summary>
        /// Clears error flags in the collection, then recolours rows up to the collection size.
        /// Grid rows beyond the last function code are not touched.
        /// </summary>
        private void ErrClear_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            funcCodeCollection.clearError();

            int max = funcCodeCollection.getSizeAllFuncCode();

            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                if (max <= row.Index)
                {
                    break;
                }

                DataGridView_FontColorChange(row.Index);
            }
        }

        /// <summary>
        /// Recursively paints the selected node silver and every other node white, at all depths.
        /// </summary>
        private void repaintTreeNodeColor(TreeNodeCollection nodes)
        {
            foreach(TreeNode node in nodes)
            {
                node.BackColor = (node == LET_treeView_FuncCode.SelectedNode) ? Color.Silver  :Color.White;

                repaintTreeNodeColor(node.Nodes);
            }
        }

        private Boolean isUserDefinedNode(string nodeName)
        {
            switch (nodeName)
            {
                case "User1":
                    return true;
                case "User2":
                    return true;
                case "User3":
                    return true;
                case "User4":
                    return true;
                case "User5":
                    return true;
            }
            
            return false;
        }

        private Boolean isErrorNode(string nodeName)
        {
            if (nodeName == "InvErrNode")
            {
                return true;
            }
            return false;            
        }

        #endregion ====================== L E TreeView ======================

        #region ======================== L E DataGridView ========================

        /// <summary>
        /// Asks for confirmation, then collects column 1 of every visible row, in grid order, and
        /// writes that list in one call. The result is reported as an error or information dialog.
        /// </summary>
        private void WriteUserDefToInverter(int user_no, string user_name)
        {
            DialogResult result = Common.dispInfoOKCancel(string.Format(Resources.InfoMsg_Send_UserDefine_Confirmation, user_name));
            // Only Cancel stops the send; any other dialog result continues.
            if (result == DialogResult.Cancel)
            {
                return;
            }

            ArrayList code_list = new ArrayList();

            int i;
            string code;
            
            for (i = 0; i < LET_dataGridView.RowCount; ++i)
            {
                if (LET_dataGridView.Rows[i].Visible)
                {
                    code = LET_dataGridView.Rows[i].Cells[1].Value.ToString();
                    code_list.Add(code);
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            bool ret = funcCodeCollection.writeUserDefToInverter(code_list);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            if (!ret)
            {
                Common.dispError(Resources.WarnMsg_Send_UserDefine_NG);
            }
            else
            {
                Common.dispInfoOK(Resources.InfoMsg_Send_UserDefine_OK);
            }

            code_list.Clear();
            code_list = null;
        }

        /// <summary>
        /// True when the initial parses as an integer. For example, "5" gives true and "F" gives
        /// false.
        /// </summary>
        private bool isVG5Node(string initial)
        {
            int val;
            if (int.TryParse(initial, out val))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ファイル保存.
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        public void saveFileFnc(string fileName)
        {
            // Writes the collection as it stands. It does not first call FIT_CommentSet or
            // Set_UserDefineName the way the two save commands below do.
            funcCodeCollection.writeToFile(fileName);
        }
        #endregion ====================== L E DataGridView ======================

        #region ファイル保存(名前を付けて保存)
        /// <summary>
        /// Runs a Save As dialog and returns true only when the file was written without error. On
        /// success it records the file in the parent's recent list, in saveFilePath and in the
        /// SaveDirectory setting.
        /// </summary>
        public bool FileSaveToName()
        {
            int iii= 0;
            int writeRet = 0;
            bool return_value = false;
            string[] arry;
            SaveFileDialog tmp_Fsave = new SaveFileDialog();

            // ファンクションコードエディタのタイトルバー上では拡張子が付いているので削除しておく
            if (!(this.Text.Contains(".FN1") || this.Text.Contains(".CSV") || this.Text.Contains(".csv") || this.Text.Contains(".FNC") ))
            {
                tmp_Fsave.FileName = this.Text;
            }
            else
            {
                // The last four characters are removed whenever any listed extension appears
                // anywhere in the title. For example, "motor.FN1" becomes "motor".
                tmp_Fsave.FileName = this.Text.Remove(this.Text.Length - 4, 4);
            }

            String setDirectory = MainSetting.Default.SaveDirectory;
            // An empty setting falls back to the process's current directory.
            tmp_Fsave.InitialDirectory = (setDirectory != "") ? setDirectory : System.IO.Directory.GetCurrentDirectory();

            tmp_Fsave.Filter = Resources.SaveDlg_Filter_FuncCodeFile + "|*.FN1|" + Resources.SaveDlg_Filter_CSVFile + "|*.CSV"; 

			// FilterIndex プロパティをセット。ダイアログ表示時の表示フィルター
			tmp_Fsave.FilterIndex = 1;

			// RestoreDirectory プロパティをセット。ダイアログを閉じるときに前回のディレクトリを復元する
			tmp_Fsave.RestoreDirectory = true;
			tmp_Fsave.OverwritePrompt = true;
			tmp_Fsave.CheckPathExists = true;

			// このダイアログを表示する。「保存」がクリックされたら true を返す
			if (tmp_Fsave.ShowDialog() == DialogResult.OK)
			{

                // チェックボックスの状態(FileName1-CommentA～FileName2-CommentAまで)を保存する
                this.FIT_CommentSet();

                // Comments and user names are pushed into the collection before the write, so the
                // saved file holds what the form shows now.
                this.Set_UserDefineName();

                // 選択されたファイルの種類
                int tmp_file = tmp_Fsave.FilterIndex;

                switch (tmp_file)
                {
                    // ファイルを保存
                    case 1:
                        // The extension is checked case-insensitively and appended only when
                        // missing. For example, "data" becomes "data.FN1", and "data.fn1" is kept
                        // as typed.
                        if (!tmp_Fsave.FileName.ToUpper().Contains(".FN1"))
                        {
                            tmp_Fsave.FileName = tmp_Fsave.FileName + ".FN1";
                        }

                        writeRet = funcCodeCollection.writeToFile(tmp_Fsave.FileName);

                        break;

                    case 2:
                        if (!tmp_Fsave.FileName.ToUpper().Contains(".CSV"))
                        {
                            // For CSV the appended extension is lower case ".csv".
                            tmp_Fsave.FileName = tmp_Fsave.FileName + ".csv";
                        }

                        writeRet = funcCodeCollection.writeToFile(tmp_Fsave.FileName);

                        break;
                }

                if (writeRet != 0)
                {
                    Common.dispWarning(Resources.WarnMsg_FileSaveErr);
                    return false;
                }

                // 「最近使用したファイル」に追加する
                MainForm mForm = (MainForm)this.ParentForm;
                mForm.LatestFileSet(tmp_Fsave.FileName);

                saveFilePath = tmp_Fsave.FileName;
				
                iii =  0;
				string setDirectory2 = "";
                // Rebuilds the folder from every backslash-separated part except the last, keeping
                // a trailing backslash. For example, "C:\work\a.FN1" gives "C:\work\".
                arry = tmp_Fsave.FileName.ToString().Split('\\');
				while (iii < arry.Length-1)
				{
                    setDirectory2 = setDirectory2 + arry[iii] + "\\";
                    iii += 1;
				}
				MainSetting.Default.SaveDirectory = setDirectory2;

                return_value = true;
			}
            return return_value;
		}
		#endregion

         #region ファイルを上書き保存
        /// <summary>
        /// Overwrites filePath after pushing comments and user names into the collection. A nonzero
        /// write result shows a warning and nothing else.
        /// </summary>
        public void OverwriteSaveFuncCode(string filePath)
        {

            this.Text.ToString().Split('.');

	        // チェックボックスの状態(FileName1-CommentA～FileName2-CommentAまで)を保存する
	        this.FIT_CommentSet();

            this.Set_UserDefineName();
            int filterType =0;

            filterType = funcCodeCollection.writeToFile(filePath);

	        if(filterType != 0)
	        {
		        Common.dispWarning(Resources.WarnMsg_WriteOverFailure);
	        }

        }
        #endregion


        #region ----  Edit Command  ----

        /// <summary>
        /// Resets every selected row to its default value. It saves an undo entry first, then
        /// updates the displayed cell, model value, change marker and font colour. It does nothing
        /// without a current cell holding a value.
        /// </summary>
        private void Init_ToolStripMenuItem_Click(object sender, EventArgs e)
        {

	        //セルの存在チェック
	        if (ExistCell() == false)
	        {
		        return;
	        } 

            if (LET_dataGridView.CurrentCell.Value == null)
            {
                return;
            }

            int row = 0;
            // Rows 0 through grid_no are scanned, so grid_no must be a valid last row index.
            while (row < grid_no + 1)
            {
                WrapFuncCode st = funcCodeCollection.getFuncCode(row);
                if (LET_dataGridView.Rows[row].Selected)
                {
                    //Undoバッファに保存
                    LET_DataGridView_UndoSave(row, LET_dataGridView.Rows[row].Cells[3].Value.ToString(), st.getValue(), st.getChangeFlg(), st.getErrorFlg());
                    if (st.getEditTypeFlg() == 1)//コンボボックス表示なら選択状態
                    {
                        DataGridViewComboBoxCell combo = LET_dataGridView.Rows[row].Cells[3] as DataGridViewComboBoxCell;
                        string[] st1;
                        int j =0;
                        string tmp_str = LET_dataGridView.Rows[row].Cells[7].Value.ToString();
                        // Finds the combo item whose leading token, taken before ':' and then
                        // before the first space, equals column 7's text. For example, item "3 :
                        // Text" gives "3". If nothing matches, column 3 keeps its old display
                        // value while the model is still reset.
                        while (j < combo.Items.Count)
                        {
                            st1 = combo.Items[j].ToString().Split(':');
                            st1[0] = st1[0].Trim();
                            st1 = st1[0].Split(' ');
                            if (st1[0] == tmp_str)
                            {
                                LET_dataGridView.Rows[row].Cells[3].Value = combo.Items[j].ToString();
                                break;
                            }
                            j += 1;
                        }
                    }
                    else
                    {
                        LET_dataGridView.Rows[row].Cells[3].Value = LET_dataGridView.Rows[row].Cells[7].Value;
                    }
                    string[] setStr = LET_dataGridView.Rows[row].Cells[3].Value.ToString().Split(' ');
                    // The model is reset from getDefaltValue, not from the text shown in column 3.
                    st.setValue(st.getDefaltValue());
                    DataGridView_ChangeAsterisk(row, st.getValue(), st.getDefaltValue());
                    //フォントカラー更新
                    DataGridView_FontColorChange(row);

                    // 主に値編集Function、最大周波数(fH)、最高周波数(uL)、基底周波数(u4)が変更
                    // されるとその他関連するFunctionにも反映する必要がある
                    if (st.IsKwHpTriggerCode())
                    {
                        UpdateAllFuncCodeDataGridView(st.getCode());
                    }
                }
                row += 1;
            }
		    	

        }
        #endregion ー  Edit Command  ー

        #region ---ユーザー定義--

        /// <summary>
        /// Each User item passes an AND mask used when the item is checked and an OR bit used when
        /// it is not. For User4 and User5 the AND mask is the complement of the bit: 0xF7 clears
        /// 0x08 and 0xEF clears 0x10.
        /// </summary>
        private void User1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserDefList(User1ToolStripMenuItem.Checked, MASK_OR_SEARCH_RADIO_BUTTON, 0x01);
        }

        private void User2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserDefList(User2ToolStripMenuItem.Checked, MASK_BIG_SMALL_NOT_DISTINCTION, 0x02);
        }

        private void User3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserDefList(User3ToolStripMenuItem.Checked, MASK_FULL_HALF_NOT_DISTINCTION, 0x04);
        }

        private void User4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserDefList(User4ToolStripMenuItem.Checked, 0xF7, 0x08);
        }

        private void User5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserDefList(User5ToolStripMenuItem.Checked, 0xEF, 0x10);
        }

        /// <summary>
        /// Clears every user definition bit for rows whose column 0 cell is selected. If a node
        /// whose name starts with 'U' is selected, the grid is then refiltered.
        /// </summary>
        private void UserReleaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ExistCell())
            {
                return;
            }

            int row = 0;
            while (row < grid_no + 1)
            {
                if (LET_dataGridView.Rows[row].Cells[0].Selected)
                {
                    funcCodeCollection.getFuncCode(row).setUserDefineBitArray(0x0);
                }
                row += 1;
            }

            if (LET_treeView_FuncCode.SelectedNode.Name.ToString()[0] == 'U')
            {
                // The event arguments are passed as null; LET_treeView_AfterSelect reads the
                // tree's selected node directly.
                LET_treeView_AfterSelect(sender, null);
            }
        }

        /// <summary>
        /// For each selected row, ANDs the bit array with defBit when itemChecked is true,
        /// otherwise ORs in undefBit. For example, 0x1F &amp; 0xF7 gives 0x17, and 0x00 | 0x08
        /// gives 0x08.
        /// </summary>
        private void SetUserDefList(bool itemChecked, byte defBit, byte undefBit)
        {
            if (!ExistCell())
            {
                return;
            }

            int row = 0;
            while (row < grid_no + 1)
            {
                WrapFuncCode st = funcCodeCollection.getFuncCode(row);
                if (LET_dataGridView.Rows[row].Selected)
                {
                    if (itemChecked)
                    {
                        st.setUserDefineBitArray((byte)(st.getUserDefineBitArray() & defBit));
                    }
                    else
                    {
                        st.setUserDefineBitArray((byte)(st.getUserDefineBitArray() | undefBit));
                    }
                }
                row += 1;
            }

            // Only nodes whose names start with 'U' are reselected, because those are the views
            // that depend on the user definition bits.
            if (LET_treeView_FuncCode.SelectedNode.Name.ToString()[0] == 'U')
            {
                TreeNode selectNode = LET_treeView_FuncCode.SelectedNode;
                // Assigning the same node again would not change the selection. Clearing it first
                // makes the reassignment a real selection change.
                LET_treeView_FuncCode.SelectedNode = null; //Here,Null is required to update the tree.
                LET_treeView_FuncCode.SelectedNode = selectNode;
            }

        }
        #endregion ------ユーザー定義--------




        #region ----  Filter  ----

        /// <summary>
        /// Shows rows whose initial equals codeStr and whose communication flag is not 1, within
        /// the display rules of the active secret tier. It returns the first shown row's index, or
        /// -1.
        /// </summary>
        private int FilterFunctionGroupCode(string codeStr)
        {
	        int count = 0;
	        int retIndex = -1;
	        bool flg = false;

	        //社内確認時
	        if (isDecodeSecretCode2())
	        {
		        // With the second decode level on, rows that have either flag nonzero are tested.
		        // Rows that fail are not hidden here, so they keep the state set earlier.
		        count = 0;
                while(count <= grid_no)
		        {
                    WrapFuncCode st = funcCodeCollection.getFuncCode(count);
			        if(st.getDispFlg() != 0 || st.getSecret() != 0){
				        ViewRowByNormalCode(count, codeStr, ref flg, ref retIndex);
			        }
			        count += 1;
		        }
	        }
	        //シークレット
	        else if (isDecodeSecretCode1())
	        {
		        // With only the first decode level on, secret-1 rows and displayed non-secret rows
		        // are tested. All other rows are hidden.
		        count = 0;
                while(count <= grid_no)
		        {
                    WrapFuncCode st = funcCodeCollection.getFuncCode(count);
			        if(st.getSecret() == 1 || (st.getDispFlg() == 1 && st.getSecret() == 0) ){
				        ViewRowByNormalCode(count, codeStr, ref flg, ref retIndex);
			        }else{
				        LET_dataGridView.Rows[count].Visible = false;
			        }
			        count += 1;
		        }
	        }
	        //通常
	        else
	        {
		        // In the normal tier, only displayed, non-secret rows can appear.
		        count = 0;
                while(count <= grid_no)
		        {
                    WrapFuncCode st = funcCodeCollection.getFuncCode(count);
			        if(st.getDispFlg() == 1 && st.getSecret() == 0){
				        ViewRowByNormalCode(count, codeStr, ref flg, ref retIndex);
			        }else{
				       LET_dataGridView.Rows[count].Visible = false;
			        }
			        count += 1;
		        }
	        }
	        return retIndex;
        }

        /// <summary>
        /// Shows a row when its initial matches and its communication flag is not 1, otherwise
        /// hides it. This keeps communication codes out of the group views.
        /// </summary>
        private void ViewRowByNormalCode(int count ,string codeStr ,ref bool flg ,ref int ret)
        { 
            String tmpStr = funcCodeCollection.getFuncCode(count).getInitial();
	        if(tmpStr == codeStr && funcCodeCollection.getFuncCode(count).getCommunicationFlg() != 1)
	        {
		        ViewRow(count, ref flg, ref ret);
	        }else
	        {
               LET_dataGridView.Rows[count].Visible = false;
	        }
        }

        /// <summary>
        /// flg makes ret hold only the first row shown. Later calls keep that index.
        /// </summary>
        private void ViewRow(int count, ref bool flg, ref int ret)
        { 
           LET_dataGridView.Rows[count].Visible = true;
	        if(!flg)
	        {
		        flg = true;
		        ret = count;
	        }
        }


        /// <summary>
        /// Secret level 0 is always shown, level 1 needs either decode level, and level 2 needs the
        /// second. Any other level throws ArgumentException, which reaches the calling filter.
        /// </summary>
        private bool IsDispSecret(WrapFuncCode st)
        {
            switch (st.getSecret())
            {
                case 0:
                    return true;

                case 1:
                    return isDecodeSecretCode1() || isDecodeSecretCode2();

                case 2:
                    return isDecodeSecretCode2();
            }
            throw new ArgumentException();
        }

        /// <summary>
        /// Shows only rows whose communication flag is 1, whose display flag is on, which
        /// IsDispSecret allows, and whose initial equals codeStr. Every other row is hidden, and
        /// the first shown index is returned.
        /// </summary>
        private int FilterFunctionCommCode(string codeStr)
        {
	        int count = 0;
	        int retIndex = -1;
	        bool flg = false;

	        count = 0;
            while(count <= grid_no)
	        {
                WrapFuncCode st = funcCodeCollection.getFuncCode(count);
		       if (st.getCommunicationFlg() != 1) {  //通信フラグが設定されていない場合、パス
                   LET_dataGridView.Rows[count].Visible = false;
		        }
		        else if(st.getDispFlg() == 0){//設定表示(Disp_Flg)がオフなら非表示
                   LET_dataGridView.Rows[count].Visible = false;
		        }
		        else if (!IsDispSecret(funcCodeCollection.getFuncCode(count))) // 表示フラグONでも条件によっては非表示
                {   
                   LET_dataGridView.Rows[count].Visible = false;
		        }else{
                   String tmpStr = funcCodeCollection.getFuncCode(count).getInitial();
			        if(tmpStr == codeStr){
				        ViewRow(count, ref  flg, ref  retIndex);
			        }else{
                       LET_dataGridView.Rows[count].Visible = false;
			        }
		        }
		        count = count + 1;
	        }
	        return retIndex;
        }

        /// <summary>
        /// Hides everything, then shows each row that passes the active secret tier's rule. Rows
        /// past the collection size stay hidden. It always returns 0, so treeView_Upload scrolls to
        /// the top.
        /// </summary>
        private int FilterAllList()
        {
	        int sizeAllFuncCode = funcCodeCollection.getSizeAllFuncCode();

	        bool secretCheck = isDecodeSecretCode2();
	        bool comp = isDecodeSecretCode1();

            funcCodeCollection.getVGModel(CODE_VG_MODE);
	        FilterAllInvisible();

            foreach (DataGridViewRow row in LET_dataGridView.Rows)
		    {
			    // Grid rows beyond the last function code are hidden, so getFuncCode is never
			    // asked for an index that does not exist.
			    if(row.Index >= sizeAllFuncCode)
			    {
				    row.Visible = false;
			    }
			    else
			    {
                    WrapFuncCode st = funcCodeCollection.getFuncCode(row.Index);

                    //社内確認時
                    if (isDecodeSecretCode2())
                    {
                        if (st.getDispFlg() != 0 || st.getSecret() != 0)
                        {
                            row.Visible = true;
                        }
                    }
                    //シークレット
                    else if (isDecodeSecretCode1())
                    {
                        if (st.getSecret() == 1 || (st.getDispFlg() == 1 && st.getSecret() == 0))
                        {
                            row.Visible = true;
                        }
                    }
                    else if (st.getDispFlg() == 1 && st.getSecret() == 0)
                    {
                        row.Visible = true;
                    }
			    }
		    }
            return 0;
        }

        /// <summary>
        /// Shows every non-communication row allowed by the active secret tier, after hiding all
        /// rows. It returns the first shown index, or -1 if none qualifies.
        /// </summary>
        private int FilterGroupList()
        {
	        int count = 0;
            int retIndex = -1;
            bool flg = false;

            FilterAllInvisible();

	        count = 0;
            funcCodeCollection.getVGModel(CODE_VG_MODE);
            //社内確認時
	        if (isDecodeSecretCode2())
	        {
		        while( count < grid_no + 1 )
		        {
                    WrapFuncCode  st = funcCodeCollection.getFuncCode(count);
			        if(st.getDispFlg() != 0 || st.getSecret() != 0){
				        if (st.getCommunicationFlg() != 1) {
					        ViewRow(count, ref  flg, ref  retIndex);
				        }
			        }
			        count += 1;
		        }
	        }
	        //シークレット
	        else if (isDecodeSecretCode1())
	        {
		        while( count < grid_no + 1 )
		        {
                    WrapFuncCode st = funcCodeCollection.getFuncCode(count);
			        if(st.getSecret() == 1 || (st.getDispFlg() == 1 && st.getSecret() == 0)){
				        if (st.getCommunicationFlg() != 1) {
					        ViewRow(count, ref flg, ref retIndex);
				        }
			        }
			        count += 1;
		        }
	        }
	        //通常
	        else
	        {
		        while( count < grid_no + 1 )
		        {
                    WrapFuncCode st = funcCodeCollection.getFuncCode(count);
			        if(st.getDispFlg() == 1 && st.getSecret() == 0)
			        {
				        if (st.getCommunicationFlg() != 1) {
					        ViewRow(count, ref flg, ref retIndex);
				        }
			        }
			        count += 1;
		        }
	        }
	       return retIndex;
        }

        #endregion ----  Filter  ----
	}
}
