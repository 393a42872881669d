using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// Error list dialog for read/write, file load and definition file errors
    /// </summary>
    public class ErrorDialog_WriteReadErr : Form
    {
        private DataGridView dataGridView_Error;
        private Button button_OK;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="title">Dialog title</param>
        public ErrorDialog_WriteReadErr(string title)
        {
            this.dataGridView_Error = new DataGridView();
            this.dataGridView_Error.Dock = DockStyle.Fill;
            this.dataGridView_Error.ReadOnly = true;
            this.dataGridView_Error.AllowUserToAddRows = false;
            this.dataGridView_Error.RowHeadersVisible = false;
            this.dataGridView_Error.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Error.Columns.Add("Code", "No.");
            this.dataGridView_Error.Columns.Add("Name", CustomizableLogicResources.FunctionCode_Name);
            this.dataGridView_Error.Columns.Add("Error", Properties.Resources.Str_Err);
            this.button_OK = new Button();
            this.button_OK.Text = "OK";
            this.button_OK.Dock = DockStyle.Bottom;
            this.button_OK.DialogResult = DialogResult.OK;
            this.Controls.Add(this.dataGridView_Error);
            this.Controls.Add(this.button_OK);
            this.AcceptButton = this.button_OK;
            this.Text = title;
            this.ClientSize = new Size(480, 260);
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
        }

        /// <summary>
        /// Adds a read/write error row
        /// </summary>
        public void WriteReadErr_setgrid(string code, string name, string message)
        {
            this.dataGridView_Error.Rows.Add(code, name, message);
        }

        /// <summary>
        /// Number of error rows
        /// </summary>
        public int WriteReadErr_count()
        {
            return this.dataGridView_Error.Rows.Count;
        }

        /// <summary>
        /// Adds a file load error row
        /// </summary>
        public void setFileReadErr(string code, string name, int errorCode)
        {
            string message;
            switch (errorCode)
            {
                case 29:
                    message = Properties.Resources.WarnMsg_DifferenceFuncAddress;
                    break;
                case 31:
                    message = Properties.Resources.WarnMsg_RangeOver;
                    break;
                default:
                    message = Properties.Resources.Str_ErrorFileRead;
                    break;
            }
            WriteReadErr_setgrid(code, name, message);
        }

        /// <summary>
        /// Adds a definition file error row
        /// </summary>
        public void PushReadDefineFileError(string code, string name, string message)
        {
            WriteReadErr_setgrid(code, name, message);
        }

        /// <summary>
        /// Whether there are errors
        /// </summary>
        public bool IsErrorExist()
        {
            return WriteReadErr_count() > 0;
        }
    }
}
