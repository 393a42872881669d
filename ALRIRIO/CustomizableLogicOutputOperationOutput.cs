/*
 * One Output element of the output-operation file: the step it belongs to, its name, the value
 * written to the output code (U71No) and the input values that read the output back as normally
 * open (U02No) or normally closed (U02InverseNo).
 */
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// Output operation output info
    /// </summary>
    public class CustomizableLogicOutputOperationOutput : CustomizableLogicSettingItem
    {
        public const string XML_TAG_OUTPUT = "Output";
        private const string XML_TAG_STEP = "Step";
        private const string XML_TAG_NAME = "Name";
        private const string XML_TAG_U71_NO = "U71No";
        private const string XML_TAG_U02_NO = "U02No";
        private const string XML_TAG_U02_INVERSE_NO = "U02InverseNo";

        private int m_nStep;
        private string m_strName = string.Empty;
        private string m_strU71No = string.Empty;
        private string m_strU02No = string.Empty;
        private string m_strU02InverseNo = string.Empty;

        /// <summary>
        /// Step number
        /// </summary>
        public int Step
        {
            get { return m_nStep; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return m_strName; }
        }

        /// <summary>
        /// No written to the output function code
        /// </summary>
        public string U71No
        {
            get { return m_strU71No; }
        }

        /// <summary>
        /// Gets the No referenced as an input (normally open/normally closed)
        /// </summary>
        public string GetU02No(bool bNormalOpen)
        {
            return bNormalOpen ? m_strU02No : m_strU02InverseNo;
        }

        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
                case XML_TAG_STEP:
                    m_nStep = ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
                    break;
                case XML_TAG_NAME:
                    m_strName = xmlReader.ReadElementString();
                    break;
                case XML_TAG_U71_NO:
                    m_strU71No = xmlReader.ReadElementString();
                    break;
                case XML_TAG_U02_NO:
                    m_strU02No = xmlReader.ReadElementString();
                    break;
                case XML_TAG_U02_INVERSE_NO:
                    m_strU02InverseNo = xmlReader.ReadElementString();
                    break;
                default:
                    base.ReadXmlElement(xmlReader);
                    break;
            }
        }
    }
}
