/*
 * Holds the user-defined master FBs under this tree node, plus a dictionary from each master GUID
 * to every node that uses that master. LoadMasterFb fills both from the files listed in
 * CustomizableLogicGlobal.MasterFbList. After deletions, RemakeMasterFbDictionary rebuilds the
 * dictionary by walking the child nodes. Both paths then refresh tab-page links first and control
 * references second. Property changes fan out through the dictionary so every node sharing a GUID
 * gets the same function block information, and SaveMasterFb writes only nodes that report pending
 * changes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// ユーザー定義FB(マスターFB)のルートノードを示すクラス
    /// </summary>
    public class CustomizableLogicMasterFbRootNode : CustomizableLogicFunctionBlockRootNode
    {
        /// <summary>
        /// マスターFBのテンプレートの数
        /// </summary>
        public int MasterFbTemplateCount
        {
            get
            {
                // Counts the master FB nodes that ControlFunc.GetChildNodeList returns with
                // argument 1. SaveMasterFb and UpdateMasterFbControlAndNodeReference use the same
                // argument, while the dictionary rebuild and link update use 0.
                return ControlFunc.GetChildNodeList<CustomizableLogicMasterFbNode>(this, 1).Count;
            }
        }

        /// <summary>
        /// マスターFBのテンプレートを登録できるか
        /// (字句解析で使う回数を超えないか)
        /// </summary>
        public bool CanCreateMasterFb
        {
            get
            {
                // Strict less-than comparison: with MaxNumFB 10, nine templates allow one more and
                // ten refuse it.
                return (this.MasterFbTemplateCount < CustomizableLogicIni.CSTMINF.MaxNumFB);
            }
        }

        #region public メソッド

        /// <summary>
        /// マスターFBを読み込む(システム初期化時のみとする)
        /// </summary>
        public void LoadMasterFb()
        {
            // Only the dictionary is emptied here; child nodes already in the tree are not removed
            // before the files are read.
            this.m_masterFbNodeDictionary.Clear();

            foreach (CustomizableLogicMasterFbInfo masterInfo in CustomizableLogicGlobal.MasterFbList)
            {
                this.AddMasterFb(masterInfo);
            }

            // Both refreshes run once, after every file has been read, so they cover all nodes
            // added by this load.
            this.UpdateMasterFbLink();
            this.UpdateMasterFbControlAndNodeReference();
        }

        /// <summary>
        /// マスターFBのテンプレートノードを取得する
        /// </summary>
        /// <param name="strMasterGuid">マスターGUID</param>
        /// <returns>マスターFBノード(テンプレート)</returns>
        public CustomizableLogicMasterFbNode GetTemplateNode(string strMasterGuid)
        {
            return this.m_masterFbNodeDictionary.GetTemplateNode(strMasterGuid);
        }

        /// <summary>
        /// マスターFBは、他のFBから参照されているか
        /// </summary>
        /// <param name="tvnMasterFb">マスターFB</param>
        /// <returns>true...参照されている</returns>
        public bool IsLinked(CustomizableLogicMasterFbNode tvnMasterFb)
        {
            // Returns false when the GUID has no entry or its list is null. Otherwise it is true
            // only if this exact node is in the list kept for its own GUID.
            bool bLinked = false;
            string strMasterGuid = tvnMasterFb.FunctionBlockInfo.MasterGuid;
            if (this.m_masterFbNodeDictionary.ContainsKey(strMasterGuid)
                && this.m_masterFbNodeDictionary[strMasterGuid] != null)
            {
                bLinked = this.m_masterFbNodeDictionary[strMasterGuid].Contains(tvnMasterFb);
            }

            return bLinked;
        }

        /// <summary>
        /// マスターFBノードのリストを返す
        /// </summary>
        /// <param name="strMasterGuid">マスターGUID</param>
        /// <returns>マスターFBノードのリスト</returns>
        public List<CustomizableLogicMasterFbNode> GetMasterFbNodeList(string strMasterGuid)
        {
            return this.m_masterFbNodeDictionary.GetNodeList(strMasterGuid);
        }

        /// <summary>
        /// マスターFBの参照ノードのリストを返す
        /// </summary>
        /// <param name="strMasterGuid">マスターGUID</param>
        /// <returns>参照ノードのリスト</returns>
        public List<CustomizableLogicMasterFbNode> GetMasterFbReferenceNodeList(string strMasterGuid)
        {
            return this.m_masterFbNodeDictionary.GetReferenceNodeList(strMasterGuid);
        }

        /// <summary>
        /// マスターFBノードを登録する
        /// </summary>
        /// <param name="strMasterGuid">マスターGUID</param>
        /// <param name="tvnMasterFb">マスターFBノード</param>
        public void RegistMasterFbNode(string strMasterGuid, CustomizableLogicMasterFbNode tvnMasterFb)
        {
            // A null or empty GUID is ignored, so a node without a master GUID never enters the
            // dictionary.
            if (String.IsNullOrEmpty(strMasterGuid))
            {
                return;
            }

            if (this.m_masterFbNodeDictionary.ContainsKey(strMasterGuid)
                && this.m_masterFbNodeDictionary[strMasterGuid] != null)
            {
                //未登録の場合は、追加する。
                if (!this.m_masterFbNodeDictionary[strMasterGuid].Contains(tvnMasterFb))
                {
                    this.m_masterFbNodeDictionary.add(strMasterGuid, tvnMasterFb);
                }
            }
            else
            {
                // Dictionaryに存在しない場合は、強制登録する(=TemplateNodeの登録)
                this.m_masterFbNodeDictionary.add(strMasterGuid, tvnMasterFb);
            }
        }

        /// <summary>
        /// マスターFBノードDictionaryを再作成する(削除時用)
        /// </summary>
        public void RemakeMasterFbDictionary()
        {
            this.m_masterFbNodeDictionary.Clear();
            // Registers each child under its own MasterGuid, so the first node met for a GUID
            // creates that GUID's entry.
            List<CustomizableLogicMasterFbNode> nodeList = ControlFunc.GetChildNodeList<CustomizableLogicMasterFbNode>(this, 0);
            foreach (CustomizableLogicMasterFbNode masterFbNode in nodeList)
            {
                this.RegistMasterFbNode(masterFbNode.FunctionBlockInfo.MasterGuid, masterFbNode);
            }

            this.UpdateMasterFbLink();
            this.UpdateMasterFbControlAndNodeReference();
        }

        /// <summary>
        /// マスターFBの参照ページの参照リンクを更新する
        /// </summary>
        /// <returns>true...正常に処理された</returns>
        public bool UpdateMasterFbLink()
        {
            List<CustomizableLogicMasterFbNode> nodeList = ControlFunc.GetChildNodeList<CustomizableLogicMasterFbNode>(this, 0);
            foreach (CustomizableLogicMasterFbNode masterFbNode in nodeList)
            {
                // Stops at the first node whose refresh fails and returns false; nodes after it in
                // the list are left without a refresh.
                if (!masterFbNode.UpdateMasterFbTabPageReference())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 指定されたマスターFBノードの情報と等しくなるように、他のマスターFBノードの情報を更新する
        /// この呼出しにより、エントリシート設定が変更されていることもあるので、実際に
        /// OnFunctionBlockInfoChangedを呼出して、ラダー図を再描画させる必要がある。
        /// </summary>
        /// <param name="fbInfo">FB情報</param>
        public void UpdateMasterFbProperty(CustomizableLogicFunctionBlockInfo fbInfo)
        {
            // Every node listed under fbInfo.MasterGuid is overwritten, including the node fbInfo
            // came from if that node is registered there.
            List<CustomizableLogicMasterFbNode> nodeList = this.m_masterFbNodeDictionary.GetNodeList(fbInfo.MasterGuid);
            foreach (CustomizableLogicMasterFbNode masterFbNode in nodeList)
            {
                // ファンクションブロック情報を上書きコピー
                masterFbNode.FunctionBlockInfo.CopyFrom(fbInfo);
                // ツリー上のラベル表示も更新
                masterFbNode.FunctionBlockName = fbInfo.Name;

                // Both notifications run for each node after the copy and rename, so handlers see
                // the new information and name.
                masterFbNode.OnAfterPropertyChanged();
                masterFbNode.OnFunctionBlockInfoChanged(new EventArgs());
            }
        }

        /// <summary>
        /// マスターFBを削除する
        /// </summary>
        /// <param name="tvnMasterFb">マスターFB</param>
        /// <param name="bDeleteTemplate">テンプレートを削除するか(true:テンプレートを削除する、false:テンプレート以外を削除する)</param>
        /// <param name="tvnMasterFbParent">(親がマスターFBの場合)親マスターFBノード</param>
        public void DeleteMasterFb(CustomizableLogicMasterFbNode tvnMasterFb, bool bDeleteTemplate, CustomizableLogicMasterFbNode tvnMasterFbParent)
        {
            string strMasterGuid = tvnMasterFb.FunctionBlockInfo.MasterGuid;
            SafetyList<CustomizableLogicMasterFbNode> deleteNodes = bDeleteTemplate
                                                                ? this.m_masterFbNodeDictionary.GetNodeList(strMasterGuid) // テンプレートを削除する場合は、管理リスト全てが対象
                                                                : this.CollectDeleteReferenceNodeList(tvnMasterFb, tvnMasterFbParent); // テンプレート以外を削除する場合は、親がマスターFBのノードが対象

            // Nodes are deleted before the dictionary is rebuilt, so the rebuilt dictionary only
            // holds nodes still in the tree.
            foreach (CustomizableLogicMasterFbNode node in deleteNodes)
            {
                CustomizableLogicTreeNode.Delete(node);
            }

            this.RemakeMasterFbDictionary();
        }

        /// <summary>
        /// ツリーノードとキャンバスコントロールの参照リンクを解決する
        /// </summary>
        public void UpdateMasterFbControlAndNodeReference()
        {
            // Uses argument 1, matching MasterFbTemplateCount, so the nodes updated here are the
            // same set that is counted there.
            List<CustomizableLogicMasterFbNode> nodeList = ControlFunc.GetChildNodeList<CustomizableLogicMasterFbNode>(this, 1);
            foreach (CustomizableLogicMasterFbNode masterFbNode in nodeList)
            {
                masterFbNode.UpdateMasterFbControlReference();
            }
        }

        /// <summary>
        /// マスターFBを保存する
        /// </summary>
        public void SaveMasterFb()
        {
            List<CustomizableLogicMasterFbNode> nodeList = ControlFunc.GetChildNodeList<CustomizableLogicMasterFbNode>(this, 1);
            foreach (CustomizableLogicMasterFbNode masterFbNode in nodeList)
            {
                // Nodes without pending changes are skipped. A failed write shows an error naming
                // the FB, and the loop continues with the next node.
                if (masterFbNode.IsNeedSave)
                {
                    if (!masterFbNode.SaveAsMasterFb(CustomizableLogicIni.CSTMINF.GetMasterFBFilePath(masterFbNode.FunctionBlockName)))
                    {
                        Common.dispError(string.Format(CustomizableLogicResources.MasterFb_WriteFailed,masterFbNode.FunctionBlockName));
                    }
                }
            }
        }

        /// <summary>
        /// 子ノードを作成する
        /// </summary>
        /// <returns>マスターFBノード</returns>
        public override CustomizableLogicXmlNode CreateChildNode()
        {
            // New children come from CustomizableLogicMasterFbNode.Create with this root as
            // parent; the null and 1 arguments are passed through as they stand.
            return CustomizableLogicMasterFbNode.Create(this, null, 1);
        }
        #endregion

        #region private メソッド

        /// <summary>
        /// マスターFB情報からマスターFBノードを作成し、ツリー項目に追加する
        /// </summary>
        /// <param name="masterFbInfo">マスターFB情報</param>
        private void AddMasterFb(CustomizableLogicMasterFbInfo masterFbInfo)
        {
            // ファイルから読み込む
            StringBuilder sbMasterFbXml = CommonFunc.ReadStringFromFile(masterFbInfo.FilePath);
            // A file that cannot be read yields null, and that master FB is skipped without any
            // message.
            if (sbMasterFbXml == null)
            {
                return;
            }

            // マスターFBノードを作成
            if (CustomizableLogicFunctionBlockNode.ReadFromXml(this, sbMasterFbXml))
            {
                // ReadFromXml adds the node it builds under this root, so the last child is taken
                // as the node just read. If that child is not a master FB node, it is not
                // registered.
                CustomizableLogicMasterFbNode tvnMasterFb = this.LastChildNode as CustomizableLogicMasterFbNode;
                if (tvnMasterFb != null)
                {
                    // Registered under the GUID from the master FB list entry, not under the GUID
                    // stored in the node's own FunctionBlockInfo.
                    this.m_masterFbNodeDictionary.add(masterFbInfo.MasterGuid, tvnMasterFb);
                }
            }
        }

        /// <summary>
        /// 削除対象となる参照ノードリストを集計する
        /// </summary>
        /// <param name="tvnMasterFb">マスターFBノード</param>
        /// <param name="tvnMasterFbParent">親であるマスターFBノード</param>
        /// <returns>削除ノードリスト</returns>
        private SafetyList<CustomizableLogicMasterFbNode> CollectDeleteReferenceNodeList(
            CustomizableLogicMasterFbNode tvnMasterFb, CustomizableLogicMasterFbNode tvnMasterFbParent)
        {
            SafetyList<CustomizableLogicMasterFbNode> deleteNodes = new SafetyList<CustomizableLogicMasterFbNode>();
            List<CustomizableLogicMasterFbNode> references = this.m_masterFbNodeDictionary.GetReferenceNodeList(tvnMasterFb.FunctionBlockInfo.MasterGuid);
            foreach (CustomizableLogicMasterFbNode reference in references)
            {
                // Only references whose direct parent is a master FB with the same GUID as
                // tvnMasterFbParent are collected. tvnMasterFbParent is dereferenced only when
                // such a parent exists, but in that case it must not be null.
                CustomizableLogicMasterFbNode parent = reference.Parent as CustomizableLogicMasterFbNode;
                if (parent != null && parent.FunctionBlockInfo.MasterGuid == tvnMasterFbParent.FunctionBlockInfo.MasterGuid)
                {
                    deleteNodes.Add(reference);
                }
            }

            return deleteNodes;
        }
        #endregion

        #region [Field]

        /// <summary>
        /// マスターFBノードDictionary(key:マスターFBのGUID, value:マスターFBノードのリスト)
        /// </summary>
        CustomizableLogicMasterFbNodeDictionary m_masterFbNodeDictionary = new CustomizableLogicMasterFbNodeDictionary();
        #endregion
    }
}
