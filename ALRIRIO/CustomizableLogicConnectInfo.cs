/*
 * Models one connection point on a ladder circuit symbol. It holds the point's index, in/out type,
 * flow direction, offset from the owning symbol, and the one line connector attached to it.
 * Connect and Disconnect keep a two-way link by setting the connector's ConnectInfo back to this
 * object. The connect info at the far end of a line is reached through the connector's
 * PairConnector. GetReferenceConnectInfoList walks the diagram from here to the right or left,
 * passing through branches, function blocks and link symbols until it reaches end symbols, and
 * reports a symbol met twice on one path through a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ALRIRIO
{
    /// <summary>
    /// Each instance has at most one parent symbol and at most one line connector. The parent may
    /// be null; then position, signal type and normal-open state fall back to fixed defaults.
    /// </summary>
    public class CustomizableLogicConnectInfo
    {
        #region Const Definition
        //
        // XMLタグ：コネクタ種類-入力
        //
        public const string TYPE_IN = "IN";

        //
        // XMLタグ：コネクタ種類-出力
        //
        public const string TYPE_OUT = "OUT";
        #endregion   

        #region Enum Definition
        //
        // コネクタ流れ方向
        //
        public enum Directions
        {
            Top,                //< 上
            Bottom,             //< 下
            Left,               //< 左
            Right               //< 右
        }

        //
        // シンボルコネクタの入出力種類
        //
        public enum Types
        {
            In,                 //< 入力のみ
            Out,                //< 出力のみ
            InOut               //< 入出力   ※複数端子ではない初期状態を示す
        }
        #endregion
        #region Constructor/Destructor

        //
        // コンストラクタ
        //
        public CustomizableLogicConnectInfo(int nIndex, Types eType, Directions eDirection,
            CustomizableLogicSymbolControl parent, Point distance)
        {
            m_nIndex = nIndex;
            m_eType = eType;
            m_eDirection = eDirection;
            m_parent = parent;
            m_distance = distance;
            // Keeps the unscaled offset as the base; SetScale derives m_distance from this base
            // rather than from an already scaled value, so repeated scaling does not compound.
            m_distanceDefault = m_distance;
        }
        #endregion

        #region Function - Public
        
        //
        // 要素位置の取得
        //
        public int Index        
        {
            get { return m_nIndex; }
        }

        //
        // 要素位置の取得(連続番号)
        //
        public int No        
        {
            // One-based form of Index, used in the search log text; index 0 reports No 1.
            get { return m_nIndex + 1; }
        }

        //
        // コネクタの流れ種類の取得
        //
        public Types Type
        {
            get { return m_eType; }
        }
        
        //
        // コネクタの流れ方向の取得
        //
        public Directions Direction
        {
            get { return m_eDirection; }
        }

        //
        // 配置の取得
        //
        public Point LocalPoint
        {
            get { return m_distance; }
        }

        //
        // 表示位置の取得
        //
        public Point Location
        {
            get
            {
                // Without a parent there is no screen position, so the origin is returned.
                if (m_parent == null)
                {
                    return Point.Empty;
                }
                Point p = m_parent.Location;
                // Display position is the parent's location plus this connector's current,
                // possibly scaled, offset; e.g. parent at (100, 40) with offset (0, 12) gives
                // (100, 52).
                return new Point(p.X + m_distance.X, m_parent.Location.Y + m_distance.Y);
            }
        }      

        //
        // モニタの設定・解除
        //
        public bool Monitor
        {
            get { return m_nMonitor; }
            set { m_nMonitor = value; }
        }
        
        //
        // コネクタが張り付いているシンボルの取得
        //
        public CustomizableLogicSymbolControl ParentSymbol
        {
            get { return m_parent; }
        }
        
        //
        // コネクタが接続されているかどうか、判断
        //
        public bool IsConnected  
        {
            // Connected only means a line connector is attached; that connector may still have no
            // pair at the far end.
            get { return (m_connector != null); }
        }

        //
        // コネクタが接続されている場合、コネクタの取得
        //
        public CustomizableLogicLineConnector LineConnector
        {
            get { return m_connector; }
        }
        
        /// <summary>
        /// シンボルに該当する信号タイプを取得する
        /// </summary>
        public CustomizableLogicDef.SignalTypes SignalType
        {
            get
            {
                if(m_parent == null)
                {
                    // No parent means no signal type; otherwise the parent decides from this
                    // connector's type and index.
                    return CustomizableLogicDef.SignalTypes.None;
                }
                return m_parent.GetSignalType(m_eType,m_nIndex );
            }
        }

        /// <summary>
        /// シンボルに該当する信号状態を取得する
        /// </summary>
        public bool IsNormalOpen
        {
            get
            {
                if(m_parent == null)
                {
                    // Without a parent the connector is treated as normally open.
                    return true;
                }
                return m_parent.IsNormalOpenConnector(this );
            }
        }

        /// <summary>
        /// Far-end connect info: from this connector's line connector to its PairConnector on the
        /// same line, then to that pair's ConnectInfo. It is null when nothing is attached or the
        /// line has no pair.
        /// </summary>
        public CustomizableLogicConnectInfo ConnectedConnectInfo
        {
            get
            {
                if (m_connector == null || m_connector.PairConnector == null)
                {
                    return null;
                }
                return m_connector.PairConnector.ConnectInfo;
            }
        }

        /// <summary>
        /// Owning symbol of the far-end connect info, or null when there is no far end.
        /// </summary>
        public CustomizableLogicSymbolControl ConnectedSymbol
        {
            get
            {
                if (ConnectedConnectInfo == null)
                {
                    return null;
                }
                return ConnectedConnectInfo.ParentSymbol ;
            }
        }

        //
        // コネクタを消去する。
        // 接続中のコネクタも削除する。
        //
        public void Clear()
        {
            // コネクタの接続を解除する
            Disconnect();
        }

        //
        // 表示倍率を設定する
        //
        public void SetScale(int nScale)
        {
            // シンボル位置
            m_distance = CustomizableLogicFunc.ConvertPoint(m_distanceDefault, nScale);
        }

        //
        // コネクタの位置を移動する
        //
        public void Move(Directions eDirection, Point distance)
        {
            // Replaces both the current and the base offset, so later SetScale calls scale from
            // this new distance.
            m_eDirection = eDirection;
            m_distance = distance;
            m_distanceDefault = m_distance;
        }

        //
        // 他のシンボルとの接続
        //
        public bool Connect(CustomizableLogicLineConnector connector)
        {
            // An existing attachment is kept: a call while already connected returns false and
            // changes neither the old connector nor the new one.
            bool bRet = false;;
            if (m_connector == null)
            {
                m_connector = connector;
                // Back-reference so the connector, and through PairConnector the far end, can find
                // this connect info.
                m_connector.ConnectInfo = this;
                bRet = true;
            }
            return bRet;
        }

        //
        // 接続解除
        //
        public void Disconnect()
        {
            if (m_connector != null)
            {
                // Both sides of the link are cleared, so the connector no longer points here and
                // IsConnected becomes false.
                m_connector.ConnectInfo = null;
                m_connector = null;
            }
        }

        //
        // コネクタが接続している線コントロールの描画更新
        //
        public void UpdateConnectorImage()
        {
            if (LineConnector != null)
            {
                // Nothing is redrawn when no line connector is attached.
                LineConnector.UpdateControl (true);
            }
        }

        //
        // コネクタが接続している線コントロールを最上面に表示する
        //
        public void BringToFrontWithLine()
        {
            // Both the connector and its ParentLine must exist before the line is raised.
            if (m_connector != null && m_connector.ParentLine != null)
            {
                m_connector.ParentLine.BringToFront();
            }
        }

        /// <summary>
        /// Public entry of the relation search. It seeds one row with the symbol at the far end of
        /// this connector's line, then hands the row to the private overload. The row's path list
        /// holds only this connector's own symbol. Returns null when there is no parent or no
        /// far-end symbol, or when a loop is found at the first level; the repeated symbol is
        /// written to loopSymbol.
        /// </summary>
        public CustomizableLogicSymbolConnectList GetReferenceConnectInfoList( Boolean bDirectionRight ,
            CustomizableLogicForm logicForm , 
            ref CustomizableLogicSymbolControl loopSymbol ) 
        {
            if (m_parent != null && ConnectedConnectInfo != null &&
                ConnectedConnectInfo.ParentSymbol != null)
            {
                // The direction label is only used in the debug log.
                String direction = "[" + (bDirectionRight ? "Right" : "Left") + "]";
                logicForm.LogWriterDebug("Relation Search Start (Direction:" + direction + ") [" + m_parent.ProgramName + "\\" + m_parent.SymbolName + ":" + No.ToString() + "]", 1);

                CustomizableLogicSymbolConnectList list = new CustomizableLogicSymbolConnectList();
                List<CustomizableLogicSymbolControl> symbolActionList = new List<CustomizableLogicSymbolControl>();

                // The starting symbol counts as already visited, so a path leading back to it is
                // reported as a loop.
                symbolActionList.Add(ParentSymbol);
                list.AddRow(ConnectedConnectInfo.ParentSymbol, ConnectedConnectInfo, symbolActionList);
                return GetReferenceConnectInfoList(list, bDirectionRight, logicForm, ref loopSymbol);
            }
            return null;
        }

        /// <summary>
        /// XML書き込み
        /// </summary>
        /// <param name="xmlWriter">書き込み先</param>
        public void WriteXml(System.Xml.XmlWriter xmlWriter)
        {
            // Only an attached connector writes a Connector element, so unconnected connectors
            // leave nothing in the XML.
            if (m_connector != null)
            {
                //
                // コネクタ
                //
                xmlWriter.WriteStartElement(XML_TAG_CONNECTOR);

                //
                // コネクタした線ID
                //
                xmlWriter.WriteElementString(XML_TAG_LINE_ID, CustomizableLogicIdManager.ToString(m_connector.LineId));

                xmlWriter.WriteEndElement();
            }
        }

        //
        // XML読込
        //
        public void ReadXml(System.Xml.XmlReader xmlReader)
        {
            // Child elements are handled by ReadXmlElement through CommonParts.XmlLoopReader.
            CommonParts.XmlLoopReader.ReadXmlElement(xmlReader, ReadXmlElement);
        }

        //
        // 種別(文字列)変換
        //
        public static string ToString(CustomizableLogicConnectInfo.Types eType)
        {
            // InOut, and any value other than In or Out, maps to an empty string.
            string strRet = string.Empty;
            switch (eType)
            {
                case Types.In:
                    strRet = TYPE_IN;
                    break;
                case Types.Out:
                    strRet = TYPE_OUT;
                    break;
            }
            return strRet;
        }
        #endregion
        #region Function - Private

        /// <summary>
        /// Expands each row one step and recurses until rows reach end symbols. Logic controls end
        /// the search in both directions; program Out symbols end a rightward search and program In
        /// symbols end a leftward one. Comments are dropped. Branches, function blocks, FB in/out
        /// symbols and link symbols are passed through: the helpers build rows for their neighbours
        /// and call back into this method. The returned list holds only end rows, gathered from all
        /// paths.
        /// </summary>
        private CustomizableLogicSymbolConnectList GetReferenceConnectInfoList(  CustomizableLogicSymbolConnectList symbolConnectList , Boolean bDirectionRight  ,
            CustomizableLogicForm logicForm , 
            ref CustomizableLogicSymbolControl loopSymbol )
        {
            String srtDirection = " " + (bDirectionRight ? "->" : "<-");

            // comparisonType is the connector type through which a search enters a function block:
            // In moving right, Out moving left. It selects the matching inner in/out symbol below.
            Types comparisonType = Types.In;
            if (bDirectionRight)
            {
                srtDirection = " ->";
                comparisonType = Types.In;
            }
            else
            {
                srtDirection = " <-";
                comparisonType = Types.Out;
            }

            CustomizableLogicSymbolConnectList list = new CustomizableLogicSymbolConnectList();

            foreach (CustomizableLogicSymbolConnect symbolConnect in symbolConnectList.SymbolConnectList)
            {
                CustomizableLogicSymbolControl symbol = symbolConnect.SymbolControl;
                CustomizableLogicConnectInfo connectInfo = symbolConnect.ConnectInfo;

                if (symbol != null && connectInfo != null)
                {
                    List<CustomizableLogicSymbolControl> goesBackList = symbolConnect.SymbolGoesBackList;

                    // The path list records symbols already passed on this path. Meeting one again
                    // stores it in loopSymbol and returns null for this whole level, discarding
                    // rows already gathered here. A caller merging that null through
                    // AddListToOneSide adds nothing and continues, with loopSymbol left set.
                    if (goesBackList.Contains(symbol))
                    {
                        loopSymbol = symbol;
                        return null;
                    }
                    // Marks the symbol visited before descending; GetTargetSymbolInfoList copies
                    // this list per neighbour, so sibling paths do not see each other's visits.
                    goesBackList.Add(symbol);
                    String symbolName = symbol.ProgramName + "\\" + symbol.SymbolName + ":" + symbolConnect.ConnectInfo.Type.ToString() + symbolConnect.ConnectInfo.No.ToString();
                    if (symbol is CustomizableLogicLogicControl)
                    {
                        logicForm.LogWriterDebug("Relation Search End" + srtDirection + "Logic[" + symbolName + "]", 1);

                        // End point: the row for this symbol is fetched from the incoming list by
                        // GetTargetSymbolRow and added to the result.
                        list.AddRow(symbolConnectList.GetTargetSymbolRow(symbol));
                    }
                    //  コメントは関係の検索対象外
                    else if (symbol is CustomizableLogicCommentControl)
                    {
                        logicForm.LogWriterDebug("Relation Search -Comment[" + symbolName + "]", 1);
                    }
                    else if (symbol is CustomizableLogicBranchControl)
                    {
                        logicForm.LogWriterDebug("Relation Search |Branch[" + symbolName + "]", 1);

                        // A branch passes the search to every connected neighbour on its far side:
                        // outputs when moving right, inputs when moving left.
                        AddListToOneSide(list, GetTargetSymbolInfoList(symbol, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                    }
                    else if (symbol is CustomizableLogicFunctionBlockControl)
                    {
                        logicForm.LogWriterDebug("Relation Search |FB[" + symbolName + "]", 1);
                        // Arriving on the side the search enters from (input moving right, output
                        // moving left), the search continues inside the block. It starts from the
                        // inner in/out symbol with this connector's index and type comparisonType.
                        if ((bDirectionRight && connectInfo.Type == Types.In) ||
                            (!bDirectionRight && connectInfo.Type == Types.Out))
                        {
                            CustomizableLogicSymbolControl tmpInOutSymbol = ((symbol as CustomizableLogicFunctionBlockControl).GetFunctionBlockInOutControl(comparisonType, symbolConnect.ConnectInfo.Index));
                            AddListToOneSide(list, GetTargetSymbolInfoList(tmpInOutSymbol, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                        }
                        else if ((bDirectionRight && connectInfo.Type == Types.Out) ||
                                (!bDirectionRight && connectInfo.Type == Types.In))
                        {
                            // Arriving on the other side, the search follows this connector's line
                            // to the symbol at its far end. That row shares the current path list
                            // instead of a copy.
                            AddListToOneSide(list, GetConnectinfoList(connectInfo, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                        }
                    }
                    else if (symbol is CustomizableLogicInOutControl)
                    {
                        //  入出力部品関係 Start
                        CustomizableLogicInOutControl inOutControl = symbol as CustomizableLogicInOutControl;
                        if (inOutControl != null)
                        {
                            switch (inOutControl.SymbolDetailType)
                            {
                                case CustomizableLogicInOutControl.SymbolDetailTypes.In:
                                    {
                                        // A program input yields nothing when moving right and is
                                        // an end point when moving left.
                                        if (bDirectionRight)
                                        {
                                            logicForm.LogWriterDebug("Relation Search |Input[PG][" + symbolName + "]", 1);
                                        }
                                        else
                                        {
                                            logicForm.LogWriterDebug("Relation Search End" + srtDirection + "Input[PG][" + symbolName + "]", 1);

                                            list.AddRow(symbolConnectList.GetTargetSymbolRow(symbol));
                                        }
                                        break;
                                    }
                                case CustomizableLogicInOutControl.SymbolDetailTypes.Out:
                                    {
                                        // Mirror of the In case: an end point moving right,
                                        // nothing moving left.
                                        if (bDirectionRight)
                                        {
                                            logicForm.LogWriterDebug("Relation Search End" + srtDirection + "Output[PG][" + symbolName + "]", 1);

                                            list.AddRow(symbolConnectList.GetTargetSymbolRow(symbol));
                                        }
                                        else
                                        {
                                            logicForm.LogWriter(" |Output[PG](" + symbolName + ")", CustomizableLogicLog.LogTypes.Debug, 2);
                                            logicForm.LogWriterDebug("Relation Search |Output[PG][" + symbolName + "]", 1);
                                        }

                                        break;
                                    }

                                case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
                                    {
                                        logicForm.LogWriterDebug("Relation Search |Input[FB][" + symbolName + "]", 1);
                                        // Moving right, an FB input symbol continues to its
                                        // outputs. Moving left, the search leaves the block
                                        // through the block's matching outer input connector.
                                        if (bDirectionRight)
                                        {
                                            AddListToOneSide(list, GetTargetSymbolInfoList(symbol, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                                        }
                                        else
                                        {
                                            AddListToOneSide(list, GetFBExitConnectInfoList(inOutControl, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                                        }
                                        break;
                                    }
                                case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
                                    {
                                        logicForm.LogWriterDebug("Relation Search |Output[FB][" + symbolName + "]", 1);
                                        // Moving right, an FB output symbol leaves the block
                                        // through the matching outer output. Moving left, it
                                        // continues to its inputs.
                                        if (bDirectionRight)
                                        {
                                            AddListToOneSide(list, GetFBExitConnectInfoList(inOutControl, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                                        }
                                        else
                                        {
                                            AddListToOneSide(list, GetTargetSymbolInfoList(symbol, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                                        }
                                        break;
                                    }
                                case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramIn:
                                    {
                                        logicForm.LogWriterDebug("Relation Search |Input[PGLink][" + symbolName + "]", 1);

                                        // A program link input acts only when moving left. The
                                        // search jumps to the LinkProgramOut symbol with the same
                                        // ConnectNo and follows that symbol's inputs.
                                        if (!bDirectionRight)
                                        {
                                            CustomizableLogicInOutControl inOutInLink = logicForm.TabSymbolList.GetInOutSymbol(CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut, inOutControl.ConnectNo);
                                            AddListToOneSide(list, GetTargetSymbolInfoList(inOutInLink, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                                        }

                                        break;
                                    }
                                case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut:
                                    {
                                        logicForm.LogWriterDebug("Relation Search |Output[PGLink][" + symbolName + "]", 1);

                                        // Mirror: moving right jumps to the LinkProgramIn with the
                                        // same ConnectNo and follows its outputs.
                                        if (bDirectionRight)
                                        {
                                            CustomizableLogicInOutControl inOutInLink = logicForm.TabSymbolList.GetInOutSymbol(CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramIn, inOutControl.ConnectNo);
                                            AddListToOneSide(list, GetTargetSymbolInfoList(inOutInLink, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                                        }
                                        break;
                                    }

                                case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn:
                                    {
                                        logicForm.LogWriterDebug("Relation Search |Input[FBLink][" + symbolName + "]", 1);

                                        if (!bDirectionRight)
                                        {
                                            // Same jump for function-block links, except the
                                            // partner is looked up only in the tab page that
                                            // contains this symbol.
                                            CustomizableLogicInOutControl inOutInLink = logicForm.TabSymbolList.GetInOutSymbolInFB(CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut, inOutControl.ConnectNo, logicForm.TabSymbolList.GetTabpageBySymbol(symbol));
                                            AddListToOneSide(list, GetTargetSymbolInfoList(inOutInLink, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                                        }
                                        break;
                                    }
                                case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut:
                                    {
                                        logicForm.LogWriterDebug("Relation Search |Output[FBLink][" + symbolName + "]", 1);

                                        if (bDirectionRight)
                                        {
                                            // Moving right, the partner LinkFbIn with the same
                                            // ConnectNo is searched in this symbol's tab page, and
                                            // its outputs are followed.
                                            CustomizableLogicInOutControl inOutInLink = logicForm.TabSymbolList.GetInOutSymbolInFB(CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn, inOutControl.ConnectNo, logicForm.TabSymbolList.GetTabpageBySymbol(symbol));
                                            AddListToOneSide(list, GetTargetSymbolInfoList(inOutInLink, bDirectionRight, logicForm, ref loopSymbol, goesBackList));
                                        }
                                        break;
                                    }
                            }
                        }
                        //  入出力部品関係 End
                    }
                }
                
            }
            return list;
        }

        /// <summary>
        /// Appends every row of python to origin and returns origin. A null python, as returned
        /// after a loop or a missing symbol, adds nothing; a null origin gives null.
        /// </summary>
        private CustomizableLogicSymbolConnectList AddListToOneSide( CustomizableLogicSymbolConnectList origin , CustomizableLogicSymbolConnectList python )
        {
            if (python == null)
            {
                return origin;
            }

            if (origin == null)
            {
                return null ;
            }

            foreach (CustomizableLogicSymbolConnect symbolControl in python.SymbolConnectList )
            {
                origin.AddRow(symbolControl);
            }
            return origin;
        }

        /// <summary>
        /// Builds one row for each connected connector on the chosen side of symbolControl: OutList
        /// moving right, InList moving left. Each row names the far-end symbol and its connect
        /// info; the method then recurses on them. Connectors without a far-end symbol are skipped.
        /// A null symbol, such as a link partner not found, yields null.
        /// </summary>
        private CustomizableLogicSymbolConnectList GetTargetSymbolInfoList(CustomizableLogicSymbolControl symbolControl, Boolean bDirectionRight ,
            CustomizableLogicForm logicForm ,
             ref CustomizableLogicSymbolControl SymbolGoesBack ,
            List<CustomizableLogicSymbolControl> symbolGoesBackList)
        {
            if (symbolControl == null)
            {
                return null;
            }

            CustomizableLogicSymbolConnectList list = new CustomizableLogicSymbolConnectList();

            CustomizableLogicConnectInfoList tmpConnectInfoList = null ;

            if (bDirectionRight)
            {
                tmpConnectInfoList = symbolControl.OutList;
            }
            else
            {
                tmpConnectInfoList = symbolControl.InList ;
            }

            foreach (CustomizableLogicConnectInfo connectInfo in tmpConnectInfoList)
            {
                if (connectInfo != null && connectInfo.ConnectedConnectInfo != null && connectInfo.ConnectedConnectInfo.ParentSymbol != null)
                {
                    // Each row gets its own copy of the path, so symbols visited by one neighbour
                    // are not marked visited on a sibling's path.
                    List<CustomizableLogicSymbolControl> goesBackList = new List<CustomizableLogicSymbolControl>();
                    foreach (CustomizableLogicSymbolControl tmpSymbol in symbolGoesBackList)
                    {
                        goesBackList.Add(tmpSymbol);
                    }
                    list.AddRow(connectInfo.ConnectedConnectInfo.ParentSymbol, connectInfo.ConnectedConnectInfo, goesBackList);
                }
            }

            return GetReferenceConnectInfoList(list, bDirectionRight, logicForm, ref SymbolGoesBack);
        }

        /// <summary>
        /// Leaves a function block from one of its inner FB in/out symbols. It finds the tab page
        /// holding the symbol, then the function block owning that page, then the block's outer
        /// connector numbered FbInOutNo, and continues the search from there. Returns an empty list
        /// when a lookup fails or the symbol is of another kind.
        /// </summary>
        private CustomizableLogicSymbolConnectList GetFBExitConnectInfoList( CustomizableLogicInOutControl inOutControl, Boolean bDirectionRight ,
            CustomizableLogicForm logicForm ,
             ref CustomizableLogicSymbolControl SymbolGoesBack ,
            List<CustomizableLogicSymbolControl> symbolGoesBackList )
        {
            if (inOutControl == null)
            {
                return null;
            }

            CustomizableLogicSymbolConnectList returnlist = new CustomizableLogicSymbolConnectList ();

            if(inOutControl.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.FbIn ||
            inOutControl.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.FbOut )
            {
                CustomizableLogicTabPage tabpage = logicForm.TabSymbolList.GetTabpageBySymbol(inOutControl);
                if(tabpage != null )
                {
                    CustomizableLogicFunctionBlockControl  fb = logicForm.TabSymbolList.GetFBSymbolByTabpage(tabpage );
                    if( fb != null )
                    {
                        int fbInOutNo = inOutControl.FbInOutNo;

                        CustomizableLogicConnectInfo exitConnect = null ;
                        if (inOutControl.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.FbOut)
                        {
                            // FbInOutNo is one-based and must lie in 1..FunctionBlockOutCount;
                            // e.g. number 2 with 3 outputs selects OutList[1]. Out-of-range
                            // numbers are only logged.
                            if (fbInOutNo >= 1 && fb.FunctionBlockOutCount >= fbInOutNo)
                            {
                                exitConnect = fb.OutList[fbInOutNo - 1];
                            }
                            else
                            {
                                logicForm.LogWriterDebug("Relation Search  NG  |Output[FB] NotFoundFbOutputTerminal", 1);
                            }
                        }
                        else if (inOutControl.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.FbIn)
                        {
                            // Same one-based check against FunctionBlockInCount for inputs.
                            if (fbInOutNo >= 1 && fb.FunctionBlockInCount >= fbInOutNo)
                            {
                                exitConnect = fb.InList[fbInOutNo - 1];
                            }
                            else
                            {
                                logicForm.LogWriterDebug("Relation Search  NG  |Input[FB] NotFoundFbInputTerminal", 1);
                            }
                        }

                        if (exitConnect != null)
                        {
                            CustomizableLogicSymbolConnectList list = new CustomizableLogicSymbolConnectList();
                            // The path is copied and the block removed from it, because the block
                            // was recorded when the search entered it and would otherwise be
                            // reported as a loop on the way out.
                            List<CustomizableLogicSymbolControl> exitGoesBackList = new List<CustomizableLogicSymbolControl>(symbolGoesBackList);
                            exitGoesBackList.Remove(fb);
                            // The row names the block together with its outer connector, so the
                            // next level handles it in the function-block case using that
                            // connector's type.
                            list.AddRow((CustomizableLogicSymbolControl )fb, exitConnect, exitGoesBackList);
                            AddListToOneSide(returnlist, GetReferenceConnectInfoList(list, bDirectionRight, logicForm, ref SymbolGoesBack));
                        }
                    }
                }
            }
            return returnlist;
        }
        
        private CustomizableLogicSymbolConnectList GetConnectinfoList( CustomizableLogicConnectInfo connectInfo ,Boolean bDirectionRight ,
             CustomizableLogicForm logicForm ,
             ref CustomizableLogicSymbolControl SymbolGoesBack ,
            List<CustomizableLogicSymbolControl> symbolGoesBackList)
        {
            CustomizableLogicSymbolConnectList list = new CustomizableLogicSymbolConnectList();

            // Only a connector with a far-end symbol yields a row; otherwise the recursion runs on
            // an empty list and returns an empty result.
            if (connectInfo != null && connectInfo.ConnectedConnectInfo != null && connectInfo.ConnectedConnectInfo.ParentSymbol != null)
            {
                // The caller's path list is passed on unchanged, not copied.
                list.AddRow(connectInfo.ConnectedConnectInfo.ParentSymbol, connectInfo.ConnectedConnectInfo, symbolGoesBackList);
            }

            return GetReferenceConnectInfoList(list, bDirectionRight, logicForm, ref SymbolGoesBack);
        }

        //
        // XML読込み
        //
        private void ReadXmlElement(System.Xml.XmlReader xmlReader)
        {
            // Only the LineID element is handled; its value is parsed and stored as the connected
            // line id, and other element names are ignored.
            switch (xmlReader.Name)
            {
                case XML_TAG_LINE_ID:
                    m_lConnectedLineId = CustomizableLogicIdManager.Parse(xmlReader.ReadElementString());
                    break;
            }
        }
        #endregion


        #region Member Variable

        //
        //XMLタグ：
        //
        public const string XML_TAG_CONNECTOR = "Connector";

        //
        //XMLタグ
        //
        private const string XML_TAG_LINE_ID = "LineID";

        //
        //種別
        //
        private Types m_eType;

        //
        // コネクタが張り付いているラダー回路部品
        //
        private CustomizableLogicSymbolControl m_parent;

        //
        // コネクタが張りつけられている位置の添え字
        //
        private int m_nIndex = -1;

        //
        // コネクタの流れる方向
        //
        private Directions m_eDirection = Directions.Left;

        //
        // シンボルから見たコネクタの相対位置
        //
        private Point m_distance = Point.Empty;

        //
        //オフセット（標準サイズ）
        //
        private Point m_distanceDefault = Point.Empty;

        // 接続している線IDのバッファ
        private long m_lConnectedLineId = -1L;

        // モニタ点か
        private Boolean m_nMonitor = false ;

        //
        // 接続しているコネクタ
        //
        private CustomizableLogicLineConnector m_connector;

        #endregion
    }
}
