/*
 * A small PictureBox marker placed at a point of a CustomizableLogicLine, showing whether that
 * point is attached to a symbol and whether the line has focus. Focus, key input, the location
 * written to XML and the location read from XML all go through the parent line, so a connector
 * without a line returns empty or default values. Saving writes a Point element with the location
 * and, when the point is attached to a symbol, a Connector element. Loading applies the location
 * through the line and keeps the symbol id, connect type and index in the Resume fields for
 * callers to use afterwards.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    public class CustomizableLogicLineConnector : PictureBox, ICustomizableLogicLinePartsControl
    {
        public enum Kinds
        {
            Connect1,
            Connect2,
            Connect3,
            Connect4,
            Connect5,
        }

        public delegate void DragMoveEventHandler(object sender, EventArgs e);

        public event DragMoveEventHandler DragMove;

        public const string XML_TAG_POINT = "Point";
        public const string XML_TAG_CONNECTOR = "Connector";
        private const string XML_TAG_LOCATION = "Location";
        private const string XML_TAG_SYMBOL_ID = "SymbolID";
        private const string XML_TAG_CONNECT_TYPE = "ConnectType";
        private const string XML_TAG_CONNECT_INDEX = "ConnectIndex";

        private CustomizableLogicDraggableLineConnector m_draggable;
        private CustomizableLogicLine m_line;
        /// <summary>
        /// Holds the last value passed to UpdateControl. The ConnectInfo and Selected setters pass
        /// it back, so after UpdateControl(false) their changes are not drawn until
        /// UpdateControl(true) is called.
        /// </summary>
        private bool m_bRedraw = true;
        private bool m_bSelected;
        private Kinds m_eKind;
        private CustomizableLogicConnectInfo m_connectInfo;
        /// <summary>
        /// Filled only by ReadXml; -1 means no symbol id has been read.
        /// </summary>
        private long m_lResumeSymbolId = -1;
        private CustomizableLogicConnectInfo.Types m_eResumeConnectType;
        /// <summary>
        /// Stays -1 until a ConnectIndex element is read.
        /// </summary>
        private int m_nResumeConnectIndex = -1;

        public CustomizableLogicLineConnector(Kinds eKind, CustomizableLogicLine parent)
        {
            m_eKind = eKind;
            m_line = parent;
            m_draggable = new CustomizableLogicDraggableLineConnector(this);

            // 制御ラインのサイズを設定する
            this.Size = CustomizableLogicDef.LINE_CONNECTOR_SIZE;  // 縮尺設定時に中心が狂わないように10でやってる
            this.SizeMode = PictureBoxSizeMode.Zoom;  // 画像サイズ変更
        }
        public CustomizableLogicDraggableLineConnector Draggable { get { return m_draggable; } }
        public Point LineLocation { get { return (m_line != null) ? m_line.Location : Point.Empty; } }
        public Size LineSize { get { return (m_line != null) ? m_line.Size : Size.Empty; } }
        public CustomizableLogicLineConnector.Kinds Kind { get { return m_eKind; } }
        public CustomizableLogicConnectInfo ConnectInfo
        {
            get
            {
                return m_connectInfo;
            }
            set
            {
                m_connectInfo = value;
                UpdateControl(m_bRedraw);
            }
        }
        public bool IsConnected { get { return (m_connectInfo != null); } }
        public CustomizableLogicSymbolControl ConnectedSymbol { get { return (m_connectInfo != null) ? m_connectInfo.ParentSymbol : null; } }
        public Point CenterLocation  // スクロール範囲算出用
        {
            get
            {
                Point location = this.Location;
                // Example: Location (20, 30) with a 10x10 size gives a center of (25, 35). The
                // setter reverses this using the current size.
                return new Point(location.X + this.Width / 2, this.Location.Y + this.Height / 2);
            }
            set
            {
                this.Location = new Point(value.X - this.Width / 2, value.Y - this.Height / 2);
            }
        }
        /// <summary>
        /// Only the parent line knows its other connector, so the request is passed to it.
        /// </summary>
        public CustomizableLogicLineConnector PairConnector { get { return (m_line != null) ? m_line.GetPairConnector(this) : null; } }
        public long LineId { get { return (m_line != null) ? m_line.LineId : -1; } }
        public long ResumeSymbolId { get { return m_lResumeSymbolId; } }
        public CustomizableLogicConnectInfo.Types ResumeConnectType { get { return m_eResumeConnectType; } }
        public int ResumeConnectIndex { get { return m_nResumeConnectIndex; } }

        #region ISelectableControl メンバ

        public Control Instance
        {
            get { return this; }
        }

        public bool Selected
        {
            get
            {
                return m_bSelected;
            }
            set
            {
                m_bSelected = value;
                UpdateControl(m_bRedraw);
            }
        }
        public string ToolTipText
        {
            get
            {
                return string.Empty;
            }
        }

        #endregion

        #region ICustomizableLogicKeyInputControl メンバ

        public bool IsFocused
        {
            get
            {
                return (m_line != null) ? m_line.IsFocused : false;
            }
        }

        #endregion

        #region ICustomizableLogicLinePartsControl メンバ

        public CustomizableLogicLine ParentLine
        {
            get
            {
                return m_line;
            }
        }

        #endregion

        /// <summary>
        /// Resizes from a base of 10 pixels while keeping the center fixed. Scale 150 gives 15x15;
        /// scale 125 gives 12.5, which Convert.ToInt32 rounds to the even value 12.
        /// </summary>
        public void ConnecterScaleChange(int nScale)  // 縮尺Change用
        {
            Point pt = CenterLocation;  // 中心が狂わないように
            this.Size = new Size(
                Convert.ToInt32(10 * (nScale / 100.0)),
                Convert.ToInt32(10 * (nScale / 100.0)));
            // Changing Size alone keeps the top-left corner in place, so the saved center is put
            // back with the new size.
            CenterLocation = pt;
        }
        public void WritePointXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XML_TAG_POINT);
            // The location comes from the parent line for this connector, not from this control's
            // Location; it is Point.Empty when there is no line.
            xmlWriter.WriteElementString(XML_TAG_LOCATION, ConversionFunc.toString(GetCenterLocation100()));
            xmlWriter.WriteEndElement();
        }
        public void WriteConnectorXml(XmlWriter xmlWriter)
        {
            // Nothing is written for an unattached connector, so when it is loaded again the
            // Resume fields keep their defaults.
            if ((m_connectInfo != null) && (m_connectInfo.ParentSymbol != null))
            {
                xmlWriter.WriteStartElement(XML_TAG_CONNECTOR);
                xmlWriter.WriteElementString(XML_TAG_SYMBOL_ID, CustomizableLogicIdManager.ToString(m_connectInfo.ParentSymbol.SymbolId));
                // Written as the enum's integer value and read back by casting.
                xmlWriter.WriteElementString(XML_TAG_CONNECT_TYPE, ((int)(m_connectInfo.Type)).ToString());
                xmlWriter.WriteElementString(XML_TAG_CONNECT_INDEX, m_connectInfo.Index.ToString());
                xmlWriter.WriteEndElement();
            }
        }
        public void ReadXml(XmlReader xmlReader)
        {
            // Every element in the rest of the reader is passed to ReadXmlElement; names it does
            // not know are ignored.
            XmlLoopReader.ReadXmlElement(xmlReader, new XmlLoopReader.ReadMethodDelegate(ReadXmlElement));
        }
        public void UpdateControl(bool bRedraw)
        {
            m_bRedraw = bRedraw;
            // When the flag is false, only the flag is recorded; the image and visibility stay as
            // they are.
            if (!m_bRedraw) return;

            switch (m_eKind)
            {
            // The end connectors show whether they are attached, and their image also changes with
            // the parent line's focus.
            case Kinds.Connect1:
            case Kinds.Connect5:
                this.Image = GetImage(IsConnected, IsFocused);
                break;

            case Kinds.Connect2:
            case Kinds.Connect3:
            case Kinds.Connect4:
                // The middle connectors always use the connected image and are hidden while the
                // parent line is not focused.
                this.Image = GetImage(true, IsFocused);
                this.Visible = IsFocused;
                break;
            }
        }

        public bool SendCmdKey(ref Message msg, Keys keyData)
        {
            // Returns false when there is no parent line, so the key is left unhandled.
            bool bRet = false;
            if (m_line != null){
                bRet = m_line.SendCmdKey(ref msg, keyData);
            }
            return bRet;
        }

        public void SendKeyEvent(KeyEventArgs e)
        {
            if (m_line != null) {
                m_line.SendKeyEvent( e );
            }
        }

        #region private

        #region Xml

        private void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
            case XML_TAG_LOCATION:
                // The location is applied through the parent line; with no line, the value is
                // dropped.
                SetCenterLocation(ConversionFunc.toPoint(xmlReader.ReadElementString(), Point.Empty));
                break;

            case XML_TAG_SYMBOL_ID:
                // Only stored here; nothing in this method reconnects to the symbol.
                m_lResumeSymbolId = CustomizableLogicIdManager.Parse(xmlReader.ReadElementString());
                break;

            case XML_TAG_CONNECT_TYPE:
                m_eResumeConnectType = (CustomizableLogicConnectInfo.Types)ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
                break;

            case XML_TAG_CONNECT_INDEX:
                m_nResumeConnectIndex = ConversionFunc.toInt(xmlReader.ReadElementString(), -1);
                break;
            }
        }

        #endregion

        private Point GetCenterLocation100()
        {
            return (m_line != null) ? m_line.GetCenterLocation100(this) : Point.Empty;
        }
        private void SetCenterLocation(Point location)
        {
            if (m_line != null) {
                m_line.SetCenterLocation(this, location);
            }
        }
        private Image GetImage(bool bConnected, bool bSelected)
        {
            Image img = null;
            if (bConnected)
            {
                // The focused image wins. An unfocused, attached point asks the symbol for its
                // image.
                img = (bSelected) ? CustomizableLogicResources.connecter_connected_selected : GetConnectedNoSelectImage();
            }
            else
            {
                img = (bSelected) ? CustomizableLogicResources.connecter_noconnect_selected : CustomizableLogicResources.connecter_noconnect_noselect;
            }
            return img;
        }
        private Image GetConnectedNoSelectImage()
        {
            Image img = CustomizableLogicResources.connecter_connected_noselect;
            // Falls back to the default connected image when there is no connect info or no parent
            // symbol.
            if ((ConnectInfo != null) && (ConnectedSymbol != null))
            {
                img = ConnectedSymbol.GetLineConnectorImage(ConnectInfo);
            }
            return img;
        }

        #endregion

        /// <summary>
        /// Raises DragMove only when a handler is attached.
        /// </summary>
        public virtual void OnDragMoved(EventArgs e)
        {
            if (DragMove != null)
            {
                DragMove(this, e);
            }
        }
    }
}
