/*
 * The project's symbols in step order, built per assignment or check run through
 * CustomizableLogicTabControl.TabSymbolListMake (AddTabSymbol per tab page and per symbol) and
 * queried by the error checks: duplicated step numbers, in/out link partners, output count and
 * duplicated special functions. Function-block symbols are linked to the tab page that holds
 * their contents with SetFBSymbolToTabpage.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// Tab and symbol list
    /// </summary>
    public class CustomizableLogicTabSymbolList
    {
        private List<CustomizableLogicTabSymbolItem> m_list = new List<CustomizableLogicTabSymbolItem>();

        /// <summary>List</summary>
        public List<CustomizableLogicTabSymbolItem> TabSymbolList
        {
            get { return m_list; }
        }

        /// <summary>
        /// Adds a tab page or a symbol
        /// </summary>
        /// <param name="symbol">If null, the tab page itself (a return if bReturn)</param>
        public void AddTabSymbol(CustomizableLogicTabPage tabPage, CustomizableLogicSymbolControl symbol, CustomizableLogicCanvasControl canvas, bool bReturn, int nStepNo)
        {
            CustomizableLogicTabSymbolItem.Types eType;
            CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes? eLogicType = null;
            CustomizableLogicInOutControl.SymbolDetailTypes? eInOutType = null;
            int nInOutNo = -1;
            bool bFbTab = tabPage is CustomizableLogicFunctionBlockTabPage;
            if (symbol == null)
            {
                eType = bFbTab ? (bReturn ? CustomizableLogicTabSymbolItem.Types.FBTabReturn : CustomizableLogicTabSymbolItem.Types.FBTab)
                               : (bReturn ? CustomizableLogicTabSymbolItem.Types.ProgramTabReturn : CustomizableLogicTabSymbolItem.Types.ProgramTab);
            }
            else if (symbol is CustomizableLogicFunctionBlockControl)
            {
                eType = CustomizableLogicTabSymbolItem.Types.FB;
            }
            else if (symbol is CustomizableLogicLogicControl)
            {
                eType = CustomizableLogicTabSymbolItem.Types.Step;
                CustomizableLogicLogicControl logic = (CustomizableLogicLogicControl)symbol;
                if (logic.Setting != null)
                {
                    eLogicType = logic.Setting.CustomPropertyType;
                }
            }
            else if (symbol is CustomizableLogicInOutControl)
            {
                eType = CustomizableLogicTabSymbolItem.Types.InOut;
                CustomizableLogicInOutControl inOut = (CustomizableLogicInOutControl)symbol;
                eInOutType = inOut.SymbolDetailType;
                nInOutNo = inOut.ConnectNo;
            }
            else if (symbol is CustomizableLogicBranchControl)
            {
                eType = CustomizableLogicTabSymbolItem.Types.Branch;
            }
            else
            {
                eType = CustomizableLogicTabSymbolItem.Types.Non;
            }
            m_list.Add(new CustomizableLogicTabSymbolItem(m_list.Count, eType, tabPage, null, canvas, symbol,
                nStepNo, -1, -1, -1, false, false, eLogicType, eInOutType, nInOutNo, null));
        }

        /// <summary>
        /// Links an FB symbol to its content tab page
        /// </summary>
        public void SetFBSymbolToTabpage(CustomizableLogicSymbolControl symbol, CustomizableLogicTabPage fbTabPage)
        {
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                if (item.SymbolControl == symbol)
                {
                    item.FBTabPage = fbTabPage;
                }
            }
        }

        /// <summary>
        /// Whether an FB tab page is in the symbol list (linked to some FB symbol)
        /// </summary>
        public bool IsSymbolTargeTab(CustomizableLogicTabPage tabPage)
        {
            return GetFBSymbolByTabpage(tabPage) != null;
        }

        /// <summary>Canvas holding the symbol</summary>
        public CustomizableLogicCanvasControl GetCanvasBySymbol(CustomizableLogicSymbolControl symbol)
        {
            CustomizableLogicTabSymbolItem item = Find(symbol);
            return (item != null) ? item.Canvas : null;
        }

        /// <summary>Tab page holding the symbol</summary>
        public CustomizableLogicTabPage GetTabpageBySymbol(CustomizableLogicSymbolControl symbol)
        {
            CustomizableLogicTabSymbolItem item = Find(symbol);
            return (item != null) ? item.TabPage : null;
        }

        /// <summary>FB symbol whose content is the tab page</summary>
        public CustomizableLogicFunctionBlockControl GetFBSymbolByTabpage(CustomizableLogicTabPage tabPage)
        {
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                if (item.ObjectType == CustomizableLogicTabSymbolItem.Types.FB && item.FBTabPage == tabPage && tabPage != null)
                {
                    return item.SymbolControl as CustomizableLogicFunctionBlockControl;
                }
            }
            return null;
        }

        /// <summary>Content tab page of an FB symbol</summary>
        public CustomizableLogicTabPage GetFBSymbolTabpage(CustomizableLogicSymbolControl symbol)
        {
            CustomizableLogicTabSymbolItem item = Find(symbol);
            return (item != null) ? item.FBTabPage : null;
        }

        /// <summary>Input/output symbol of the given kind and connection number (the first one)</summary>
        public CustomizableLogicInOutControl GetInOutSymbol(CustomizableLogicInOutControl.SymbolDetailTypes eType, int nConnectNo)
        {
            return GetInOutSymbolInFB(eType, nConnectNo, null);
        }

        /// <summary>Input/output symbols in the given tab page (all if null)</summary>
        public CustomizableLogicInOutControl GetInOutSymbolInFB(CustomizableLogicInOutControl.SymbolDetailTypes eType, int nConnectNo, CustomizableLogicTabPage tabPage)
        {
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                CustomizableLogicInOutControl inOut = item.SymbolControl as CustomizableLogicInOutControl;
                if (inOut != null && (tabPage == null || item.TabPage == tabPage)
                    && inOut.SymbolDetailType == eType && inOut.ConnectNo == nConnectNo)
                {
                    return inOut;
                }
            }
            return null;
        }

        /// <summary>Number of output symbols</summary>
        public int GetOutCount()
        {
            int nCount = 0;
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                CustomizableLogicInOutControl inOut = item.SymbolControl as CustomizableLogicInOutControl;
                if (inOut != null && inOut.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.Out)
                {
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>
        /// Duplicated step number (0 if none)
        /// </summary>
        public int GetStepNoDoubling()
        {
            HashSet<int> used = new HashSet<int>();
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                CustomizableLogicLogicControl logic = item.SymbolControl as CustomizableLogicLogicControl;
                if (logic != null && logic.StepNo > 0 && !used.Add(logic.StepNo))
                {
                    return logic.StepNo;
                }
            }
            return 0;
        }

        /// <summary>Number of input/output symbols in the tab page with the same kind and FB I/O number</summary>
        public int GetTargetInOutFbCount(CustomizableLogicInOutControl.SymbolDetailTypes eType, int nFbInOutNo, CustomizableLogicTabPage tabPage)
        {
            int nCount = 0;
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                CustomizableLogicInOutControl inOut = item.SymbolControl as CustomizableLogicInOutControl;
                if (inOut != null && item.TabPage == tabPage && inOut.SymbolDetailType == eType && inOut.FbInOutNo == nFbInOutNo)
                {
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>Number of link symbols with the same kind and connection number (FB links within the tab page, program links overall)</summary>
        public int GetTargetInOutLinkCount(CustomizableLogicInOutControl.SymbolDetailTypes eType, int nConnectNo, CustomizableLogicTabPage tabPage)
        {
            bool bFbLink = (eType == CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn) || (eType == CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut);
            int nCount = 0;
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                CustomizableLogicInOutControl inOut = item.SymbolControl as CustomizableLogicInOutControl;
                if (inOut != null && (!bFbLink || item.TabPage == tabPage) && inOut.SymbolDetailType == eType && inOut.ConnectNo == nConnectNo)
                {
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>
        /// Whether several logic symbols share the first nLength characters of the number
        /// </summary>
        public bool IsLogicDoubling(string strNo, int nLength)
        {
            string strHead = (strNo.Length > nLength) ? strNo.Substring(0, nLength) : strNo;
            int nCount = 0;
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                CustomizableLogicLogicControl logic = item.SymbolControl as CustomizableLogicLogicControl;
                if (logic != null && logic.Setting != null && logic.Setting.No.StartsWith(strHead))
                {
                    nCount++;
                }
            }
            return nCount > 1;
        }

        /// <summary>Whether there are several conversion-mode logic symbols</summary>
        public bool IsLogicSpecialConversionDoubling()
        {
            return CountLogic(CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Conversion, null) > 1;
        }

        /// <summary>Whether several logic symbols write to the same special function code</summary>
        public bool IsLogicSpecialWriteFuncCodeDoubling(string strFunctionCode)
        {
            return CountLogic(CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeWrite, strFunctionCode) > 1;
        }

        private int CountLogic(CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes eType, string strFunctionCode)
        {
            int nCount = 0;
            foreach (CustomizableLogicTabSymbolItem item in m_list)
            {
                CustomizableLogicLogicControl logic = item.SymbolControl as CustomizableLogicLogicControl;
                if (logic != null && item.LogicCustomPropertyType == eType
                    && (strFunctionCode == null || logic.SpecialFunctionCode == strFunctionCode))
                {
                    nCount++;
                }
            }
            return nCount;
        }

        private CustomizableLogicTabSymbolItem Find(CustomizableLogicSymbolControl symbol)
        {
            if (symbol == null)
            {
                return null;
            }
            return m_list.Find(item => item.SymbolControl == symbol);
        }
    }
}
