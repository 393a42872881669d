/*
 * Holds the logic editor's model for a set of tab pages. Each page is a list of tagged steps,
 * output selections and lines, added through RegistControl and found again by number or by
 * on-screen control. ActiveMonitor and StopMonitor mark which step or output is being monitored,
 * both in the data (m_bMonitor) and on the linked controls' back colour and image. CheckEnable and
 * CheckInOut scan one page, reporting whether anything is enabled and which warning codes each
 * element gives; ToMessge turns those codes into text. Modification flags track unsaved edits,
 * with a per-page flag that is set on at most one page at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace ALRIRIO
{
    public class CustomLogicAllInfo
    {
        /// <summary>
        /// One warning found by CheckInOut, with the fields its message needs; only the fields that
        /// belong to the given code are filled, the rest keep their defaults.
        /// </summary>
        public class InOutCheckResult
        {
            /// <summary>
            /// Zero means no warning, and CheckInOut only keeps entries whose code is nonzero.
            /// </summary>
            public int m_iWorningCode;

            public int m_iStepNo;
            public int m_iOutPut;
            public int m_iConfirmStepNo;
            public string m_strInOutName;
            public int m_iTabPage;

            /// <summary>
            /// Picks a resource format string by warning code and fills in this entry's fields; a
            /// code of 0, or any code not listed, gives an empty string.
            /// </summary>
            public string ToMessge()
            {
                string sMessage = "";

                if (m_iWorningCode != 0)
                {
                    switch (m_iWorningCode)
                    {
                        case 100:
                            sMessage = string.Format(Properties.Resources.Custom_Check_WRN0100, m_iStepNo);
                            break;
                        case 101:
                            sMessage = string.Format(Properties.Resources.Custom_Check_WRN0101, m_iStepNo);
                            break;
                        case 102:
                            sMessage = string.Format(Properties.Resources.Custom_Check_WRN0102, m_iStepNo);
                            break;
                        case 200:
                            // The output number is passed twice, once plain and once padded to two
                            // digits, so 7 gives "7" and "07".
                            sMessage = string.Format(Properties.Resources.Custom_Check_WRN0200, m_iOutPut, m_iOutPut.ToString("00"));
                            break;
                        case 300:
                            // The second argument is derived from the step number as (n - 1) * 5 +
                            // 1, padded to two digits: step 1 gives "01", step 3 gives (3 - 1) * 5
                            // + 1 = 11, "11".
                            sMessage = string.Format(Properties.Resources.Custom_Check_WRN0300, m_iStepNo, ((m_iStepNo - 1) * 5 + 1).ToString("00"));
                            break;
                        case 400:
                            // m_strInOutName fills two placeholders; m_iConfirmStepNo and
                            // m_strInOutName are not filled by CheckInOut, so callers building
                            // codes 400 and 401 must set them.
                            sMessage = string.Format(Properties.Resources.Custom_Check_WRN0400, m_iStepNo, m_strInOutName, m_iConfirmStepNo, m_strInOutName);
                            break;
                        case 401:
                            sMessage = string.Format(Properties.Resources.Custom_Check_WRN0401, m_iStepNo, m_strInOutName, m_iConfirmStepNo, m_strInOutName);
                            break;
                    }
                }

                return sMessage;
            }
        }

        #region プロパティ

        /// <summary>
        /// One entry per tab page; the list index is the page number every page-taking method uses,
        /// and none of them checks bounds, so an out-of-range page throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public List<CustomLogicPageAllInfo> m_CustomLogicPages;

        // 各タブごとのモニタ用データ
        public int m_iNowActiveMonitorStep;
        /// <summary>
        /// Set to -1 by ActiveMonitor when nothing matches and by Clear; neither constructor sets
        /// it, so it starts at 0.
        /// </summary>
        public int m_iNowActivePage;
        public CustomLogicInfo.LogicControlType m_eNowActiveLogic;

        private bool _bModifier;
        /// <summary>
        /// Clearing this flag also clears IsLogicModifier; setting it to true leaves
        /// IsLogicModifier as it was.
        /// </summary>
        public bool IsModifier
        {
            get { return _bModifier; }
            set
            {
                _bModifier = value;

                if (!_bModifier)
                    _bLogicModifier = false;
            }
        }

        /// <summary>
        /// One flag per page, filled by the page-count constructor; with the parameterless
        /// constructor it stays empty, so the getter always returns false and the setter does
        /// nothing.
        /// </summary>
        private List<bool> _bInvWrites;
        /// <summary>
        /// An out-of-range page reads as false instead of throwing.
        /// </summary>
        public bool IsInvWrite(int pageno)
        {
            if (pageno < 0 || pageno >= _bInvWrites.Count)
                return false;

            return _bInvWrites[pageno];
        }
        /// <summary>
        /// Sets the given page's flag and clears every other page's flag, so at most one page is
        /// flagged at once; an out-of-range page changes nothing, not even the other flags.
        /// </summary>
        public void IsInvWrite(int pageno, bool flag)
        {
            if (pageno < 0 || pageno >= _bInvWrites.Count)
                return;

            for (int i = 0; i < _bInvWrites.Count; i++)
            {
                if (pageno == i)
                {
                    _bInvWrites[i] = flag;
                }
                else
                {
                    _bInvWrites[i] = false;
                }
            }
        }

        private bool _bLogicModifier;
        /// <summary>
        /// Setting this to true clears every page's flag from IsInvWrite; setting it to false
        /// changes only this flag.
        /// </summary>
        public bool IsLogicModifier
        {
            get { return _bLogicModifier; }
            set
            {
                _bLogicModifier = value;

                if (_bLogicModifier)
                {
                    for (int i = 0; i < _bInvWrites.Count; i++)
                    {
                        _bInvWrites[i] = false;
                    }
                }
            }
        }

        /// <summary>
        /// True whenever a nonzero step number is stored; ActiveMonitor stores 0 when nothing
        /// matches, and StopMonitor and Clear reset it to 0.
        /// </summary>
        public bool IsMonitoring
        {
            get { return m_iNowActiveMonitorStep != 0 ? true : false; }
        }

        #endregion

        /// <summary>
        /// Creates page_count empty pages, each with its flag off. IsModifier is set through the
        /// property so that the logic-modified flag is cleared too.
        /// </summary>
        public CustomLogicAllInfo(int page_count)
        {
            m_CustomLogicPages = new List<CustomLogicPageAllInfo>();

            _bInvWrites = new List<bool>();

            for (int i = 0; i < page_count; i++)
            {
                m_CustomLogicPages.Add(new CustomLogicPageAllInfo());
                _bInvWrites.Add(false);
            }

            m_iNowActiveMonitorStep = 0;
            m_eNowActiveLogic = CustomLogicInfo.LogicControlType.LT_NONE;
            this.IsModifier = false;
        }

        /// <summary>
        /// Leaves both the page list and the per-page flags empty; the monitor fields are reset as
        /// in the other constructor.
        /// </summary>
        public CustomLogicAllInfo()
        {
            m_CustomLogicPages = new List<CustomLogicPageAllInfo>();

            _bInvWrites = new List<bool>();

            m_iNowActiveMonitorStep = 0;
            m_eNowActiveLogic = CustomLogicInfo.LogicControlType.LT_NONE;
        }


        /// <summary>
        /// Wraps info in a new CustomLogicInfo tagged by the runtime type of info and appends it to
        /// the page. Steps and outputs also raise the page's step or output count; lines do not. An
        /// object of any other type is not added, yet IsModifier is still set and true is returned,
        /// as it is in every case.
        /// </summary>
        public bool RegistControl(int page, Object info)
        {
            IsModifier = true;

            // Read before Add, so this count is the index the new element lands at: a page with 3
            // elements gets the new one at index 3.
            int count = m_CustomLogicPages[page].m_CustomLogics.Count;

            if (info is CustomLogicInfo.StepInfo)
            {
                m_CustomLogicPages[page].m_CustomLogics.Add(new CustomLogicInfo());
                // 識別
                m_CustomLogicPages[page].m_CustomLogics[count].m_eLogicType = CustomLogicInfo.LogicControlType.LT_STEP;
                m_CustomLogicPages[page].m_CustomLogics[count].m_TargetInfo = info;

                // ステップ数の更新
                m_CustomLogicPages[page].m_iStepCount++;
            }
            else if (info is CustomLogicInfo.OutPutInfo)
            {
                m_CustomLogicPages[page].m_CustomLogics.Add(new CustomLogicInfo());
                // 識別
                m_CustomLogicPages[page].m_CustomLogics[count].m_eLogicType = CustomLogicInfo.LogicControlType.LT_OUTSELECT;
                m_CustomLogicPages[page].m_CustomLogics[count].m_TargetInfo = info;

                // 出力選択数の更新
                m_CustomLogicPages[page].m_iOutCount++;
            }
            else if (info is CustomLogicInfo.LineInfo)
            {
                m_CustomLogicPages[page].m_CustomLogics.Add(new CustomLogicInfo());
                // 識別
                m_CustomLogicPages[page].m_CustomLogics[count].m_eLogicType = CustomLogicInfo.LogicControlType.LT_LINE;
                m_CustomLogicPages[page].m_CustomLogics[count].m_TargetInfo = info;
            }


            return true;
        }

        /// <summary>
        /// Linear scan returning the first step with the given number, or null if none. Every
        /// element tagged LT_STEP is cast to StepInfo, so the tag and m_TargetInfo must agree.
        /// </summary>
        public CustomLogicInfo.StepInfo SerchStep(int page, int stepno)
        {
            foreach (CustomLogicInfo logic in m_CustomLogicPages[page].m_CustomLogics)
            {
                if ((logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP) && (((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_iStepNo == stepno))
                {
                    return (CustomLogicInfo.StepInfo)logic.m_TargetInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Same scan as the number overload, but matches by reference to the step's editor control.
        /// </summary>
        public CustomLogicInfo.StepInfo SerchStep(int page, Control cont)
        {
            foreach (CustomLogicInfo logic in m_CustomLogicPages[page].m_CustomLogics)
            {
                if ((logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP) && (((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl == cont))
                {
                    return (CustomLogicInfo.StepInfo)logic.m_TargetInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Output selections keep their number in m_iStepNo as well, so this matches on that field.
        /// </summary>
        public CustomLogicInfo.OutPutInfo SerchOutput(int page, int stepno)
        {
            foreach (CustomLogicInfo logic in m_CustomLogicPages[page].m_CustomLogics)
            {
                if ((logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_OUTSELECT) && (((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_iStepNo == stepno))
                {
                    return (CustomLogicInfo.OutPutInfo)logic.m_TargetInfo;
                }
            }

            return null;
        }

        public CustomLogicInfo.OutPutInfo SerchOutput(int page, Control cont)
        {
            foreach (CustomLogicInfo logic in m_CustomLogicPages[page].m_CustomLogics)
            {
                if ((logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_OUTSELECT) && (((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_TargetControl == cont))
                {
                    return (CustomLogicInfo.OutPutInfo)logic.m_TargetInfo;
                }
            }

            return null;
        }

        public CustomLogicInfo.LineInfo SerchLine(int page, Control cont)
        {
            foreach (CustomLogicInfo logic in m_CustomLogicPages[page].m_CustomLogics)
            {
                // The control is compared as an object, so the match is by reference to the line's
                // stored target.
                if ((logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_LINE) && (((CustomLogicInfo.LineInfo)logic.m_TargetInfo).m_TargetControl == (object)cont))
                {
                    return (CustomLogicInfo.LineInfo)logic.m_TargetInfo;
                }
            }

            return null;

        }

        /// <summary>
        /// Scans pages in order and reports the first step whose monitor flag is set; output
        /// selections are not considered. When nothing is found the ref arguments keep the caller's
        /// values and false is returned.
        /// </summary>
        public bool GetActiveStep(ref int pageno, ref int stepno)
        {
            for (int i = 0; i < m_CustomLogicPages.Count; i++)
            {
                foreach (CustomLogicInfo logic in m_CustomLogicPages[i].m_CustomLogics)
                {
                    if ((logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP) && (((CustomLogicInfo.StepInfo)logic.m_TargetInfo).IsMonitor))
                    {
                        pageno = i;
                        stepno = ((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_iStepNo;
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Resets the active fields, then on the chosen page marks matching items of the requested
        /// type as monitored and the other items of that type as stopped; on every other page only
        /// steps are reset. For LT_LINE or LT_NONE nothing on the chosen page changes and 0 is
        /// returned.
        /// </summary>
        public int ActiveMonitor(int page, int stepno, CustomLogicInfo.LogicControlType logictype)
        {
            m_iNowActiveMonitorStep = 0;
            m_iNowActivePage = -1;
            m_eNowActiveLogic = CustomLogicInfo.LogicControlType.LT_NONE;

            for (int i = 0; i < m_CustomLogicPages.Count; i++)
            {
                // 指定のページのみ
                if (i == page)
                {
                    // Colours are rebuilt from BitConverter bytes on a little-endian machine: byte
                    // 2 is red, byte 1 green, byte 0 blue, with alpha forced to 255, so 0x112233
                    // gives red 0x11, green 0x22, blue 0x33.
                    foreach (CustomLogicInfo logic in m_CustomLogicPages[i].m_CustomLogics)
                    {
                        if (logictype == CustomLogicInfo.LogicControlType.LT_STEP)
                        {
                            // ステップの場合
                            if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP)
                            {
                                // 指定のステップ番号の場合
                                if (((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_iStepNo == stepno)
                                {
                                    ((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_bMonitor = true;

                                    // 色を変える
                                    var colArr = BitConverter.GetBytes(CustomizableLogicForm.m_RGBMonitoring);
                                    ((CustomizedLogicStep)((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl).BackColor = Color.FromArgb(255, colArr[2], colArr[1], colArr[0]);
                                    ((CustomizedLogicStep)((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl).ImageIndex = 1;

                                    // Only a match writes these fields, and later non-matching
                                    // items leave them alone, so the match survives the rest of
                                    // the loop.
                                    m_iNowActiveMonitorStep = stepno;
                                    m_iNowActivePage = i;
                                    m_eNowActiveLogic = CustomLogicInfo.LogicControlType.LT_STEP;
                                }
                                else
                                {
                                    ((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_bMonitor = false;

                                    // 色を変える
                                    var colArr = BitConverter.GetBytes(CustomizableLogicForm.m_RGBStopping);
                                    ((CustomizedLogicStep)((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl).BackColor = Color.FromArgb(255, colArr[2], colArr[1], colArr[0]);
                                    ((CustomizedLogicStep)((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl).ImageIndex = 0;

                                }
                            }
                        }
                        else if (logictype == CustomLogicInfo.LogicControlType.LT_OUTSELECT)
                        {
                            // 出力選択の場合
                            if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_OUTSELECT)
                            {
                                // Output controls only get their back colour changed; unlike
                                // steps, they have no image index here.
                                if (((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_iStepNo == stepno)
                                {
                                    ((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_bMonitor = true;

                                    // 色を変える
                                    var colArr = BitConverter.GetBytes(CustomizableLogicForm.m_RGBMonitoring);
                                    ((CustomizedLogicOutput)((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_TargetControl).BackColor = Color.FromArgb(255, colArr[2], colArr[1], colArr[0]);

                                    m_iNowActiveMonitorStep = stepno;
                                    m_iNowActivePage = i;
                                    m_eNowActiveLogic = CustomLogicInfo.LogicControlType.LT_OUTSELECT;
                                }
                                else
                                {
                                    ((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_bMonitor = false;

                                    // 色を変える
                                    var colArr = BitConverter.GetBytes(CustomizableLogicForm.m_RGBStopping);
                                    ((CustomizedLogicOutput)((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_TargetControl).BackColor = Color.FromArgb(255, colArr[2], colArr[1], colArr[0]);

                                }
                            }
                        }
                    }
                }
                else
                {
                    // On pages other than the chosen one only steps are stopped; output selections
                    // there keep their monitor flag and colour.
                    foreach (CustomLogicInfo logic in m_CustomLogicPages[i].m_CustomLogics)
                    {
                        // ステップの場合
                        if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP)
                        {
                            ((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_bMonitor = false;

                            // 色を変える
                            var colArr = BitConverter.GetBytes(CustomizableLogicForm.m_RGBStopping);
                            ((CustomizedLogicStep)((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl).BackColor = Color.FromArgb(255, colArr[2], colArr[1], colArr[0]);
                            ((CustomizedLogicStep)((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl).ImageIndex = 0;

                        }
                    }
                }
            }

            // The matched number, or 0 if no item of the requested type had that number on that
            // page.
            return m_iNowActiveMonitorStep;
        }

        /// <summary>
        /// Clears the active step and logic type but leaves m_iNowActivePage as it was, then marks
        /// every step and output on the given page as stopped. Other pages are not touched.
        /// </summary>
        public void StopMonitor(int page)
        {
            m_iNowActiveMonitorStep = 0;
            m_eNowActiveLogic = CustomLogicInfo.LogicControlType.LT_NONE;


            foreach (CustomLogicInfo logic in m_CustomLogicPages[page].m_CustomLogics)
            {


                // ステップの場合
                if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP)
                {
                    ((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_bMonitor = false;

                    // 色を変える
                    var colArr = BitConverter.GetBytes(CustomizableLogicForm.m_RGBStopping);
                    ((CustomizedLogicStep)((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl).BackColor = Color.FromArgb(255, colArr[2], colArr[1], colArr[0]);
                    ((CustomizedLogicStep)((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_TargetControl).ImageIndex = 0;

                }
                else if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_OUTSELECT)
                {
                    ((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_bMonitor = false;

                    // 色を変える
                    var colArr = BitConverter.GetBytes(CustomizableLogicForm.m_RGBStopping);
                    ((CustomizedLogicOutput)((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_TargetControl).BackColor = Color.FromArgb(255, colArr[2], colArr[1], colArr[0]);
                }
            }
        }

        /// <summary>
        /// 全てのステップ及び出力選択が登録できないならfalse
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public bool CheckEnable(int page)
        {
            // Starts false, so a page with no steps or outputs, or with only lines, reports false.
            // It returns true at the first enabled step or output. IsEnable is a cached value, so
            // each element's own CheckEnable must have run first for this to reflect current
            // settings.
            bool result = false;

            foreach (CustomLogicInfo logic in m_CustomLogicPages[page].m_CustomLogics)
            {
                if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP)
                {
                    result = ((CustomLogicInfo.StepInfo)logic.m_TargetInfo).IsEnable;

                    if (result)
                        break;
                }
                else if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_OUTSELECT)
                {
                    result = ((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).IsEnable;

                    if (result)
                        break;
                }
            }
             
            return result;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, adding one entry per nonzero code from
        /// each step and output on the page; lines are skipped. Steps fill m_iStepNo and outputs
        /// fill m_iOutPut, which are the fields ToMessge reads for those codes.
        /// </summary>
        public void CheckInOut(List<InOutCheckResult> iResults, int page)
        {
            // 各ステップに記録する
            foreach (CustomLogicInfo logic in m_CustomLogicPages[page].m_CustomLogics)
            {
                if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP)
                {
                    int[] iResult = ((CustomLogicInfo.StepInfo)logic.m_TargetInfo).CheckInOut();

                    foreach (int single_result in iResult)
                    {
                        InOutCheckResult rslt = new InOutCheckResult();
                        rslt.m_iWorningCode = single_result;

                        // Zero codes are dropped so the list holds only real warnings.
                        if (rslt.m_iWorningCode != 0)
                        {
                            rslt.m_iTabPage = page;
                            rslt.m_iStepNo = ((CustomLogicInfo.StepInfo)logic.m_TargetInfo).m_iStepNo;

                            iResults.Add(rslt);
                        }

                    }

                }
                else if (logic.m_eLogicType == CustomLogicInfo.LogicControlType.LT_OUTSELECT)
                {
                    int[] iResult = ((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).CheckInOut();

                    foreach (int single_result in iResult)
                    {

                        InOutCheckResult rslt = new InOutCheckResult();
                        rslt.m_iWorningCode = single_result;

                        if (rslt.m_iWorningCode != 0)
                        {
                            rslt.m_iTabPage = page;
                            // An output's number goes into m_iOutPut, which the code 200 message
                            // reads.
                            rslt.m_iOutPut = ((CustomLogicInfo.OutPutInfo)logic.m_TargetInfo).m_iStepNo;

                            iResults.Add(rslt);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// 全てのロジックデータを消去する
        /// </summary>
        public void Clear()
        {
            // Empties each page and resets its counts, then removes the pages themselves, so
            // afterwards any page-index call throws until pages are added again. The modification
            // flags and per-page flags are left as they were.
            foreach (CustomLogicPageAllInfo page in m_CustomLogicPages)
            {
                page.m_CustomLogics.Clear();

                page.m_iOutCount = 0;
                page.m_iStepCount = 0;
            }

            m_CustomLogicPages.Clear();

            m_eNowActiveLogic = CustomLogicInfo.LogicControlType.LT_NONE;
            m_iNowActiveMonitorStep = 0;
            // -1 marks that no page is active.
            m_iNowActivePage = -1;

        }
    }
}
