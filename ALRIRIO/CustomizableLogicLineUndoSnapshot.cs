/*
 * Keeps one line's connector positions from before an edit, plus the connection info each
 * registered connector held when it was registered. Disconnect cuts the connectors' present
 * connections, and Reconnect restores the recorded ones. RegistConnector has to be called before
 * either of them does anything, and CreateCopy lets a snapshot be duplicated with its own
 * connector map.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ALRIRIO
{
    public class CustomizableLogicLineUndoSnapshot : CustomizableLogicUndoSnapshot
    {
        private CustomizableLogicLine m_line;
        private Point m_beforeLocation1 = Point.Empty;
        private Point m_beforeLocation2 = Point.Empty;
        private Point m_beforeLocation5 = Point.Empty;
        /// <summary>
        /// Maps each registered connector to its ConnectInfo at registration time. A null value
        /// means the connector was unconnected then, and Reconnect skips it.
        /// </summary>
        private Dictionary<CustomizableLogicLineConnector, CustomizableLogicConnectInfo> m_connectorDictionary = new Dictionary<CustomizableLogicLineConnector, CustomizableLogicConnectInfo>();

        public CustomizableLogicLineUndoSnapshot(CustomizableLogicLine line)
        {
            m_line = line;
        }

        public Point Connector1BeforeLocation
        {
            get { return m_beforeLocation1; }
            set { m_beforeLocation1 = value; }
        }

        public Point Connector2BeforeLocation
        {
            get { return m_beforeLocation2; }
            set { m_beforeLocation2 = value; }
        }

        public Point Connector5BeforeLocation
        {
            get { return m_beforeLocation5; }
            set { m_beforeLocation5 = value; }
        }

        /// <summary>
        /// Registering the same connector again overwrites its earlier recorded info with the
        /// current one.
        /// </summary>
        public void RegistConnector(CustomizableLogicLineConnector connector)
        {
            m_connectorDictionary[connector] = connector.ConnectInfo;
        }

        /// <summary>
        /// Acts on each connector's current connection, not the recorded one, and skips connectors
        /// that have none. The recorded infos stay in the map for Reconnect.
        /// </summary>
        public void Disconnect()
        {
            foreach (CustomizableLogicLineConnector lineConnector in m_connectorDictionary.Keys)
            {
                if (lineConnector.ConnectInfo != null)
                {
                    lineConnector.ConnectInfo.Disconnect();
                }
            }
        }

        public void Reconnect()
        {
            foreach (CustomizableLogicLineConnector lineConnector in m_connectorDictionary.Keys)
            {
                Reconnect(lineConnector);
            }
        }

        /// <summary>
        /// The copy gets its own dictionary, so later registrations on one snapshot don't show up
        /// in the other. The connector keys, the info values and the line are still shared objects.
        /// </summary>
        public override CustomizableLogicUndoSnapshot CreateCopy()
        {
            CustomizableLogicLineUndoSnapshot copy = new CustomizableLogicLineUndoSnapshot(m_line);

            copy.m_beforeLocation1 = m_beforeLocation1;
            copy.m_beforeLocation2 = m_beforeLocation2;
            copy.m_beforeLocation5 = m_beforeLocation5;
            copy.m_connectorDictionary = new Dictionary<CustomizableLogicLineConnector, CustomizableLogicConnectInfo>(m_connectorDictionary);

            return copy;
        }

        private void Reconnect(CustomizableLogicLineConnector connector)
        {
            CustomizableLogicConnectInfo info = m_connectorDictionary[connector];

            // Connects only when a connection was recorded and that info isn't already attached to
            // this connector. The object casts force a reference comparison, so any == overload is
            // bypassed.
            if (info != null && ((object)info.LineConnector != (object)connector))
            {
                info.Connect(connector);
            }
        }     
    }
}
