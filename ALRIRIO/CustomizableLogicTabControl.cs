/*
 * Manages the editor's tab pages, keeping a dictionary from tree nodes to their pages that is
 * separate from TabPages. A page stays registered after it is closed (removed from TabPages), so
 * OpenProgram can show it again, and bulk settings, queries, XML and checks run over registered
 * pages whether open or closed. Pages enter the dictionary through CreateProgramPage,
 * CreateFunctionBlockTabPage or LinkMasterFbTabPage, and each registration subscribes to the
 * page's UIMaskChange, which is re-raised as this control's UIMaskChange. Key input, zoom and
 * deactivation go only to the selected page. Pages leave the dictionary and are disposed through
 * DeleteProgram, Clear or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイザブルロジックのフォームで使用するTabControl用のクラスです。
    /// </summary>
	public class CustomizableLogicTabControl : System.Windows.Forms.TabControl, ICustomizableLogicKeyInputControl
	{
		#region Variables
		//タグ文字列定義
		public const string XML_TAG_TABS		= "Tabs";

        /// <summary>
        /// Same shape as EventHandler. It is the type of this control's own UIMaskChange event and
        /// is distinct from the page's CustomizableLogicTabPage.UIMaskChangeEventHandler, so the
        /// page event is relayed through tabPage_UIMaskChanged rather than passed straight on.
        /// </summary>
        public delegate void UIMaskChangeEventHandler(object sender, EventArgs e); 

        /// <summary>
        /// TreeNodeに対するタブのペアを記録したDictionaryです。
        /// </summary>
		private Dictionary<CustomizableLogicTreeNode, CustomizableLogicTabPage> m_tabPageDictionary = new Dictionary<CustomizableLogicTreeNode,CustomizableLogicTabPage>();

		/// <summary>
		/// InitializeComponent creates no designer components, so this stays null unless assigned
		/// elsewhere in the class; Dispose checks it for null before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		#region プロパティ
        [System.ComponentModel.Browsable(false)]
        public CustomizableLogicForm CustomizableLogicForm
        {
            get 
            {
                // Found by searching the parent chain on every read rather than cached, so it
                // follows the control if it is moved to another parent.
                return CommonParts.ControlFunc.FindParentControl<CustomizableLogicForm>(this);
            }
        }

        /// <summary>
        /// 現在選択しているタブページを取得します。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public CustomizableLogicTabPage SelectedCustomizableLogicTabPage
        {
            get
            {
                // Both checks are needed because SelectedIndex is -1 when no tab is selected. The
                // result is also null when the selected page is a plain TabPage, because of the
                // 'as' cast.
                if (TabPages.Count < 1 || SelectedIndex < 0)
                {
                    return null;
                }
                return TabPages[SelectedIndex] as CustomizableLogicTabPage;
            }
        }

        /// <summary>
        /// 表示倍率を取得します。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int DisplayScale
        {
            get
            {
                if(SelectedCustomizableLogicTabPage == null)
                {
                    // 100 is the scale reported when no page is selected.
                    return 100;
                }
                return SelectedCustomizableLogicTabPage.DisplayScale;
            }
        }

        /// <summary>
        /// グリッド線表示の切り替えが可能か否か。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool CanChangeGridLine
        {
            get 
            {
                // Toggling grid lines only needs some page to be selected; it does not depend on
                // that page's state.
                return (SelectedCustomizableLogicTabPage != null);
            }
        }

        /// <summary>
        /// 拡大が可能か否か。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool CanExpansionScale
        {
            get
            {
                if (SelectedCustomizableLogicTabPage == null)
                {
                    return false;
                }
                return SelectedCustomizableLogicTabPage.CanExpansionScale;
            }
        }

        /// <summary>
        /// 縮小が可能か否か。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool CanReductionScale
        {
            get
            {
                if (SelectedCustomizableLogicTabPage == null)
                {
                    return false;
                }
                return SelectedCustomizableLogicTabPage.CanReductionScale;
            }
        }

        /// <summary>
        /// 元に戻すが可能か否か。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool CanResetScale
        {
            get
            {
                if (SelectedCustomizableLogicTabPage == null)
                {
                    return false; 
                }
                return SelectedCustomizableLogicTabPage.CanResetScale;
            }
        }

        /// <summary>
        /// 機能コード設定が可能か否か。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool CanAssignFunctionCode
        {
            get
            {
                // いずれかのタブページで機能コード設定ありの場合、trueを返す。
                foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
                {
                    // Any-of across every registered page, including closed ones; false when
                    // nothing is registered.
                    if (tabPage.CanAssignFunctionCode)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// ステップ番号の自動付与が可能か否か。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool CanAssignStepNo
        {
            get
            {
                foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
                {
                    // Same any-of rule as CanAssignFunctionCode: one registered page, open or
                    // closed, is enough.
                    if (tabPage.CanAssignStepNo)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 全てのタブページの保存がされているかどうか。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsSaved
        {
            get 
            {
                foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
                {
                    // All-of across registered pages, so a closed but unsaved page still makes
                    // this false; it is true when no page is registered.
                    if (!tabPage.IsSaved)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 全てのタブページの割り付けがされているかどうか。
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsAssigned
        {
            get 
            {
                foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
                {
                    // Same all-of rule as IsSaved; it is true when the dictionary is empty.
                    if (!tabPage.IsAssigned)
                    {
                        return false;
                    }
                }
                return true;
            }
        }
		#endregion

		public CustomizableLogicTabControl()
		{
			InitializeComponent();
        }

		//リソースの解放
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

            // This part runs whatever the value of disposing. Pages are taken off the control
            // before they are disposed, and closed pages are disposed too because the loop walks
            // the dictionary.
            TabPages.Clear();

            foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
            {
                tabPage.Dispose();
            }
            m_tabPageDictionary.Clear();
            // After Dispose the dictionary is null, so any member that reads m_tabPageDictionary
            // throws NullReferenceException if it is used on a disposed control.
            m_tabPageDictionary = null;
			
            base.Dispose( disposing );
		}

        #region Custom event
        /// <summary>
        /// UIのマスクレベルが変更されたときに発生します。
        /// </summary>
        public event UIMaskChangeEventHandler UIMaskChange;
        protected virtual void OnUIMaskChanged(EventArgs e)
        {
            if (UIMaskChange != null)
            {
                // Raised with this control as sender, so subscribers do not see which page changed
                // its mask.
                UIMaskChange(this, e);
            }
        }
        #endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            this.ResumeLayout(false);
		}
		#endregion

        #region Key-Inputインターフェース実装
        /// <summary>
        /// マウスイベントの登録
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            switch (e.Button)
            {
                // A right click on a tab header selects that tab before base.OnMouseDown runs, so
                // MouseDown subscribers already see the clicked tab as selected.
                case MouseButtons.Right:
                    //カーソルのある位置のタブページを選択状態にする
                    int _selectTab = HitTest(e.Location, false);
                    // HitTest returns -1 when the click is not on a tab header, for example on the
                    // page body, and the selection then stays as it was.
                    if (_selectTab >= 0)
                    {
                        SelectedIndex = _selectTab;
                    }
                    break;
            }

            base.OnMouseDown(e);
        }
        #endregion

        /// <summary>
        /// タブページが追加されたとき、表示状態を更新します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Only custom pages trigger the update, so the control hides itself when its last page
            // is removed and shows again when one is added.
            if (e.Control is CustomizableLogicTabPage)
            {
                UpdateVisible();
            }
            base.OnControlAdded(e);
        }

        /// <summary>
        /// タブページが削除されたとき、表示状態を更新します。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (e.Control is CustomizableLogicTabPage)
            {
                UpdateVisible();
            }
            base.OnControlRemoved(e);
        }

		#region public
        /// <summary>
        /// 全てのタブページを削除します。
        /// </summary>
        public void Clear()
        {
            // Pages leave TabPages first, then every registered page, closed ones included, is
            // unsubscribed and disposed. The dictionary is emptied only after the loop, because
            // removing entries during the foreach would throw.
            TabPages.Clear();
            foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
            {
                tabPage.UIMaskChange -= new CustomizableLogicTabPage.UIMaskChangeEventHandler(tabPage_UIMaskChanged);
                tabPage.Dispose();
            }
            m_tabPageDictionary.Clear();
        }

        /// <summary>
        /// 指定した位置にあるタブのインデックスを取得します。見つからない場合は-1を返します。
        /// </summary>
        /// <param name="point"></param>
        /// <param name="bScreenPoint">スクリーン座標の場合true</param>
        /// <returns></returns>
        public int HitTest(System.Drawing.Point point, bool bScreenPoint)
        {
            if (bScreenPoint)
            {
                // GetTabRect returns client coordinates, so a screen point must be converted first
                // or the comparison would be off by the control's screen offset.
                point = this.PointToClient(point);
            }
            for (int nIndex = 0; nIndex < TabPages.Count; nIndex++)
            {
                // Returns the first header that contains the point; for example, a point on the
                // third header returns 2.
                if (GetTabRect(nIndex).Contains(point))
                {
                    return nIndex;
                }
            }
            return -1;
        }

        public bool SendCmdKey(ref Message msg, Keys keyData)
        {
            // False means the key was not handled, which is what callers get when no page is
            // selected.
            bool bRet = false;

            if (SelectedCustomizableLogicTabPage != null)
            {
                bRet = SelectedCustomizableLogicTabPage.SendCmdKey(ref msg, keyData);
            }

            return bRet;
        }

        public void SendKeyEvent(KeyEventArgs e) 
        {
            if (SelectedCustomizableLogicTabPage != null)
            {
                SelectedCustomizableLogicTabPage.SendKeyEvent(e);
            }
        }

        /// <summary>
        /// 不活性化します。
        /// </summary>
        public void Deactivate()
        {
            if (SelectedCustomizableLogicTabPage != null)
            {
                SelectedCustomizableLogicTabPage.Deactivate();
            }
        }

        /// <summary>
        /// 接点等の部品番号を再付番する。
        /// </summary>
		public void RenumberLayoutControlId()
		{
            // The global ID counters restart before the loop, so numbering begins afresh and
            // carries on across pages in the dictionary's enumeration order instead of restarting
            // per page.
            CustomizableLogicGlobal.SymbolId.Reset();
            CustomizableLogicGlobal.LineId.Reset();

			foreach(CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
			{
				tabPage.RenumberLayoutControlId();
			}
		}

        /// <summary>
        /// プログラムページを作成します。
        /// </summary>
        /// <param name="tvnNode"></param>
        /// <returns></returns>
        public CustomizableLogicProgramTabPage CreateProgramPage(CustomizableLogicProgramNode tvnNode)
        {
            // The page is registered under its own node but is not added to TabPages; OpenProgram
            // adds it later.
            CustomizableLogicProgramTabPage tabResult = new CustomizableLogicProgramTabPage(tvnNode, this);
            RegisterTabPage(tabResult);
            return tabResult;
        }

        /// <summary>
        /// ファンクションブロックを追加します。
        /// </summary>
        /// <param name="tvnFunctionBlock"></param>
        /// <returns></returns>
        public CustomizableLogicFunctionBlockTabPage CreateFunctionBlockTabPage(CustomizableLogicFunctionBlockNode tvnFunctionBlock, CustomizableLogicFunctionBlockInfo fbInfo)
        {
            // Registered the same way as a program page: under the page's own node and not yet
            // shown.
            var tabResult = new CustomizableLogicFunctionBlockTabPage(tvnFunctionBlock, this, fbInfo);
            RegisterTabPage(tabResult);
            return tabResult;
        }

        /// <summary>
        /// FB作成と同時にFBタブページにリンクする
        /// </summary>
        /// <param name="tvnNode"></param>
        /// <param name="tabPage"></param>
        public void LinkMasterFbTabPage(CustomizableLogicFunctionBlockNode tvnNode, CustomizableLogicTabPage tabPage)
        {
            // Registers an existing page under another node, so several nodes can map to one page.
            // This is why DeleteProgram disposes a page only when no other node still refers to
            // it. Each link adds another UIMaskChange subscription.
            RegisterTabPage(tvnNode, tabPage);
        }

        /// <summary>
        /// プログラムを開きます。開いたタブページを返します。
        /// </summary>
        /// <param name="tvnNode"></param>
        /// <returns></returns>
        public CustomizableLogicTabPage OpenProgram(CustomizableLogicTreeNode tvnNode, bool bShowGridLine, int nGridLineInterval)
        {
            CustomizableLogicTabPage tabResult = null;
            // An unregistered node returns null and changes nothing; only pages created earlier
            // through the Create methods or a link can be opened.
            if (m_tabPageDictionary.ContainsKey(tvnNode))
            {
                tabResult = m_tabPageDictionary[tvnNode];
                if (!TabPages.Contains(tabResult))
                {
                    //タブページ開き上限以下の場合、開く
                    if(TabPages.Count < CustomizableLogicIni.LAYOUT.MaxTab)
                    {
                        TabPages.Add(tabResult);
                    }
                    else
                    {
                        string strMsg = string.Format(CustomizableLogicResources.TabPage_MaxNumOver_Format, CustomizableLogicIni.LAYOUT.MaxTab + 1);
                        Common.dispWarning(strMsg);
                        return tabResult;
                    }
                }
            }
            if (tabResult != null)
            {
                // The grid setting is applied on every open, including when the page was already
                // visible. The tab is then selected and the tree node selected as well, keeping
                // the tree and the tabs in step.
                tabResult.ShowGridLine(bShowGridLine, nGridLineInterval);
                SelectedTab = tabResult;
                tvnNode.Select();
            }
            return tabResult;
        }

        public void OpenProgram(CustomizableLogicTreeNode tvnNode)
        {
            // This overload passes the request to the parent form's OpenProgram, which holds the
            // grid settings the other overload needs. It does nothing when the control is not
            // hosted in a form.
            CustomizableLogicForm form = CustomizableLogicFunc.FindParentForm(this);
            if (form != null)
            {
                form.OpenProgram(tvnNode);
            }
        }

        /// <summary>
        /// 特定のファイル属性、ノードを取得する
        /// </summary>
        /// <param name="strNodeGuid"></param>
        /// <param name="strRelativePath"></param>
        /// <returns></returns>
        public CustomizableLogicTreeNode FindTreeNode(string strNodeGuid, string strRelativePath)
        {
            // Only registered nodes are searched, and both the GUID and the path must match. The
            // first match in enumeration order is returned, or null when nothing matches.
            foreach (CustomizableLogicTreeNode tvnNode in m_tabPageDictionary.Keys)
            {
                if (tvnNode.OperationGuid == strNodeGuid && tvnNode.RelativePath == strRelativePath)
                {
                    return tvnNode;
                }
            }
            return null;
        }

        /// <summary>
        /// ごみ箱以外のノードを探索
        /// </summary>
        /// <param name="strRelativePath"></param>
        /// <returns></returns>
        public CustomizableLogicTreeNode FindTreeNode(string strRelativePath)
        {
            // Limits the search to nodes whose OperationGuid equals
            // CustomizableLogicGlobal.TreeOperationGuid.
            return FindTreeNode(CustomizableLogicGlobal.TreeOperationGuid, strRelativePath);
        }

        /// <summary>
        /// テンプレートのFBMノードを取得する
        /// </summary>
        /// <param name="strMasterGuid"></param>
        /// <returns></returns>
        public CustomizableLogicMasterFbNode FindMasterFbTemplateNode(string strMasterGuid)
        {
            // Only registered master FB nodes are searched, and the first template whose
            // MasterGuid matches is returned.
            foreach (CustomizableLogicMasterFbNode fbm in GetNodeList<CustomizableLogicMasterFbNode>())
            {
                if (fbm.IsTemplate && fbm.FunctionBlockInfo.MasterGuid == strMasterGuid)
                {
                    return fbm;
                }
            }
            return null;
        }

        /// <summary>
        /// FBM制御キーとノード参照関係の更新
        /// </summary>
        public void UpdateMasterFbControlAndNodeReference()
        {
            foreach (CustomizableLogicMasterFbNode masterFbNode in GetNodeList<CustomizableLogicMasterFbNode>())
            {
                // The indexer cannot miss because GetNodeList yields only dictionary keys. Pages
                // that are not function block pages are skipped.
                if (masterFbNode.IsTemplate
                    && m_tabPageDictionary[masterFbNode] is CustomizableLogicFunctionBlockTabPage)
                {
                    (m_tabPageDictionary[masterFbNode] as CustomizableLogicFunctionBlockTabPage).UpdateMasterFbControlAndNodeReference();
                }
            }
        }

        /// <summary>
        /// プログラムを削除します。
        /// </summary>
        /// <param name="tvnNode"></param>
        public void DeleteProgram(CustomizableLogicTreeNode tvnNode)
        {
            if (m_tabPageDictionary.ContainsKey(tvnNode))
            {
                CustomizableLogicTabPage tabPage = m_tabPageDictionary[tvnNode];
                // The order matters. The page is hidden, its function block controls are released,
                // the entry is removed, and the one subscription added by this registration is
                // taken away. The page is disposed only if no other linked node still maps to it.
                TabPages.Remove(tabPage);

                //ファンクションブロック（シンボル、接続記号、線、コメント）のインスタンスを解放
                m_tabPageDictionary[tvnNode].DeleteAllFunctionBlockControl();

                m_tabPageDictionary.Remove(tvnNode);
                tabPage.UIMaskChange -= new CustomizableLogicTabPage.UIMaskChangeEventHandler(tabPage_UIMaskChanged);
                if (!m_tabPageDictionary.ContainsValue(tabPage))
                {
                    tabPage.Dispose();
                }
            }
        }

        /// <summary>
        /// 現在選択しているプログラムを閉じます。
        /// </summary>
        public void CloseSelectedProgram()
        {
            if (SelectedCustomizableLogicTabPage != null)
            {
                // Closing only removes the page from TabPages. It stays registered and undisposed,
                // so OpenProgram can show it again with its content intact.
                TabPages.Remove(SelectedCustomizableLogicTabPage);
            }
        }

        /// <summary>
        /// ファンクションブロックコントロールを取得します。
        /// </summary>
        /// <param name="strFunctionBlockName"></param>
        /// <returns></returns>
        public CustomizableLogicFunctionBlockControl FindFunctionBlockControl(string strFunctionBlockName)
        {
            CustomizableLogicFunctionBlockControl flcFunctionBlock = null;
            foreach (CustomizableLogicTreeNode tvnNode in m_tabPageDictionary.Keys)
            {
                // Closed pages are searched too. The search stops at the first page that returns a
                // control, so the result is null when no page has that name.
                flcFunctionBlock = m_tabPageDictionary[tvnNode].FindFunctionBlockControl(strFunctionBlockName);
                if (flcFunctionBlock != null)
                {
                    break;
                }
            }
            return flcFunctionBlock;
        }

        /// <summary>
        /// 破線を表示します。
        /// </summary>
        /// <param name="bShow"></param>
        public void ShowGridLine(bool bShow, int nInterval)
        {
            foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
            {
                // Applied to closed pages too, so a page opened later already has the current grid
                // setting.
                tabPage.ShowGridLine(bShow, nInterval);
            }
        }

        /// <summary>
        /// 指定した倍率で表示します。
        /// </summary>
        /// <param name="nScale"></param>
        public void IncrementScale(int nScale)
        {
            if (SelectedCustomizableLogicTabPage != null)
            {
                // The value goes to the selected page's IncrementScale; nothing happens when no
                // page is selected.
                SelectedCustomizableLogicTabPage.IncrementScale(nScale);
            }
        }

        /// <summary>
        /// 全てのレイアウトを編集可能／不可能に設定します。
        /// </summary>
        /// <param name="bEditable"></param>
        public void SetEditable(bool bEditable)
        {
            // Applied to every registered page, so closed pages also take the editable state when
            // reopened.
            foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
            {
                tabPage.SetEditable(bEditable);
            }
        }

        /// <summary>
        /// 領域を指定して全てのレイアウトにフラグを設定します。
        /// </summary>
        /// <param name="eFlag"></param>
        /// <param name="bValue"></param>
        public void SetLayoutFlag(CustomizableLogicDef.LayoutFlags eFlag, bool bValue)
        {
            foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
            {
                tabPage.SetLayoutFlag(eFlag, bValue);
            }
        }

        /// <summary>
        /// 座標比較を行います。
        /// </summary>
        /// <param name="strTab"></param>
        /// <param name="symbolControl"></param>
        /// <param name="lineConnector"></param>
        public void CoordinateSet(string strTab, CustomizableLogicSymbolControl symbolControl, CustomizableLogicLineConnector lineConnector)
        {
            // Acts only when the selected page's Text equals strTab; otherwise the call does
            // nothing.
            if (this.SelectedCustomizableLogicTabPage != null && SelectedCustomizableLogicTabPage.Text == strTab)
            {
                SelectedCustomizableLogicTabPage.CoordinateSet(symbolControl, lineConnector);
            }
        }

        /// <summary>
        /// 選択中のタブページを独立させます.
        /// </summary>
        public void IsolateSelectedTabPage(Form frmParent)
        {
            if (SelectedCustomizableLogicTabPage != null)
            {
                // An MDI child's location is in its MDI client's coordinates.
                System.Drawing.Point location = this.PointToScreen(System.Drawing.Point.Empty);
                // The page gets this control's current size and its top-left position, converted
                // for MDI as the comment above describes. Afterwards it is removed from TabPages
                // but stays registered.
                SelectedCustomizableLogicTabPage.IsolateTabPage(frmParent, (frmParent.MdiParent != null) ? frmParent.Parent.PointToClient(location) : location, this.Size);
                TabPages.Remove(SelectedCustomizableLogicTabPage);
            }
        }

        /// <summary>
        /// シンボル比較結果を表示します。
        /// </summary>
        public void ShowSymbolCompareResult()
        {
            foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
            {
                // Only pages flagged as online monitor targets show the compare result.
                if (tabPage.IsOnlineMonitorTarget)
                {
                    tabPage.ShowSymbolCompareResult();
                }
            }
        }
        #endregion

		#region XML
        /// <summary>
        /// ノードに対するタブページを登録します。
        /// </summary>
        /// <param name="tvnNode"></param>
        /// <param name="tabPage"></param>
		private void RegisterTabPage(CustomizableLogicTreeNode tvnNode, CustomizableLogicTabPage tabPage)
		{
            // Indexer assignment rather than Add, so registering a node twice replaces its page
            // instead of throwing.
            tabPage.UIMaskChange += new CustomizableLogicTabPage.UIMaskChangeEventHandler(tabPage_UIMaskChanged);

			m_tabPageDictionary[tvnNode] = tabPage;
		}

		private void RegisterTabPage(CustomizableLogicTabPage tabPage)
		{
			RegisterTabPage(tabPage.CustomizableLogicTreeNode, tabPage);
		}

        private CustomizableLogicTabPage FindProgram(CustomizableLogicTreeNode tvnNode, bool bOpenOnly)
        {
            // The non-generic IEnumerable lets one loop cover either the open tabs or every
            // registered page. The pages in TabPages that are not custom pages are skipped by the
            // type test below.
            System.Collections.IEnumerable loopList = bOpenOnly ? (System.Collections.IEnumerable)TabPages : m_tabPageDictionary.Values;
            foreach (TabPage tabPage in loopList)
            {
                if (tabPage is CustomizableLogicTabPage && (tabPage as CustomizableLogicTabPage).CustomizableLogicTreeNode == tvnNode)
                {
                    return tabPage as CustomizableLogicTabPage;
                }
            }
            return null;
        }

        /// <summary>
        /// XMLからシンボル、その他レイアウト情報を読み取り シンボルリストを作成する関数
        /// </summary>
        /// <param name="xmlReader"></param>
        private void ReadTabXml(XmlReader xmlReader)
        {
            CustomizableLogicTabPage tabPage = GetTabPageFromXml(xmlReader);
            // A Tab element that cannot be matched to a registered page is not read here.
            if (tabPage != null)
            {
                tabPage.ReadXml(xmlReader);
            }
        }

        /// <summary>
        /// XMLからタブページを特定します。
        /// </summary>
        /// <param name="xmlReader"></param>
        /// <returns></returns>
        private CustomizableLogicTabPage GetTabPageFromXml(XmlReader xmlReader)
        {
            CustomizableLogicTabPage tabPage = null;
            // The page is resolved from the path through FindTreeNode's restricted search, then
            // looked up among all registered pages, open or closed. MoveToElement puts the reader
            // back on the element, so the page's ReadXml starts at the Tab element rather than at
            // the attribute.
            if (xmlReader.MoveToAttribute("relativepath"))
            {
                tabPage = FindProgram(FindTreeNode(xmlReader.Value), false);
                xmlReader.MoveToElement();
            }
            return tabPage;
        }

        private void UpdateVisible()
        {
            // A TabControl's Controls are its pages, so the control is visible only while at least
            // one page is open.
            Visible = Controls.Count >= 1;
        }

        private List<TTreeNode> GetNodeList<TTreeNode>() where TTreeNode : CustomizableLogicTreeNode
        {
            List<TTreeNode> tvnNodeList = new List<TTreeNode>();
            foreach(CustomizableLogicTreeNode tvnNode in m_tabPageDictionary.Keys)
            {
                // The type test also accepts subclasses of TTreeNode.
                if (tvnNode is TTreeNode)
                {
                    tvnNodeList.Add(tvnNode as TTreeNode);
                }
            }
            return tvnNodeList;
        }

        /// <summary>
        /// プロジェクトに紐づくノードを全て取得
        /// </summary>
        /// <returns></returns>
        private List<CustomizableLogicTreeNode> GetProjectNodeList()
        {
            List<CustomizableLogicTreeNode> tvnNodeList = new List<CustomizableLogicTreeNode>();
            // Program nodes come first, then local FB nodes, and WriteProjectXml writes Tab
            // elements in this order. Master FB nodes are not in the list, so they are not written
            // in the project output.
            CommonParts.CommonFunc.Concat(tvnNodeList, CommonParts.CommonFunc.Downcast<CustomizableLogicTreeNode, CustomizableLogicProgramNode>(GetNodeList<CustomizableLogicProgramNode>()));
            CommonParts.CommonFunc.Concat(tvnNodeList, CommonParts.CommonFunc.Downcast<CustomizableLogicTreeNode, CustomizableLogicLocalFbNode>(GetNodeList<CustomizableLogicLocalFbNode>()));
            return tvnNodeList;
        }

        /// <summary>
        /// プロジェクトページ情報をXMLへ書き込む
        /// </summary>
        /// <param name="xmlWriter"></param>
        public void WriteXml(XmlWriter xmlWriter, CustomizableLogicTreeNode[] aSaveNode)
        {
            xmlWriter.WriteStartElement(XML_TAG_TABS);

            // The order of aSaveNode sets the order of the output, and nodes without a page are
            // skipped. The node is passed to the page's WriteXml because one page can be
            // registered under more than one node.
            foreach (CustomizableLogicTreeNode tvnNode in aSaveNode)
            {
                if (m_tabPageDictionary.ContainsKey(tvnNode))
                {
                    m_tabPageDictionary[tvnNode].WriteXml(xmlWriter, tvnNode);
                }
            }

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// プロジェクトページ情報をXMLへ書き込む
        /// （保存が必要なもの全て出力）
        /// </summary>
        /// <param name="xmlWriter"></param>
        public void WriteProjectXml(XmlWriter xmlWriter)
        {
            WriteXml(xmlWriter, GetProjectNodeList().ToArray());
        }

        /// <summary>
        /// XMLからページ情報を抽出
        /// </summary>
        /// <param name="xmlReader"></param>
        public void ReadXml(XmlReader xmlReader)
		{
            // ReadTabXml is called once for each Tab element in the group.
            CommonParts.XmlLoopReader.ReadXmlGroup(xmlReader, "Tab", new CommonParts.XmlLoopReader.ReadMethodDelegate(ReadTabXml));
        }
		#endregion

        #region 演算記述書作成
        /// <summary>
        /// プログラムシンボルリストファイルを作成する。
        /// </summary>
        public void TabSymbolListMake(CustomizableLogicForm logicForm, List<CustomizableLogicProgramNode> programNodeList, ref int nStepNo)
        {
            foreach (CustomizableLogicProgramNode tvnNode in programNodeList)
            {
                if (m_tabPageDictionary.ContainsKey(tvnNode))
                {
                    // nStepNo is shared by reference, so step numbers continue across pages in
                    // list order. For example, if the first page ends at step 5, the next page
                    // continues from that value.
                    m_tabPageDictionary[tvnNode].TabSymbolListMake(logicForm, ref nStepNo);
                }
            }
        }
        #endregion

        #region 演算ロジックチェック
        /// <summary>
        /// 演算ロジックエラーチェック
        /// </summary>
        /// <param name="nErrorCount">エラー数</param>
        public void LogicErrorChack(CustomizableLogicForm logicForm, List<CustomizableLogicProgramNode> programNodeList, ref CustomizableLogicInputOutputTypeSymbolList listInOutTypeSymbol, ref int nErrorCount, ref int nWarningCount, bool bCheckOnly)
        {
            // Step and FB counts restart at zero on each call, while error and warning counts add
            // to the caller's totals. The two global checks after the loop run on the totals from
            // all pages in the list.
            int nStepNo = 0;
            int nFunctionBlockCount = 0;
            foreach (CustomizableLogicProgramNode tvnNode in programNodeList)
            {
                if (m_tabPageDictionary.ContainsKey(tvnNode))
                {
                    m_tabPageDictionary[tvnNode].LogicErrorChack(logicForm, ref nStepNo, ref nErrorCount, ref nWarningCount, ref nFunctionBlockCount, ref listInOutTypeSymbol, bCheckOnly);
                }
            }
            CustomizableLogicErrorCheck.CheakSymbol_StepNoDoubling(logicForm, ref nErrorCount, ref nWarningCount);
            CustomizableLogicErrorCheck.CheakSymbol_MaxFBCountOver(logicForm, ref nErrorCount, ref nWarningCount, nFunctionBlockCount);
        }
        #endregion

        #region オンライン書込み/モニタ

        /// <summary>
        /// 書き込み対象のシンボルの機能コードとアドレスを収集します。
        /// </summary>
        /// <param name="writeFuncCodeList"></param>
        /// <returns></returns>
        public bool CollectWriteFunctionCode(CustomizableLogicInverterFunctionCodeList writeFuncCodeList)
        {
            foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
            {
                if (tabPage.IsOnlineMonitorTarget)
                {
                    // Stops at the first target page that fails and returns false. Entries already
                    // added to writeFuncCodeList by earlier pages are left in place.
                    if (!tabPage.CollectWriteFunctionCode(writeFuncCodeList))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// モニタに必要な機能コードを収集します。
        /// </summary>
        /// <param name="monitorFuncCodeMng"></param>
        public void CollectNecessaryReadFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
        {
            foreach (CustomizableLogicTabPage tabPage in m_tabPageDictionary.Values)
            {
                if (tabPage.IsOnlineMonitorTarget)
                {
                    // Only online monitor target pages add to the manager, each in turn.
                    tabPage.CollectNecessaryReadFunctionCode(monitorFuncCodeMng);
                }
            }
        }
        #endregion

        /// <summary>
        /// CustomizableLogicTabPageのUIMaskChanged通知受け取り
        /// </summary>
        private void tabPage_UIMaskChanged(object sender, EventArgs e)
        {
            // Relays a mask change from any registered page as this control's UIMaskChange.
            OnUIMaskChanged(e);
        }
    }
}
