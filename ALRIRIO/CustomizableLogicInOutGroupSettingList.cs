/*
 * Creates the group objects made while reading a group list. It passes on the file type from its
 * own constructor, so every group reads the matching Input or Output child elements.
 */
using ALRIRIO;

namespace ALRIRIO
{
    /// <summary>
    ///  要素定義ファイルのブロック情報一覧リストのクラス
    /// </summary>
    public class CustomizableLogicInOutGroupSettingList : CustomizableLogicSettingItemList<CustomizableLogicInOutGroupSetting>
    {
        private CustomizableLogicInOutSetting.FileTypes m_eFileType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomizableLogicInOutGroupSettingList(CustomizableLogicInOutSetting.FileTypes eFileType)
        {
            m_eFileType = eFileType;
        }

        /// <summary>
        /// 一覧要素を作成します
        /// </summary>
        /// <returns></returns>
        protected override CustomizableLogicInOutGroupSetting CreateSetting()
        {
            return new CustomizableLogicInOutGroupSetting(m_eFileType);
        }
    }
}
