/*
 * A StringWriter whose Encoding reports UTF-8, so an XmlWriter built on it declares utf-8 instead
 * of the default UTF-16.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// エンコーディングをUTF-8にしたXMLの出力先
    /// </summary>
    public class CustomizableLogicXmlStringWriter : StringWriter
    {
        public override Encoding Encoding
        {
            get
            {
                return Encoding.UTF8;
            }
        }
    }
}
