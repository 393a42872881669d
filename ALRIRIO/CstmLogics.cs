/*
 * Converts the editor's logic pages to and from an XML file. On save, Write walks every page and
 * turns each step, output and line into a CStep, COutput or CLine held in a CTab, then
 * WriteCstmLogics writes those tabs out as XML. ReadCstmLogics parses such a file back into the
 * same CTab shape. Each CTab keeps three parallel lists, Steps, Outputs and Lins, and both Write
 * and ReadCstmLogics append to all three together. At any index one list holds the object and the
 * other two hold null, so one index walks every list at once.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;

namespace ALRIRIO
{
    [Serializable]
    public class CstmLogics
    {
        /// <summary>
        /// One CTab per logic page, in page order. The list is created in the constructor, so it is
        /// never null on a new instance.
        /// </summary>
        public List<CTab> Tab;
        public CstmLogics() {
            Tab = new List<CTab>();
        }

        /// <summary>
        /// Returns true only when the XML file was written. Any exception while reading the
        /// controls or saving the file is caught and turned into false, so callers only see the
        /// boolean.
        /// </summary>
        public static bool Write(CustomLogicAllInfo m_AllLogicInfo, string fname)
        {
            // The tab list is built in full in memory first, and nothing touches the file until
            // every page has been converted.
            CstmLogics TabList = new CstmLogics();
            try
            {
                int i;

                // i counts pages from 0 and becomes TabNo. So the third page of m_CustomLogicPages
                // gets TabNo 2, whatever the page object itself holds.
                i = 0;
                foreach (CustomLogicPageAllInfo LogicDrawPageInfo in m_AllLogicInfo.m_CustomLogicPages)
                {
                    CTab TabInfo = new CTab();
                    TabInfo.TabNo = i;

                    // Entries are stored in the page's own order, so a reload gives back the same
                    // order of steps, outputs and lines.
                    foreach (CustomLogicInfo theLogicInfo in LogicDrawPageInfo.m_CustomLogics)
                    {
                        // Any m_eLogicType other than these three adds nothing to any list, so the
                        // lists stay in step and the entry is simply not saved.
                        if (theLogicInfo.m_eLogicType == CustomLogicInfo.LogicControlType.LT_STEP)
                        {
                            CStep m_Step = new CStep();

                            // The `as` cast gives null when m_TargetInfo is not a StepInfo. The
                            // member access then throws, and the catch below turns that into a
                            // false return.
                            m_Step.No = (theLogicInfo.m_TargetInfo as CustomLogicInfo.StepInfo).m_iStepNo;
                            m_Step.FunctionCode = (theLogicInfo.m_TargetInfo as CustomLogicInfo.StepInfo).m_iU01Code;
                            m_Step.U02Input = (theLogicInfo.m_TargetInfo as CustomLogicInfo.StepInfo).m_iU02Code;
                            m_Step.U03Input = (theLogicInfo.m_TargetInfo as CustomLogicInfo.StepInfo).m_iU03Code;
                            m_Step.U04Code = (theLogicInfo.m_TargetInfo as CustomLogicInfo.StepInfo).m_dbU04Code;
                            m_Step.U05Code = (theLogicInfo.m_TargetInfo as CustomLogicInfo.StepInfo).m_dbU05Code;
                            // Only the control's top-left position is stored. Its size is not
                            // saved.
                            m_Step.XCoord = (theLogicInfo.m_TargetInfo as CustomLogicInfo.StepInfo).m_TargetControl.Left;
                            m_Step.YCoord = (theLogicInfo.m_TargetInfo as CustomLogicInfo.StepInfo).m_TargetControl.Top;

                            // All three lists grow by one at the same index, and only Steps is
                            // non-null there. WriteCstmLogics relies on this to pick the element
                            // kind.
                            TabInfo.Steps.Add(m_Step);
                            TabInfo.Outputs.Add(null);
                            TabInfo.Lins.Add(null);
                        }
                        else if (theLogicInfo.m_eLogicType == CustomLogicInfo.LogicControlType.LT_OUTSELECT)
                        {
                            COutput MOutput = new COutput();
                            MOutput.No = (theLogicInfo.m_TargetInfo as CustomLogicInfo.OutPutInfo).m_iStepNo;
                            MOutput.OperationCode = (theLogicInfo.m_TargetInfo as CustomLogicInfo.OutPutInfo).m_iU7xType;
                            MOutput.FunctionCode = (theLogicInfo.m_TargetInfo as CustomLogicInfo.OutPutInfo).m_iU8xType;
                            MOutput.XCoord = (theLogicInfo.m_TargetInfo as CustomLogicInfo.OutPutInfo).m_TargetControl.Left;
                            MOutput.YCoord = (theLogicInfo.m_TargetInfo as CustomLogicInfo.OutPutInfo).m_TargetControl.Top;

                            TabInfo.Outputs.Add(MOutput);
                            TabInfo.Steps.Add(null);
                            TabInfo.Lins.Add(null);
                        }
                        else if (theLogicInfo.m_eLogicType == CustomLogicInfo.LogicControlType.LT_LINE)
                        {
                            CLine MLine = new CLine();
                            // This is a direct cast, unlike the `as` casts above. A mismatched
                            // type throws InvalidCastException, which the outer catch also turns
                            // into false.
                            CustomLogicInfo.LineInfo MLineInfo = (CustomLogicInfo.LineInfo)theLogicInfo.m_TargetInfo;

                            // The line's geometry comes from the Line control and its
                            // sub-segments, not from LineInfo.
                            Line MLineList = (Line)MLineInfo.m_TargetControl;

                            MLine.LineType = MLineList.LineType;
                            // With no start step, StartNo keeps CLine's default value.
                            if (MLineInfo.m_StartStepInfo != null)
                            {
                                MLine.StartNo = (int)(MLineInfo.m_StartStepInfo).m_iStepNo;
                            }

                            // An output end takes priority over a step end. If both are null,
                            // EndNo keeps its default.
                            if (MLineInfo.m_EndOutputInfo != null)
                            {
                                MLine.EndNo = (int)(MLineInfo.m_EndOutputInfo).m_iStepNo;
                            }
                            else if(MLineInfo.m_EndStepInfo != null)
                            {
                                MLine.EndNo = (int)(MLineInfo.m_EndStepInfo).m_iStepNo;
                            }

                            // The connection values are copied as they are. Null is allowed here,
                            // and WriteCstmLogics writes null as empty text.
                            MLine.StartPoint = MLineList.StartConnection;
                            MLine.EndPoint = MLineList.EndConnection;

                            // LineType 0 is a three-segment line. It runs from the left end of the
                            // first horizontal segment to the right end of the last one, and
                            // VerticalXCoord records where the vertical segment sits.
                            if (MLineList.LineType == 0)
                            {
                                MLine.StartXCoord = MLineList.HorizontalStartLine.Left;
                                MLine.StartYCoord = MLineList.HorizontalStartLine.Top;
                                MLine.EndXCoord = MLineList.HorizontalEndLine.Left + MLineList.HorizontalEndLine.Width;
                                MLine.EndYCoord = MLineList.HorizontalEndLine.Top;
                                MLine.VerticalXCoord = MLineList.VerticalLine.Left;
                            }
                            else if (MLineList.LineType == 1)
                            {
                                // LineType 1 is a single horizontal segment. Its end point comes
                                // from the width. For example, Left 100, Top 40 and Width 60 give
                                // a start of (100,40) and an end of (160,40).
                                MLine.StartXCoord = MLineList.HorizontalStartLine.Left;
                                MLine.StartYCoord = MLineList.HorizontalStartLine.Top;
                                MLine.EndXCoord = MLine.StartXCoord + MLineList.HorizontalStartLine.Width;
                                MLine.EndYCoord = MLine.StartYCoord;
                                MLine.VerticalXCoord = 0;
                            }
                            else if (MLineList.LineType == 2)
                            {
                                // LineType 2 is a single vertical segment. The end point is the
                                // bottom edge, Top plus Height. Any other LineType leaves all
                                // coordinates at CLine's defaults.
                                MLine.StartXCoord = MLineList.VerticalLine.Left;
                                MLine.StartYCoord = MLineList.VerticalLine.Top;
                                MLine.EndXCoord = MLineList.VerticalLine.Left;
                                MLine.EndYCoord = MLineList.VerticalLine.Top + MLineList.VerticalLine.Height;
                                MLine.VerticalXCoord = 0;
                            }

                            TabInfo.Lins.Add(MLine);
                            TabInfo.Steps.Add(null);
                            TabInfo.Outputs.Add(null);
                        }
                    }

                    // The tab is added even if it has no entries, so empty pages still keep their
                    // place and their TabNo.
                    TabList.Tab.Add(TabInfo);
                    i++;
                }

                bool bResult = WriteCstmLogics(TabList, fname);
                // The unsaved-changes flag is cleared only after a successful write. After a
                // failure the data still counts as modified.
                if (bResult == true)
                    m_AllLogicInfo.IsModifier = false;
                return bResult;
            }
            catch (System.Exception)
            {
                return false;
            }

        }
   
        /// <summary>
        /// 向XML文档中插入元素
        /// </summary>
        /// <param name="data">元素数据</param>
        /// <param name="strFileName">XML文档路径</param>
        /// <returns></returns>
        public static bool WriteCstmLogics(CstmLogics data, string strFileName)
        {
            // Every exception, from building the document or from Save, leads to the false return
            // at the end.
            try
            {
                XmlDocument xdoc = new XmlDocument();
                // Starts from an empty CstmLogics root element. Each Tab is appended to it in list
                // order.
                xdoc.LoadXml("<CstmLogics></CstmLogics>");
                XmlNode xn = xdoc.DocumentElement;
                XmlElement root;

                for (int i = 0; i < data.Tab.Count; i++)
                {
                    //添加行到集合中
                    root = xdoc.CreateElement("Tab");
                    XmlNode rootnode = xn.AppendChild(root);
                    root = xdoc.CreateElement("TabNo");
                    root.InnerText = data.Tab[i].TabNo.ToString();
                    rootnode.AppendChild(root);

                    // Walks the index shared by the three parallel lists. Steps[j] is checked
                    // first, then Outputs[j], then Lins[j]. An index where all three are null
                    // writes nothing.
                    for (int j = 0; j < data.Tab[i].Steps.Count; j++)
                    {
                        // Outputs and Lins are indexed by the same j, so they must be at least as
                        // long as Steps. Write and ReadCstmLogics both keep the three lists the
                        // same length.
                        if (data.Tab[i].Steps[j] != null)
                        {
                            root = xdoc.CreateElement("Step");
                            XmlNode node = rootnode.AppendChild(root);
                            root = xdoc.CreateElement("No");//添加No子集
                            root.InnerText = data.Tab[i].Steps[j].No.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("FunctionCode");
                            root.InnerText = data.Tab[i].Steps[j].FunctionCode.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("U02Input");
                            root.InnerText = data.Tab[i].Steps[j].U02Input.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("U03Input");
                            root.InnerText = data.Tab[i].Steps[j].U03Input.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("U04Code");
                            // The doubles use the invariant culture, so the decimal separator is
                            // always '.'. ParseDouble tries that format first when reading.
                            root.InnerText = data.Tab[i].Steps[j].U04Code.ToString(CultureInfo.InvariantCulture);
                            node.AppendChild(root);
                            root = xdoc.CreateElement("U05Code");
                            root.InnerText = data.Tab[i].Steps[j].U05Code.ToString(CultureInfo.InvariantCulture);
                            node.AppendChild(root);
                            root = xdoc.CreateElement("XCoord");
                            root.InnerText = data.Tab[i].Steps[j].XCoord.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("YCoord");
                            root.InnerText = data.Tab[i].Steps[j].YCoord.ToString();
                            node.AppendChild(root);
                        }
                        else if (data.Tab[i].Outputs[j] != null)
                        {
                            // Outputs write FunctionCode before OperationCode. The reader matches
                            // by element name, so this order does not matter when reading back.
                            root = xdoc.CreateElement("Output");
                            XmlNode node = rootnode.AppendChild(root);
                            root = xdoc.CreateElement("No");//添加No子集
                            root.InnerText = data.Tab[i].Outputs[j].No.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("FunctionCode");
                            root.InnerText = data.Tab[i].Outputs[j].FunctionCode.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("OperationCode");
                            root.InnerText = data.Tab[i].Outputs[j].OperationCode.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("XCoord");
                            root.InnerText = data.Tab[i].Outputs[j].XCoord.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("YCoord");
                            root.InnerText = data.Tab[i].Outputs[j].YCoord.ToString();
                            node.AppendChild(root);
                        }
                        else if (data.Tab[i].Lins[j] != null)
                        {
                            root = xdoc.CreateElement("Line");
                            XmlNode node = rootnode.AppendChild(root);
                            root = xdoc.CreateElement("StartNo");
                            root.InnerText = data.Tab[i].Lins[j].StartNo.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("StartPoint");
                            // A null connection becomes an empty element. On reading, that comes
                            // back as an empty string rather than null.
                            root.InnerText = data.Tab[i].Lins[j].StartPoint != null ? data.Tab[i].Lins[j].StartPoint.ToString() : "";
                            node.AppendChild(root);
                            root = xdoc.CreateElement("EndNo");
                            root.InnerText = data.Tab[i].Lins[j].EndNo.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("EndPoint");
                            root.InnerText = data.Tab[i].Lins[j].EndPoint != null ? data.Tab[i].Lins[j].EndPoint.ToString() : "";
                            node.AppendChild(root);
                            root = xdoc.CreateElement("LineType");
                            root.InnerText = data.Tab[i].Lins[j].LineType.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("StartXCoord");
                            root.InnerText = data.Tab[i].Lins[j].StartXCoord.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("StartYCoord");
                            root.InnerText = data.Tab[i].Lins[j].StartYCoord.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("EndXCoord");
                            root.InnerText = data.Tab[i].Lins[j].EndXCoord.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("EndYCoord");
                            root.InnerText = data.Tab[i].Lins[j].EndYCoord.ToString();
                            node.AppendChild(root);
                            root = xdoc.CreateElement("VerticalXCoord");
                            root.InnerText = data.Tab[i].Lins[j].VerticalXCoord.ToString();
                            node.AppendChild(root);
                        }
                    }
                }
                // Save creates or overwrites the target file in one call, at the end, after the
                // whole document is built.
                xdoc.Save(strFileName);
                return true;
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Returns null only when the file cannot be loaded as XML. Bad number text inside the
        /// elements makes Int32.Parse or ParseDouble throw, and that exception reaches the caller.
        /// </summary>
        public static CstmLogics ReadCstmLogics(string strFileName)
        {
            CstmLogics TabList = new CstmLogics();
            string filename = strFileName;

            XmlDocument xdoc = new XmlDocument();
            // With no resolver, external DTDs and entities in the file are not fetched while it is
            // loaded.
            xdoc.XmlResolver = null;
            XmlNode root;
            try
            {
                //打开文档
                xdoc.Load(filename);
                //获取根节点
                root = xdoc.DocumentElement;
            }
            catch(System.Exception)
            {
                return null;
            }
            //遍历根节点下的子节点
            foreach (XmlNode referenceNode in root.ChildNodes)
            {
                //判断节点名称是否为“Tab”
                if (referenceNode.Name == "Tab")
                {
                    //实例化Tab类型
                    CTab TabInfo = new CTab();
                    //遍历“Tab”节点下的各个子节点
                    foreach (XmlNode dataNode in referenceNode.ChildNodes)
                    {
                        //判断节点名称，依次填充实体类
                        if (dataNode.Name == "TabNo")
                        {
                            // TabNo is taken from the file, not from the tab's position. A Tab
                            // with no TabNo element keeps CTab's default.
                            TabInfo.TabNo = int.Parse(dataNode.InnerText);
                        }
                        else if (dataNode.Name == "Step")
                        {
                            CStep MStep = new CStep();
                            // Fields are matched by element name, so order does not matter.
                            // Unknown names are skipped, and a missing field keeps CStep's
                            // default.
                            foreach (XmlNode childNode in dataNode.ChildNodes)
                            {
                                switch (childNode.Name)
                                {
                                    case "No":
                                        MStep.No = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "FunctionCode":
                                        MStep.FunctionCode = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "U02Input":
                                        MStep.U02Input = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "U03Input":
                                        MStep.U03Input = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "U04Code":
                                        // Doubles go through ParseDouble so that the invariant '.'
                                        // format written by WriteCstmLogics is read correctly
                                        // whatever the current culture is.
                                        MStep.U04Code = ParseDouble(childNode.InnerText);
                                        break;
                                    case "U05Code":
                                        MStep.U05Code = ParseDouble(childNode.InnerText);
                                        break;
                                    case "XCoord":
                                        MStep.XCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "YCoord":
                                        MStep.YCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            // The same one-object, two-nulls layout as in Write, so the tab read
                            // back can be walked by a shared index in the same way.
                            TabInfo.Steps.Add(MStep);
                            TabInfo.Outputs.Add(null);
                            TabInfo.Lins.Add(null);
                        }
                        else if (dataNode.Name == "Output")
                        {
                            COutput MOutput = new COutput();
                            foreach (XmlNode childNode in dataNode.ChildNodes)
                            {
                                switch (childNode.Name)
                                {
                                    case "No":
                                        MOutput.No = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "FunctionCode":
                                        MOutput.FunctionCode = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "OperationCode":
                                        MOutput.OperationCode = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "XCoord":
                                        MOutput.XCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "YCoord":
                                        MOutput.YCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            TabInfo.Outputs.Add(MOutput);
                            TabInfo.Steps.Add(null);
                            TabInfo.Lins.Add(null);
                        }
                        else if (dataNode.Name == "Line")
                        {
                            // Line coordinates are read back as stored and are not checked against
                            // LineType.
                            CLine MLine = new CLine();
                            foreach (XmlNode childNode in dataNode.ChildNodes)
                            {
                                switch (childNode.Name)
                                {
                                    case "StartNo":
                                        MLine.StartNo = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "StartPoint":
                                        // Text is assigned directly. An empty StartPoint element,
                                        // written for a null connection, gives "" here.
                                        MLine.StartPoint = childNode.InnerText;
                                        break;
                                    case "EndNo":
                                        MLine.EndNo = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "EndPoint":
                                        MLine.EndPoint = childNode.InnerText;
                                        break;
                                    case "LineType":
                                        MLine.LineType = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "StartXCoord":
                                        MLine.StartXCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "StartYCoord":
                                        MLine.StartYCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "EndXCoord":
                                        MLine.EndXCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "EndYCoord":
                                        MLine.EndYCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                    case "VerticalXCoord":
                                        MLine.VerticalXCoord = Int32.Parse(childNode.InnerText);
                                        break;
                                }
                            }

                            TabInfo.Lins.Add(MLine);
                            TabInfo.Steps.Add(null);
                            TabInfo.Outputs.Add(null);
                        }
                    }
                    // A Tab element is kept even when it has no Step, Output or Line children.
                    TabList.Tab.Add(TabInfo);
                }

            }

            return TabList;
        }

        /// <summary>
        /// Tries the invariant culture first, then falls back to the current culture. Text that
        /// neither one accepts makes double.Parse throw FormatException.
        /// </summary>
        private static double ParseDouble(string s)
        {
            double d;
            // NumberStyles.Float allows a sign, a decimal point and an exponent, but not group
            // separators. So "1.5" gives 1.5 here, while "1,5" fails and moves on to the fallback.
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            // The fallback uses the current culture. Under a culture whose decimal separator is a
            // comma, "1,5" is read as 1.5.
            return double.Parse(s);
        }

    }
}
