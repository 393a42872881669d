/*
 * Keeps symbol function codes in a list that saves as one XML element with a count attribute and
 * one child element per entry. Loading resizes the list to that count and then fills entries in
 * child order. Subclasses only supply the two tag names. m_nXmlReadIndex is the cursor shared
 * between ReadXml and the per-child callback ReadXmlElement.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using CommonParts;

namespace ALRIRIO
{
    public abstract class CustomizableLogicSymbolFunctionCodeList<T> : List<T> where T : CustomizableLogicSymbolFunctionCode, new()
    {
        private const String XML_ATTRIBUTE_COUNT = "count";
        private int m_nXmlReadIndex;

        protected abstract String XmlTag { get; }
        protected abstract String ChildXmlTag { get; }
        
        /// <summary>
        /// Replaces all entries with nCount new default items. A zero or negative count leaves the
        /// list empty.
        /// </summary>
        public void Clear(int nCount)
        {
            Clear();
            for (int i = 0; i < nCount; i++)
            {
                Add(new T());
            }
        }

        /*--------------------------------------------------------------------------*/
        public void WriteXml(XmlWriter xmlWriter)
        {
            // An empty list writes no element at all.
            if (Count == 0) return;

            xmlWriter.WriteStartElement(XmlTag);
            xmlWriter.WriteAttributeString(XML_ATTRIBUTE_COUNT, Count.ToString());

            WriteXmlElement(xmlWriter);

            xmlWriter.WriteEndElement();
        }

        /*--------------------------------------------------------------------------*/
        public void ReadXml(XmlReader xmlReader)
        {
            m_nXmlReadIndex = 0;

            // Without a count attribute, the list is left as it was.
            if (xmlReader.MoveToAttribute(XML_ATTRIBUTE_COUNT))
            {
                Clear(ConversionFunc.toInt(xmlReader.Value, 0));

                // Moves from the attribute back to its owning element so the group reader starts
                // at the element itself.
                xmlReader.MoveToElement();
                XmlLoopReader.ReadXmlGroup(xmlReader, ChildXmlTag, ReadXmlElement);

                // Resetting afterwards keeps a later read from starting mid-list.
                m_nXmlReadIndex = 0;
            }
        }

        /*--------------------------------------------------------------------------*/
        protected virtual void WriteXmlElement(XmlWriter xmlWriter)
        {
            foreach (T functionCode in this)
            {
                xmlWriter.WriteStartElement(ChildXmlTag);

                // A disabled entry still writes an empty child element, so child positions keep
                // matching list indexes when read back.
                if (functionCode.IsEnabled)
                {
                    functionCode.WriteXmlElement(xmlWriter);
                }

                xmlWriter.WriteEndElement();
            }
        }

        /*--------------------------------------------------------------------------*/
        protected void ReadXmlElement(XmlReader xmlReader)
        {
            // Children beyond the declared count are skipped but still advance the index. For
            // example, count 2 with three children fills only the first two entries.
            if (m_nXmlReadIndex >= 0 && m_nXmlReadIndex < Count)
            {
                T functionCode = this[m_nXmlReadIndex];

                functionCode.ReadXml(xmlReader);
            }
            m_nXmlReadIndex++;
        }
    }
}
