/*
 * A settings file that reads a list of outputs from OutputOperation XML and can turn the list into
 * a dictionary keyed by step.
 */
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    class CustomizableLogicOutputOperation : CustomizableLogicSettingFile
    {
        private CustomizableLogicOutputOperationOutputList m_outputList = new CustomizableLogicOutputOperationOutputList();

        private const string XML_TAG_OUTPUT_OPERATION = "OutputOperation";

        public CustomizableLogicOutputOperationOutputList OutputList { get { return m_outputList; } }
        protected override string XmlRootTag { get { return XML_TAG_OUTPUT_OPERATION; } }

        public CustomizableLogicOutputOperationOutputDictionary CreateDictionary()
        {
            CustomizableLogicOutputOperationOutputDictionary dictionary = new CustomizableLogicOutputOperationOutputDictionary();
            foreach (CustomizableLogicOutputOperationOutput output in m_outputList)
            {
                // Uses indexer assignment, so an output with a repeated Step replaces the earlier
                // one instead of throwing.
                dictionary[output.Step] = output;
            }
            return dictionary;
        }
        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
            // Output elements are read by the list; every other element goes to the base settings
            // file.
            case CustomizableLogicOutputOperationOutput.XML_TAG_OUTPUT:
                m_outputList.ReadXmlChildren(xmlReader);
                break;

            default:
                base.ReadXmlElement(xmlReader);
                break;
            }

        }
    }
}
