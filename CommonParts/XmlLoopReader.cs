/*
 * Helpers that walk an XmlReader and hand elements to a callback. They either pass every element
 * in the rest of the stream, or each occurrence of a child tag inside a group element.
 */
using System.Xml;

namespace CommonParts
{
    public class XmlLoopReader
    {
        public delegate void ReadMethodDelegate(XmlReader xmlReader);

        public ReadMethodDelegate ReadElement;

        public void Read(XmlReader xmlReader)
        {
            // Every element at any depth is passed on, nested ones included. The callback may move
            // the reader, and reading continues from wherever it leaves the reader.
            while (xmlReader.Read())
            {
                switch (xmlReader.NodeType)
                {
                case XmlNodeType.Element:
                    if (ReadElement != null)
                    {
                        ReadElement(xmlReader);
                    }
                    break;
                }
            }
        }
        public static void ReadXmlGroup(XmlReader xmlReader, string strParentTag, string strChildTag, ReadMethodDelegate callbackMethod)
        {
            // If the parent tag is not found, the reader runs to the end and no callback is made.
            if (xmlReader.ReadToFollowing(strParentTag))
            {
                ReadXmlGroup(xmlReader, strChildTag, callbackMethod);
            }
        }
        public static void ReadXmlGroup(XmlReader xmlReader, string strChildTag, ReadMethodDelegate callbackMethod)
        {
            // The subtree readers confine the search to the current element, and when disposed
            // they move the outer reader past what they covered.
            using (XmlReader xmlSubTreeReader = xmlReader.ReadSubtree())
            {
                while (xmlSubTreeReader.ReadToFollowing(strChildTag))
                {
                    using (XmlReader subReader = xmlSubTreeReader.ReadSubtree())
                    {
                        // This single Read places the sub-reader on the child element itself
                        // before the callback sees it.
                        if (subReader.Read())
                        {
                            callbackMethod(subReader);
                        }
                    }
                }
            }
        }
        public static void ReadXmlElement(XmlReader xmlReader, ReadMethodDelegate callbackMethod)
        {
            // A shortcut that sets up the loop above without the caller keeping an instance.
            XmlLoopReader xmlLoopReader = new XmlLoopReader();
            xmlLoopReader.ReadElement = callbackMethod;
            xmlLoopReader.Read(xmlReader);
        }
    }
}
