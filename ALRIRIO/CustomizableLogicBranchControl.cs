/*
 * Defines a branch symbol for the logic diagram toolbox, with one input on the left and two or
 * three outputs chosen by the branch type (UR, DR or UDR). Initialize sets the size first, then
 * places the connection points from that size, then fetches the image for the type. The branch
 * type is the only state this class adds. It is chosen at construction, copied by CreateClone, and
 * saved and loaded as an integer element next to the base symbol's own XML.
 */
using System.Xml;
using System.Drawing;

namespace ALRIRIO
{
    public class CustomizableLogicBranchControl : CustomizableLogicSymbolControl
    {
        /// <summary>
        /// Returned by InnerType for the base symbol class to use.
        /// </summary>
        public const string INNER_TYPE = "Branch";

        private const string XML_TAG_BRANCH_TYPE = "BranchType";

        /// <summary>分岐タイプ</summary>
        private CustomizableLogicDef.BranchTypes m_eBranchType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicBranchControl(CustomizableLogicDef.BranchTypes eBranchType)
        {
            this.m_eBranchType = eBranchType;
        }

        public override string SymbolName
        {
            get
            {
                // Stays empty for any branch type other than UR, DR and UDR.
                string strSymbolName = string.Empty;

                switch (this.m_eBranchType)
                {
                    case CustomizableLogicDef.BranchTypes.UR:
                        strSymbolName = CustomizableLogicResources.ToolBox_Branch_UR;
                        break;
                    case CustomizableLogicDef.BranchTypes.DR:
                        strSymbolName = CustomizableLogicResources.ToolBox_Branch_DR;
                        break;
                    case CustomizableLogicDef.BranchTypes.UDR:
                        strSymbolName = CustomizableLogicResources.ToolBox_Branch_UDR;
                        break;
                }

                return strSymbolName;
            }
        }

        protected override string InnerType
        {
            get { return INNER_TYPE; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public override void Initialize()
        {
            // The size must be set before CreateConnector, because every connection point is
            // computed from Width and Height. With 40 by 20 the input sits at (0,10), the top and
            // bottom outputs at (20,0) and (20,20), and the right output at (40,10).
            this.Size = new Size(40, 20);
            this.CreateConnector();
            this.LoadImage();
        }

        /// <summary>
        /// 複製
        /// </summary>
        public override CustomizableLogicSymbolControl CreateClone()
        {
            // The clone carries only the branch type; its size, connection points and image come
            // from Initialize.
            return new CustomizableLogicBranchControl(this.m_eBranchType);
        }

        /// <summary>
        /// 接続ポイントの作成
        /// </summary>
        protected override void CreateConnector()
        {
            // Both lists are cleared first, so calling this again rebuilds the points rather than
            // appending to the old ones.
            this.m_inList.Clear();
            this.m_inList.Add(CustomizableLogicConnectInfo.Directions.Left, this, new Point(0, this.Height / 2));

            this.m_outList.Clear();
            // UR gives top and right outputs, DR gives bottom and right, and UDR gives all three;
            // any other value leaves the output list empty.
            switch (this.m_eBranchType)
            {
                case CustomizableLogicDef.BranchTypes.UR:
                    this.m_outList.Add(CustomizableLogicConnectInfo.Directions.Top,   this, new Point(this.Width / 2, 0));
                    this.m_outList.Add(CustomizableLogicConnectInfo.Directions.Right, this, new Point(this.Width, this.Height / 2));
                    break;
                case CustomizableLogicDef.BranchTypes.DR:
                    this.m_outList.Add(CustomizableLogicConnectInfo.Directions.Bottom, this, new Point(this.Width / 2, this.Height));
                    this.m_outList.Add(CustomizableLogicConnectInfo.Directions.Right,  this, new Point(this.Width, this.Height / 2));
                    break;
                case CustomizableLogicDef.BranchTypes.UDR:
                    this.m_outList.Add(CustomizableLogicConnectInfo.Directions.Top,    this, new Point(this.Width / 2, 0));
                    this.m_outList.Add(CustomizableLogicConnectInfo.Directions.Bottom, this, new Point(this.Width / 2, this.Height));
                    this.m_outList.Add(CustomizableLogicConnectInfo.Directions.Right,  this, new Point(this.Width, this.Height / 2));
                    break;
            }
        }

        /// <summary>
        /// 画像の読み込み
        /// </summary>
        protected override void LoadImage()
        {
            this.Image = CustomizableLogicGlobal.GetBranchImage(this.m_eBranchType);
        }

        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            base.WriteXmlElement(xmlWriter);
            // The base elements are written first, then the branch type as its integer enum value,
            // which ReadXmlElement parses back.
            xmlWriter.WriteElementString(XML_TAG_BRANCH_TYPE, ((int)this.m_eBranchType).ToString());
        }

        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            string strTag = xmlReader.Name;

            switch (strTag)
            {
                case XML_TAG_BRANCH_TYPE:
                    // Text that is not an integer falls back to 0 before the cast. Only the field
                    // changes here; the connection points and image follow the new type once
                    // CreateConnector and LoadImage run again, as they do in Initialize.
                    this.m_eBranchType = (CustomizableLogicDef.BranchTypes)ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
                    break;
                // Every other tag is left to the base symbol.
                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
    }
}
