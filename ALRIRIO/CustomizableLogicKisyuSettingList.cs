/*
 * Holds the list of model (Kisyu) settings that the customizable logic applies to, with "Kisyu" as
 * its XML tag. The generic base list creates each entry through CreateSetting, and IsTargetKisyu
 * checks whether a given model is in the list.
 */
using System;
using System.Linq;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// 機種設定リスト
    /// </summary>
    public class CustomizableLogicKisyuSettingList : CustomizableLogicSettingItemList<CustomizableLogicKisyuInfo>
    {
        /// <summary>
        /// XMLファイルにおける機種リスト属性タグを指定
        /// </summary>
        public const string XML_TAG_KISYU = "Kisyu";

        public bool IsTargetKisyu(CustomizableLogicKisyuInfo kisyuInfo)
        {
            // The result depends on how Contains compares entries of this element type.
            return this.Contains(kisyuInfo);
        }

        /// <summary>
        /// 機種情報を生成します
        /// </summary>
        protected override CustomizableLogicKisyuInfo CreateSetting()
        {
            return new CustomizableLogicKisyuInfo();
        }
    }
}
