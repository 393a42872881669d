/*
 * Undo snapshot for one symbol. It keeps the symbol, a location the caller sets, and for each
 * registered connection the line connector that connection had when it was registered. Disconnect
 * detaches every registered connection. Reconnect restores the saved connector for each connection
 * in the given list that was registered. CreateCopy makes a new snapshot whose new dictionary
 * holds the same connection and connector objects.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ALRIRIO
{
    public class CustomizableLogicSymbolUndoSnapshot : CustomizableLogicUndoSnapshot
    {
        public CustomizableLogicSymbolUndoSnapshot(CustomizableLogicSymbolControl symbol)
        {
            this.m_symbol = symbol;
        }

        public Point BeforeLocation
        {
            get
            {
                return this.m_beforeLocation;
            }
            set
            {
                this.m_beforeLocation = value;
            }
        }

        public void RegistConnectInfo(CustomizableLogicConnectInfo connectInfo)
        {
            // Uses indexer assignment, so registering a connection again replaces its saved
            // connector with the current one instead of throwing.
            this.m_connectInfoDictionary[connectInfo] = connectInfo.LineConnector;
        }

        public void Disconnect()
        {
            foreach (CustomizableLogicConnectInfo connectInfo in this.m_connectInfoDictionary.Keys)
            {
                connectInfo.Disconnect();
            }
        }

        public void Reconnect(CustomizableLogicConnectInfoList connectInfoList)
        {
            foreach (CustomizableLogicConnectInfo connectInfo in connectInfoList)
            {
                if (this.m_connectInfoDictionary.ContainsKey(connectInfo))
                {
                    this.Reconnect(connectInfo);
                }
            }
        }

        public override CustomizableLogicUndoSnapshot CreateCopy()
        {
            CustomizableLogicSymbolUndoSnapshot copy = new CustomizableLogicSymbolUndoSnapshot(this.m_symbol);
            copy.m_beforeLocation = this.m_beforeLocation;
            copy.m_connectInfoDictionary = new Dictionary<CustomizableLogicConnectInfo, CustomizableLogicLineConnector>(this.m_connectInfoDictionary);

            return copy;
        }

        private void Reconnect(CustomizableLogicConnectInfo connectInfo)
        {
            CustomizableLogicLineConnector lineConnector = this.m_connectInfoDictionary[connectInfo];
            if (lineConnector != null)
            {
                // Skips null saved connectors and connections already on the saved connector, so
                // Connect is called only when the connector must change.
                if (connectInfo.LineConnector != lineConnector)
                {
                    connectInfo.Connect(lineConnector);
                }
            }
        }

        #region Private [Fields]

        private CustomizableLogicSymbolControl m_symbol;
        private Point m_beforeLocation = Point.Empty;
        private Dictionary<CustomizableLogicConnectInfo, CustomizableLogicLineConnector> m_connectInfoDictionary = new Dictionary<CustomizableLogicConnectInfo, CustomizableLogicLineConnector>();

        #endregion
    }
}
