/*
 * Shows a logic project as a Windows Forms tree and handles the edits made through its context
 * menus. Initialize builds a fixed skeleton: a project node holding a main-program folder and a
 * local function block folder, plus a master function block root added beside the project at top
 * level. Most menu handlers, the add methods and the XML methods use the stored folder fields
 * directly, so Initialize must run first. Cut and copy store a node in a shared clipboard, and
 * paste reads it back as layout XML through the add methods. Edits end in SetModify, which clears
 * the saved and assigned flags and raises UIMaskChange; double-clicks and Open items raise
 * OpenProgram.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonParts;
using System.Text;

namespace ALRIRIO {

	/// <summary>
	/// カスタマイズロジックのツリービュー
	/// </summary>
	public class CustomizableLogicTreeView : CustomControl.ExtensionTreeView {
		
		#region 定数

		/// <summary>
		/// ツリーのXMLタグ
		/// </summary>
		public const string XML_TAG_TREE = "Tree";

		/// <summary>
		/// 画像の種類
		/// </summary>
		public enum Images : int {
			/// <summary>
			/// These values are dictionary keys, not image positions: the real ImageList index is
			/// whatever LoadImage got back from Images.Add, so callers should go through
			/// GetImageIndex.
			/// </summary>
			Folder = 0,
			FolderOpen = 1,
			Program = 2,
			LocalFb = 3,
			MasterFb = 4,
		}

		#endregion

		#region イベント

		/// <summary>
		/// プログラム開くイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public delegate void OpenProgramEventHandler(object sender, CustomizableLogicTreeNodeEventArgs e);

		/// <summary>
		/// プログラム開くイベントハンドラ
		/// </summary>
		public event OpenProgramEventHandler OpenProgram;
		
		/// <summary>
		/// 操作不可のマスク状態が変化したときのイベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public delegate void UIMaskChangeEventHandler(object sender, EventArgs e);

		/// <summary>
		/// 操作不可のマスク状態が変化したときのイベントハンドラ
		/// </summary>
		public event UIMaskChangeEventHandler UIMaskChange;

		/// <summary>
		/// 子ノード取得の探索深さ（ControlFunc.GetChildNodeList）
		/// </summary>
		public static class ChildOption {
			/// <summary>
			/// UpdateFunctionBlock passes the literal 0 (this value) to
			/// ControlFunc.GetChildNodeList to collect every nested function block under a node.
			/// </summary>
			public const int GrandChildrenOnly = 0;	// 配下すべて
			public const int Children = 1;			// 直下の子のみ
		}

		#endregion

		#region メンバ変数
		
		/// <summary>
		/// 画像のインデックス
		/// </summary>
		private Dictionary<Images, int> m_imageIndexDictionary = new Dictionary<Images, int>();

		/// <summary>
		/// カスタマイズロジックタブコントロール
		/// </summary>
		private CustomizableLogicTabControl m_tabControl = null;

		/// <summary>
		/// プロジェクト
		/// </summary>
		private CustomizableLogicProjectNode m_tvnProject = null;
		
		/// <summary>
		/// メインプログラム
		/// </summary>
		private CustomizableLogicProgramMainNode m_tvnProgramMain = null;
		
		/// <summary>
		/// ローカルファンクションブロックルート
		/// </summary>
		private CustomizableLogicLocalFbRootNode m_tvnLocalFbRoot = null;
		
		/// <summary>
		/// マスターファンクションブロックルート
		/// </summary>
		private CustomizableLogicMasterFbRootNode m_tvnMasterFbRoot = null;

		/// <summary>
		/// クリップボード
		/// </summary>
		private CustomizableLogicXmlNodeClipboard m_clipboard = new CustomizableLogicXmlNodeClipboard();

		/// <summary>
		/// Read only when a project or master function block property dialog opens, where false
		/// makes the dialog read-only; it starts true and changes only through SetEditable.
		/// </summary>
		private bool m_bEditable = true;
		/// <summary>
		/// 一時保存完了
		/// </summary>
		private bool m_bSaved = false;
		
		/// <summary>
		/// 正式保存完了
		/// </summary>
		private bool m_bAssigned = false;
		
		#endregion

		#region コンストラクタ/デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CustomizableLogicTreeView() {
			// Creates the context menus and the empty image list; the tree has no nodes until
			// Initialize is called.
			InitializeComponent();
		}
		
		#endregion

		#region プロパティ
		
		/// <summary>
		/// カスタマイズロジックタブコントロール
		/// </summary>
		[Browsable(true)]
		[DefaultValue(null)] 
		public CustomizableLogicTabControl CustomizableLogicTabControl {
			// Initialize(true) calls OpenProgram on this control directly, so it must be assigned
			// before that call; it is also the route to the owning form.
			get {
				return m_tabControl;
			}
			set {
				m_tabControl = value;
			}
		}

		/// <summary>
		/// プロジェクト名
		/// </summary>
		[Browsable(false)]
		public string ProjectName
		{
			get {
				// Before Initialize the name reads as an empty string, and a value set then is
				// dropped because there is no project node to hold it.
				if (null == m_tvnProject) {
					return string.Empty;
				}
				return m_tvnProject.ProjectName;
			}
			set {
				if (null != m_tvnProject)
				{
					m_tvnProject.ProjectName = value;
				}
			}
		}

		/// <summary>
		/// メインプログラムのノード
		/// </summary>
		[Browsable(false)]
		public CustomizableLogicProgramMainNode ProgramMainNode {
			// This getter and the two that follow return null before Initialize and after Clear or
			// Dispose.
			get {
				return m_tvnProgramMain;
			}
		}

		/// <summary>
		/// ローカルファンクションブロックルートのノード
		/// </summary>
		[Browsable(false)]
		public CustomizableLogicLocalFbRootNode LocalFbRootNode {
			get {
				return m_tvnLocalFbRoot;
			}
		}
		
		/// <summary>
		/// マスターファンクションブロックルートのノード
		/// </summary>
		[Browsable(false)]
		public CustomizableLogicMasterFbRootNode MasterFbRootNode {
			get {
				return m_tvnMasterFbRoot;
			}
		}

		/// <summary>
		/// 起動プログラムのノード
		/// </summary>
		[Browsable(false)]
		public CustomizableLogicProgramNode StartupProgram {
			get {
				// Null until Initialize has created the main program folder; after that the folder
				// itself decides which program is the startup one.
				if (null == m_tvnProgramMain) {
					return null;
				}
				return m_tvnProgramMain.StartupProgram;
			}
		}
		
		/// <summary>
		/// 一時保存がされているか？
		/// </summary>
		[Browsable(false)]
		public bool IsSaved {
			// Set only through SetLayoutFlag and cleared by SetModify, so any edit made after a
			// save makes this false again.
			get {
				return m_bSaved;
			}
		}
		
		/// <summary>
		/// 正式保存がされているか？
		/// </summary>
		[Browsable(false)]
		public bool IsAssigned {
			get {
				return m_bAssigned;
			}
		}

		/// <summary>
		/// カスタマイズロジック
		/// </summary>
		private CustomizableLogicForm CustomizableLogicForm {
			get {
				// Null when no tab control is attached; the project property handler checks for
				// this before opening its dialog.
				if (null == m_tabControl) {
					return null;
				}
				return m_tabControl.CustomizableLogicForm;
			}
		}
		
		#endregion

		#region メソッド

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="bCreateNew">新規作成か？</param>
		public void Initialize(bool bCreateNew) {
			// Clear drops every folder reference, so the CreateMasterFbRoot call below always
			// builds a new master root here. LoadImage refills the image list before any node asks
			// for an image.
			Clear();
			LoadImage();
			
			// プロジェクトをルートに追加
			m_tvnProject = new CustomizableLogicProjectNode();
			m_tvnProject.Text = CustomizableLogicResources.Tree_Project;
			m_tvnProject.ContextMenuStrip = contextMenuStrip_Project;
			// AddNode attaches the project at top level and only then calls UpdateImage on it.
			AddNode(m_tvnProject);

			// メインプログラムノードをプロジェクトに追加
			m_tvnProgramMain = new CustomizableLogicProgramMainNode();
			m_tvnProgramMain.Text = CustomizableLogicResources.Tree_Main;
			m_tvnProgramMain.ContextMenuStrip = contextMenuStrip_ProgramMain;
			// The folder keeps a second menu for the programs created under it, separate from its
			// own menu.
			m_tvnProgramMain.ChidlenContextMenuStrip = contextMenuStrip_Program;
			m_tvnProject.AddNode(m_tvnProgramMain);

			// ローカルファンクションブロックルートノードをプロジェクトに追加
			m_tvnLocalFbRoot = new CustomizableLogicLocalFbRootNode();
			m_tvnLocalFbRoot.Text = CustomizableLogicResources.Tree_LocalFb;
			m_tvnLocalFbRoot.ChidlenContextMenuStrip = contextMenuStrip_LocalFb;
			m_tvnProject.AddNode(m_tvnLocalFbRoot);
			
			// マスターファンクションブロックルートを作成
			CreateMasterFbRoot();

			// With false the folders stay empty, and ReadXml is expected to fill them afterwards.
			if (bCreateNew) {
				// マスターファンクションブロック読込み
				LoadMasterFb();
				
				// 起動プログラムを作成
				CustomizableLogicProgramNode tvnProgram =
					CreateNewProgram(m_tvnProgramMain.DefaultChildName);
				// CreateNewProgram returns null when the main folder's CreateProgram gives back no
				// node; in that case nothing is opened.
				if (null != tvnProgram) {
					// 起動プログラム開く
					m_tabControl.OpenProgram(tvnProgram);
				}
			}

			m_tvnProject.ExpandAll();
		}

		/// <summary>
		/// 操作が可能かどうか
		/// </summary>
		/// <param name="bEditable"></param>
		public void SetEditable(bool bEditable)
		{
			// Only stores the flag; it takes effect the next time a property dialog is opened.
			m_bEditable = bEditable;
		}

		/// <summary>
		/// 保存フラグの設定
		/// </summary>
		/// <param name="eFlag">保存`決\</param>
		/// <param name="bValue">保存状態</param>
		public void
		SetLayoutFlag(
			CustomizableLogicDef.LayoutFlags eFlag,
			bool bValue) {
			// Each flag is tested bitwise. For example, passing Saved combined with Assigned sets
			// both fields to bValue, and passing only Assigned leaves m_bSaved unchanged.
			// UIMaskChange is raised even when neither bit is present.
			if ((eFlag & CustomizableLogicDef.LayoutFlags.Saved) ==
				CustomizableLogicDef.LayoutFlags.Saved) {
				m_bSaved = bValue;
			}
			if ((eFlag & CustomizableLogicDef.LayoutFlags.Assigned) ==
				CustomizableLogicDef.LayoutFlags.Assigned) {
				m_bAssigned = bValue;
			}
			OnUIMaskChanged(new EventArgs());
		}
		
		/// <summary>
		/// 変更されたことを設定する
		/// </summary>
		public void SetModify() {
			// Any edit cancels both the temporary and the formal saved state at once, and the
			// event lets listeners refresh their enabled controls.
			m_bSaved = false;
			m_bAssigned = false;
			OnUIMaskChanged(new EventArgs());
		}

		/// <summary>
		/// 画像インデックス取得
		/// </summary>
		/// <param name="eImage">画像`</param>
		/// <returns>画像のインデックス</returns>
		public int GetImageIndex(Images eImage) {
			// Returns -1 for an image that LoadImage has not registered, for example before the
			// first Initialize.
			int nIndex = -1;
			if (m_imageIndexDictionary.ContainsKey(eImage)) {
				nIndex = m_imageIndexDictionary[eImage];
			}
			return nIndex;
		}

		/// <summary>
		/// マスターファンクションブロック追加
		/// </summary>
		/// <param name="tvnParent">追加先のノード</param>
		/// <param name="fbInfo">ファンクションブロック情報</param>
		/// <param name="eAddFbType">追加するファンクションブロック種別</param>
		/// <param name="source">追加元データ</param>
		/// <returns>マスターファンクションブロックのノード</returns>
		public CustomizableLogicFunctionBlockNode AddMasterFb(
			CustomizableLogicTreeNode tvnParent,
			CustomizableLogicFunctionBlockInfo fbInfo,
			CustomizableLogicDef.FbTypes eAddFbType, StringBuilder source) {
			
			// Parses the source XML into a new child of tvnParent, then treats the parent's last
			// child as the result. If parsing fails, or that child is not a master function block
			// node, the method returns null without marking anything modified.
			CustomizableLogicMasterFbNode tvnMasterFb = null;
			if (tvnParent is CustomizableLogicFunctionBlockNode) {
				int a_nDepth = (tvnParent as CustomizableLogicFunctionBlockNode).Depth;
			}
			if (CustomizableLogicFunctionBlockNode.ReadFromXml(
				tvnParent as ICustomizableLogicXmlNodeParent,
				source)) {
				
				// This relies on ReadFromXml appending the new node as the parent's last child.
				tvnMasterFb = tvnParent.LastChildNode as CustomizableLogicMasterFbNode;
				
				if (null != tvnMasterFb) {
					bool bSetModify = false;
					// A supplied fbInfo that differs from the parsed one replaces the pasted
					// node's info and name. bSetModify then tells UpdateFunctionBlock to keep that
					// top-level name instead of generating one.
					if ((null != fbInfo) && (!fbInfo.Equals(tvnMasterFb.FunctionBlockInfo))) {
						tvnMasterFb.FunctionBlockInfo.CopyFrom(fbInfo);
						tvnMasterFb.FunctionBlockName = fbInfo.Name;
						bSetModify = true;
					}
					
					// A copy gets new names and new master GUIDs, and its nested masters are
					// registered. The source is then replaced with the copy's regenerated layout,
					// so the linked instances below receive the renamed version.
					if (eAddFbType == CustomizableLogicDef.FbTypes.MasterFbCopy) {
						UpdateFunctionBlock(tvnMasterFb, true, bSetModify);
						source = tvnMasterFb.GetLayoutXml();
					}

					// リンク先を更新する
					CustomizableLogicMasterFbNode tvnParentMaterFbNode =
						tvnParent as CustomizableLogicMasterFbNode;
					if (null != tvnParentMaterFbNode) {
						List<CustomizableLogicMasterFbNode> masterFbList =
							m_tvnMasterFbRoot.GetMasterFbNodeList(
							tvnParentMaterFbNode.FunctionBlockInfo.MasterGuid);
						foreach (CustomizableLogicMasterFbNode tvnNode in masterFbList) {
							if (tvnNode != tvnParentMaterFbNode) {
								CustomizableLogicFunctionBlockNode.ReadFromXml(
									tvnNode,
									source);
							}
						}
					}
					// The link refresh and SetModify run for any master node that was added,
					// whatever the parent type.
					m_tvnMasterFbRoot.UpdateMasterFbLink();
					SetModify();
				
				}
			}

			return tvnMasterFb;
		}
	
		/// <summary>
		/// ローカルファンクションブロック追加
		/// </summary>
		/// <param name="tvnParent">追加先のノード</param>
		/// <param name="fbInfo">ファンクションブロック情報</param>
		/// <param name="eAddFbType">追加するファンクションブロック種別</param>
		/// <param name="source">追加元データ</param>
		/// <returns>ローカルファンクションブロックのノード</returns>
		public CustomizableLogicLocalFbNode AddLocalFb(
			ICustomizableLogicXmlNodeParent tvnParent,
			CustomizableLogicFunctionBlockInfo fbInfo,
			CustomizableLogicDef.FbTypes eAddFbType, StringBuilder source) {
			
			// Follows the same parse-then-take-last-child pattern as AddMasterFb, going through
			// the parent's Instance because the parameter is only the XML-parent interface.
			CustomizableLogicLocalFbNode tvnLocalFb = null;
			if (CustomizableLogicFunctionBlockNode.ReadFromXml(
				tvnParent,
				source)) {
				
				tvnLocalFb = tvnParent.Instance.LastChildNode as CustomizableLogicLocalFbNode;
				
				// With both flags false, every function block in the new subtree, the top one
				// included, gets a fresh unused name, and master GUIDs are kept.
				UpdateFunctionBlock(tvnLocalFb, false, false);
				SetModify();
			}

			return tvnLocalFb;

		}

		/// <summary>
		/// Collects the node and all function blocks nested under it. For each one it may rename
		/// it, may issue a new master GUID, resets its relative path and raises its info-changed
		/// notification. When bMasterFbCopy is true, it also registers nested masters at root
		/// level.
		/// </summary>
		private void UpdateFunctionBlock(CustomizableLogicFunctionBlockNode tvnFunctionBlock,
			bool bMasterFbCopy, bool bFbSourceIsProgram) {
			List<CustomizableLogicFunctionBlockNode> childNodeList =
				ControlFunc.GetChildNodeList<CustomizableLogicFunctionBlockNode>(
				tvnFunctionBlock, 0);
			// Inserting at index 0 makes the top node the first one handled, both in the renaming
			// loop and in the registration loop.
			childNodeList.Insert(0, tvnFunctionBlock);
			foreach (CustomizableLogicFunctionBlockNode tvnNode in childNodeList) {
				// プログラムの場合は名前を変更しない
				if (!bFbSourceIsProgram || (tvnNode != tvnFunctionBlock)) {
					// GetNextLocalFbName tries ToLocalFbName with counters 1, 2, 3 and so on until
					// it finds a name that is free. For example, if the names for counters 1 and 2
					// are taken, the node gets the name for counter 3.
					tvnNode.FunctionBlockName = GetNextLocalFbName(tvnNode.FunctionBlockName);
				}
				if (bMasterFbCopy) {
					tvnNode.FunctionBlockInfo.IssueNewMasterGuid();
				}
				tvnNode.ResetRelativePath();
				tvnNode.OnFunctionBlockInfoChanged(new EventArgs());
			}

			if (bMasterFbCopy) {
				// マスターファンクションブロック登録
				foreach (CustomizableLogicFunctionBlockNode tvnNode in childNodeList) {
					if (tvnNode is CustomizableLogicMasterFbNode) {
						(tvnNode as CustomizableLogicMasterFbNode).RegistLinkedNode();
					}
					// Nodes already directly under the master root are skipped. Each nested block
					// goes back through AddMasterFb as a MasterFbTemplate, which adds a root-level
					// entry from its own layout without renaming it again.
					if (tvnNode.Parent != m_tvnMasterFbRoot) {
						AddMasterFb(tvnNode.FunctionBlockInfo,
							CustomizableLogicDef.FbTypes.MasterFbTemplate,
							tvnNode.GetLayoutXml());
					}
				}
			}
		}

		/// <summary>
		/// ローカルファンクションブロック追加
		/// </summary>
		/// <param name="fbInfo">ファンクションブロック情報</param>
		/// <param name="eAddFbType">追加するファンクションブロック種別</param>
		/// <param name="source">追加元データ</param>
		/// <returns>ファンクションブロックのノード</returns>
		public CustomizableLogicFunctionBlockNode
		AddLocalFb(
			CustomizableLogicFunctionBlockInfo fbInfo,
			CustomizableLogicDef.FbTypes eAddFbType, StringBuilder source) {
			// Convenience overload that always targets the local function block folder.
			return AddLocalFb(m_tvnLocalFbRoot, fbInfo, eAddFbType, source);
		}

		public CustomizableLogicFunctionBlockNode
		AddMasterFb(
			CustomizableLogicFunctionBlockInfo fbInfo,
			CustomizableLogicDef.FbTypes eAddFbType, StringBuilder source) {
			// Convenience overload that always targets the master root; unlike the local version
			// it returns the base function block type.
			return AddMasterFb(m_tvnMasterFbRoot, fbInfo, eAddFbType, source);
		}

		/// <summary>
		/// プログラムのリストを取得する(優先順位順)
		/// </summary>
		/// <returns>プログラムのリスト</returns>
		public List<CustomizableLogicProgramNode>
		GetProgramNodeListPriorityOrder() {
			// A new list is built on every call, so callers may change it freely; it is empty when
			// no main program folder exists.
			List<CustomizableLogicProgramNode> nodeList = new
				List<CustomizableLogicProgramNode>();

			if (null != m_tvnProgramMain) {
				nodeList.AddRange(m_tvnProgramMain.GetNodeListPriorityOrder());
			}

			return nodeList;
		}

		/// <summary>
		/// マスターファンクションブロック読込み
		/// </summary>
		public void LoadMasterFb() {
			// Creates the root when it is missing, for example after Initialize(false), and
			// refreshes the global tree operation GUID before the root reads its masters.
			CreateMasterFbRoot();
			CustomizableLogicGlobal.UpdateTreeOperationGuid();
			m_tvnMasterFbRoot.LoadMasterFb();
		}

		/// <summary>
		/// 使用可能なファンクションブロック名か？
		/// </summary>
		/// <param name="strFunctionBlockName">ファンクションブロック名</param>
		/// <param name="bypass">ユニークチェックから除外するファンクションブロック</param>
		/// <param name="bFbNameUpperCase">ファンクションブロック名を大文字/小文字を区別せずチェックするか？</param>
		/// <param name="bWithoutMasterFbReference">マスターファンクションブロックの参照を除くか？</param>
		/// <returns>使用可能か？</returns>
		public bool IsUsableFunctionBlockName(
			string strFunctionBlockName,
			CustomizableLogicFunctionBlockNode bypass,
			bool bFbNameUpperCase,
			bool bWithoutMasterFbReference) {

			// Merges the master names and then the local names into one dictionary keyed by name.
			// When bFbNameUpperCase is true, both lists are requested with that flag and the
			// looked-up name is upper-cased to match.
			Dictionary<string, CustomizableLogicFunctionBlockNode> fbNodeList =
				new Dictionary<string,CustomizableLogicFunctionBlockNode>();
			
			// マスターファンクションブロックを追加
			if (null != m_tvnMasterFbRoot) {
				fbNodeList.Copy(m_tvnMasterFbRoot.GetFunctionBlockList(bFbNameUpperCase,
					bWithoutMasterFbReference), false);
			}

			// ローカルファンクションブロックを追加
			if (null != m_tvnLocalFbRoot) {
				fbNodeList.Copy(m_tvnLocalFbRoot.
					GetFunctionBlockList(bFbNameUpperCase, false), false);
			}

			string fbName = bFbNameUpperCase ?
				strFunctionBlockName.ToUpper() : strFunctionBlockName;
			
			// A name is rejected only when another node owns it. Passing the node being renamed as
			// bypass lets it keep its own name; passing null, as GetNextLocalFbName does, rejects
			// every existing name.
			if (fbNodeList.ContainsKey(fbName)
				&& (fbNodeList[fbName] != bypass)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// XMLに書き出す
		/// </summary>
		/// <param name="xmlWriter">XMLライター</param>
		public void WriteXml(XmlWriter xmlWriter) {
			xmlWriter.WriteStartElement(XML_TAG_TREE);
			WriteXmlElement(xmlWriter);
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// XMLから読み込む
		/// </summary>
		/// <param name="xmlReader">XMLリーダー</param>
		public void ReadXml(XmlReader xmlReader) {
			// ReadSubtree limits reading to the current element, and disposing the subtree reader
			// leaves the outer reader at that element's end. The folder nodes must already exist,
			// so Initialize comes first.
			using (XmlReader readerSubTree = xmlReader.ReadSubtree()) {
				XmlLoopReader.ReadXmlElement(readerSubTree,
					new XmlLoopReader.ReadMethodDelegate(ReadXmlElement));
			}
		}

		/// <summary>
		/// マスターファンクションブロック保存
		/// </summary>
		public void SaveMasterFb() {
			// Assumes the master root exists, which holds after Initialize or LoadMasterFb.
			m_tvnMasterFbRoot.SaveMasterFb();
		}

		#endregion
		
		#region プライベートメソッド

		/// <summary>
		/// データクリア
		/// </summary>
		private void Clear() {
			// Shared by Initialize and Dispose. Clearing the fields and the clipboard before the
			// nodes means no stale folder reference or copied node survives a rebuild.
			m_tvnMasterFbRoot = null;
			m_tvnLocalFbRoot = null;
			m_tvnProgramMain = null;
			m_tvnProject = null;
			m_clipboard.Clear();
			Nodes.Clear();
		}

		private void LoadImage() {
			// Clearing first restarts the image positions, and each Add returns the position that
			// is then stored under its enum key.
			imageList.Images.Clear();
			m_imageIndexDictionary[Images.Folder] =
				imageList.Images.Add(CustomizableLogicResources.Folder,
				System.Drawing.Color.Transparent);
			m_imageIndexDictionary[Images.FolderOpen] =
				imageList.Images.Add(CustomizableLogicResources.FolderOpen,
				System.Drawing.Color.Transparent);
			m_imageIndexDictionary[Images.Program] =
				imageList.Images.Add(CustomizableLogicResources.Program,
				System.Drawing.Color.Transparent);
			m_imageIndexDictionary[Images.LocalFb] =
				imageList.Images.Add(CustomizableLogicResources.LocalFb,
				System.Drawing.Color.Transparent);
			m_imageIndexDictionary[Images.MasterFb] =
				imageList.Images.Add(CustomizableLogicResources.MasterFb,
				System.Drawing.Color.Transparent);
		}

		private void AddNode(CustomizableLogicTreeNode node) {
			// UpdateImage runs only after the node has been attached to this tree.
			Nodes.Add(node);
			node.UpdateImage();
		}

		private CustomizableLogicProgramNode
		CreateNewProgram(string strProgramName) {
			// Expands the main folder and marks the project modified only when a program was
			// actually created.
			CustomizableLogicProgramNode tvnProgram =
				m_tvnProgramMain.CreateProgram(strProgramName);
			if (null != tvnProgram) {
				m_tvnProgramMain.Expand();
				SetModify();
			}
			return tvnProgram;
		}

		/// <summary>
		/// マスターファンクションブロックルートを作成
		/// </summary>
		private void CreateMasterFbRoot() {
			// Can be called any number of times: Initialize, LoadMasterFb and two menu handlers
			// all call it, and only the first call after Clear builds a node.
			if (null == m_tvnMasterFbRoot) {
				// マスターファンクションブロックノードをプロジェクトに追加
				m_tvnMasterFbRoot = new CustomizableLogicMasterFbRootNode();
				m_tvnMasterFbRoot.Text = CustomizableLogicResources.Tree_MasterFb;
				m_tvnMasterFbRoot.ContextMenuStrip = contextMenuStrip_MasterFbRoot;
				m_tvnMasterFbRoot.ChidlenContextMenuStrip = contextMenuStrip_MasterFb;
				AddNode(m_tvnMasterFbRoot);
			}
		}

		private CustomizableLogicFunctionBlockNode
		CreateMasterFb(CustomizableLogicTreeNode tvnParent, CustomizableLogicFunctionBlockInfo fbInfo,
			int nDepth) {

			// Returns null, with no expand and no modification, when the master node factory
			// creates nothing.
			CustomizableLogicMasterFbNode tvnChild =
				CustomizableLogicMasterFbNode.Create(tvnParent, fbInfo, nDepth);
			
			if (null != tvnChild) {
				tvnParent.Expand();
				SetModify();
			}

			return tvnChild;
		}

		private string GetNextLocalFbName(string strMasterFbName) {
			// Names are checked case-insensitively and including master references, so a local
			// copy never clashes with a master name in any letter case. An empty string is
			// returned only if no counter produces a free name.
			for (int counter = 1; counter <= int.MaxValue; counter++) {
				string copyFbName = CustomizableLogicFunc.ToLocalFbName(strMasterFbName, counter);
				if (IsUsableFunctionBlockName(copyFbName, null, true, false)) {
					return copyFbName;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// XMLに書き出す
		/// </summary>
		/// <param name="xmlWriter">XMLライター</param>
		private void WriteXmlElement(XmlWriter xmlWriter) {
			// The order written here is the order ReadXmlElement dispatches on: project, then
			// programs, then local function blocks.
			m_tvnProject.WriteXml(xmlWriter);
			m_tvnProgramMain.WriteXml(xmlWriter);
			m_tvnLocalFbRoot.WriteXml(xmlWriter);
		}

		/// <summary>
		/// XMLから読み込む
		/// </summary>
		/// <param name="xmlReader">XMLリーダー</param>
		private void ReadXmlElement(XmlReader xmlReader) {
			// Each child element of Tree is routed to the folder that owns it by its element name;
			// elements with any other name are ignored.
			switch (xmlReader.Name) {
				case "Project":
					m_tvnProject.ReadXml(xmlReader);
					break;
				case "Programs":
					m_tvnProgramMain.ReadXml(xmlReader);
					break;
				case "FunctionBlocks":
					m_tvnLocalFbRoot.ReadXml(xmlReader);
					break;
			}
		}

		/// <summary>
		/// Raises OpenProgram only when a handler is subscribed; this and the next method are the
		/// only places the two events are raised.
		/// </summary>
		protected virtual void OnOpenProgram(CustomizableLogicTreeNodeEventArgs e) {
			if (null != OpenProgram) {
				OpenProgram(this, e);
			}
		}
		protected virtual void OnUIMaskChanged(EventArgs e) {
			if (null != UIMaskChange) {
				UIMaskChange(this, e);
			}
		}

		#endregion

		#region 継承メソッド
		
		protected override void OnMouseDown(MouseEventArgs e) {
			// Mono opens a node's menu before NodeMouseClick, so the pressed node is selected first.
			if (e.Button == MouseButtons.Right && null != GetNodeAt(e.Location)) {
				SelectedNode = GetNodeAt(e.Location);
			}
			base.OnMouseDown(e);
		}

		protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e) {
			// Selecting on right-click makes the menu handlers, which all read SelectedNode, act
			// on the node that was clicked rather than on the previous selection.
			if (e.Button == MouseButtons.Right) {
				SelectedNode = e.Node;
			}

			base.OnNodeMouseClick(e);
		}

		protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e) {
			switch (e.Button) {
				case MouseButtons.Left:
					// Only program and function block nodes can be opened with a left
					// double-click; folders and the project do nothing.
					if ((e.Node is CustomizableLogicProgramNode) ||
						(e.Node is CustomizableLogicFunctionBlockNode)) {
						OnOpenProgram(new CustomizableLogicTreeNodeEventArgs(
							e.Node as CustomizableLogicTreeNode));
					}
					break;
			}

			base.OnNodeMouseDoubleClick(e);
		}

		protected override void OnNodeMouseHover(TreeNodeMouseHoverEventArgs e) {
			base.OnNodeMouseHover(e);
		}
		
		#endregion

		#region プロジェクトのメニュー

		private void contextMenuStrip_Project_Opening(object sender,
			System.ComponentModel.CancelEventArgs e) {
		}

		private void menuItem_Project_Property_Click(object sender, EventArgs e)
		{
			// The dialog is offered only when the form and its inverter information are available.
			// It is read-only when editing is disabled.
			if ((null != this.CustomizableLogicForm) &&
				(null != this.CustomizableLogicForm.InverterInfo)) {
				using (CustomizableLogicProjectPropertyDialog dlg =
					new CustomizableLogicProjectPropertyDialog(m_tvnProject,
					this.CustomizableLogicForm.InverterInfo)) {
						dlg.ReadOnly = !m_bEditable;

						if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
							// A changed inverter is handed back to the form before the project is
							// marked modified; any OK result marks the project modified.
							if (dlg.IsInverterChanged) {
								this.CustomizableLogicForm.ChangeInverter(
									dlg.InverterInfo);
						}
						SetModify();
					}
				}
			}
		}

		private void menuItem_Project_MasterFbEdit_Click(object sender, EventArgs e) {
			// Only restores the master root when it is missing; no master is added.
			CreateMasterFbRoot();
		}
		
	#endregion

		#region メインプログラムのメニュー

		private void contextMenuStrip_ProgramMain_Opening(object sender,
			System.ComponentModel.CancelEventArgs e) {
			
			// 電文数が超えていたら追加不可
			menuItem_ProgramMain_New.Enabled = m_tvnProgramMain.CanCreateProgram;

			// ペースト不可
			menuItem_ProgramMain_Paste.Enabled = (!m_clipboard.IsEmpty &&
				m_tvnProgramMain.CanCreateProgram);
		}

		private void menuItem_ProgramMain_New_Click(object sender, EventArgs e) {
			// The next child number is advanced before the dialog opens and reverted on cancel, so
			// a cancelled dialog leaves the numbering unchanged.
			m_tvnProgramMain.MoveNextChildNo();

			// 新規プログラム追加ダイアログを開く
			using (CustomizableLogicProgramNewDialog dlg =
				new CustomizableLogicProgramNewDialog(m_tvnProgramMain)) {
				if (dlg.ShowDialog() == DialogResult.OK) {
					// プログラム追加
					CustomizableLogicProgramNode tvnProgram = CreateNewProgram(dlg.ProgramName);
					if (null != tvnProgram) {
						tvnProgram.Explanation = dlg.Explanation;
					}
					SetModify();
				} else {
					m_tvnProgramMain.UndoChildNo();
				}
			}
		}
		
		private void menuItem_ProgramMain_Paste_Click(object sender, EventArgs e) {
			// Reads the clipboard's layout into the main folder inside a copy-paste mode scope,
			// then renames the new last child with the name and explanation from the dialog.
			if (!m_clipboard.IsEmpty) {
				m_tvnProgramMain.MoveNextChildNo();

				// 新規プログラム追加ダイアログを開く
				using (CustomizableLogicProgramNewDialog
					dlg = new CustomizableLogicProgramNewDialog(m_tvnProgramMain)) {
					if (dlg.ShowDialog() == DialogResult.OK) {
						using (new CustomizableLogicXmlNodeClipboard.CopyPasteMode()) {
							CustomizableLogicProgramNode.ReadFromXml(
								m_tvnProgramMain, m_clipboard.LayoutXml);

							CustomizableLogicProgramNode tvnProgram =
								m_tvnProgramMain.LastChildNode as CustomizableLogicProgramNode;
							if (null != tvnProgram) {
								tvnProgram.Text = dlg.ProgramName;
								tvnProgram.Explanation = dlg.Explanation;

								// Every function block used by the pasted program is renamed,
								// along with its nested blocks, and keeps its master GUID.
								foreach (CustomizableLogicFunctionBlockNode tvnNode in
									tvnProgram.GetFunctionBlockNodeList()) {
									UpdateFunctionBlock(tvnNode, false, false);
								}

								tvnProgram.ResetRelativePath();
								SetModify();
							}
						}
					} else {
						m_tvnProgramMain.UndoChildNo();
					}
				}
			}
		}

		#endregion

		#region プログラムのメニュー

		private void contextMenuStrip_Program_Opening(object sender,
			System.ComponentModel.CancelEventArgs e) {
			// The menu is shared by every program node; only the priority item depends on state,
			// taken from the main folder.
			menuItem_Program_Priority.Enabled = m_tvnProgramMain.CanChangePriority;
		}

		private void menuItem_Program_Open_Click(object sender, EventArgs e) {
			CustomizableLogicProgramNode tvnProgram = SelectedNode as CustomizableLogicProgramNode;
			if (null != tvnProgram) {
				OnOpenProgram(new CustomizableLogicTreeNodeEventArgs(tvnProgram));
			}
		}

		private void menuItem_Program_Cut_Click(object sender, EventArgs e) {
			// Cut marks the project modified as soon as the node is placed in the clipboard, while
			// Copy does not.
			CustomizableLogicProgramNode node = SelectedNode as CustomizableLogicProgramNode;
			if (null != node) {
				m_clipboard.Set(CustomizableLogicXmlNodeClipboard.Operations.Cut,
					CustomizableLogicXmlNodeClipboard.SourceTypes.ProgramNode, node);
				SetModify();
			}
		}

		private void menuItem_Program_Copy_Click(object sender, EventArgs e) {
			CustomizableLogicProgramNode node = SelectedNode as CustomizableLogicProgramNode;
			if (null != node) {
				m_clipboard.Set(CustomizableLogicXmlNodeClipboard.Operations.Copy,
					CustomizableLogicXmlNodeClipboard.SourceTypes.ProgramNode, node);
			}
		}

		private void menuItem_Program_Delete_Click(object sender, EventArgs e) {
			CustomizableLogicProgramNode tvnProgram = SelectedNode as CustomizableLogicProgramNode;
			if (null != tvnProgram) {
				// The program is deleted only after the user confirms with OK; the message is
				// built from the node's text.
				if (Common.dispInfoOKCancel(string.Format(
					CustomizableLogicResources.Common_DeleteConfirm_Format, tvnProgram.Text)) ==
					DialogResult.OK) {
					tvnProgram.Delete(this);
					SetModify();
				}
			}
		}

		private void menuItem_Program_Priority_Click(object sender, EventArgs e) {
			CustomizableLogicProgramNode tvnProgram = SelectedNode as CustomizableLogicProgramNode;
			if (null != tvnProgram) {
				using (CustomizableLogicProgramPriorityDialog
					dlg = new CustomizableLogicProgramPriorityDialog(m_tvnProgramMain, tvnProgram)) {
					if (dlg.ShowDialog() == DialogResult.OK) {
						SetModify();
					}
				}
			}
		}

		private void menuItem_Program_Property_Click(object sender, EventArgs e) {
			CustomizableLogicProgramNode tvnProgram = SelectedNode as CustomizableLogicProgramNode;
			if (null != tvnProgram) {
				using (CustomizableLogicProgramPropertyDialog dlg =
					new CustomizableLogicProgramPropertyDialog(m_tvnProgramMain, tvnProgram)) {
					// A priority change made inside the dialog counts as a modification even when
					// the dialog is closed without OK.
					if ((dlg.ShowDialog() == DialogResult.OK) || dlg.IsPriorityChanged) {
						SetModify();
					}
				}
			}
		}

		#endregion
		
		#region ローカルファンクションブロックのメニュー

		private void contextMenuStrip_LocalFb_Opening(object sender,
			System.ComponentModel.CancelEventArgs e) {
		}

		private void menuItem_LocalFb_Open_Click(object sender, EventArgs e) {
			// Any function block node opens, not only local ones, because the cast is to the base
			// type.
			CustomizableLogicFunctionBlockNode tvnFuncBlock =
				SelectedNode as CustomizableLogicFunctionBlockNode;

			if (null != tvnFuncBlock) {
				OnOpenProgram(new CustomizableLogicTreeNodeEventArgs(
					tvnFuncBlock));
			}
		}

		private void menuItem_LocalFb_Cut_Click(object sender, EventArgs e) {

		}

		private void menuItem_LocalFb_Copy_Click(object sender, EventArgs e) {
			// Only local function block nodes are copied; the clipboard records them with the
			// LocalFbNode source type.
			CustomizableLogicLocalFbNode node = SelectedNode as CustomizableLogicLocalFbNode;
			if (null != node) {
				m_clipboard.Set(CustomizableLogicXmlNodeClipboard.Operations.Copy,
					CustomizableLogicXmlNodeClipboard.SourceTypes.LocalFbNode, node);
			}
		}

		private void menuItem_LocalFb_Paste_Click(object sender, EventArgs e) {

		}
		
		private void menuItem_LocalFb_Delete_Click(object sender, EventArgs e) {
			CustomizableLogicFunctionBlockNode tvnFuncntionBlock =
				SelectedNode as CustomizableLogicFunctionBlockNode;
			if (null != tvnFuncntionBlock) {
				// The confirmation appears only when the parent is a tree node of this project's
				// type, because the && stops before it otherwise.
				if ((tvnFuncntionBlock.Parent is CustomizableLogicTreeNode) &&
					(Common.dispInfoOKCancel(string.Format(
					CustomizableLogicResources.Common_DeleteConfirm_Format,
					tvnFuncntionBlock.Text)) == DialogResult.OK)) {
					tvnFuncntionBlock.Delete(this);
					SetModify();
				}
			}
		}

		private void menuItem_LocalFb_Regist_Click(object sender, EventArgs e) {
		}
		
		private void menuItem_LocalFb_Property_Click(object sender, EventArgs e) {
			CustomizableLogicFunctionBlockNode tvnFuncBlock =
				SelectedNode as CustomizableLogicFunctionBlockNode;
			if (null != tvnFuncBlock) {
				using (CustomizableLogicFunctionBlockPropertyDialog dlg =
					new CustomizableLogicFunctionBlockPropertyDialog(tvnFuncBlock)) {
					// The info-changed notification is raised before SetModify so that views of
					// the block refresh from the edited info.
					if (dlg.ShowDialog() == DialogResult.OK) {
						tvnFuncBlock.OnFunctionBlockInfoChanged(new EventArgs());
						SetModify();
					}
				}
			}
		}

		#endregion

		#region マスターファンクションブロックルートのメニュー

		private void contextMenuStrip_MasterFbRoot_Opening(object sender,
			System.ComponentModel.CancelEventArgs e) {
			// 電文数が超えていたら追加不可
			menuItem_MasterFbRoot_New.Enabled = m_tvnMasterFbRoot.CanCreateMasterFb;

			// ペースト不可
			menuItem_MasterFbRoot_Paste.Enabled = !m_clipboard.IsEmpty;
		}

		private void menuItem_MasterFbRoot_New_Click(object sender, EventArgs e) {
			// Uses the same advance-and-revert numbering as the program New handler. On OK the
			// root is recreated if missing and the new master is created at depth 1 under it.
			m_tvnMasterFbRoot.MoveNextChildNo();

			// 外部のファンクションブロックのプロパティダイアログを開く
			using (CustomizableLogicFunctionBlockPropertyDialog
				dlg = new CustomizableLogicFunctionBlockPropertyDialog(m_tvnMasterFbRoot)) {
				if (dlg.ShowDialog() == DialogResult.OK) {
					CreateMasterFbRoot();
					CreateMasterFb(m_tvnMasterFbRoot, dlg.CreateFunctionBlockInfo(),
						1);
				} else {
					m_tvnMasterFbRoot.UndoChildNo();
				}
			}
		}

		private void menuItem_MasterFbRoot_Paste_Click(object sender, EventArgs e) {
			if (!m_clipboard.IsEmpty) {
				CustomizableLogicFunctionBlockInfo fbInfo = null;

				// A program copied to the clipboard has no function block info, so the user
				// supplies it in a dialog, and cancelling reverts the numbering and stops. For
				// function block sources fbInfo stays null and the pasted node keeps its own info.
				if (m_clipboard.SourceType ==
					CustomizableLogicXmlNodeClipboard.SourceTypes.ProgramNode) {
					// 外部のファンクションブロックのプロパティダイアログを開く
					m_tvnMasterFbRoot.MoveNextChildNo();
					using (CustomizableLogicFunctionBlockPropertyDialog
						dlg = new CustomizableLogicFunctionBlockPropertyDialog(m_tvnMasterFbRoot)) {
						if (dlg.ShowDialog() == DialogResult.OK) {
							fbInfo = dlg.CreateFunctionBlockInfo();
						} else {
							m_tvnMasterFbRoot.UndoChildNo();
							return;
						}
					}
				}

				// Pasting into the root as MasterFbCopy gives the copy new names and GUIDs through
				// AddMasterFb.
				using (new CustomizableLogicXmlNodeClipboard.CopyPasteMode()) {
					AddMasterFb(fbInfo, CustomizableLogicDef.FbTypes.MasterFbCopy,
						m_clipboard.LayoutXml);
				}
			}
		}
		#endregion

		#region マスターファンクションブロックのメニュー

		private void contextMenuStrip_MasterFb_Opening(object sender,
			System.ComponentModel.CancelEventArgs e) {
			CustomizableLogicMasterFbNode tvnMasterFb =
				SelectedNode as CustomizableLogicMasterFbNode;
			// Save, Cut and Delete are offered only for template masters, and Save also needs
			// unsaved changes; the other items stay as they are.
			menuItem_MasterFb_Save.Enabled = ((null != tvnMasterFb) && tvnMasterFb.IsTemplate &&
				tvnMasterFb.IsNeedSave);
			menuItem_MasterFb_Cut.Enabled = (null != tvnMasterFb) &&
				tvnMasterFb.IsTemplate;
			menuItem_MasterFb_Delete.Enabled = (null != tvnMasterFb) &&
				tvnMasterFb.IsTemplate;
		}
		
		private void menuItem_MasterFb_Open_Click(object sender, EventArgs e) {
			CustomizableLogicFunctionBlockNode tvnFuncBlock =
				SelectedNode as CustomizableLogicFunctionBlockNode;

			// The OpenProgram event is raised only when the node's own Open call succeeds.
			if ((null != tvnFuncBlock) && tvnFuncBlock.Open()) {
				OnOpenProgram(new CustomizableLogicTreeNodeEventArgs(
					tvnFuncBlock));
			}
		}

		private void menuItem_MasterFb_Save_Click(object sender, EventArgs e) {
			CustomizableLogicMasterFbNode tvnMasterFb =
				SelectedNode as CustomizableLogicMasterFbNode;
			if ((null != tvnMasterFb) && tvnMasterFb.Open()) {
				bool bContinue = false;

				// Looks up the registered master by GUID. An existing entry takes the node's info,
				// and a changed name first requires renaming its file; if that rename fails, an
				// error is shown and nothing is written. A master with no registered entry skips
				// straight to writing.
				CustomizableLogicMasterFbInfo fbInfo =
					CustomizableLogicGlobal.GetMasterFb(
					tvnMasterFb.FunctionBlockInfo.MasterGuid);
				if (null != fbInfo) {
					fbInfo.CopyFrom(tvnMasterFb.FunctionBlockInfo);

					if (fbInfo.IsFunctionBlockNameChanged) {
						// ローカルファンクションブロック名が変更されていたら
						// ファイル名を変更する
						if (tvnMasterFb.FunctionBlockInfo.RenameFunctionBlockFile()) {
							bContinue = true;
						} else {
							Common.dispError(string.Format(
								CustomizableLogicResources.MasterFb_WriteFailed,
								tvnMasterFb.FunctionBlockName));
						}
					} else {
						bContinue = true;
					}
				} else {
					bContinue = true;
				}

				if (bContinue) {
					// The file path comes from the block's current name. After a successful write,
					// a newly saved master is added to the toolbox and an existing one updates its
					// toolbox item, then the node's changed-property state is reset.
					if (tvnMasterFb.SaveAsMasterFb(CustomizableLogicIni.CSTMINF.GetMasterFBFilePath
							(tvnMasterFb.FunctionBlockName))) {
						if (null == fbInfo) {
							// ツールボックスに追加
							CustomizableLogicToolBox customizableLogicToolBox =
								CustomizableLogicToolBox.GetInstance();
							if (null != customizableLogicToolBox) {
								customizableLogicToolBox.AddMasterFb(tvnMasterFb.FunctionBlockInfo);
							}
						} else {
							if (null != fbInfo.ToolBoxItem) {
								fbInfo.ToolBoxItem.UpdateProperty(
									tvnMasterFb.FunctionBlockInfo);
							}
						}
						
						tvnMasterFb.ResetPropertyChanged();
					} else {
						Common.dispError(string.Format(
							CustomizableLogicResources.MasterFb_WriteFailed,
							tvnMasterFb.FunctionBlockName));
					}
				}

				// Runs whenever Open succeeded, whether or not the write happened or failed.
				SetModify();
			}
		}
		
		private void menuItem_MasterFb_Cut_Click(object sender, EventArgs e) {
			// Cut marks the project modified as it does for programs; Copy below does not.
			CustomizableLogicMasterFbNode node = SelectedNode as CustomizableLogicMasterFbNode;
			if (null != node) {
				m_clipboard.Set(CustomizableLogicXmlNodeClipboard.Operations.Cut,
					CustomizableLogicXmlNodeClipboard.SourceTypes.MasterFbNode, node);
				SetModify();
			}
		}

		private void menuItem_MasterFb_Copy_Click(object sender, EventArgs e) {
			CustomizableLogicMasterFbNode node = SelectedNode as CustomizableLogicMasterFbNode;
			if (null != node) {
				m_clipboard.Set(CustomizableLogicXmlNodeClipboard.Operations.Copy,
					CustomizableLogicXmlNodeClipboard.SourceTypes.MasterFbNode, node);
			}
		}

		private void menuItem_MasterFb_Paste_Click(object sender, EventArgs e) {
		}

		private void menuItem_MasterFb_Delete_Click(object sender, EventArgs e) {
			CustomizableLogicFunctionBlockNode tvnFuncntionBlock =
				SelectedNode as CustomizableLogicFunctionBlockNode;
			if (null != tvnFuncntionBlock) {
				// Same guarded confirm-and-delete flow as the local function block handler.
				if ((tvnFuncntionBlock.Parent is CustomizableLogicTreeNode) &&
					(Common.dispInfoOKCancel(string.Format(
					CustomizableLogicResources.Common_DeleteConfirm_Format,
					tvnFuncntionBlock.Text)) == DialogResult.OK)) {
					tvnFuncntionBlock.Delete(this);
					SetModify();
				}
			}
		}

		private void menuItem_MasterFb_Property_Click(object sender, EventArgs e) {
			CustomizableLogicMasterFbNode tvnMasterFb =
				SelectedNode as CustomizableLogicMasterFbNode;
			if (null != tvnMasterFb) {
				using (CustomizableLogicFunctionBlockPropertyDialog dlg =
					new CustomizableLogicFunctionBlockPropertyDialog(tvnMasterFb)) {
					// Non-template masters are view-only, whatever the editable flag says.
					dlg.ReadOnly = !m_bEditable || !tvnMasterFb.IsTemplate;

					if (dlg.ShowDialog() == DialogResult.OK) {
						// The edited info is passed to the master root, which applies it to the
						// other nodes of that master, before the project is marked modified.
						m_tvnMasterFbRoot.UpdateMasterFbProperty(
							tvnMasterFb.FunctionBlockInfo);
						SetModify();
					}
				}
			}
		}

		#endregion
		
		#region 継承メソッドD
		
		protected override void Dispose(bool disposing) {
			// The components are disposed only on the explicit dispose path, but the node
			// references, clipboard and image dictionary are released on both paths.
			if (disposing && (components != null)) {
				components.Dispose();
			}

			Clear();
			m_tabControl = null;
			m_imageIndexDictionary.Clear();
			m_imageIndexDictionary = null;
			
			base.Dispose(disposing);
		}
		
		#endregion

		#region ウィンドウフォーム デザイナで生成されたコード
		/// <summary>
		/// Container that owns the context menus and the image list created in InitializeComponent;
		/// it is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ProgramMain;
		private System.Windows.Forms.ToolStripMenuItem menuItem_ProgramMain_New;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Program;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Program_Open;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Program_Delete;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Program_Property;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_LocalFb;
		private System.Windows.Forms.ToolStripMenuItem menuItem_LocalFb_Open;
		private System.Windows.Forms.ToolStripMenuItem menuItem_LocalFb_Copy;
		/// <summary>
		/// Starts empty at design time, is assigned as the tree's ImageList, and is filled at run
		/// time by LoadImage.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Program_Cut;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Program_Copy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Program1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Program2;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Program_Priority;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_Program3;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Project;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Project_Property;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_LocalFb1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_LocalFb2;
		private System.Windows.Forms.ToolStripMenuItem menuItem_LocalFb_Property;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_MasterFb;
		private System.Windows.Forms.ToolStripMenuItem menuItem_MasterFb_Open;
		private System.Windows.Forms.ToolStripMenuItem menuItem_MasterFb_Save;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip_MasterFbRoot;
		private System.Windows.Forms.ToolStripMenuItem menuItem_MasterFbRoot_New;
		private System.Windows.Forms.ToolStripMenuItem menuItem_MasterFb_Delete;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_MasterFb1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_MasterFb2;
		private System.Windows.Forms.ToolStripMenuItem menuItem_MasterFb_Property;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_ProgramMain1;
		private System.Windows.Forms.ToolStripMenuItem menuItem_ProgramMain_Paste;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_MasterFbRoot1;
		private System.Windows.Forms.ToolStripMenuItem menuItem_MasterFbRoot_Paste;
		private System.Windows.Forms.ToolStripMenuItem menuItem_MasterFb_Cut;
		private System.Windows.Forms.ToolStripMenuItem menuItem_MasterFb_Copy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator_MasterFb3;

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizableLogicTreeView));
			this.contextMenuStrip_ProgramMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_ProgramMain_New = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_ProgramMain1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_ProgramMain_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_Program = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_Program_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_Program1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_Program_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Program_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_Program_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_Program2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_Program_Priority = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_Program3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_Program_Property = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_LocalFb = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_LocalFb_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_LocalFb1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_LocalFb_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_LocalFb2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_LocalFb_Property = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuStrip_Project = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_Project_Property = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_MasterFb = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_MasterFb_Open = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_MasterFb1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_MasterFb_Save = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_MasterFb2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_MasterFb_Cut = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_MasterFb_Copy = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem_MasterFb_Delete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_MasterFb3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_MasterFb_Property = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_MasterFbRoot = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem_MasterFbRoot_New = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_MasterFbRoot1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItem_MasterFbRoot_Paste = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_ProgramMain.SuspendLayout();
			this.contextMenuStrip_Program.SuspendLayout();
			this.contextMenuStrip_LocalFb.SuspendLayout();
			this.contextMenuStrip_Project.SuspendLayout();
			this.contextMenuStrip_MasterFb.SuspendLayout();
			this.contextMenuStrip_MasterFbRoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip_ProgramMain
			// 
			this.contextMenuStrip_ProgramMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_ProgramMain_New,
            this.toolStripSeparator_ProgramMain1,
            this.menuItem_ProgramMain_Paste});
			this.contextMenuStrip_ProgramMain.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuStrip_ProgramMain, "contextMenuStrip_ProgramMain");
			this.contextMenuStrip_ProgramMain.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_ProgramMain_Opening);
			// 
			// menuItem_ProgramMain_New
			// 
			this.menuItem_ProgramMain_New.Name = "menuItem_ProgramMain_New";
			resources.ApplyResources(this.menuItem_ProgramMain_New, "menuItem_ProgramMain_New");
			this.menuItem_ProgramMain_New.Click += new System.EventHandler(this.menuItem_ProgramMain_New_Click);
			// 
			// toolStripSeparator_ProgramMain1
			// 
			this.toolStripSeparator_ProgramMain1.Name = "toolStripSeparator_ProgramMain1";
			resources.ApplyResources(this.toolStripSeparator_ProgramMain1, "toolStripSeparator_ProgramMain1");
			// 
			// menuItem_ProgramMain_Paste
			// 
			this.menuItem_ProgramMain_Paste.Name = "menuItem_ProgramMain_Paste";
			resources.ApplyResources(this.menuItem_ProgramMain_Paste, "menuItem_ProgramMain_Paste");
			this.menuItem_ProgramMain_Paste.Click += new System.EventHandler(this.menuItem_ProgramMain_Paste_Click);
			// 
			// contextMenuStrip_Program
			// 
			this.contextMenuStrip_Program.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Program_Open,
            this.toolStripSeparator_Program1,
            this.menuItem_Program_Cut,
            this.menuItem_Program_Copy,
            this.menuItem_Program_Delete,
            this.toolStripSeparator_Program2,
            this.menuItem_Program_Priority,
            this.toolStripSeparator_Program3,
            this.menuItem_Program_Property});
			this.contextMenuStrip_Program.Name = "contextMenuStrip_Program";
			resources.ApplyResources(this.contextMenuStrip_Program, "contextMenuStrip_Program");
			this.contextMenuStrip_Program.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Program_Opening);
			// 
			// menuItem_Program_Open
			// 
			this.menuItem_Program_Open.Name = "menuItem_Program_Open";
			resources.ApplyResources(this.menuItem_Program_Open, "menuItem_Program_Open");
			this.menuItem_Program_Open.Click += new System.EventHandler(this.menuItem_Program_Open_Click);
			// 
			// toolStripSeparator_Program1
			// 
			this.toolStripSeparator_Program1.Name = "toolStripSeparator_Program1";
			resources.ApplyResources(this.toolStripSeparator_Program1, "toolStripSeparator_Program1");
			// 
			// menuItem_Program_Cut
			// 
			this.menuItem_Program_Cut.Name = "menuItem_Program_Cut";
			resources.ApplyResources(this.menuItem_Program_Cut, "menuItem_Program_Cut");
			this.menuItem_Program_Cut.Click += new System.EventHandler(this.menuItem_Program_Cut_Click);
			// 
			// menuItem_Program_Copy
			// 
			this.menuItem_Program_Copy.Name = "menuItem_Program_Copy";
			resources.ApplyResources(this.menuItem_Program_Copy, "menuItem_Program_Copy");
			this.menuItem_Program_Copy.Click += new System.EventHandler(this.menuItem_Program_Copy_Click);
			// 
			// menuItem_Program_Delete
			// 
			this.menuItem_Program_Delete.Name = "menuItem_Program_Delete";
			resources.ApplyResources(this.menuItem_Program_Delete, "menuItem_Program_Delete");
			this.menuItem_Program_Delete.Click += new System.EventHandler(this.menuItem_Program_Delete_Click);
			// 
			// toolStripSeparator_Program2
			// 
			this.toolStripSeparator_Program2.Name = "toolStripSeparator_Program2";
			resources.ApplyResources(this.toolStripSeparator_Program2, "toolStripSeparator_Program2");
			// 
			// menuItem_Program_Priority
			// 
			this.menuItem_Program_Priority.Name = "menuItem_Program_Priority";
			resources.ApplyResources(this.menuItem_Program_Priority, "menuItem_Program_Priority");
			this.menuItem_Program_Priority.Click += new System.EventHandler(this.menuItem_Program_Priority_Click);
			// 
			// toolStripSeparator_Program3
			// 
			this.toolStripSeparator_Program3.Name = "toolStripSeparator_Program3";
			resources.ApplyResources(this.toolStripSeparator_Program3, "toolStripSeparator_Program3");
			// 
			// menuItem_Program_Property
			// 
			this.menuItem_Program_Property.Name = "menuItem_Program_Property";
			resources.ApplyResources(this.menuItem_Program_Property, "menuItem_Program_Property");
			this.menuItem_Program_Property.Click += new System.EventHandler(this.menuItem_Program_Property_Click);
			// 
			// contextMenuStrip_LocalFb
			// 
			this.contextMenuStrip_LocalFb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_LocalFb_Open,
            this.toolStripSeparator_LocalFb1,
            this.menuItem_LocalFb_Copy,
            this.toolStripSeparator_LocalFb2,
            this.menuItem_LocalFb_Property});
			this.contextMenuStrip_LocalFb.Name = "contextMenuStrip_LocalFb";
			resources.ApplyResources(this.contextMenuStrip_LocalFb, "contextMenuStrip_LocalFb");
			this.contextMenuStrip_LocalFb.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_LocalFb_Opening);
			// 
			// menuItem_LocalFb_Open
			// 
			this.menuItem_LocalFb_Open.Name = "menuItem_LocalFb_Open";
			resources.ApplyResources(this.menuItem_LocalFb_Open, "menuItem_LocalFb_Open");
			this.menuItem_LocalFb_Open.Click += new System.EventHandler(this.menuItem_LocalFb_Open_Click);
			// 
			// toolStripSeparator_LocalFb1
			// 
			this.toolStripSeparator_LocalFb1.Name = "toolStripSeparator_LocalFb1";
			resources.ApplyResources(this.toolStripSeparator_LocalFb1, "toolStripSeparator_LocalFb1");
			// 
			// menuItem_LocalFb_Copy
			// 
			this.menuItem_LocalFb_Copy.Name = "menuItem_LocalFb_Copy";
			resources.ApplyResources(this.menuItem_LocalFb_Copy, "menuItem_LocalFb_Copy");
			this.menuItem_LocalFb_Copy.Click += new System.EventHandler(this.menuItem_LocalFb_Copy_Click);
			// 
			// toolStripSeparator_LocalFb2
			// 
			this.toolStripSeparator_LocalFb2.Name = "toolStripSeparator_LocalFb2";
			resources.ApplyResources(this.toolStripSeparator_LocalFb2, "toolStripSeparator_LocalFb2");
			// 
			// menuItem_LocalFb_Property
			// 
			this.menuItem_LocalFb_Property.Name = "menuItem_LocalFb_Property";
			resources.ApplyResources(this.menuItem_LocalFb_Property, "menuItem_LocalFb_Property");
			this.menuItem_LocalFb_Property.Click += new System.EventHandler(this.menuItem_LocalFb_Property_Click);
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			resources.ApplyResources(this.imageList, "imageList");
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// contextMenuStrip_Project
			// 
			this.contextMenuStrip_Project.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Project_Property});
			this.contextMenuStrip_Project.Name = "contextMenuStrip_Project";
			resources.ApplyResources(this.contextMenuStrip_Project, "contextMenuStrip_Project");
			this.contextMenuStrip_Project.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Project_Opening);
			// 
			// menuItem_Project_Property
			// 
			this.menuItem_Project_Property.Name = "menuItem_Project_Property";
			resources.ApplyResources(this.menuItem_Project_Property, "menuItem_Project_Property");
			this.menuItem_Project_Property.Click += new System.EventHandler(this.menuItem_Project_Property_Click);
			// 
			// contextMenuStrip_MasterFb
			// 
			this.contextMenuStrip_MasterFb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_MasterFb_Open,
            this.toolStripSeparator_MasterFb1,
            this.menuItem_MasterFb_Save,
            this.toolStripSeparator_MasterFb2,
            this.menuItem_MasterFb_Cut,
            this.menuItem_MasterFb_Copy,
            this.menuItem_MasterFb_Delete,
            this.toolStripSeparator_MasterFb3,
            this.menuItem_MasterFb_Property});
			this.contextMenuStrip_MasterFb.Name = "contextMenuStrip_MasterFb";
			resources.ApplyResources(this.contextMenuStrip_MasterFb, "contextMenuStrip_MasterFb");
			this.contextMenuStrip_MasterFb.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_MasterFb_Opening);
			// 
			// menuItem_MasterFb_Open
			// 
			this.menuItem_MasterFb_Open.Name = "menuItem_MasterFb_Open";
			resources.ApplyResources(this.menuItem_MasterFb_Open, "menuItem_MasterFb_Open");
			this.menuItem_MasterFb_Open.Click += new System.EventHandler(this.menuItem_MasterFb_Open_Click);
			// 
			// toolStripSeparator_MasterFb1
			// 
			this.toolStripSeparator_MasterFb1.Name = "toolStripSeparator_MasterFb1";
			resources.ApplyResources(this.toolStripSeparator_MasterFb1, "toolStripSeparator_MasterFb1");
			// 
			// menuItem_MasterFb_Save
			// 
			this.menuItem_MasterFb_Save.Name = "menuItem_MasterFb_Save";
			resources.ApplyResources(this.menuItem_MasterFb_Save, "menuItem_MasterFb_Save");
			this.menuItem_MasterFb_Save.Click += new System.EventHandler(this.menuItem_MasterFb_Save_Click);
			// 
			// toolStripSeparator_MasterFb2
			// 
			this.toolStripSeparator_MasterFb2.Name = "toolStripSeparator_MasterFb2";
			resources.ApplyResources(this.toolStripSeparator_MasterFb2, "toolStripSeparator_MasterFb2");
			// 
			// menuItem_MasterFb_Cut
			// 
			this.menuItem_MasterFb_Cut.Name = "menuItem_MasterFb_Cut";
			resources.ApplyResources(this.menuItem_MasterFb_Cut, "menuItem_MasterFb_Cut");
			this.menuItem_MasterFb_Cut.Click += new System.EventHandler(this.menuItem_MasterFb_Cut_Click);
			// 
			// menuItem_MasterFb_Copy
			// 
			this.menuItem_MasterFb_Copy.Name = "menuItem_MasterFb_Copy";
			resources.ApplyResources(this.menuItem_MasterFb_Copy, "menuItem_MasterFb_Copy");
			this.menuItem_MasterFb_Copy.Click += new System.EventHandler(this.menuItem_MasterFb_Copy_Click);
			// 
			// menuItem_MasterFb_Delete
			// 
			this.menuItem_MasterFb_Delete.Name = "menuItem_MasterFb_Delete";
			resources.ApplyResources(this.menuItem_MasterFb_Delete, "menuItem_MasterFb_Delete");
			this.menuItem_MasterFb_Delete.Click += new System.EventHandler(this.menuItem_MasterFb_Delete_Click);
			// 
			// toolStripSeparator_MasterFb3
			// 
			this.toolStripSeparator_MasterFb3.Name = "toolStripSeparator_MasterFb3";
			resources.ApplyResources(this.toolStripSeparator_MasterFb3, "toolStripSeparator_MasterFb3");
			// 
			// menuItem_MasterFb_Property
			// 
			this.menuItem_MasterFb_Property.Name = "menuItem_MasterFb_Property";
			resources.ApplyResources(this.menuItem_MasterFb_Property, "menuItem_MasterFb_Property");
			this.menuItem_MasterFb_Property.Click += new System.EventHandler(this.menuItem_MasterFb_Property_Click);
			// 
			// contextMenuStrip_MasterFbRoot
			// 
			this.contextMenuStrip_MasterFbRoot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_MasterFbRoot_New,
            this.toolStripSeparator_MasterFbRoot1,
            this.menuItem_MasterFbRoot_Paste});
			this.contextMenuStrip_MasterFbRoot.Name = "contextMenuStrip_MasterFbRoot";
			resources.ApplyResources(this.contextMenuStrip_MasterFbRoot, "contextMenuStrip_MasterFbRoot");
			this.contextMenuStrip_MasterFbRoot.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_MasterFbRoot_Opening);
			// 
			// menuItem_MasterFbRoot_New
			// 
			this.menuItem_MasterFbRoot_New.Name = "menuItem_MasterFbRoot_New";
			resources.ApplyResources(this.menuItem_MasterFbRoot_New, "menuItem_MasterFbRoot_New");
			this.menuItem_MasterFbRoot_New.Click += new System.EventHandler(this.menuItem_MasterFbRoot_New_Click);
			// 
			// toolStripSeparator_MasterFbRoot1
			// 
			this.toolStripSeparator_MasterFbRoot1.Name = "toolStripSeparator_MasterFbRoot1";
			resources.ApplyResources(this.toolStripSeparator_MasterFbRoot1, "toolStripSeparator_MasterFbRoot1");
			// 
			// menuItem_MasterFbRoot_Paste
			// 
			this.menuItem_MasterFbRoot_Paste.Name = "menuItem_MasterFbRoot_Paste";
			resources.ApplyResources(this.menuItem_MasterFbRoot_Paste, "menuItem_MasterFbRoot_Paste");
			this.menuItem_MasterFbRoot_Paste.Click += new System.EventHandler(this.menuItem_MasterFbRoot_Paste_Click);
			// 
			// CustomizableLogicTreeView
			// 
			resources.ApplyResources(this, "$this");
			this.ImageList = this.imageList;
			this.LineColor = System.Drawing.Color.Black;
			this.ShowRootLines = false;
			this.contextMenuStrip_ProgramMain.ResumeLayout(false);
			this.contextMenuStrip_Program.ResumeLayout(false);
			this.contextMenuStrip_LocalFb.ResumeLayout(false);
			this.contextMenuStrip_Project.ResumeLayout(false);
			this.contextMenuStrip_MasterFb.ResumeLayout(false);
			this.contextMenuStrip_MasterFbRoot.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		
		#endregion

		
	}

}
