/*
 * Extends function-block information with the data needed to treat a block as a master definition.
 * This adds the access level and an encrypted password, which start as Public and empty, and the
 * location of the definition file. It also holds links to the toolbox item and tree node that
 * represent this master, so other parts of the editor can reach them from the info object.
 */
namespace ALRIRIO
{
    /// <summary>
    /// マスターFB情報クラス
    /// </summary>
    public class CustomizableLogicMasterFbInfo : CustomizableLogicFunctionBlockInfo
    {
        #region Public Enums

        /// <summary>
        /// アクセスレベル
        /// </summary>
        public enum AccessLevels
        {
            /// <summary>パブリック</summary>
            Public,
            /// <summary>パスワード</summary>
            Password,
            /// <summary>プライベート</summary>
            Private,
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Set and read by outside code. This class only stores the links and never creates them.
        /// </summary>
        private CustomizableLogicToolBoxMasterFb m_toolBoxItem = null;           // ツールボックスアイテム
        private CustomizableLogicMasterFbNode m_tvnMasterFb = null;              // ツリーノード
        /// <summary>
        /// Exposed read-only. Nothing in this class changes this field or the password after
        /// construction.
        /// </summary>
        private AccessLevels m_eAccessLevel = AccessLevels.Public;      // アクセスレベル
        private string m_strPassword = string.Empty;                    // パスワード（暗号化済み）

        #endregion

        #region Public Properties

        /// <summary>
        /// マスターFBファイルパス
        /// </summary>
        public string FilePath
        {
            // Computed on each call from the current Name through the ini lookup, so renaming the
            // block changes the path that is returned.
            get { return CustomizableLogicIni.CSTMINF.GetMasterFBFilePath(Name); }
        }

        /// <summary>
        /// アクセスレベル
        /// </summary>
        public AccessLevels AccessLevel
        {
            get { return m_eAccessLevel; }
        }

        /// <summary>
        /// パスワード（暗号化済み）
        /// </summary>
        public string Password
        {
            get { return m_strPassword; }
        }

        /// <summary>ツールボックスアイテム</summary>
        public CustomizableLogicToolBoxMasterFb ToolBoxItem
        {
            get { return m_toolBoxItem; }
            set { m_toolBoxItem = value; }
        }

        /// <summary>ツリーノード</summary>
        public CustomizableLogicMasterFbNode TreeNode
        {
            get { return m_tvnMasterFb; }
            set { m_tvnMasterFb = value; }
        }

        #endregion

        #region Construction

        /// <summary>
        /// The flag is passed straight to the base constructor.
        /// </summary>
        public CustomizableLogicMasterFbInfo(bool bCreateNewMaster)
            : base(bCreateNewMaster)
        {
        }

        /// <summary>
        /// ファンクションブロック情報からマスターFB情報を生成する
        /// </summary>
        /// <param name="source">ファンクションブロック情報</param>
        public CustomizableLogicMasterFbInfo(CustomizableLogicFunctionBlockInfo source) : base(source)
        {
        }

        #endregion
    }
}
