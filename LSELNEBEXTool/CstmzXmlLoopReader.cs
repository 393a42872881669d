using System;
using System.Xml;

/// <summary>
/// XML Reader.
/// </summary>
/// <remarks>
/// Definition of waveform.
/// </remarks>
public class CstmzXmlLoopReader
{
    /// <summary>
    /// Delegate of read method.
    /// </summary>
    /// <param name="xmlReader">XmlReader.</param>
    public delegate void ReadMethodDelegate(XmlReader xmlReader);

    /// <summary>
    /// Callback method of element.
    /// </summary>
    public ReadMethodDelegate ReadElement;

    /// <summary>
    /// Constructor.
    /// </summary>
    public CstmzXmlLoopReader()
    {
        ReadElement = null;
    }

    /// <summary>
    /// Read XML.
    /// </summary>
    /// <param name="xmlReader">XmlReader.</param>
    public void Read(XmlReader xmlReader)
    {
        while (xmlReader.Read())
        {
            switch (xmlReader.NodeType)
            {
                // Element
                case XmlNodeType.Element:
                    if (ReadElement != null)
                    {
                        ReadElement(xmlReader);
                    }
                    break;

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Read Element.
    /// </summary>
    /// <param name="xmlReader">XmlReader.</param>
    /// <param name="callbackMethod">Method that is called when got Element.</param>
    public static void ReadXmlElement(XmlReader xmlReader, ReadMethodDelegate callbackMethod)
    {
        CstmzXmlLoopReader loopReader = null;
        loopReader = new CstmzXmlLoopReader();

        loopReader.ReadElement = callbackMethod;
        loopReader.Read(xmlReader);
    }

    /// <summary>
    /// Read grouping Elements.
    /// </summary>
    /// <param name="xmlReader">XmlReader.</param>
    /// <param name="strChildTag">Child tag.</param>
    /// <param name="callbackMethod">Method that is called when got Element.</param>
    public static void ReadXmlGroup(XmlReader xmlReader, string strChildTag, ReadMethodDelegate callbackMethod)
    {
        XmlReader childReader;
        XmlReader subtreeReader = null;

        childReader = null;

        subtreeReader = xmlReader.ReadSubtree();
        if (subtreeReader != null)
        {
            while (subtreeReader.ReadToFollowing(strChildTag))
            {
                childReader = subtreeReader.ReadSubtree();
                if ((childReader != null) && (childReader.Read()))
                {
                    // Call callback method
                    callbackMethod(childReader);
                }
                childReader.Close();
            }
            subtreeReader.Close();
        }
    }

    /// <summary>
    /// Read grouping Elements.
    /// </summary>
    /// <param name="xmlReader">XmlReader.</param>
    /// <param name="strParentTag">Parent tag.</param>
    /// <param name="strChildTag">Child tag.</param>
    /// <param name="callbackMethod">Method that is called when got Element.</param>
    public static void ReadXmlGroup(XmlReader xmlReader, string strParentTag, string strChildTag, ReadMethodDelegate callbackMethod)
    {
        // Search target element
        if (xmlReader.ReadToFollowing(strParentTag))
        {
            ReadXmlGroup(xmlReader, strChildTag, callbackMethod);
        }
    }
}
