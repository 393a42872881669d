/*
 * Keeps an ordered list of assignment rows for program tabs, function-block tabs, function-block
 * calls and logic steps. Add builds each row from a tab page or step control and numbers it by the
 * list count at that moment. Add also turns -1 numbers into empty text and cancels a program
 * return row when the same program tab is entered again right after it. Later calls find rows by
 * that stored index or by step control reference, then update or query their priority, user and
 * automatic step numbers, fixed flag and pass flag. The two small classes at the end pair in/out
 * controls with a detail type and a number, so lookups can go either way.
 */
using System;
using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// Class CustomizableLogicAssignList
    /// </summary>
    public class CustomizableLogicAssignList : System.ICloneable
    {
        /// <summary>
        /// Rows are kept in the order Add appended them. Clear assigns a new list instead of
        /// emptying this one, so a list taken from AssignData earlier, or held by a clone, keeps
        /// the old rows.
        /// </summary>
        private List<CustomizableLogicAssign> m_listAssign = new List<CustomizableLogicAssign>();

        /// <summary>
        /// Gets Assign Data
        /// </summary>
        public List<CustomizableLogicAssign> AssignData
        {
            // Returns the live list, not a copy. Changes made by callers go straight into this
            // collection, and Column_Index values are not recomputed.
            get { return m_listAssign; }
        }

        /// <summary>
        /// Clear of List
        /// </summary>
        public void Clear()
        {
            m_listAssign = new List<CustomizableLogicAssign>();
        }

        /// <summary>
        /// Method of Clone
        /// </summary>
        /// <returns>object</returns>
        public object Clone()
        {
            // MemberwiseClone copies only the field, so the clone and the original share one row
            // list until either of them calls Clear.
            return this.MemberwiseClone();
        }

        #region Add & Change & Function & Select

        /// <summary>
        /// Method of ADD
        /// </summary>
        /// <param name="tabPage">CustomizableLogicTabPage</param>
        /// <param name="stepControl">CustomizableLogicStepControl</param>
        /// <param name="bRetrun">bool</param>
        /// <param name="nStepNoDefault">int</param>
        public void Add(CustomizableLogicTabPage tabPage, CustomizableLogicStepControl stepControl, bool bRetrun, int nStepNoDefault)
        {
            // Prepare variables
            string strAssignType = "";
            // Every text column starts empty. Tab rows fill only the symbol name, and Step rows
            // never set an assign type text, so their type column stays empty.
            string strSymbolName = "";
            string strPriorityNo = "";
            string strUserAssginNo = "";
            string strAutoAssignNo = "";
            string strNoDefault = "";
            bool bFix = false;
            // Non marks input that is neither a known tab page nor a known step control; such
            // input returns below without adding a row.
            CustomizableLogicAssign.Types eType = CustomizableLogicAssign.Types.Non;

            // tabPage or Step
            if (stepControl == null)
            {
                // tabPage
                if (tabPage is CustomizableLogicProgramTabPage)
                {
                    // Tab rows take the tab text as their symbol name. bRetrun picks the return
                    // variant, which is the row that is removed later if the same program tab is
                    // added again.
                    strSymbolName = (tabPage as CustomizableLogicProgramTabPage).Text;
                    if (bRetrun)
                    {
                        eType = CustomizableLogicAssign.Types.ProgramTabReturn;
                    }
                    else
                    {
                        eType = CustomizableLogicAssign.Types.ProgramTab;
                    }
                }
                else if (tabPage is CustomizableLogicFunctionBlockTabPage)
                {
                    strSymbolName = (tabPage as CustomizableLogicFunctionBlockTabPage).Text;
                    if (bRetrun)
                    {
                        eType = CustomizableLogicAssign.Types.FBTabReturn;
                    }
                    else
                    {
                        eType = CustomizableLogicAssign.Types.FBTab;
                    }
                }
                else
                {
                    eType = CustomizableLogicAssign.Types.Non;
                }
            }
            else
            {
                // Step
                if (stepControl is CustomizableLogicFunctionBlockControl)
                {
                    // When a step control is given, tabPage is not inspected and is stored as
                    // passed. A function-block control becomes an FB call row and a logic control
                    // becomes a plain Step row.
                    eType = CustomizableLogicAssign.Types.FB;
                }
                else if (stepControl is CustomizableLogicLogicControl)
                {
                    eType = CustomizableLogicAssign.Types.Step;
                }
                else
                {
                    eType = CustomizableLogicAssign.Types.Non;
                }
            }

            // Others
            if (eType == CustomizableLogicAssign.Types.Non)
            {
                // Not Add
                return;
            }
            // Maps the type to the text shown in the assign type column.
            switch (eType)
            {
                case CustomizableLogicAssign.Types.ProgramTab: strAssignType = "PG"; break;
                case CustomizableLogicAssign.Types.ProgramTabReturn: strAssignType = "PG(Return)"; break;

                case CustomizableLogicAssign.Types.FBTab: strAssignType = "FB"; break;
                case CustomizableLogicAssign.Types.FBTabReturn: strAssignType = "End of FB"; break;

                case CustomizableLogicAssign.Types.FB:
                case CustomizableLogicAssign.Types.Step:
                    // FB shares this block with Step; only FB gets the "Call FB" text.
                    if (eType == CustomizableLogicAssign.Types.FB) { strAssignType = "Call FB"; }
                    strSymbolName = stepControl.SymbolName;
                    strPriorityNo = stepControl.Priority.ToString();
                    // -1 means no number and is stored as empty text. For example, Priority -1
                    // gives "" and Priority 3 gives "3". The same rule applies to the user number,
                    // automatic number and nStepNoDefault below, and IsStepNoDefaultEmpty and
                    // IsStepNoAutoEmpty test for exactly that empty text.
                    if (strPriorityNo == (-1).ToString()) { strPriorityNo = ""; }
                    strUserAssginNo = stepControl.StepNoUserAssign.ToString();
                    if (strUserAssginNo == (-1).ToString()) { strUserAssginNo = ""; }
                    strAutoAssignNo = stepControl.StepNo.ToString();
                    if (strAutoAssignNo == (-1).ToString()) { strAutoAssignNo = ""; }
                    strNoDefault = nStepNoDefault.ToString();
                    if (strNoDefault == (-1).ToString()) { strNoDefault = ""; }
                    bFix = stepControl.StepNoFixed;
                    break;
            }

           // New Add
            CustomizableLogicAssign assign;
            // The row's index is the list count before appending, so rows are numbered 0, 1, 2 in
            // the order they were added. GetAssign and the other index lookups search this stored
            // value, not the list position.
            assign = new CustomizableLogicAssign(
                m_listAssign.Count,
                eType,
                tabPage,
                stepControl,
                strAssignType,
                strSymbolName,
                strPriorityNo,
                strUserAssginNo,
                strAutoAssignNo,
                strNoDefault,
                bFix);

            // No Add a case of return   
            int Index = m_listAssign.Count - 1;
            // For the first row there is nothing to compare with, so it is appended at once.
            if (Index < 0)
            {
                m_listAssign.Add(assign);
                return;
            }

            CustomizableLogicAssign pre = m_listAssign[m_listAssign.Count - 1];
            // Entering a program tab straight after its own return row cancels both: the return
            // row is removed and the new row is not added. For example, if the rows end with index
            // 4 "PG(Return)" for tab A, Add(A, null, false, n) leaves 4 rows, and the next added
            // row gets index 4 again.
            if (assign.Column_AssignType == CustomizableLogicAssign.Types.ProgramTab &&
                pre.Column_AssignType == CustomizableLogicAssign.Types.ProgramTabReturn &&
                pre.Column_TabPage == assign.Column_TabPage)
            {
                // Program Return: Delete of Before
                m_listAssign.RemoveAt(m_listAssign.Count - 1);
                return;
            }

            // Every other case appends, including repeated tab rows.
            m_listAssign.Add(assign);
        }

        /// <summary>
        /// Method of Step change
        /// </summary>
        /// <param name="stepControl">CustomizableLogicStepControl</param>
        /// <param name="priorityNo">int</param>
        /// <param name="stepNoUser">int</param>
        /// <param name="fix">bool</param>
        public void ChengeStepControlData(CustomizableLogicStepControl stepControl, int priorityNo, int stepNoUser, bool fix)
        {
            // Change
            for (int i = 0; i < m_listAssign.Count; i++)
            {
                // Updates every row that holds this control, not only the first. Numbers are
                // stored with ToString, so a -1 passed here is kept as "-1", not as the empty text
                // Add would use.
                if (stepControl == m_listAssign[i].Column_StepControl)
                {
                    m_listAssign[i].Column_Priority = priorityNo.ToString();
                    m_listAssign[i].Column_StepNoUserAssign = stepNoUser.ToString();
                    m_listAssign[i].Column_Fix = fix;
                }
            }
        }

        /// <summary>
        /// Set of StepNoAuto
        /// </summary>
        /// <param name="stepControl"></param>
        /// <param name="stepNoAuto"></param>
        public void SetStepNoAuto(CustomizableLogicStepControl stepControl, int stepNoAuto)
        {
            for (int i = 0; i < m_listAssign.Count; i++)
            {
                // Only the first row for the control changes, because the loop stops at the match.
                if (stepControl == m_listAssign[i].Column_StepControl)
                {
                    m_listAssign[i].Column_StepNoAutoAssign = stepNoAuto.ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// 自動割り当てバスフラグの設定(true)
        /// </summary>
        /// <param name="stepControl"></param>
        public void SetStepNoAutoAssinPass(CustomizableLogicStepControl stepControl)
        {
            for (int i = 0; i < m_listAssign.Count; i++)
            {
                // Sets the pass flag on all rows for the control; IsStepNoAutoAssinPass reads it
                // back from the first of them.
                if (stepControl == m_listAssign[i].Column_StepControl)
                {
                    m_listAssign[i].Column_autoAssginPassFlg = true;
                }
            }
        }

        /// <summary>
        /// 自動割り当てバスフラグの設定（false　デフォルト値）
        /// </summary>
        /// <param name="stepControl"></param>
        public void SetStepNoAutoAssinNoPass(CustomizableLogicStepControl stepControl)
        {
            for (int i = 0; i < m_listAssign.Count; i++)
            {
                if (stepControl == m_listAssign[i].Column_StepControl)
                {
                    m_listAssign[i].Column_autoAssginPassFlg = false;
                }
            }
        }


        /// <summary>
        /// Method of GetAssign
        /// </summary>
        /// <param name="nIndex">int</param>
        /// <returns>CustomizableLogicAssign</returns>
        public CustomizableLogicAssign GetAssign(int nIndex)
        {
            // search
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Linear search on the stored index. Returns null when no row carries it, for
                // example an index whose return row Add removed.
                if (nIndex == assign.Column_Index)
                    return assign;
            }
            return null;
        }

        /// <summary>
        /// Method of GetTabPage
        /// </summary>
        /// <returns>CustomizableLogicTabPage</returns>
        public CustomizableLogicTabPage GetTabPage(int nIndex)
        {
            // search
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Same search as GetAssign, returning the row's tab page.
                if (nIndex == assign.Column_Index)
                    return assign.Column_TabPage;
            }
            return null;
        }
        /// <summary>
        /// Method of GetTabPage
        /// </summary>
        /// <returns>CustomizableLogicTabPage</returns>
        public CustomizableLogicTabPage GetTabPage(CustomizableLogicStepControl stepContro)
        {
            // search
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Matches by control reference, and the first row for the control decides. A null
                // argument matches tab rows, because Add stores their step control as null.
                if (stepContro == assign.Column_StepControl)
                    return assign.Column_TabPage;
            }
            return null;
        }

        #endregion

        #region Get & Contains & Fixed

        /// <summary>
        /// Method of GetStepControl
        /// </summary>
        /// <param name="nIndex">int</param>
        /// <returns>CustomizableLogicStepControl</returns>
        public CustomizableLogicStepControl GetStepControl(int nIndex)
        {
            // search
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Tab rows return null here, since their step control is null.
                if (nIndex == assign.Column_Index)
                    return assign.Column_StepControl;
            }
            return null;
        }

        /// <summary>
        /// Method of GetAssignType
        /// </summary>
        /// <param name="nIndex">int</param>
        /// <returns>CustomizableLogicAssign.Types</returns>
        public CustomizableLogicAssign.Types GetAssignType(int nIndex)
        {
            // search
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                if (nIndex == assign.Column_Index)
                    return assign.Column_AssignType;
            }
            // Non doubles as the not-found result, because Add never stores a Non row.
            return CustomizableLogicAssign.Types.Non;
        }

        /// <summary>
        /// tab page を通して末尾までの Step(FB含む)のIndexを列挙する
        /// </summary>
        /// <param name="tabPage"></param>
        /// <returns></returns>
        public List<int> GetFollowerIndexList(CustomizableLogicTabPage tabPage)
        {
            // Collects the Step and FB call rows of the given tab page in adding order, skipping
            // that page's tab and return rows.
            List<int> tabList = new List<int>();

            foreach ( CustomizableLogicAssign assign in m_listAssign )
            {
                if (assign.Column_TabPage == tabPage)
                {
                    if(( assign.Column_AssignType == CustomizableLogicAssign.Types.Step) || 
                       ( assign.Column_AssignType == CustomizableLogicAssign.Types.FB ))
                    {
                        tabList.Add(assign.Column_Index);
                    }
                }
            }

            return tabList;
        }
        /// <summary>
        /// FB tag page を通して末尾までの index を列挙する
        /// </summary>
        /// <param name="tabPage"></param>
        /// <returns></returns>
        public List<int> GetFBTabIndexList(CustomizableLogicTabPage tabPage)
        {
            List<int> tabList = new List<int>();

            // Only function-block tab pages are searched; any other page gives an empty list.
            if (tabPage is CustomizableLogicFunctionBlockTabPage)
            {
                foreach ( CustomizableLogicAssign assign in m_listAssign )
                {
                    if (tabPage == assign.Column_TabPage)
                    {
                        // Gathers both the FB tab row and the End of FB row of that page.
                        if(( assign.Column_AssignType == CustomizableLogicAssign.Types.FBTab ) || 
                           ( assign.Column_AssignType == CustomizableLogicAssign.Types.FBTabReturn ))
                        {
                            tabList.Add(assign.Column_Index);
                        }
                    }
                }
            }

            return tabList;
        }
        /// <summary>
        /// FB tag page を fbtag は一つしか存在しないはずなので、最初に見つたかった fbtag の index を返す
        /// </summary>
        /// <param name="tabPage"></param>
        /// <returns></returns>
        public int? GetFBTabIndex(CustomizableLogicTabPage tabPage)
        {
            if (tabPage is CustomizableLogicFunctionBlockTabPage)
            {
                foreach ( CustomizableLogicAssign assign in m_listAssign )
                {
                    if (tabPage == assign.Column_TabPage)
                    {
                        if(( assign.Column_AssignType == CustomizableLogicAssign.Types.FBTab ) || 
                           ( assign.Column_AssignType == CustomizableLogicAssign.Types.FBTabReturn ))
                        {
                            // Returns whichever FB tab or End of FB row of the page was added
                            // first. Returns null for a non-FB page or when the page has no such
                            // row.
                            return assign.Column_Index;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Method of ContainsStepNoUser
        /// </summary>
        /// <param name="nNo">string</param>
        /// <returns>bool</returns>
        public bool ContainsStepNoUser(string nNo)
        {
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Compares the stored text. Tab rows hold "", so an empty nNo finds them.
                if (nNo == assign.Column_StepNoUserAssign)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Method of ContainsStepNoUser
        /// </summary>
        /// <param name="nNo">string</param>
        /// <returns>bool</returns>
        public bool ContainsStepNoUser(string nNo, CustomizableLogicStepControl stepControl)
        {
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Skips rows of the given control, so a step can test its own user number against
                // the other rows only.
                if (stepControl != assign.Column_StepControl && nNo == assign.Column_StepNoUserAssign)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Method of ContainsStepNoAuto
        /// </summary>
        /// <param name="nNo">string</param>
        /// <returns>bool</returns>
        public bool ContainsStepNoAuto(string nNo)
        {
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Same text match, on the automatic number column.
                if (nNo == assign.Column_StepNoAutoAssign)
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Method of Step no empty or not that return a value
        /// </summary>
        /// <param name="stepControl"></param>
        /// <returns></returns>
        public bool IsStepNoDefaultEmpty(CustomizableLogicStepControl stepControl)
        {
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // The first row for the control decides. A control with no row gives false, the
                // same answer as a filled value.
                if (stepControl == assign.Column_StepControl)
                {
                    // Column_StepNoDefaultへ値が登録されているかチェック
                    if (assign.Column_StepNoDefault == "")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false; 

        }
        /// <summary>
        /// Method of Step no empty or not that return a value
        /// </summary>
        /// <param name="stepControl"></param>
        /// <returns></returns>
        public bool IsStepNoAutoEmpty(CustomizableLogicStepControl stepControl)
        {    
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Same rule as IsStepNoDefaultEmpty, applied to the automatic number text.
                if (stepControl == assign.Column_StepControl)
                {
                    // Column_StepNoAutoAssignへ値が登録されているかチェック
                    if (assign.Column_StepNoAutoAssign == "")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;       
        } 

        /// <summary>
        /// Method of StepNo Auto Assin Pass or not That Flag
        /// </summary>
        /// <param name="stepControl"></param>
        /// <returns>True:Pass False:No Pass</returns>
        public bool IsStepNoAutoAssinPass(CustomizableLogicStepControl stepControl)
        {
            // The first row for the control decides: the result is true only if
            // SetStepNoAutoAssinPass set its flag. A control with no row gives false.
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // パスフラグがONかつ登録してあるシンボルのみ対象とする　2012/01/14 
                if (stepControl == assign.Column_StepControl && assign.Column_StepControl.SymbolId == stepControl.SymbolId)
                {
                    if (assign.Column_autoAssginPassFlg == true)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;       
        }

        /// <summary>
        /// Method of ContainsPriorityNo
        /// </summary>
        /// <param name="nNo">string</param>
        /// <returns>bool</returns>
        public bool ContainsPriorityNo(string nNo)
        {
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Text match on the priority column; tab rows' empty priority matches "".
                if (nNo == assign.Column_Priority)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Method of ContainsStepControl
        /// </summary>
        /// <param name="control">CustomizableLogicStepControl</param>
        /// <returns>bool</returns>
        public bool ContainsStepControl(CustomizableLogicStepControl control)
        {
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Reference comparison, so a null argument matches any tab row.
                if (control == assign.Column_StepControl)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Method of StepNoUserFixed
        /// </summary>
        /// <param name="nNo">string</param>
        /// <returns>bool</returns>
        public bool StepNoUserAssignFixed(string nNo)
        {
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Returns the fixed flag of the first row with this user number. Returns false
                // when no row has it, so an unused number counts as not fixed.
                if (nNo == assign.Column_StepNoUserAssign)
                {
                    return assign.Column_Fix;
                }
            }
            return false;
        }

        #endregion

        #region Method of Others

        /// <summary>
        /// Method of GetStepCount
        /// </summary>
        /// <returns></returns>
        public int GetStepCount()
        {
            int nCount = 0;
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // Counts plain Step rows only; FB call and tab rows are not counted.
                if (assign.Column_AssignType == CustomizableLogicAssign.Types.Step)
                    nCount++;
            }
            return nCount;
        }

        #endregion

        /// <summary>
        /// ファンクションコードを取得する際に必要なリストを作成して返す
        /// </summary>
        /// <returns></returns>
        public CustomizableLogicStepInfoList GetFunctonCodeAssignTargetList()
        {
            CustomizableLogicStepInfoList fCodeList = new CustomizableLogicStepInfoList();

            // Takes Step rows only and reads each control's current StepNo, not the stored
            // automatic number text. Rows whose control still reports -1 are skipped.
            foreach (CustomizableLogicAssign assign in m_listAssign)
            {
                // 代入可タイプはStepの時のみ
                if (assign.Column_AssignType == CustomizableLogicAssign.Types.Step)
                {
                    // ステップ登録中を除く
                    if (assign.Column_StepControl.StepNo != -1)
                    {
                        // ファンクションコードを取得してリストに加える
                        fCodeList.Add(new CustomizableLogicStepInfo(assign.Column_StepControl.StepNo,
                                                                   assign.Column_TabPage,
                                                                   assign.Column_StepControl));
                    }
                }
            }

            return fCodeList;
        }
    }

    /// <summary>
    /// Pairs an in/out control with a detail type and a number, for lookup through
    /// CustomizableLogicInputOutputTypeSymbolList.
    /// </summary>
    public class CustomizableLogicInputOutputTypeSymbol
    {
        private CustomizableLogicInOutControl m_inoutControl;
        private CustomizableLogicInOutControl.SymbolDetailTypes m_symbolDetailTypes;
        private int m_no;

        public CustomizableLogicInOutControl InOutControl
        {
            get { return m_inoutControl; }
            set { m_inoutControl = value; }
        }

        public CustomizableLogicInOutControl.SymbolDetailTypes SymbolDetailTypes
        {
            get { return m_symbolDetailTypes; }
            set { m_symbolDetailTypes = value; }
        }

        public int No
        {
            get { return m_no; }
            set { m_no = value; }
        }

        public CustomizableLogicInputOutputTypeSymbol(CustomizableLogicInOutControl inoutControl, 
            CustomizableLogicInOutControl.SymbolDetailTypes symbolDetailTypes, 
            int no)
        {
            m_inoutControl = inoutControl;
            m_symbolDetailTypes = symbolDetailTypes;
            m_no = no;
        }

    }

    public class CustomizableLogicInputOutputTypeSymbolList
    {
        /// <summary>
        /// Rows are kept in AddRow order with no duplicate check, so lookups return the first
        /// match.
        /// </summary>
        private List<CustomizableLogicInputOutputTypeSymbol> m_inputOutputTypeSymbolList =
            new List<CustomizableLogicInputOutputTypeSymbol>();

        public List<CustomizableLogicInputOutputTypeSymbol> InputOutputTypeSymbolList
        {
            get { return m_inputOutputTypeSymbolList; }
        }

        public void AddRow(CustomizableLogicInOutControl inoutControl, CustomizableLogicInOutControl.SymbolDetailTypes symbolDetailTypes, int no)
        {
            m_inputOutputTypeSymbolList.Add(new CustomizableLogicInputOutputTypeSymbol(inoutControl, symbolDetailTypes, no));
        }

        public CustomizableLogicInputOutputTypeSymbol GetTargetInputOutputTypeSymbolRow(CustomizableLogicInOutControl inoutControl, CustomizableLogicInOutControl.SymbolDetailTypes symbolDetailTypes)
        {
            foreach (CustomizableLogicInputOutputTypeSymbol inputOutputTypeSymbol in m_inputOutputTypeSymbolList)
            {
                // Finds the row for a given control and detail type; null if none.
                if (inoutControl == inputOutputTypeSymbol.InOutControl && symbolDetailTypes == inputOutputTypeSymbol.SymbolDetailTypes)
                {
                    return inputOutputTypeSymbol;
                }
            }
            return null;
        }

        public CustomizableLogicInOutControl GetTargetSymbol(CustomizableLogicInOutControl.SymbolDetailTypes symbolDetailTypes, int no)
        {
            foreach (CustomizableLogicInputOutputTypeSymbol inputOutputTypeSymbol in m_inputOutputTypeSymbolList)
            {
                // Reverse lookup: returns the control registered under this detail type and
                // number, first match wins; null if none.
                if (no == inputOutputTypeSymbol.No && symbolDetailTypes == inputOutputTypeSymbol.SymbolDetailTypes)
                {
                    return inputOutputTypeSymbol.InOutControl;
                }
            }
            return null;
        }

    }
}
