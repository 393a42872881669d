/*
 * Edits the function code of one logic step held by a CustomizableLogicLogicControl. The
 * constructor stores the control, binds the select control to it and copies its values into the
 * fields. The type list comes from FunctionCodePropertyList. Choosing a type reloads the number
 * list, and choosing a number shows that code's name. OK checks the choices and confirms that type
 * plus number is a known code. It then writes Parameter1 and Parameter2 as the control's U04/U05
 * flags allow, stores the explanation and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALRIRIO
{
	public partial class CustomizableLogicFunctionCodeProrertyDialog : CustomizableLogicPropertyDialog
	{
		/// <summary>
		/// UpdateData must run after SetControl so the select control is already bound when it is
		/// refreshed with false.
		/// </summary>
		public CustomizableLogicFunctionCodeProrertyDialog(CustomizableLogicLogicControl control)
		{
			InitializeComponent();
			m_control = control;
			logicSelectControl.SetControl(m_control);
			UpdateData();
		}

		CustomizableLogicLogicControl m_control;

		/// <summary>
		/// In read-only mode every input and the OK button are disabled, so the dialog can only be
		/// left through Cancel.
		/// </summary>
		protected override void UpdateUIMask()
		{
			base.UpdateUIMask();
			this.comboBox_FunctionCodeType.Enabled = !this.ReadOnly;
			this.comboBox_FunctionNo.Enabled = !this.ReadOnly;
			this.textBox_Explanation.ReadOnly = this.ReadOnly;
			this.logicSelectControl.UpdateUIMask(this.ReadOnly);
			this.button_OK.Enabled = !this.ReadOnly;
		}

		private void UpdateData()
		{
			this.logicProperty.StepNo = m_control.StepNo;
			this.logicProperty.FunctionCode = m_control.U01FunctionCode;
			this.logicProperty.FunctionName = m_control.PropertyText;
			this.logicSelectControl.UpdateData(false);
			this.textBox_Explanation.Text = m_control.Explanation;
			SetComboBox();
			// An empty SpecialFunctionCodeType leaves both lists unselected, so the user must
			// choose a type and a number before OK passes CheckInputData.
			if(m_control.SpecialFunctionCodeType != string.Empty)
			{
				// Setting the type index raises comboBox_FunctionCodeType_SelectedIndexChanged,
				// which fills the number list; that is why the number lookup on the next line can
				// find its item.
				this.comboBox_FunctionCodeType.SelectedIndex = this.comboBox_FunctionCodeType.FindString(m_control.SpecialFunctionCodeType);
				this.comboBox_FunctionNo.SelectedIndex = this.comboBox_FunctionNo.FindString(m_control.SpecialFunctionCodeNumber);
			}
		}

		private void SetComboBox()
		{
			// Only the number list is cleared here; type items are appended on each call.
			this.comboBox_FunctionNo.Items.Clear();
			if(m_control.FunctionCodePropertyList != null)
			{
				List<string> functionTypeList = new List<string>();
				functionTypeList = m_control.FunctionCodePropertyList.GetFunctionTypeCodeList();
				foreach(string str in functionTypeList)
				{
					this.comboBox_FunctionCodeType.Items.Add(str);
				}
			}
		}

		private void comboBox_FunctionCodeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any earlier number and name are dropped whenever the type changes, so a number
			// always belongs to the selected type.
			this.comboBox_FunctionNo.Items.Clear();
			this.comboBox_FunctionNo.Text = string.Empty;
			this.textBox_FunctionName.Text = string.Empty;

			List<string> functionNumberList = new List<string>();
			functionNumberList = m_control.FunctionCodePropertyList.GetFunctionNoList(this.comboBox_FunctionCodeType.Text);
			foreach(string str in functionNumberList)
			{
				this.comboBox_FunctionNo.Items.Add(str);
			}
		}

		private void comboBox_FunctionNo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(this.comboBox_FunctionCodeType.Text != string.Empty &&
				this.comboBox_FunctionNo.SelectedItem.ToString() != string.Empty)
			{
				this.textBox_FunctionName.Text = m_control.FunctionCodePropertyList.GetFunctionName(this.comboBox_FunctionCodeType.Text, this.comboBox_FunctionNo.SelectedItem.ToString());
			}
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			if(!CheckInputData())
				return;

			// The code key is the type text followed by the number text, for example type "E" and
			// number "20" give "E20". An unknown key makes OK do nothing, with no warning.
			string str = this.comboBox_FunctionCodeType.Text + this.comboBox_FunctionNo.SelectedItem.ToString();
			if(!m_control.FunctionCodePropertyList.Contains(str))
				return;

			if(m_control.IsU04Enabled)
			{
				PrdParaFuncCode funcCode = new PrdParaFuncCode(str);
				m_control.Parameter1 = (double)funcCode.AddressH;
			}

			ushort nTmp;
			// The number text must parse as an unsigned 16-bit value; text such as "A1" shows a
			// warning and keeps the dialog open.
			if(!ushort.TryParse(this.comboBox_FunctionNo.SelectedItem.ToString(), out nTmp))
			{
				Common.dispWarning(CustomizableLogicResources.Parameter_FuncCodeNumberNotChange);
				return;
			}

			if(m_control.IsU05Enabled)
			{
				m_control.Parameter2 = (double)nTmp;
			}
			// Called with true here, where UpdateData called it with false.
			logicSelectControl.UpdateData(true);

			m_control.Explanation = this.textBox_Explanation.Text;
			base.DialogResult = DialogResult.OK;
			base.Close();	
		}

		private bool CheckInputData()
		{
			if(this.comboBox_FunctionCodeType.SelectedItem == null ||
				this.comboBox_FunctionCodeType.Text == string.Empty)
			{
				Common.dispWarning(CustomizableLogicResources.Parameter_FuncCodeTypeNotChosen);
				return false;
			}

			if(this.comboBox_FunctionNo.SelectedItem == null ||
				this.comboBox_FunctionNo.SelectedItem.ToString() == string.Empty)
			{
				Common.dispWarning(CustomizableLogicResources.Parameter_FuncCodeNumberNotChosen);
				return false;
			}
			return true;
		}
	}
}
