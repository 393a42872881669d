/*
 * Specializes the generic symbol function-code list for monitor codes by supplying the two tag
 * strings the base reads through its XmlTag and ChildXmlTag overrides.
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
    /// シンボルの監視ファンクションコードのリストインスタンス
    /// </summary>
    public class CustomizableLogicSymbolMonitorFunctionCodeList
        : CustomizableLogicSymbolFunctionCodeList<CustomizableLogicSymbolMonitorFunctionCode>
    {
        /// <summary>
        /// Public, so other code can name the list tag; the child tag has no constant.
        /// </summary>
        public const string XML_TAG_MONITOR_FUNCTION_CODES = "MonitorFunctionCodes";
        protected override string XmlTag
        {
            get { return XML_TAG_MONITOR_FUNCTION_CODES;  }
        }

        protected override string ChildXmlTag
        {
            get { return "MonitorFunctionCode";  }
        }
    }
}
