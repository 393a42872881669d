/*
 * Pairs a symbol control with a CustomizableLogicConnectInfo; both properties can be set after
 * construction, and nothing checks that they belong together.
 */
namespace ALRIRIO
{
    public class CustomizableLogicSymbolReference
    {
        public CustomizableLogicSymbolControl Symbol { get; set; }
        public CustomizableLogicConnectInfo ConnectInfo { get; set; }

        public CustomizableLogicSymbolReference(CustomizableLogicSymbolControl symbol, CustomizableLogicConnectInfo connectInfo)
        {
            Symbol = symbol;
            ConnectInfo = connectInfo;
        }
    }
}
