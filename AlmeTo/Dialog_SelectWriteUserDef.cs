/*
 * Lets the operator pick which of five user definitions to write. Each check box sets or clears
 * its own bit in a mask that callers read through NSelectUserDef. The constructor takes one
 * comma-separated string and uses it to label the five boxes. It also takes a flag that pre-ticks
 * the first box and sets whether OK starts enabled. Every tick change recomputes whether OK is
 * enabled from the mask. OK itself also rechecks the boxes, so the dialog closes with OK only when
 * at least one is ticked.
 */
using System;
using System.Windows.Forms;
using ALRIRIO;

namespace AlmeTo
{
    public partial class Dialog_SelectWriteUserDef : Form
    {
        /// <summary>
        /// This is the selection mask: bit 0x01 is user 1, 0x02 user 2, 0x04 user 3, 0x08 user 4
        /// and 0x10 user 5. It starts at 0x01 when the first box is pre-ticked, else at 0.
        /// </summary>
        int nSelectUserFlg;

        public Dialog_SelectWriteUserDef(bool checkFlg, string line)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;

            checkBox_User1.Checked = checkFlg;

            button_OK.Enabled = checkFlg;

            nSelectUserFlg = checkFlg ? 0x0001 : 0;

            checkBox_User1.CheckedChanged += new EventHandler(checkBox_User1_CheckedChanged);
            checkBox_User2.CheckedChanged += new EventHandler(checkBox_User2_CheckedChanged);
            checkBox_User3.CheckedChanged += new EventHandler(checkBox_User3_CheckedChanged);
            checkBox_User4.CheckedChanged += new EventHandler(checkBox_User4_CheckedChanged);
            checkBox_User5.CheckedChanged += new EventHandler(checkBox_User5_CheckedChanged);

            // The string must hold at least five comma-separated names, or reading lines[4] throws
            // IndexOutOfRangeException. Names beyond the fifth are ignored.
            string[] lines = line.Split(',');
            UserName_1_Set = lines[0];
            UserName_2_Set = lines[1];
            UserName_3_Set = lines[2];
            UserName_4_Set = lines[3];
            UserName_5_Set = lines[4];



        }

        #region Event checkBox Checked!
        //
        // If checkBox is Check,then N[select tag] bit-ON 
        //
        private void checkBox_User1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User1.Checked == true)
            {
                nSelectUserFlg |= 0x0001;
            }
            else
            {
                // ANDing with the complement clears only this box's bit. For example, with users 1
                // and 3 ticked (0x05), unticking user 1 gives 0x05 & 0xFE = 0x04.
                nSelectUserFlg &= 0x00FE;
            }

            // OK is enabled exactly when at least one bit is set. The same test is repeated in
            // each of the five handlers.
            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        private void checkBox_User2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User2.Checked == true)
            {
                nSelectUserFlg |= 0x0002;
            }
            else
            {
                nSelectUserFlg &= 0x00FD;
            }

            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        private void checkBox_User3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User3.Checked == true)
            {
                nSelectUserFlg |= 0x0004;
            }
            else
            {
                nSelectUserFlg &= 0x00FB;
            }

            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        private void checkBox_User4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User4.Checked == true)
            {
                nSelectUserFlg |= 0x0008;
            }
            else
            {
                nSelectUserFlg &= 0x00F7;
            }

            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }

        private void checkBox_User5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_User5.Checked == true)
            {
                nSelectUserFlg |= 0x0010;
            }
            else
            {
                nSelectUserFlg &= 0x00EF;
            }

            if (nSelectUserFlg == 0)
            {
                button_OK.Enabled = false;
            }
            else
            {
                button_OK.Enabled = true;
            }
        }
        #endregion

        // User Define!
        public int NSelectUserDef
        {
            get { return nSelectUserFlg; }
            // Setting this replaces the mask without changing any check box or the OK button.
            set { nSelectUserFlg = value; }
        }

        #region User Name Set!
        public string UserName_1_Set
        {
            set { checkBox_User1.Text = value; }
        }

        public string UserName_2_Set
        {
            set { checkBox_User2.Text = value; }
        }

        public string UserName_3_Set
        {
            set { checkBox_User3.Text = value; }
        }

        public string UserName_4_Set
        {
            set { checkBox_User4.Text = value; }
        }

        public string UserName_5_Set
        {
            set { checkBox_User5.Text = value; }
        }
        #endregion


        private void button_OK_Click(object sender, EventArgs e)
        {
            // Every child of the group box is cast to CheckBox, and all five children are check
            // boxes. The first ticked box found ends the loop.
            foreach (CheckBox checkBox in groupBox_UserSelect.Controls)
            {
                if (checkBox.Checked == true)
                {
                    // It's OK,that selected!
                    DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
            }
            // OK's own DialogResult is OK, so resetting the form's result to None keeps a modal
            // dialog open after the warning.
            DialogResult = DialogResult.None;
            Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_ProhibitNoSelectUserDefine);
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The Cancel button's DialogResult is Cancel, so the caller sees Cancel.
            this.Close();
        }
    }
}
