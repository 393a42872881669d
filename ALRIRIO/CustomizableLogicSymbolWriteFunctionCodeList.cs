/*
 * Ties the generic function code list to write codes, which save as a WriteFunctionCodes element
 * with one WriteFunctionCode child per entry.
 */
namespace ALRIRIO
{
    public class CustomizableLogicSymbolWriteFunctionCodeList : CustomizableLogicSymbolFunctionCodeList<CustomizableLogicSymbolWriteFunctionCode>
    {
        public const string XML_TAG_WRITE_FUNCTION_CODES = "WriteFunctionCodes";

        protected override string XmlTag
        {
            get
            {
                return XML_TAG_WRITE_FUNCTION_CODES;
            }
        }

        protected override string ChildXmlTag
        {
            get
            {
                return "WriteFunctionCode";
            }
        }
    }
}
