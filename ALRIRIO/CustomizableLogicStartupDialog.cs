/*
 * Lets the user choose how a customizable-logic session starts: creating a new project, or opening
 * an existing project file picked through a file dialog. Each choice button records the chosen
 * mode, plus the file path when a file is opened, and then closes the form with an OK result. The
 * caller should read SelectedMode and SelectedFilePath only after the dialog has returned OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    public partial class CustomizableLogicStartupDialog : Form
    {
        #region Const enum

        public enum Modes
        {
            CreateNew,
            ReadFile
        }

        #endregion

        #region Property

        public Modes SelectedMode
        {
            get { return m_eSelectedMode; }
        }

        public string SelectedFilePath
        {
            get { return m_strSelectedFilePath; }
        }
        #endregion

        #region Field

        /// <summary>
        /// Stays empty unless a file was picked, so it is empty in CreateNew mode.
        /// </summary>
        private string m_strSelectedFilePath = string.Empty;
        /// <summary>
        /// Defaults to CreateNew because that is the enum's first member, so its value before an OK
        /// close tells nothing.
        /// </summary>
        private Modes m_eSelectedMode;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CustomizableLogicStartupDialog()
        {
            InitializeComponent();
            pictureBox_Icon.Image = SystemIcons.Question.ToBitmap();
        }

        #endregion

        #region Event handler

        private void button_CreateNew_Click(object sender, EventArgs e)
        {
            m_eSelectedMode = Modes.CreateNew;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_ReadFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // If the file dialog is cancelled, nothing is recorded and this dialog stays open.
                if (CustomizableLogicFunc.OpenProjectFileDialog(dialog) == DialogResult.OK)
                {
                    m_strSelectedFilePath = dialog.FileName;
                    m_eSelectedMode = Modes.ReadFile;

                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        #endregion
    }
}
