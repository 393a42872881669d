/*
 * Holds the grouped input or output item settings read from one XML settings file and flattens
 * them into a lookup keyed by item number. The constructor fixes the file type, which selects the
 * XML root tag and is passed on to the group list. While the file is read, Group elements are
 * handed to that list. CreateDictionary later walks the groups to build one
 * CustomizableLogicInOutItemSettingDictionary.
 */
using System.Xml;

namespace ALRIRIO
{
    public abstract class CustomizableLogicInOutSetting : CustomizableLogicSettingFile
    {
        #region 定数
        private const string XML_TAG_STEP_INPUT     = "StepInput";      // XMLルートタグ(StepInputリスト)
        private const string XML_TAG_OUTPUT_FUNCTION= "OutputFunction"; // XMLルートタグ(OutputFunctionリスト)
        #endregion

        public enum FileTypes
        {
            StepInput,
            OutputFunction
        }
        #region メンバ変数
        private FileTypes m_eFileType;
        private CustomizableLogicInOutGroupSettingList m_groupList;
        #endregion
        protected CustomizableLogicInOutSetting(FileTypes eFileType)
        {
            m_eFileType = eFileType;
            m_groupList = new CustomizableLogicInOutGroupSettingList(m_eFileType);
        }

        public FileTypes FileType { get { return m_eFileType; } }
        public CustomizableLogicInOutGroupSettingList GroupList { get { return m_groupList; } }

        protected override string XmlRootTag
        {
            get
            {
                // Any type other than OutputFunction, which here can only be StepInput, maps to
                // the StepInput root tag.
                if (FileType != FileTypes.OutputFunction)
                {
                    return XML_TAG_STEP_INPUT;
                }
                else
                {
                    return XML_TAG_OUTPUT_FUNCTION;
                }
            }
        }

        public CustomizableLogicInOutItemSettingDictionary CreateDictionary()
        {
            CustomizableLogicInOutItemSettingDictionary dictionary = new CustomizableLogicInOutItemSettingDictionary();
            
            // The dictionary always starts with the none entry for this file type, stored under
            // its own No, before any group adds items.
            CustomizableLogicInOutItemSetting setting = CustomizableLogicInOutItemSetting.CreateNone(FileType);
            dictionary[setting.No] = setting;

            foreach (CustomizableLogicInOutGroupSetting group in m_groupList)
            {
                // Groups are visited in list order, and all of them write into the one dictionary
                // passed by ref.
                group.CreateDictionary(ref dictionary);
            }

            return dictionary;
        }

        protected override void ReadXmlElement(XmlReader xmlReader)
        {
            switch (xmlReader.Name)
            {
            case "Group":
                m_groupList.ReadXmlChildren(xmlReader);
                break;
            default:
                base.ReadXmlElement(xmlReader);
                break;
            }
        }
    }

    public class CustomizableLogicOutputFunction : CustomizableLogicInOutSetting
    {
        public CustomizableLogicOutputFunction()
            : base(FileTypes.OutputFunction)
        {
        }
    }



    public class CustomizableLogicInOutItemSettingDictionary : System.Collections.Generic.Dictionary<string, CustomizableLogicInOutItemSetting>
    {
        /// <summary>
        /// Looks up strNo like the base method and also reports bNormalOpen, which is true only
        /// when strNo equals the found item's own No. An item reached under any other key gives
        /// false, and a miss gives false for both results.
        /// </summary>
        public bool TryGetValue(string strNo, out CustomizableLogicInOutItemSetting itemSetting, out bool bNormalOpen)
        {
            bool bRet = false;
            itemSetting = null;
            bNormalOpen = false;

            bRet = base.TryGetValue(strNo, out itemSetting);
            if (bRet)
            {
                bNormalOpen = (strNo == itemSetting.No);
            }

            return bRet;
        }
    }
}
