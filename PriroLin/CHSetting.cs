/*
 * Shows one channel's settings as six text labels in a group box. Each string property reads and
 * writes its label's Text directly, so the control keeps no other state.
 */
using System;
using System.Windows.Forms;

namespace PriroLin
{
    public partial class CHSetting : UserControl
    {
        public CHSetting()
        {
            InitializeComponent();
            // Clears any text the resources put into the labels, so a new panel stays blank until
            // the owner assigns values.
            ChName = "";
            LineName = "";
            ViewState = "";
            AnalogFilter = "";
            Trigger = "";
            InvNo = "";
        }

        public String ChName
        {
            get { return label_ChName.Text; }
            set { label_ChName.Text = value; }
        }

        /// <summary>
        /// The label cuts overlong text with an ellipsis on screen, but the getter still returns
        /// the full string.
        /// </summary>
        public String LineName
        {
            get { return label_LineName.Text; }
            set { label_LineName.Text = value; }
        }

        public String ViewState
        {
            get { return label_ViewState.Text; }
            set { label_ViewState.Text = value; }
        }

        public String AnalogFilter
        {
            get { return label_AnalogFilter.Text; }
            set { label_AnalogFilter.Text = value; }
        }

        public String Trigger
        {
            get { return label_Trigger.Text; }
            set { label_Trigger.Text = value; }
        }

        public String InvNo
        {
            get { return label_InvNo.Text; }
            set { label_InvNo.Text = value; }
        }
    }
}
