/*
 * Is the program kind of logic tab page. It passes the Program page type to the base page and
 * switches on two features the base leaves off: step number assignment and online monitoring.
 * Callers test for these through the two properties below.
 */
namespace ALRIRIO
{
    /// <summary>
    /// CustomizableLogicプログラムページクラス
    /// </summary>
    /// <remarks>
    /// CustomizableLogicプログラムページ情報を保持するクラス
    /// </remarks>
    public class CustomizableLogicProgramTabPage : CustomizableLogicTabPage
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        /// コンストラクタ
        /// </remarks>
        /// <param name="tvnNode">ツリーノード</param>
        /// <param name="parent">親画面</param>
        public CustomizableLogicProgramTabPage(CustomizableLogicTreeNode tvnNode, CustomizableLogicTabControl parent)
            : base(CustomizableLogicDef.TabPages.Program, tvnNode, parent)
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// Step番号割付対象判定プロパティ
        /// </summary>
        public override bool IsAssignStepNoTarget
        {
            // Program pages take part in step number assignment.
            get { return true; }
        }

        /// <summary>
        /// オンラインモニタ対象判定プロパティ
        /// </summary>
        public override bool IsOnlineMonitorTarget
        {
            // Program pages are included in online monitoring.
            get { return true; }
        }

        #endregion
    }
}
