/*
 * Base class for XML-backed setting lists: each ReadXmlChildren call turns the current element
 * into one new setting from CreateSetting and appends it.
 */
using System.Xml;

namespace ALRIRIO
{
    public abstract class CustomizableLogicSettingItemList<TSetting> : System.Collections.Generic.List<TSetting>
        where TSetting : CustomizableLogicSettingItem
    {
        protected abstract TSetting CreateSetting();

        public void ReadXmlChildren(XmlReader xmlReader)
        {
            // Disposing the subtree reader leaves the outer reader on the element's end, so the
            // caller's loop moves past it. A null setting is skipped and nothing is added.
            using (XmlReader reader = xmlReader.ReadSubtree())
            {
                TSetting setting = CreateSetting();
                if (setting != null)
                {
                    setting.ReadXml(reader);
                    Add(setting);
                }
            }

        }
    }
}
