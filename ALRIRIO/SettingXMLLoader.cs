/*
 * Reads four XML definition files for step functions, step inputs, output functions and output
 * operations from one folder into in-memory lists, and answers lookups against them by number
 * string. The constructor first fills the fixed None and Disable entries and then loads every
 * file. Each loader walks its file's element tree and copies tag text into string fields of nested
 * data classes. Lookups compare a caller's number string with these entries, fill a
 * caller-supplied result object with display names and parsed limits, and return a SettingType of
 * digital, analog, both, repetition, blank or invalid. getFunction filters the step-function tree
 * by the types wanted for U02 and U03, and a REPETITION value, which StepInputLookUp yields for a
 * repeated digital match, widens that filter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// Keeps every list it loads for its whole lifetime. The getters hand out these same list and
    /// entry objects, so changes made by callers are seen by later lookups.
    /// </summary>
    public class SettingXMLLoader
    {
        /// <summary>
        /// Folder joined with a backslash to each file name in loadXML. The constructor overwrites
        /// this and the function, input, output-function and output-operation names, so those
        /// defaults hold only until then.
        /// </summary>
        private string m_SignalFilePath = Application.StartupPath + @"\CstmLogic";
        private string m_FunctionXMLPath = "StepFunction_ja_jp.xml";
        private string m_InputXMLPath = "StepInput_ja_jp.xml";
        private string m_InputXMLPathDigital = "StepInputDigital_ja_jp.xml";
        private string m_InputXMLPathAnalog = "StepInputAnalog_ja_jp.xml";
        private string m_OutputFunctionXMLPath = "OutputFunction_ja_jp.xml";
        private string m_OutputOperationXMLPath = "OutputOperation_ja_jp.xml";

        #region Step機能設定用クラス定義

        //Step機能のNone情報を保持します。
        private Step m_FunctionNone = new Step();
        //StepGroupごとのリストを作成します。
        private List<StepGroup> m_StepFunctionList = new List<StepGroup>();

        //Step機能のグループとブロック単位で階層性を持たせます。
        public class StepGroup
        {
            /// <summary>
            /// Copied from the Grouping and GroupName tags of a Group element; each stays empty
            /// when its tag is missing.
            /// </summary>
            public string Grouping = "";
            public string GroupName = "";
            /// <summary>
            /// Left null by the field initializer. loadFunction and getFunction assign a new list
            /// before adding, so code building a StepGroup anywhere else must do the same.
            /// </summary>
            public List<Block> BlockList;
        }
        public class Block
        {   
            public string BlockGrouping = "";
            public string BlockName = "";
            /// <summary>
            /// Also starts null and is assigned by loadFunction and getFunction before use.
            /// </summary>
            public List<Step> StepList;
        }
        
        public class DigitalStepGroup
        {
            public string Grouping = "";
            public string GroupName = "";
            public List<LeftStep> leftList;
        }
        public class LeftStep
        {
            public string No = "";
            public string Name = "";
            public string CenterPicPath = "";
            public string RightPicPath = "";
            public string U04Enable = "";
            public string U05Enable = "";
            public string U04Name = "";
            public string U05Name = "";
            public string U04Upper = "";
            public string U04Lower = "";
            public string U05Upper = "";
            public string U05Lower = "";
            public string U04DataFormat = "";
            public string U05DataFormat = "";
            public List<Step> rightList;
        }
        public class AnalogStepGroup
        {
            public string GroupName = "";
            /// <summary>
            /// Filled by loadAnalogFunction, which puts one Step per Block element straight into
            /// this list, without the Block level that StepGroup has.
            /// </summary>
            public List<Step> stepList;
        }

        //XMLから読み込んだStep機能1件分のデータを保持します。
        public class Step
        {
            /// <summary>
            /// Every field holds raw tag text as read by loadElement, or an empty string when the
            /// tag is absent. Conversion to numbers and SettingType happens only in
            /// ConvertToFunctionSetting and checkSettingType.
            /// </summary>
            public string No = "";
            public string Name = "";
            public string ContextName = "";
            public string CenterPicPath = "";
            public string RightPicPath = "";
            /// <summary>
            /// FunctionType, U02InputType, U03InputType and OutputType are read as the codes D, A
            /// or DA; checkSettingType maps anything else, including an empty value, to INVALID.
            /// </summary>
            public string FunctionType = "";
            public string U02InputType = "";
            public string U03InputType = "";
            public string U04Enable = "";
            public string U05Enable = "";
            public string U04Name = "";
            public string U05Name = "";
            /// <summary>
            /// Limit text stays exactly as written; ConvertToFunctionSetting turns an empty or
            /// unparsable limit into an open bound.
            /// </summary>
            public string U04Upper = "";
            public string U04Lower = "";
            public string U05Upper = "";
            public string U05Lower = "";
            public string U04DataFormat = "";
            public string U05DataFormat = "";
            public string OutputType = "";
            public string TimerCount = "";

            //データをStepクラスで設定してからデータレベルを割り当ててStepFunctionSettingとして書き出します。
            public void ConvertToFunctionSetting(StepFunctionSetting FuncSetting)
            {
                // Overwrites the caller's object with this entry. The display name joins number
                // and name with a full-width colon, e.g. No 0012 and Name Pump give 0012：Pump.
                FuncSetting.FunctionName = No + "：" + Name;
                FuncSetting.FunctionShortName = this.ContextName;
                FuncSetting.CenterPicPath = CenterPicPath;
                FuncSetting.RightPicPath = RightPicPath;
                // Type codes go through checkSettingType, so an empty or unknown code becomes
                // INVALID rather than BLANK.
                FuncSetting.FunctionType = checkSettingType(this.FunctionType);
                FuncSetting.U02InputType = checkSettingType(this.U02InputType);
                FuncSetting.U03InputType = checkSettingType(this.U03InputType);
                // int.TryParse sets its out value to 0 on failure, so an empty or non-numeric
                // U04Enable counts as 0.
                int.TryParse(U04Enable, out FuncSetting.U04Enable);
                FuncSetting.U04Name = U04Name;
                // A missing or unparsable upper limit falls back to double.MaxValue, so no value
                // can exceed it. E.g. U04Upper "100" gives 100, while "abc" gives double.MaxValue.
                if (!double.TryParse(U04Upper, out FuncSetting.U04Upper))
                {
                    FuncSetting.U04Upper = double.MaxValue;
                }
                // Likewise a bad lower limit becomes double.MinValue, the most negative double,
                // leaving the range unbounded on that side.
                if (!double.TryParse(U04Lower, out FuncSetting.U04Lower))
                {
                    FuncSetting.U04Lower = double.MinValue;
                }
                // An unparsable data format becomes 0, as do the U05 and timer integers below.
                int.TryParse(U04DataFormat, out FuncSetting.U04DataFormat);
                int.TryParse(U05Enable, out FuncSetting.U05Enable);
                FuncSetting.U05Name = U05Name;
                // The U05 limits use the same fallbacks as U04.
                if (!double.TryParse(U05Upper, out FuncSetting.U05Upper))
                {
                    FuncSetting.U05Upper = double.MaxValue;
                }
                if (!double.TryParse(U05Lower, out FuncSetting.U05Lower))
                {
                    FuncSetting.U05Lower = double.MinValue;
                }
                int.TryParse(U05DataFormat, out FuncSetting.U05DataFormat);
                FuncSetting.OutputType = checkSettingType(this.OutputType);
                int.TryParse(TimerCount, out FuncSetting.TimerCount);
            }
            /// <summary>
            /// Used both here and by getFunction to compare a step's type codes with requested
            /// types.
            /// </summary>
            public SettingType checkSettingType(string type)
            {
                // The BLANK start value is always replaced by one of the branches, so this method
                // never returns BLANK. Only exact, case-sensitive D, A and DA are recognised; for
                // example, d or " D" give INVALID.
                SettingType retType = SettingType.BLANK;

                if (type == "D")
                {
                    retType = SettingType.DIGITAL;
                }
                else if (type == "A")
                {
                    retType = SettingType.ANALOG;
                }
                else if (type == "DA")
                {
                    retType = SettingType.DIGANA;
                }
                else
                {
                    retType = SettingType.INVALID;
                }
                return retType;
            }
        }

        #endregion

        #region Step機能入力条件設定用クラス定義

        //入力条件のブロック単位で階層性を持たせます。
        public class InputGroup
        {
            /// <summary>
            /// Taken from a Group element's GroupName tag by loadInput.
            /// </summary>
            public string GroupName = "";
            /// <summary>
            /// Unlike the lists in the step-function classes, this one is created with the object,
            /// so a new group starts with an empty list.
            /// </summary>
            public List<Input> InputList = new List<Input>();
        }

        //入力条件の表示に必要なデータを保持します。
    	public class Input
    	{
            public string No = "";
            /// <summary>
            /// Number of the inverted form of this input. When it is not empty, StepInputLookUp
            /// also matches it and labels the open and close forms differently.
            /// </summary>
            public string InverseNo = "";
            public string Name = "";
            /// <summary>
            /// Set only for the codes D or A in loadInput. Any other code leaves the default value
            /// 0, which is SettingType.BLANK.
            /// </summary>
            public SettingType InputType;
    	}

        //どの入力条件なし(None)か保持します。
        private Input m_InputNone = new Input();
        /// <summary>
        /// One entry per Group element of the input file, in file order. StepInputLookUp scans this
        /// list, and getStepInputGroup returns it as it is.
        /// </summary>
        private List<InputGroup> m_StepInputList = new List<InputGroup>();
        //Step機能の検索結果として表示・設定に使うデータを保持します。
        public class StepFunctionSetting
        {
            /// <summary>
            /// Result object for StepFunctionLookUp and ConvertToFunctionSetting: callers pass an
            /// instance in and read its fields after the call.
            /// </summary>
            public string FunctionName = "";
            public string FunctionShortName = "";
            public string RightPicPath = "";
            public string CenterPicPath = "";
            public int FunctionNo;
            public SettingType FunctionType;
            //U02に指定されるデータ
            public SettingType U02InputType;
            //U03に指定されるデータ
            public SettingType U03InputType;
            /// <summary>
            /// 0 when the tag was missing or not an integer.
            /// </summary>
            public int U04Enable;
            //上限値
            public double U04Upper;
            //下限値
            public double U04Lower;
            public string U04Name = "";
            //U04の編集形式
            public int U04DataFormat;
            public int U05Enable;
            //上限値
            public double U05Upper;
            //下限値
            public double U05Lower;
            public string U05Name = "";
            //U05の編集形式
            public int U05DataFormat;
            public SettingType OutputType;
            public int TimerCount;
        }
        /// <summary>
        /// StepInputLookUp writes names and type only when it finds a match, so an instance reused
        /// across lookups keeps the previous values after a miss.
        /// </summary>
        public class StepInputSetting
    	{
            public string InputName = "";
            public string InputNameShort = "";
            public int InputNo;
            public SettingType InputType;
    	}

        #endregion

        #region Step機能出力機能用クラス定義

        //出力機能のブロック単位で階層性を持たせます。
        public class OutputFunctionGroup
        {
            /// <summary>
            /// Taken from the GroupName tag of an output-function Group element.
            /// </summary>
            public string FunctionName = "";
            public List<OutputFunction> FunctionList = new List<OutputFunction>();
        }

        //出力機能の表示に必要なデータを保持します。
        public class OutputFunction
        {
            public string No = "";
            /// <summary>
            /// As with inputs, a non-empty InverseNo makes OutputFunctionLookUp match this number
            /// too.
            /// </summary>
            public string InverseNo = "";
            public string Name = "";
            /// <summary>
            /// Not read from the file; OutputFunctionLookUp writes it only on the result object it
            /// fills.
            /// </summary>
            public string NameShort = "";
            /// <summary>
            /// Set from the D or A code; otherwise it keeps the default, BLANK.
            /// </summary>
            public SettingType FunctionType;
        }

        //どの出力機能なし(None)か保持します。
        private OutputFunction m_OutputFunctionNone = new OutputFunction();
        /// <summary>
        /// One entry per Group element of the output-function file, in file order.
        /// </summary>
        private List<OutputFunctionGroup> m_OutputFunctionList = new List<OutputFunctionGroup>();

        #endregion

        #region Step機能出力動作用クラス定義

        /// <summary>
        /// Filled from the No and Name tags; NameShort is set only by noneSetting and
        /// OutputOperationLookUp.
        /// </summary>
        public class OutputOperation
        {
            public string No = "";
            public string Name = "";
            public string NameShort = "";
        }

        //出力動作の有効なし情報を保持します。
        private OutputOperation m_OutputOperationDisable = new OutputOperation();
        /// <summary>
        /// Flat list, in file order, of the Output elements directly under the OutputOperation
        /// root.
        /// </summary>
        private List<OutputOperation> m_OutputOperationList = new List<OutputOperation>();
        
        #endregion

        /// <summary>
        /// INVALID is -1, so BLANK is 0, the value of any SettingType field that was never
        /// assigned, such as Input.InputType for an unknown code.
        /// </summary>
        public enum SettingType
        {
            INVALID = -1,
            BLANK,
            DIGITAL,
            ANALOG,
            /// <summary>
            /// What checkSettingType gives for the code DA.
            /// </summary>
            DIGANA,
            /// <summary>
            /// Not produced from any file code. StepInputLookUp returns it when a number matches
            /// again right after a digital match, and getFunction treats it as accepting any valid
            /// type.
            /// </summary>
            REPETITION,
            ALL
        }

        public SettingXMLLoader(string strSiglanFilePath, string strStepFunctionPath, string strStepInputPath, string strOutputOperationPath, string strOutputFunctionPath)
        {
            // Only these five values come from the caller; the digital and analog input file names
            // keep their defaults.
            m_SignalFilePath = strSiglanFilePath;
            m_FunctionXMLPath = strStepFunctionPath;
            m_InputXMLPath = strStepInputPath;
            m_OutputFunctionXMLPath = strOutputFunctionPath;
            m_OutputOperationXMLPath = strOutputOperationPath;

            // The None and Disable entries are set before loading and are not changed afterwards;
            // the lookups compare caller numbers against them.
            noneSetting();   //Noneに関する処理は、分離せずに残す
            // The success flag from loadXML is not kept. A file that failed therefore leaves its
            // list empty or partly filled, and lookups against it return INVALID or 0 without
            // raising an error.
            loadXML();
        }

        #region ファイルロード(非公開メソッド)

        /// <summary>
        /// XMLの読み込み場所を確定し、そこから読み込みを行います。
        /// </summary>
        private bool loadXML()
        {
            // Stays true only if all four files load. Any failure sets it to false but does not
            // stop the remaining files from loading.
            bool result = true;

            XmlDocument xFunctionDocument = new XmlDocument();
            XmlDocument xInputDocument = new XmlDocument();
            XmlDocument xOutputFunctionDocument = new XmlDocument();
            XmlDocument xOutputOperationDocument = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the files
            // reference.
            xFunctionDocument.XmlResolver = null;
            xInputDocument.XmlResolver = null;
            xOutputFunctionDocument.XmlResolver = null;
            xOutputOperationDocument.XmlResolver = null;

            try
            {
                // The path is the folder, a backslash and the file name. Load throws for a missing
                // file or malformed XML, and the catch below logs it.
                xFunctionDocument.Load(m_SignalFilePath + @"\" + m_FunctionXMLPath);   //StepFunction.xmlのStepFunctionタグ以下を読み込む
                loadFunction(xFunctionDocument);
            }
            catch (System.Exception ex)
            {
                // Reports only the file name and exception message through Trace. Anything added
                // to the list before the exception stays there.
                System.Diagnostics.Trace.TraceError(m_FunctionXMLPath + ": " + ex.Message);
                result = false;
            }

            try
            {
                xInputDocument.Load(m_SignalFilePath + @"\" + m_InputXMLPath);   //StepInput.xmlのStepInputタグ以下を読み込む
                // The input list is passed in, while the other three loaders add to their fields
                // directly.
                loadInput(xInputDocument, m_StepInputList);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceError(m_InputXMLPath + ": " + ex.Message);
                result = false;
            }

            try
            {
                xOutputFunctionDocument.Load(m_SignalFilePath + @"\" + m_OutputFunctionXMLPath);   //OutputFunction.xmlのOutputFunctionタグ以下を読み込む
                loadOutputFunction(xOutputFunctionDocument);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceError(m_OutputFunctionXMLPath + ": " + ex.Message);
                result = false;
            }

            try
            {
                xOutputOperationDocument.Load(m_SignalFilePath + @"\" + m_OutputOperationXMLPath);   //OutputOperaton.Xmlのタグ以下を読み込む
                loadOutputOperation(xOutputOperationDocument);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.TraceError(m_OutputOperationXMLPath + ": " + ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 要素から中身を読み込みます。
        /// </summary>
        /// <param name="xe"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        private string loadElement(XmlElement xe, string tagName)
        {
            // Returns the text of the first element with this tag anywhere below xe, in document
            // order, or an empty string when there is none. InnerText joins the text of any nested
            // elements.
            string data = "";

            // GetElementsByTagName searches all descendants, not only direct children, so a tag
            // missing from xe itself can be taken from a deeper element.
            XmlNodeList tempNodes = xe.GetElementsByTagName(tagName);

            if (tempNodes.Count != 0)
            {
                data = tempNodes.Item(0).InnerText;
            }

            return data;
        }

        /// <summary>
        /// StepFunction.xmlを読み込みます。
        /// </summary>
        /// <param name="xd"></param>
        private void loadFunction(XmlDocument xd)
        {
            // Expects StepFunction as the root with Group children. Any other root gives an empty
            // list and no error.
            XmlNodeList groupNodes = xd.SelectNodes("StepFunction/Group");

            foreach (XmlElement stepGroup in groupNodes)
            {
                StepGroup group = new StepGroup();
                group.BlockList = new List<Block>();
                // Grouping and GroupName are searched across the whole Group, so a Group without
                // its own tags may take them from a nested Block or ChildBlock.
                group.Grouping = loadElement(stepGroup, "Grouping");

                group.GroupName = loadElement(stepGroup, "GroupName");
                // Block and ChildBlock are found at any depth below their parent. loadInput and
                // loadOutputFunction, by contrast, take direct children only.
                XmlNodeList blockNodes = stepGroup.GetElementsByTagName("Block");

                foreach (XmlElement stepBlock in blockNodes)
                {
                    Block block = new Block();
                    block.StepList = new List<Step>();
                    block.BlockGrouping = loadElement(stepBlock, "BlockGrouping");
                    block.BlockName = loadElement(stepBlock, "BlockName");
                    
                    XmlNodeList stepNodes = stepBlock.GetElementsByTagName("ChildBlock");

                    foreach (XmlElement xmlStep in stepNodes)
                    {
                        // Each tag is copied as raw text, and a missing tag gives an empty string.
                        // ConvertToFunctionSetting later turns that into INVALID, 0 or an open
                        // limit.
                        Step step = new Step();

                        step.No = loadElement(xmlStep, "No");
                        step.Name = loadElement(xmlStep, "Name");
                        step.ContextName = loadElement(xmlStep, "ContextName");
                        // The file's CenterPics and RightPics tags fill the picture path fields.
                        step.CenterPicPath = loadElement(xmlStep, "CenterPics");
                        step.RightPicPath = loadElement(xmlStep, "RightPics");
                        step.FunctionType = loadElement(xmlStep, "FunctionType");
                        step.U02InputType = loadElement(xmlStep, "U02InputType");
                        step.U03InputType = loadElement(xmlStep, "U03InputType");
                        step.U04Enable = loadElement(xmlStep, "U04Enable");
                        step.U05Enable = loadElement(xmlStep, "U05Enable");
                        step.U04Name = loadElement(xmlStep, "U04Name");
                        step.U05Name = loadElement(xmlStep, "U05Name");
                        // In the file, limit tags carry the UpperLimit and LowerLimit suffixes.
                        step.U04Upper = loadElement(xmlStep, "U04UpperLimit");
                        step.U04Lower = loadElement(xmlStep, "U04LowerLimit");
                        step.U05Upper = loadElement(xmlStep, "U05UpperLimit");
                        step.U05Lower = loadElement(xmlStep, "U05LowerLimit");
                        step.U04DataFormat = loadElement(xmlStep, "U04DataFormat");
                        step.U05DataFormat = loadElement(xmlStep, "U05DataFormat");
                        step.OutputType = loadElement(xmlStep, "OutputType");
                        step.TimerCount = loadElement(xmlStep, "TimerCount");

                        // Steps, blocks and groups keep file order, which is the order that
                        // lookups scan and getFunction returns.
                        block.StepList.Add(step);
                    }

                    group.BlockList.Add(block);
                }

                // Appends to the existing list, so calling this twice would add a second copy of
                // every group.
                m_StepFunctionList.Add(group);
            }
        }

        /// <summary>
        /// StepFunctionXmlのアナログ機能を読み込みます。
        /// </summary>
        /// <param name="xd"></param>
        private void loadAnalogFunction(XmlDocument xd, List<AnalogStepGroup> stepList)
        {
            // Reads the same StepFunction/Group layout as loadFunction but flattens it: each
            // direct Block child becomes one Step, taking only names, pictures and the U04/U05
            // fields.
            XmlNodeList blockNodes = xd.SelectNodes("StepFunction/Group");

            foreach (XmlElement stepGroup in blockNodes)
            {
                AnalogStepGroup group = new AnalogStepGroup();
                group.GroupName = loadElement(stepGroup, "GroupName");
                group.stepList = new List<Step>();

                // Tags are searched inside the whole Block, so a Block holding several ChildBlock
                // elements yields the values of the first one that has each tag.
                XmlNodeList stepNodes = stepGroup.SelectNodes("Block");
                foreach (XmlElement xmlStep in stepNodes)
                {
                    Step step = new Step();

                    step.No = loadElement(xmlStep, "No");
                    step.Name = loadElement(xmlStep, "Name");
                    step.CenterPicPath = loadElement(xmlStep, "CenterPics");
                    step.RightPicPath = loadElement(xmlStep, "RightPics");
                    step.U04Enable = loadElement(xmlStep, "U04Enable");
                    step.U05Enable = loadElement(xmlStep, "U05Enable");
                    step.U04Name = loadElement(xmlStep, "U04Name");
                    step.U05Name = loadElement(xmlStep, "U05Name");
                    step.U04Upper = loadElement(xmlStep, "U04UpperLimit");
                    step.U04Lower = loadElement(xmlStep, "U04LowerLimit");
                    step.U05Upper = loadElement(xmlStep, "U05UpperLimit");
                    step.U05Lower = loadElement(xmlStep, "U05LowerLimit");
                    step.U04DataFormat = loadElement(xmlStep, "U04DataFormat");
                    step.U05DataFormat = loadElement(xmlStep, "U05DataFormat");

                    group.stepList.Add(step);
                }

                stepList.Add(group);
            }
        }

        /// <summary>
        /// step入力のXMLをリストに展開します。
        /// </summary>
        /// <param name="xd"></param>
        private void loadInput(System.Xml.XmlDocument xd, List<InputGroup> inputList)
        {
            // Expects StepInput as the root with Group children.
            XmlNodeList groupNodes = xd.SelectNodes("StepInput/Group");

            foreach (XmlElement StepGroup in groupNodes)
            {
                InputGroup group = new InputGroup();
                group.GroupName = loadElement(StepGroup, "GroupName");

                // Takes direct Input children only.
                XmlNodeList inputNodes = StepGroup.SelectNodes("Input");
                foreach (XmlElement xmlInput in inputNodes)
                {
                    Input input = new Input();
                    input.No = loadElement(xmlInput, "No");
                    input.InverseNo = loadElement(xmlInput, "InverseNo");
                    input.Name = loadElement(xmlInput, "Name");
                    // Only D and A are mapped here. DA or any other code leaves InputType at
                    // BLANK, whereas checkSettingType gives INVALID for step codes.
                    string inputType = loadElement(xmlInput, "InputType");
                    if (inputType == "D")
                    {
                        input.InputType = SettingType.DIGITAL;
                    }
                    else if (inputType == "A")
                    {
                        input.InputType = SettingType.ANALOG;
                    }
                    group.InputList.Add(input);
                }

                inputList.Add(group);
            }
        }

        /// <summary>
        /// StepOutputFunction.xmlをリストに展開します。
        /// </summary>
        /// <param name="xd"></param>
        private void loadOutputFunction(System.Xml.XmlDocument xd)
        {
            // Expects OutputFunction as the root, with Group children that each hold direct Output
            // children.
            XmlNodeList stepOutputFunctionNodes = xd.SelectNodes("OutputFunction/Group");

            foreach (XmlElement StepOutputFunctionNode in stepOutputFunctionNodes)
            {
                OutputFunctionGroup group = new OutputFunctionGroup();

                // The group's GroupName tag is stored in FunctionName.
                group.FunctionName = loadElement(StepOutputFunctionNode, "GroupName");

                XmlNodeList outputNodes = StepOutputFunctionNode.SelectNodes("Output");

                foreach (XmlElement node in outputNodes)
                {
                    OutputFunction function = new OutputFunction();
                    function.No = loadElement(node, "No");
                    function.InverseNo = loadElement(node, "InverseNo");
                    function.Name = loadElement(node, "Name");
                    string functionType = loadElement(node, "FunctionType");

                    // Uses the same mapping as inputs: D or A, and anything else stays BLANK.
                    if (functionType == "D")
                    {
                        function.FunctionType = SettingType.DIGITAL;
                    }
                    else if (functionType == "A")
                    {
                        function.FunctionType = SettingType.ANALOG;
                    }
                    group.FunctionList.Add(function);
                }

                m_OutputFunctionList.Add(group);
            }
        }

        /// <summary>
        /// StepOutputOperation.xmlをリストに展開します。
        /// </summary>
        /// <param name="xd"></param>
        private void loadOutputOperation(System.Xml.XmlDocument xd)
        {
            // Output elements sit directly under the root, with no group level.
            XmlNodeList stepOutputOperationNodes = xd.SelectNodes("OutputOperation/Output");

            foreach (XmlElement StepOutputTableNode in stepOutputOperationNodes)
            {
                OutputOperation operation = new OutputOperation();

                operation.No = loadElement(StepOutputTableNode, "No");
                operation.Name = loadElement(StepOutputTableNode, "Name");

                m_OutputOperationList.Add(operation);
            }
        }

        #endregion

        #region 各機能に固有のNone情報の読み込み

        /// <summary>
        /// 各機能でのNoneの情報を事前に作成します。
        /// </summary>
        private void noneSetting()
        {
	        // Fixed numbers that the lookups compare by exact string equality, so callers must
	        // give the zero-padded form, e.g. 0100 rather than 100.
	        m_FunctionNone.Name = "None";
	        m_FunctionNone.No = "0000";
	        m_InputNone.Name = "None";
	        m_InputNone.No = "0100";
	        m_OutputFunctionNone.Name = "None";
	        m_OutputFunctionNone.No = "0100";
	        m_OutputOperationDisable.Name = "Disable";
	        m_OutputOperationDisable.NameShort = "Disable";
	        // The operation number is the string 0, so a request for 00 would not match Disable.
	        m_OutputOperationDisable.No = "0";
        }

        #endregion

        #region Getter
        /// <summary>
        /// NoneのStep機能を取得します
        /// </summary>
        /// <returns></returns>
        public Step getNoneFunction()
        {
            // Returns the shared instance, not a copy.
            return m_FunctionNone;
        }
        /// <summary>
        /// 現在指定されている入力条件の種類を渡して、それに対応しているStepFunctionを取得します。
        /// </summary>
        /// <param name="FunctionType"></param>
        /// <returns></returns>
        public List<StepGroup> getFunction(SettingType FunctionType, SettingType U02InputType, SettingType U03InputType)
        {
            //StepGroupオブジェクトをカスタムして、リストに追加します。
            List<StepGroup> retList = new List<StepGroup>();
            // Builds new group and block objects on each call but adds the loader's own Step
            // objects. The result always contains every group and block, and some step lists may
            // be empty.
            for (int i = 0; i < m_StepFunctionList.Count; i++)
            {
                StepGroup group = m_StepFunctionList[i];
                StepGroup targetgroup = new StepGroup();
                targetgroup.Grouping = group.Grouping;
                targetgroup.GroupName = group.GroupName;
                targetgroup.BlockList = new List<Block>();

                for (int j = 0; j < group.BlockList.Count; j++)
                {
                    Block block = group.BlockList[j];
                    Block target = new Block();
                    target.BlockGrouping = block.BlockGrouping;
                    target.BlockName = block.BlockName;
                    target.StepList = new List<Step>();

                    for (int k = 0; k < block.StepList.Count; k++)
                    {
                        // Each step's codes go through checkSettingType, which never returns
                        // BLANK, so a BLANK argument can only act as a wildcard. E.g. U02 DIGITAL
                        // with U03 BLANK keeps a step whose U02 code is D, whatever its U03 code
                        // is.
                        Step step = block.StepList[k];
						// U02InputType が一致しているか、BLANK か
                        if ((U02InputType == step.checkSettingType(step.U02InputType)) || (U02InputType == SettingType.BLANK))
                        {
							// U03InputType が一致しているか、BLANK か
                            if ((U03InputType == step.checkSettingType(step.U03InputType)) || (U03InputType == SettingType.BLANK))
                            {
                                target.StepList.Add(step);
                                // Skipping the REPETITION checks below stops the same step from
                                // being added a second time.
                                continue;
                            }
                        }

						// U02InputType が REPETITION か
                        if (U02InputType == SettingType.REPETITION)
                        {
							// 設定を解釈したチェック結果が無効でなく、
							// U03InputType が一致しているか、BLANK か、
							// REPETITION で設定が無効でない
                            if (step.checkSettingType(step.U02InputType) != SettingType.INVALID)
                            {
                                // With U02 REPETITION, a step whose U02 code is D, A or DA passes
                                // if its U03 matches or the U03 argument is BLANK. It also passes
                                // if U03 is REPETITION too and the step's U03 code is valid. E.g.
                                // U02 REPETITION with U03 ANALOG keeps a step coded DA/A but drops
                                // one coded D/D.
                                if ((U03InputType == step.checkSettingType(step.U03InputType)) || (U03InputType == SettingType.BLANK))
                                {
                                    target.StepList.Add(step);
                                }
                                else if (U03InputType == SettingType.REPETITION && step.checkSettingType(step.U03InputType) != SettingType.INVALID)
                                {
                                    target.StepList.Add(step);
                                }
                            }
                        }
						// U03InputType が REPETITION か
                        else if (U03InputType == SettingType.REPETITION)
                        {
							// 設定を解釈したチェック結果が無効でなく、
							// U02InputType が一致しているか、BLANK か、
							// REPETITION で設定が無効でない
                            if (step.checkSettingType(step.U03InputType) != SettingType.INVALID)
                            {
                                // Mirror case: U03 REPETITION accepts any valid U03 code when U02
                                // matches or is BLANK. The case where both are REPETITION is
                                // already handled by the branch above.
                                if ((U02InputType == step.checkSettingType(step.U02InputType)) || (U02InputType == SettingType.BLANK))
                                {
                                    target.StepList.Add(step);
                                }
                                else if (U02InputType == SettingType.REPETITION && step.checkSettingType(step.U02InputType) != SettingType.INVALID)
                                {
                                    target.StepList.Add(step);
                                }
                            }
                        }
                    }

                    // Blocks are added even when no step passed, so the block layout stays the
                    // same as the loaded tree.
                    targetgroup.BlockList.Add(target);
                }

                retList.Add(targetgroup);
            }

            return retList;
        }

        /// <summary>
        /// NoneのStep入力条件を取得します。
        /// </summary>
        /// <returns></returns>
        public Input getNoneInput()
        {
            return m_InputNone;
        }

        /// <summary>
        /// Stepタブで使用するStep入力条件を保持したListを取得します。
        /// </summary>
        /// <returns></returns>
        public List<InputGroup> getStepInputGroup()
        {
            // Returns the loader's own list, so callers see the loaded data and can change it.
            return m_StepInputList;
        }

        /// <summary>
        /// Stepタブで使用するStep出力機能条件を保持したListを取得します。
        /// </summary>
        /// <returns></returns>
        public List<OutputFunctionGroup> getOutputFunctionGroup()
        {
            // Returns the loader's own list, not a copy.
            return m_OutputFunctionList;
        }

        /// <summary>
        /// NoneのStep出力機能を取得します。
        /// </summary>
        /// <returns></returns>
        public OutputFunction getOutputFunctionNone()
        {
            return m_OutputFunctionNone;
        }

        /// <summary>
        /// NoneのStep出力動作を取得します。
        /// </summary>
        /// <returns></returns>
        public OutputOperation getOutputOperationDisable()
        {
            return m_OutputOperationDisable;
        }

        /// <summary>
        /// StepタブのOutputButtonで使用するリストを取得します。
        /// </summary>
        /// <returns></returns>
        public List<OutputOperation> getOutputOperationList()
        {
            return m_OutputOperationList;
        }

        #endregion

        #region データ検索

        /// <summary>
        /// Step機能データを編集します。
        /// 指定された番号が見つからなかったら、INVALIDを返す。
        /// </summary>
        /// <param name="functionNo"></param>
        /// <param name="functionSetting"></param>
        /// <returns></returns>
        public SettingType StepFunctionLookUp(string functionNo, StepFunctionSetting functionSetting)
        {
            // Starts as INVALID, so a number that matches nothing reports INVALID.
            // ConvertToFunctionSetting replaces this on a match.
            functionSetting.FunctionType = SettingType.INVALID;
            //Noneの場合は先に設定を登録
            if (functionNo == m_FunctionNone.No)
            {
                // Only these fields are reset for None; limits, data formats, input types and
                // timer keep whatever the caller's object already held.
                functionSetting.FunctionName = (functionNo + "：" + m_FunctionNone.Name);
                functionSetting.FunctionShortName = m_FunctionNone.Name;
                functionSetting.U04Name = "";
                functionSetting.U05Name = "";
                functionSetting.CenterPicPath = "";
                functionSetting.RightPicPath = "";
                functionSetting.U04Enable = 0;
                functionSetting.U05Enable = 0;

                // The loop below still runs, so a loaded step numbered 0000 would overwrite this
                // None result.
                functionSetting.FunctionType = SettingType.BLANK;
            }

            //XMLファイルからグループごとに設定を取得し、Stepの中身を検索
            for (int i = 0; i < m_StepFunctionList.Count; i++)
            {
                StepGroup group = m_StepFunctionList[i];
                for (int j = 0; j < group.BlockList.Count; j++)
                {
                    Block block = group.BlockList[j];
                    for (int k = 0; k < block.StepList.Count; k++)
                    {
                        Step step = block.StepList[k];
                        // There is no break: every step with this number is converted in turn, so
                        // with duplicates the last one in group, block and step order decides the
                        // result.
                        if (functionNo == step.No)
                        {
                            step.ConvertToFunctionSetting(functionSetting);
                        }
                    }
                }
            }
            //各機能が見つかったかどうかの結果を返す
            return functionSetting.FunctionType;
        }

        /// <summary>
        /// Step機能番号から、デジかアナかを判別します。
        /// </summary>
        /// <param name="inputNo"></param>
        /// <returns></returns>
        public SettingType GetFunctionValueType(int inputNo)
        {
            // A throwaway result object; only the returned type is kept.
            StepFunctionSetting inputSetting = new StepFunctionSetting();

            // D4 pads to at least four digits to match the file's number strings: 12 becomes 0012,
            // while 12345 stays 12345.
            string functionNo = inputNo.ToString("D4");
            return StepFunctionLookUp(functionNo, inputSetting);
        }


        /// <summary>
        /// StepInput番号のアクセス値から、デジかアナかを判別します。
        /// </summary>
        /// <param name="inputNo"></param>
        /// <returns>StepInputSettingのデジかアナのタイプを返します。</returns>
        public SettingType GetInputValueType(int inputNo)
        {
            StepInputSetting inputSetting = new StepInputSetting();

            // Same padding: input 100 becomes 0100, the None input number, which reports BLANK
            // unless a loaded input also uses 0100.
            string InputNo = inputNo.ToString("D4");
            return StepInputLookUp(InputNo, inputSetting);
        }

        /// <summary>
        /// Step入力条件の設定を編集し、Step入力条件があるか探します。
        /// 指定された番号が見つからなかったら、INVALIDを返す。
        /// </summary>
        /// <param name="inputNo"></param>
        /// <param name="inputSetting"></param>
        /// <returns></returns>
        public SettingType StepInputLookUp(string inputNo, StepInputSetting inputSetting)
        {
            // Carries the result across matches. It starts as INVALID, so a number matching
            // nothing returns INVALID and leaves inputSetting untouched.
            SettingType linkedInputType = SettingType.INVALID;
            //Noneの場合は先に設定を登録
            if (inputNo == m_InputNone.No)
            {
                // The loop can still override this None label if a loaded input shares the number.
                inputSetting.InputName = (m_InputNone.No + "：" + m_InputNone.Name);
                inputSetting.InputNameShort = m_InputNone.Name;
                linkedInputType = SettingType.BLANK;
            }

            //XMLファイルからグループごとに設定を取得し、Inputの中身を検索
            for (int i = 0; i < m_StepInputList.Count; i++)
            {
                List<Input> inputList = m_StepInputList[i].InputList;
                for (int j = 0; j < inputList.Count; j++)
                {
                    Input input = inputList[j];
                    if ((inputNo == input.No))
                    {
                        // An input with an inverse gets the Custom_Open resource text after its
                        // name, marking the non-inverted form.
                        if (input.InverseNo != "")
                        {
                            inputSetting.InputName = (inputNo + "：" + input.Name + " " + ALRIRIO.Properties.Resources.Custom_Open);
                            inputSetting.InputNameShort = input.Name;
                        }
                        else
                        {
                            inputSetting.InputName = (inputNo + "：" + input.Name);
                            inputSetting.InputNameShort = input.Name;
                        }
                        // A match that comes right after a DIGITAL result gives REPETITION instead
                        // of the input's own type. E.g. 0105 listed as D in two groups: the first
                        // match sets DIGITAL and the second sets REPETITION, which is returned.
                        // After REPETITION or ANALOG, the next match takes its own type again.
                        if (linkedInputType == SettingType.DIGITAL)
                        {
                            inputSetting.InputType = SettingType.REPETITION;
                            linkedInputType = SettingType.REPETITION;
                        }
                        else
                        {
                            inputSetting.InputType = input.InputType;
                            linkedInputType = input.InputType;
                        }
                    }
                    else if ((inputNo == input.InverseNo))
                    {
                        // Matching an inverse number adds the Custom_Close resource text and a ~
                        // prefix on the short name, and takes the input's type.
                        inputSetting.InputName = (inputNo + "：" + input.Name + " " + ALRIRIO.Properties.Resources.Custom_Close);
                        inputSetting.InputNameShort = "~ " + input.Name;
                        if (linkedInputType == SettingType.DIGITAL)
                        {
                            inputSetting.InputType = SettingType.REPETITION;
                            linkedInputType = SettingType.REPETITION;
                        }
                        else
                        {
                            inputSetting.InputType = input.InputType;
                            linkedInputType = input.InputType;
                        }
                    }
                }
            }

            return linkedInputType;
        }

        /// <summary>
        /// Step出力動作の設定を編集し、Step出力動作があるか探します。
        /// </summary>
        /// <param name="functionNo"></param>
        /// <param name="searchOperation"></param>
        /// <returns></returns>
        public int OutputOperationLookUp(string functionNo, OutputOperation searchOperation)
        {
            // Returns 1 when the number is the Disable entry or a loaded operation, otherwise 0.
            // searchOperation is changed only on a match.
            int enable = 0;

            if (functionNo == m_OutputOperationDisable.No)
            {
                searchOperation.Name = (m_OutputOperationDisable.No + "：" + m_OutputOperationDisable.Name);
                searchOperation.NameShort = m_OutputOperationDisable.Name;
                enable = 1;
            }

            // The loop runs even after a Disable match, so a loaded operation numbered 0 would
            // replace the Disable names.
            for (int i = 0; i < m_OutputOperationList.Count; i++)
            {
                OutputOperation operation = m_OutputOperationList[i];

                if (functionNo == operation.No)
                {
                    searchOperation.Name = (operation.No + "：" + operation.Name);
                    searchOperation.NameShort = operation.Name;
                    enable = 1;
                    // Unlike the other lookups, this one stops at the first match.
                    break;
                }
            }

            return enable;
        }


        /// <summary>
        /// Step出力機能の設定を編集し、Step出力機能があるか探します。
        /// </summary>
        /// <param name="functionNo"></param>
        /// <param name="searchFunction"></param>
        /// <returns></returns>
        public SettingType OutputFunctionLookUp(string functionNo, OutputFunction searchFunction)
        {
            // INVALID stays as the result when nothing matches; the type is returned through
            // searchFunction itself.
            searchFunction.FunctionType = SettingType.INVALID;
            //Noneの場合は先に設定を登録
            if (functionNo == m_OutputFunctionNone.No)
            {
                searchFunction.Name = (m_OutputFunctionNone.No + "：" + m_OutputFunctionNone.Name);
                searchFunction.NameShort = m_OutputFunctionNone.Name;
                // No is written only for None; for loaded entries, the caller's No keeps its
                // earlier value.
                searchFunction.No = m_OutputFunctionNone.No;
                searchFunction.FunctionType = SettingType.BLANK;
            }

            //XMLファイルからグループごとに設定を取得し、OutputFunctionの中身を検索
            for (int i = 0; i < m_OutputFunctionList.Count; i++)
            {
                List<OutputFunction> functionList = m_OutputFunctionList[i].FunctionList;
                for (int j = 0; j < functionList.Count; j++)
                {
                    OutputFunction function = functionList[j];
                    if ((functionNo == function.No))
                    {
                        if (function.InverseNo != "")
                        {
                            searchFunction.Name = (function.No + "：" + function.Name + " " + ALRIRIO.Properties.Resources.Custom_Open);
                            searchFunction.NameShort = function.Name;
                        }
                        else
                        {
                            searchFunction.Name = (function.No + "：" + function.Name);
                            searchFunction.NameShort = function.Name;
                        }
                        // The type comes from the file's D or A code, or is BLANK otherwise.
                        // Without a break, a later duplicate number overwrites it.
                        searchFunction.FunctionType = function.FunctionType;
                    }
                    else if ((functionNo == function.InverseNo))
                    {
                        // This label uses the requested inverse number, while a direct match above
                        // uses the entry's own No.
                        searchFunction.Name = (functionNo + "：" + function.Name + " " + ALRIRIO.Properties.Resources.Custom_Close);
                        searchFunction.NameShort = "~ " + function.Name;
                        searchFunction.FunctionType = function.FunctionType;
                    }
                }
            }

            return searchFunction.FunctionType;
        }
        #endregion
    }
}
