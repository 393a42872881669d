using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Show/hide switch of one channel on the graph tab of the trace window, placed beside the
    /// channel's radio button. Tells its observers when the user changes it.
    /// </summary>
    public class ChViewSetting : UserControl
    {
        private readonly CheckBox checkBox_Visible;
        private event EventHandler visibleChanged;
        private bool updating;

        /// <param name="index">Channel number (0 origin) within its group.</param>
        public ChViewSetting(int index)
        {
            Index = index;
            checkBox_Visible = new CheckBox();
            checkBox_Visible.Text = Properties.Resources.Str_Show;
            checkBox_Visible.AutoSize = true;
            checkBox_Visible.Location = new Point(3, 3);
            checkBox_Visible.CheckedChanged += new EventHandler(checkBox_Visible_CheckedChanged);
            Controls.Add(checkBox_Visible);
            Size = new Size(70, 22);
        }

        /// <summary>Channel number (0 origin) within its group.</summary>
        public int Index { get; private set; }

        /// <summary>Whether the channel is shown.</summary>
        public bool isVisible()
        {
            return checkBox_Visible.Checked;
        }

        /// <summary>Allows or forbids changing the switch.</summary>
        public void EnableVisible(bool enable)
        {
            checkBox_Visible.Enabled = enable;
        }

        /// <summary>Sets the switch from the display flag (not 0 = shown) without telling the observers.</summary>
        public void SetViewStatus(int dispFlg)
        {
            updating = true;
            checkBox_Visible.Checked = dispFlg != 0;
            updating = false;
        }

        /// <summary>Registers a handler called (with this control as sender) when the user changes the switch.</summary>
        public void AddObserver_Visible(EventHandler handler)
        {
            visibleChanged += handler;
        }

        private void checkBox_Visible_CheckedChanged(object sender, EventArgs e)
        {
            if (!updating && visibleChanged != null)
            {
                visibleChanged(this, EventArgs.Empty);
            }
        }
    }
}
