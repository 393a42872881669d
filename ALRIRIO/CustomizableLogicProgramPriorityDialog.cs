/*
 * Lets the user reorder the child nodes of a program main node. The constructor copies the nodes
 * into the list box, Up and Down swap the selected item with its neighbour, and OK rebuilds the
 * node's children in the list's order. Cancel leaves the tree untouched.
 */
using System;
using System.Windows.Forms;

namespace ALRIRIO
{
	// <summary>
	// 概　要：【カスタマイズ】ロジックPG_優先順ウィンドウ
	//</summary>
	public partial class CustomizableLogicProgramPriorityDialog : CustomizableLogicPropertyDialog
	{
		public CustomizableLogicProgramPriorityDialog(CustomizableLogicProgramMainNode tvnProgramMain, CustomizableLogicProgramNode tvnProgram)
		{
			InitializeComponent();
			m_tvnProgramMain = tvnProgramMain;
			m_tvnProgram = tvnProgram;

			foreach (TreeNode node in m_tvnProgramMain.Nodes)
			{
				listBox_Program.Items.Add(node);
			}
		}

		private bool IsEnableIndex(int nIndex)
		{
			return 0 <= nIndex && nIndex < listBox_Program.Items.Count;
		}

		private void MoveProgram(int nFromIndex, int nToIndex)
		{
			// Both indexes must be in range, so Up on the first item, Down on the last, or no
			// selection (index -1) does nothing.
			if (IsEnableIndex(nFromIndex) && IsEnableIndex(nToIndex))
			{
				object obj = listBox_Program.Items[nFromIndex];
				listBox_Program.Items[nFromIndex] = listBox_Program.Items[nToIndex];
				listBox_Program.Items[nToIndex] = obj;
				listBox_Program.SelectedIndex = nToIndex;
			}
		}

		private void button_Up_Click(object sender, EventArgs e)
		{
			MoveProgram(listBox_Program.SelectedIndex, listBox_Program.SelectedIndex - 1);
		}

		private void button_Down_Click(object sender, EventArgs e)
		{
			MoveProgram(listBox_Program.SelectedIndex, listBox_Program.SelectedIndex + 1);
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			// The list holds the same TreeNode objects, so they are removed and then re-added in
			// list order.
			m_tvnProgramMain.Nodes.Clear();
			foreach (object obj in listBox_Program.Items)
			{
				m_tvnProgramMain.Nodes.Add(obj as TreeNode);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

	}
}
