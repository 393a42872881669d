/*
 * Shows a compare result in a read-only dialog: the start time, source, destination and outcome in
 * text boxes, with the differences in a grid. The dialog can also save the whole result to a file
 * the user picks. The constructor builds the controls before filling them, because UpdateData
 * writes into controls that InitializeComponent creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonParts;

namespace ALRIRIO
{
  public class CustomizableLogicCompareResultDialog : Form
  {
    #region private member

    /// <summary>
    /// Set once in the constructor and used both to display the result and to save it.
    /// </summary>
    CustomizableLogicCompareResult m_compareResult;

    #endregion

    #region constructor

    public CustomizableLogicCompareResultDialog( CustomizableLogicCompareResult compareResult )
      : base()
    {
      this.InitializeComponent();

      this.m_compareResult = compareResult;

      // Must follow InitializeComponent, which creates the text boxes and grid that this fills.
      this.UpdateData();
    }

    #endregion
    #region private method

    private void UpdateData()
    {
      this.textBox_DateTime.Text = this.m_compareResult.DisplayStartDateTime;
      this.textBox_Source.Text = this.m_compareResult.DisplaySourceName;
      this.textBox_Destination.Text = this.m_compareResult.DisplayDestinationName;
      this.textBox_Result.Text = this.m_compareResult.DisplayResult;
      // Turning off auto-generation keeps only the three designer columns. They bind by
      // DataPropertyName to FunctionCode, SourceDisplayValue and DestinationDisplayValue, so the
      // difference items must expose those properties.
      this.dataGridView.AutoGenerateColumns = false;
      this.dataGridView.DataSource = this.m_compareResult.GetDifferenceList();
    }

    protected override void OnLoad( EventArgs e )
    {
      // Focuses the grid before base.OnLoad raises Load, so the difference rows get keyboard focus
      // when the dialog opens.
      dataGridView.Select();
      base.OnLoad( e );
    }

    #endregion

    #region private GUI method
    private void button_Save_Click( object sender, EventArgs e )
    {
      using ( SaveFileDialog saveFileDialog = new SaveFileDialog() )
      {
        // Suggests a file name built from the result's start time, formatted with the resource
        // strings.
        saveFileDialog.FileName = string.Format( CustomizableLogicResources.CompareResultFile_DefaultName_Format, m_compareResult.StartDateTime.ToString( CustomizableLogicResources.CompareResultFile_TimeFormat ) );

        // Saves only when the user confirms. Cancelling leaves everything unchanged.
        if ( CustomizableLogicFunc.OpenCompareResultFileDialog( saveFileDialog ) == System.Windows.Forms.DialogResult.OK )
        {
          // The using block restores the cursor even if Save throws.
          using ( WaitCursor waitCursor = new WaitCursor() )
          {
            // Save reports failure by returning false, which is turned into a write-failed message
            // naming the chosen file.
            if ( !this.m_compareResult.Save( saveFileDialog.FileName ) )
            {
              CustomizableLogicMsgBox.ShowFileWriteFailed( saveFileDialog.FileName );
            }
          }
        }
      }
    }

    #endregion
    #region control
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label_DateTime;
    private System.Windows.Forms.Label label_Source;
    private System.Windows.Forms.TextBox textBox_DateTime;
    private System.Windows.Forms.TextBox textBox_Source;
    private System.Windows.Forms.TextBox textBox_Destination;
    private System.Windows.Forms.Label label_Destination;
    private System.Windows.Forms.TextBox textBox_Result;
    private System.Windows.Forms.Label label_Result;
    private System.Windows.Forms.DataGridView dataGridView;
    private System.Windows.Forms.Button button_Save;
    private System.Windows.Forms.Button button_Close;
    private System.Windows.Forms.Label label_Notice;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column_FuncCode;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column_Source;
    private System.Windows.Forms.DataGridViewTextBoxColumn Column_Destination;
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
    /// <summary>
    /// Besides layout, this makes the grid read-only with full-row selection and unsortable
    /// columns. It freezes the function-code column and right-aligns both value columns. It wires
    /// Save to its click handler and makes Close the Cancel button, so Esc also closes the dialog.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CustomizableLogicCompareResultDialog ) );
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.label_DateTime = new System.Windows.Forms.Label();
      this.label_Source = new System.Windows.Forms.Label();
      this.textBox_DateTime = new System.Windows.Forms.TextBox();
      this.textBox_Source = new System.Windows.Forms.TextBox();
      this.textBox_Destination = new System.Windows.Forms.TextBox();
      this.label_Destination = new System.Windows.Forms.Label();
      this.textBox_Result = new System.Windows.Forms.TextBox();
      this.label_Result = new System.Windows.Forms.Label();
      this.dataGridView = new System.Windows.Forms.DataGridView();
      this.Column_FuncCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column_Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Column_Destination = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.button_Save = new System.Windows.Forms.Button();
      this.button_Close = new System.Windows.Forms.Button();
      this.label_Notice = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
      this.SuspendLayout();
      // 
      // label_DateTime
      // 
      this.label_DateTime.AccessibleDescription = null;
      this.label_DateTime.AccessibleName = null;
      resources.ApplyResources( this.label_DateTime, "label_DateTime" );
      this.label_DateTime.Font = null;
      this.label_DateTime.Name = "label_DateTime";
      // 
      // label_Source
      // 
      this.label_Source.AccessibleDescription = null;
      this.label_Source.AccessibleName = null;
      resources.ApplyResources( this.label_Source, "label_Source" );
      this.label_Source.Font = null;
      this.label_Source.Name = "label_Source";
      // 
      // textBox_DateTime
      // 
      this.textBox_DateTime.AccessibleDescription = null;
      this.textBox_DateTime.AccessibleName = null;
      resources.ApplyResources( this.textBox_DateTime, "textBox_DateTime" );
      this.textBox_DateTime.BackgroundImage = null;
      this.textBox_DateTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_DateTime.Font = null;
      this.textBox_DateTime.Name = "textBox_DateTime";
      this.textBox_DateTime.ReadOnly = true;
      // 
      // textBox_Source
      // 
      this.textBox_Source.AccessibleDescription = null;
      this.textBox_Source.AccessibleName = null;
      resources.ApplyResources( this.textBox_Source, "textBox_Source" );
      this.textBox_Source.BackgroundImage = null;
      this.textBox_Source.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Source.Font = null;
      this.textBox_Source.Name = "textBox_Source";
      this.textBox_Source.ReadOnly = true;
      // 
      // textBox_Destination
      // 
      this.textBox_Destination.AccessibleDescription = null;
      this.textBox_Destination.AccessibleName = null;
      resources.ApplyResources( this.textBox_Destination, "textBox_Destination" );
      this.textBox_Destination.BackgroundImage = null;
      this.textBox_Destination.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Destination.Font = null;
      this.textBox_Destination.Name = "textBox_Destination";
      this.textBox_Destination.ReadOnly = true;
      // 
      // label_Destination
      // 
      this.label_Destination.AccessibleDescription = null;
      this.label_Destination.AccessibleName = null;
      resources.ApplyResources( this.label_Destination, "label_Destination" );
      this.label_Destination.Font = null;
      this.label_Destination.Name = "label_Destination";
      // 
      // textBox_Result
      // 
      this.textBox_Result.AccessibleDescription = null;
      this.textBox_Result.AccessibleName = null;
      resources.ApplyResources( this.textBox_Result, "textBox_Result" );
      this.textBox_Result.BackgroundImage = null;
      this.textBox_Result.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.textBox_Result.Font = null;
      this.textBox_Result.Name = "textBox_Result";
      this.textBox_Result.ReadOnly = true;
      // 
      // label_Result
      // 
      this.label_Result.AccessibleDescription = null;
      this.label_Result.AccessibleName = null;
      resources.ApplyResources( this.label_Result, "label_Result" );
      this.label_Result.Font = null;
      this.label_Result.Name = "label_Result";
      // 
      // dataGridView
      // 
      this.dataGridView.AccessibleDescription = null;
      this.dataGridView.AccessibleName = null;
      this.dataGridView.AllowUserToAddRows = false;
      this.dataGridView.AllowUserToDeleteRows = false;
      resources.ApplyResources( this.dataGridView, "dataGridView" );
      this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
      this.dataGridView.BackgroundImage = null;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font( "MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
        ( (byte)( 128 ) ) );
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_FuncCode,
            this.Column_Source,
            this.Column_Destination} );
      this.dataGridView.Font = null;
      this.dataGridView.Name = "dataGridView";
      this.dataGridView.ReadOnly = true;
      this.dataGridView.RowTemplate.Height = 21;
      this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      // 
      // Column_FuncCode
      // 
      this.Column_FuncCode.DataPropertyName = "FunctionCode";
      this.Column_FuncCode.Frozen = true;
      resources.ApplyResources( this.Column_FuncCode, "Column_FuncCode" );
      this.Column_FuncCode.Name = "Column_FuncCode";
      this.Column_FuncCode.ReadOnly = true;
      this.Column_FuncCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Column_Source
      // 
      this.Column_Source.DataPropertyName = "SourceDisplayValue";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.Column_Source.DefaultCellStyle = dataGridViewCellStyle2;
      resources.ApplyResources( this.Column_Source, "Column_Source" );
      this.Column_Source.Name = "Column_Source";
      this.Column_Source.ReadOnly = true;
      this.Column_Source.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // Column_Destination
      // 
      this.Column_Destination.DataPropertyName = "DestinationDisplayValue";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.Column_Destination.DefaultCellStyle = dataGridViewCellStyle3;
      resources.ApplyResources( this.Column_Destination, "Column_Destination" );
      this.Column_Destination.Name = "Column_Destination";
      this.Column_Destination.ReadOnly = true;
      this.Column_Destination.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // button_Save
      // 
      this.button_Save.AccessibleDescription = null;
      this.button_Save.AccessibleName = null;
      resources.ApplyResources( this.button_Save, "button_Save" );
      this.button_Save.BackgroundImage = null;
      this.button_Save.Font = null;
      this.button_Save.Name = "button_Save";
      this.button_Save.UseVisualStyleBackColor = true;
      this.button_Save.Click += new System.EventHandler( this.button_Save_Click );
      // 
      // button_Close
      // 
      this.button_Close.AccessibleDescription = null;
      this.button_Close.AccessibleName = null;
      resources.ApplyResources( this.button_Close, "button_Close" );
      this.button_Close.BackgroundImage = null;
      this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.button_Close.Font = null;
      this.button_Close.Name = "button_Close";
      this.button_Close.UseVisualStyleBackColor = true;
      // 
      // label_Notice
      // 
      this.label_Notice.AccessibleDescription = null;
      this.label_Notice.AccessibleName = null;
      resources.ApplyResources( this.label_Notice, "label_Notice" );
      this.label_Notice.Font = null;
      this.label_Notice.Name = "label_Notice";
      // 
      // CustomizableLogicCompareResultDialog
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = null;
      this.CancelButton = this.button_Close;
      this.Controls.Add( this.label_Notice );
      this.Controls.Add( this.button_Close );
      this.Controls.Add( this.button_Save );
      this.Controls.Add( this.dataGridView );
      this.Controls.Add( this.textBox_Result );
      this.Controls.Add( this.label_Result );
      this.Controls.Add( this.textBox_Destination );
      this.Controls.Add( this.textBox_Source );
      this.Controls.Add( this.textBox_DateTime );
      this.Controls.Add( this.label_Destination );
      this.Controls.Add( this.label_Source );
      this.Controls.Add( this.label_DateTime );
      this.Font = null;
      this.Icon = null;
      this.Name = "CustomizableLogicCompareResultDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      ( (System.ComponentModel.ISupportInitialize)( this.dataGridView ) ).EndInit();
      this.ResumeLayout( false );
      this.PerformLayout();

    }
    #endregion

  }
}
