/*
 * One tab page of logic: its wrapped elements plus counts of steps and output selections, which
 * RegistControl raises and Clear resets.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace ALRIRIO
{
    public class CustomLogicPageAllInfo
    {
        public List<CustomLogicInfo> m_CustomLogics;

        public int m_iStepCount;
        public int m_iOutCount;

        public CustomLogicPageAllInfo()
        {
            m_CustomLogics = new List<CustomLogicInfo>();
        }
    }
}
