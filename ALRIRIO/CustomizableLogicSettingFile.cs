/*
 * Loads a whole XML file into a setting item. It moves forward to the first element named by the
 * subclass's XmlRootTag and hands the reader to ReadXml from there.
 */
using System;
using System.Xml;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイザブルロジック設定情報（XML）を表すクラス
    /// </summary>
    public abstract class CustomizableLogicSettingFile : CustomizableLogicSettingItem
    {
        protected abstract string XmlRootTag
        {
            get;
        }

        public bool ReadFromXml(string strFilePath)
        {
            bool bResult = false;
            try
            {
                using (XmlTextReader xmlTextReader = new XmlTextReader(strFilePath))
                {
                    // A null resolver stops the reader from loading external resources, such as a
                    // DTD that the file references.
                    xmlTextReader.XmlResolver = null;
                    // If the root tag never appears, nothing is read and the result stays false.
                    if (xmlTextReader.ReadToFollowing(XmlRootTag))
                    {
                        ReadXml(xmlTextReader);
                        bResult = true;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            // An exception while opening or parsing also gives false, so false covers a missing
            // file, a missing root tag and malformed XML alike.
            return bResult;
        }
    }
}
