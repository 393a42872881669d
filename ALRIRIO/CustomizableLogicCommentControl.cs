/*
 * Shows a free-text comment on the logic canvas as a picture. The text sits in a hidden,
 * auto-sized Label, that label is drawn into a bitmap, and the bitmap becomes the control's image.
 * Initialize adds the label once and then calls LoadImage. LoadImage stores the label size as the
 * 100% size, scales it to the canvas zoom and redraws. The property dialog, also opened by
 * double-click, reloads the image only after OK. The text is saved and read as its own XML element
 * next to the base symbol elements, and the symbol has no connectors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    public class CustomizableLogicCommentControl : CustomizableLogicSymbolControl
    {
        #region 定数定義

        public const string INNER_TYPE = "Comment";
        private const string XML_TAG_COMMENT = "Comment";

        #endregion

        #region メンバ変数

        /// <summary>
        /// Never shown on screen; it only lays out and renders the text for DrawComment, and
        /// AutoSize keeps its size in step with Comment.
        /// </summary>
        private Label m_label = new Label();

        #endregion

        #region プロパティ

        public string Comment
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }

        public override bool IsSupportProperty
        {
            get { return true; }
        }

        protected override string InnerType
        {
            get { return INNER_TYPE; }
        }

        private int Width100
        {
            // Math.Max keeps the size given to GetNearyGridPoint at 1 or more even for an empty
            // label, and the scale passed is 100 so the result is a 100% size.
            get { return CustomizableLogicFunc.GetNearyGridPoint(Math.Max(m_label.Width, 1), 100, true); }
        }

        private int Height100
        {
            get { return CustomizableLogicFunc.GetNearyGridPoint(Math.Max(m_label.Height, 1), 100, true); }
        }

        #endregion

        #region メソッド

        public override void Initialize()
        {
            // Guards against a second add when Initialize is called again; the label's look is set
            // only on the first add, while LoadImage runs every time.
            if (!Controls.Contains(m_label))
            {
                m_label.AutoSize = true;
                m_label.BackColor = BackColor;
                m_label.Location = Point.Empty;
                // An '&' in the comment is shown as typed instead of being taken as an access key.
                m_label.UseMnemonic = false;
                m_label.Visible = false;
                m_label.Font = CustomizableLogicIni.LAYOUT.GetCommentFont().ChangeFont(m_label.Font);
                Controls.Add(m_label);
            }

            LoadImage();
        }

        public override void ShowPropertyDialog()
        {
            ShowPropertyDialog(IsEditable);
        }

        /// <summary>
        /// プロパティダイアログ
        /// </summary>
        public void ShowPropertyDialog(bool bEditable)
        {
            using (CustomizableLogicCommentPropertyDialog propertyDialog = new CustomizableLogicCommentPropertyDialog(this))
            {
                // The dialog is read-only unless the caller passes true; the overload without
                // arguments passes IsEditable.
                propertyDialog.ReadOnly = !bEditable;   //上書き

                if (propertyDialog.ShowDialog() == DialogResult.OK)
                    LoadImage();
            }
        }

        public override CustomizableLogicSymbolControl CreateClone()
        {
            // Copies only the text; the id, location and connectors are not carried over.
            var symbol = new CustomizableLogicCommentControl();
            symbol.Comment = Comment;
            return symbol;
        }

        #endregion

        protected override void SetImage(Image newImage)
        {
            ControlFunc.SwapImage(this, newImage);
        }

        #region Override 関数

        public override string SymbolName
        {
            get { return Comment; }
        }

        protected override void CreateConnector()
        {
            // コメントは何もしない
        }

        /// <summary>
        /// Order matters: the 100% size is stored first, the on-screen Size is then derived from it
        /// for the current DisplayScale, and only then is the bitmap drawn.
        /// </summary>
        protected override void LoadImage()
        {
            Draggable.Scale100Width = Width100;
            Draggable.Scale100Height = Height100;

            Size = (Size)CustomizableLogicFunc.Convert_ViewPoint((Point)Draggable.Scale100Size, DisplayScale);

            SetImage(DrawComment());
        }

        protected override void WriteXmlElement(XmlWriter xmlWriter)
        {
            base.WriteXmlElement(xmlWriter);
            xmlWriter.WriteElementString(XML_TAG_COMMENT, m_label.Text);
        }

        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
                case XML_TAG_COMMENT:
                    m_label.Text = xmlReader.ReadElementString();
                    break;

                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }

        #endregion

        #region メソッド

        private Bitmap DrawComment()
        {
            Bitmap bitmap = null;

            // Empty text gives a null image, so the control shows nothing.
            if (!string.IsNullOrEmpty(m_label.Text))
            {
                // The bitmap has the grid-rounded size while only the label's own rectangle is
                // drawn into it, and the base StretchImage mode fits the whole bitmap to Size.
                bitmap = new Bitmap(Width100, Height100);
                m_label.DrawToBitmap(bitmap, new Rectangle(Point.Empty, m_label.Size));
            }

            return bitmap;
        }

        #endregion

        protected override void OnDoubleClick(EventArgs e)
        {
            // The dialog is modal and opens before the base handler, so other double-click
            // listeners run only after it closes.
            ShowPropertyDialog();

            base.OnDoubleClick(e);
        }
    }
}
