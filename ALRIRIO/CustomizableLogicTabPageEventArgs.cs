/*
 * Event data that carries a single tab page, set in the constructor and exposed read-only through
 * the Node property.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    public class CustomizableLogicTabPageEventArgs
    {
        private CustomizableLogicTabPage m_tabPage = null;

        public CustomizableLogicTabPageEventArgs(CustomizableLogicTabPage tabPage)
        {
            m_tabPage = tabPage;
        }

        public CustomizableLogicTabPage Node
        {
            get { return m_tabPage; }
        }
    }
}
