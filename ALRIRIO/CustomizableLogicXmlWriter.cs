/*
 * XmlTextWriter for the editor's files: UTF-8, indented, with the XML declaration and the root
 * element opened on construction; Close ends the root element and the document.
 */
using System.IO;
using System.Text;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// XML writer for customizable logic
    /// </summary>
    public class CustomizableLogicXmlWriter : XmlTextWriter
    {
        /// <summary>
        /// Writes to a file
        /// </summary>
        public CustomizableLogicXmlWriter(string strFilePath, string strRoot)
            : base(strFilePath, Encoding.UTF8)
        {
            Start(strRoot);
        }

        /// <summary>
        /// Writes to a text writer
        /// </summary>
        public CustomizableLogicXmlWriter(TextWriter writer, string strRoot)
            : base(writer)
        {
            Start(strRoot);
        }

        public override void Close()
        {
            if (WriteState != WriteState.Closed)
            {
                WriteEndDocument();
            }
            base.Close();
        }

        private void Start(string strRoot)
        {
            Formatting = Formatting.Indented;
            WriteStartDocument();
            WriteStartElement(strRoot);
        }
    }
}
