/*
 * Holds one row of step-assignment data: the list kind, program name, priority and three
 * step-number strings, together with the tab page and step control it belongs to. It is a plain
 * property bag. The constructor fills every field, and the Column_ properties read and replace
 * them without any checks.
 */
using System.Windows.Forms;



namespace ALRIRIO
{
    public class CustomizableLogicAssign
    {
        public enum Types
        {
            /// <summary>
            /// Non is 0 and ProgramTab is 1. The later members count up from there, so
            /// ProgramTabReturn is 2 and Step is 6.
            /// </summary>
            Non = 0,
            ProgramTab = 1,
            ProgramTabReturn,
            FBTab,
            FBTabReturn,
            FB,
            Step,
        }
        // カスマイズロジックのステップタブコントロール
        private CustomizableLogicStepControl m_stepControl;
        // プログラムタブかFBタブ
        private CustomizableLogicTabPage m_tabPage;
       
        /// <summary>
        /// One-based: the constructor stores the index it receives plus one.
        /// </summary>
        private int m_index;
        // リストの種類
        private Types m_assignType;
        // 割り当ての種類
        private string m_type;
        // プログラム名
        private string m_name;
        // ステップ番号
        private string m_stepNoDefault;
        /// <summary>
        /// The step numbers and the priority are kept as text; nothing here parses, orders or
        /// compares them.
        /// </summary>
        private string m_stepNoAuto;
        private string m_priority;
        private string m_stepNoUser;
        private bool m_fix;

        /// <summary>
        /// Starts false for every new instance and changes only through Column_autoAssginPassFlg.
        /// </summary>
        private bool m_autoAssginPass;

        //リストタブを保存
        public CustomizableLogicTabPage Column_TabPage
        {
            set { m_tabPage = value; }
            get { return m_tabPage; }
        }
        //ステップコントロールの保存
        public CustomizableLogicStepControl Column_StepControl
        {
            set { m_stepControl = value; }
            get { return m_stepControl; }
        }
        //インデックス
        public int Column_Index
        {
            set { m_index = value; }
            get { return m_index; }
        }
        //割り当ての種類
        public string Column_Type
        {
            set { m_type = value; }
            get { return m_type; }
        }
        /// <summary>
        /// Column_AssignType holds the Types value, while Column_Type holds a separate free-form
        /// string.
        /// </summary>
        public Types Column_AssignType
        {
            set { m_assignType = value; }
            get { return m_assignType; }
        }

        //プログラム名
        public string Column_Name
        {
            set { m_name = value; }
            get { return m_name; }
        }
        //ステップ番号
        public string Column_StepNoDefault
        {
            set { m_stepNoDefault = value; }
            get { return m_stepNoDefault; }
        }
        //自動割り当てのステップ番号
        public string Column_StepNoAutoAssign
        {
            set { m_stepNoAuto = value; }
            get { return m_stepNoAuto; }

        }
        //優先度
        public string Column_Priority
        {
            set { m_priority = value; }
            get { return m_priority; }

        }
        //ユーザー割り当てのステップ番号
        public string Column_StepNoUserAssign
        {
            set { m_stepNoUser = value; }
            get { return m_stepNoUser; }
        }
        //確定
        public bool Column_Fix
        {
            set { m_fix = value; }
            get { return m_fix; }
        }

        //最終行の割り当てを無視する
        public bool Column_autoAssginPassFlg
        {
            set { m_autoAssginPass = value; }
            get { return m_autoAssginPass; }
        }


        /// <summary>
        /// index is zero-based on input, so passing 0 gives Column_Index 1. Every other argument is
        /// stored as passed.
        /// </summary>
        public CustomizableLogicAssign( int index, Types assignType, CustomizableLogicTabPage tabPage, CustomizableLogicStepControl stepControl, string type, string name, string priority, string stepNoUser, string stepNoAuto, string stepNoDefault, bool fix)
        {
            m_index = index + 1;
            m_assignType = assignType;
            m_type = type;
            m_name = name;
            m_priority = priority;
            m_stepNoUser = stepNoUser;
            m_stepNoAuto = stepNoAuto;
            m_stepNoDefault = stepNoDefault;
            m_fix = fix;
            m_tabPage = tabPage;
            m_stepControl = stepControl;
            m_autoAssginPass = false;

        }
    }
}
