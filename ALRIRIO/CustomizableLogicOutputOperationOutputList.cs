/*
 * Element factory for the generic setting-item list base, making its elements
 * CustomizableLogicOutputOperationOutput objects.
 */
using System;

using UCHAR = System.Byte;
using INT = System.Int32;
using UINT = System.UInt32;
using SENTAKUSI = System.Byte;
using SAIDAIVALUE = System.UInt64;
using LOCLANGUAGE = System.UInt32;
using ARGOBJNO = System.UInt32;
using BOOLEAN = System.Byte;
using System.Xml.Serialization;

namespace ALRIRIO
{
    /// <summary>
    /// 出力操作出力情報リスト
    /// </summary>
    internal class CustomizableLogicOutputOperationOutputList
        : CustomizableLogicSettingItemList<CustomizableLogicOutputOperationOutput>
    {
        /// <summary>
        /// Each call returns a new default-constructed element.
        /// </summary>
        protected override CustomizableLogicOutputOperationOutput CreateSetting()
        {
            return new CustomizableLogicOutputOperationOutput();
        }
    }
}
