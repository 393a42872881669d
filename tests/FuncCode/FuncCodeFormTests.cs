using TraceMode = ALRIRIO.RealTimeTraceForm.TRACE_MODE;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALRIRIO;
using LS_ELNEBEX_Tool;
using Xunit;

// Jobs of the function-code editor, run from the form's class against the
// simulated model and drive (stubs/FuncCode, stubs/SimDrive, stubs/FLoader).
[Collection("SimDrive")]
public class FuncCodeFormTests
{
	private readonly FuncCodeForm form;
	private readonly List<string> messages = new List<string>();
	private readonly List<string> windows = new List<string>();
	private bool writeOnClose;

	public FuncCodeFormTests()
	{
		SimDrive.Reset();
		WrapCSharpAPI.CommDelayMs = 0;
		form = new FuncCodeForm();
		form.FileNamePath = FuncCodeDefineTable.SIM_DEFINE_FILE;
		Assert.Equal(0, form.InitForm(0));
	}

	private static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	private static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
	}

	private DataGridView Grid { get { return (DataGridView)Field(form, "LET_dataGridView"); } }
	private WrapFuncCode Code(string code) { return ((WrapFuncCodeCollection)Field(form, "funcCodeCollection")).getFuncCode(code); }
	private DataGridViewRow Row(string code) { return Grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == code); }
	private string[] VisibleCodes() { return Grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (string)r.Cells[1].Value).ToArray(); }

	// Runs a job and answers its modal windows: OK to questions and choices, a wrong password to
	// the password checks (then Cancel); the texts of the message boxes are kept in messages.
	private void Run(Action job)
	{
		HashSet<Form> tried = new HashSet<Form>();
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				if (!f.Modal || f.GetType().Name.StartsWith("InfoDialog")) continue;
				string name = f.GetType().Name;
				windows.Add(name);
				if (name == "MessageBoxForm")
				{
					messages.Add(string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
						.Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)).Where(x => !string.IsNullOrEmpty(x)).ToArray()));
					f.DialogResult = DialogResult.OK;
				}
				else if ((name == "Dialog_PasswordInput" || name == "Dialog_FuncSafeUnlock") && tried.Add(f))
				{
					foreach (TextBox box in f.Controls.OfType<TextBox>()) box.Text = "12345678";
					Button ok = f.AcceptButton as Button ?? f.Controls.OfType<Button>().First(b => b.Text == "OK");
					f.BeginInvoke((Action)(() => ok.PerformClick()));
				}
				else if (name == "Dialog_FuncCodeSet" && tried.Add(f))
				{
					f.Controls.OfType<NumericUpDown>().First().Value = 12.5m;
					Button ok = f.Controls.OfType<Button>().First(b => b.Name == "button_OK");
					f.BeginInvoke((Action)(() => ok.PerformClick()));
				}
				else if (name == "Dialog_DetailsSet" && tried.Add(f))
				{
					CheckBox first = f.Controls.OfType<CheckBox>().First();
					first.Checked = !first.Checked;
					Button ok = f.Controls.OfType<Button>().First(b => b.Text == "OK");
					f.BeginInvoke((Action)(() => ok.PerformClick()));
				}
				else if (name == "Dialog_FuncCode_SettingSelect" && tried.Add(f))
				{
					ComboBox capacity = f.Controls.OfType<ComboBox>().First(c => c.Name == "comboBox_Capacity");
					capacity.SelectedIndex = capacity.Items.Count - 1;
					f.DialogResult = DialogResult.OK;
				}
				else if (name == "Dialog_SaveConfirmation" && writeOnClose)
				{
					((AlmeTo.Dialog_SaveConfirmation)f).CheckBox_File = false;
					f.DialogResult = DialogResult.Yes;
				}
				else if (name == "Dialog_FuncWriteSelect" || name == "Dialog_FuncInit")
				{
					f.DialogResult = DialogResult.OK;
				}
				else
				{
					f.Close();
				}
			}
		};
		timer.Start();
		try { job(); }
		finally { timer.Stop(); timer.Dispose(); }
	}

	private void Edit(string code, string text)
	{
		Grid.CurrentCell = Row(code).Cells[3];
		Grid.BeginEdit(true);
		Grid.EditingControl.Text = text;
		Run(() => Grid.EndEdit());
	}

	private void Select(string name)
	{
		TreeView tree = (TreeView)Field(form, "LET_treeView_FuncCode");
		tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).First(n => n.Name == name);
		form.treeView_Upload();
	}

	[Fact]
	public void NewSetShowsTheModelsCodesInTheirGroups()
	{
		Assert.Equal(((WrapFuncCodeCollection)Field(form, "funcCodeCollection")).getSizeAllFuncCode(), Grid.Rows.Count);
		Select("PCode");
		Assert.Contains("P04", VisibleCodes());
		Assert.DoesNotContain("F07", VisibleCodes());
	}

	[Fact]
	public void EditRefusesOutOfRangeAndGoesBackToFactoryAndUndo()
	{
		Edit("F07", "12.34");
		Assert.Equal(12.34, Code("F07").getValue());
		Assert.Equal("*", Row("F07").Cells[0].Value);
		Edit("F03", "900");
		Assert.Equal(60.0, Code("F03").getValue());
		Assert.NotEmpty(messages);
		Grid.CurrentCell = Row("F07").Cells[3];
		form.LET_SetFactoryValue();
		Assert.Equal(6.0, Code("F07").getValue());
		form.LET_DataGridView_Undo();
		Assert.Equal(12.34, Code("F07").getValue());

		Grid.CurrentCell = Row("F08").Cells[3];
		Run(() => Call(form, "LET_DataGridView_ChangeSetValue", false));   // the setting dialog
		Assert.Equal(12.5, Code("F08").getValue());
	}

	[Fact]
	public void RefusedTextKeepsThePreviousValueAndTheCellOpensAgain()
	{
		Edit("F08", "abc");
		Assert.NotEmpty(messages);
		Grid.CurrentCell = Row("F07").Cells[3];
		Grid.CurrentCell = Row("F08").Cells[3];   // entering the cell parses its value
		Assert.Equal("6.00", Row("F08").Cells[3].Value);
		Assert.Equal(6.0, Code("F08").getValue());
	}

	[Fact]
	public void UserGroupAndSearchFilterTheList()
	{
		Code("F08").setUserDefineBitArray(EnumUserDef.Define2);
		Select("User2");
		Assert.Equal(new[] { "F08" }, VisibleCodes());
		Field(form, "retrievalStr");
		form.GetType().GetField("retrievalStr", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, "Deceleration");
		form.Retrieval_FuncCodeForm();
		Select("RetrievalNode");
		Assert.Contains("F08", VisibleCodes());
		Assert.DoesNotContain("F03", VisibleCodes());
	}

	[Fact]
	public void SaveOpenAndNewWindowKeepValuesAndComment()
	{
		Edit("F07", "12.34");
		((RichTextBox)Field(form, "FIT_richTextBox_Comment")).Text = "pump 3";
		string fn1 = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".FN1");
		form.OverwriteSaveFuncCode(fn1);

		FuncCodeForm opened = new FuncCodeForm();
		opened.SaveFilePath = fn1;
		Assert.Equal(0, opened.InitForm(1));
		WrapFuncCodeCollection data = (WrapFuncCodeCollection)Field(opened, "funcCodeCollection");
		Assert.Equal(12.34, data.getFuncCode("F07").getValue());
		Assert.Equal("pump 3", data.getComment());

		File.WriteAllText(fn1, "no function codes");
		FuncCodeForm wrong = new FuncCodeForm();
		wrong.SaveFilePath = fn1;
		Assert.Equal(1, wrong.InitForm(1));

		FuncCodeForm copy = new FuncCodeForm();
		Assert.Equal(0, copy.CreateNewWindow(form));
		Assert.Equal(12.34, ((WrapFuncCodeCollection)Field(copy, "funcCodeCollection")).getFuncCode("F07").getValue());
		File.Delete(fn1);
	}

	// A set saved as CSV is no trace file to File > Open's check (MainForm's CSV branch), so it
	// opens in the editor with its values.
	[Fact]
	public void SavedCsvPassesTheTraceCheckAndOpens()
	{
		Edit("F07", "12.34");
		string csv = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
		form.OverwriteSaveFuncCode(csv);
		foreach (TraceMode mode in new[] { TraceMode.RTM, TraceMode.HIM, TraceMode.TRB })
		{
			Assert.False(RealTimeTraceFileParser.EqualTraceFile(csv, mode));
		}
		FuncCodeForm opened = new FuncCodeForm();
		opened.SaveFilePath = csv;
		Assert.Equal(0, opened.InitForm(1));
		Assert.Equal(12.34, ((WrapFuncCodeCollection)Field(opened, "funcCodeCollection")).getFuncCode("F07").getValue());
		File.Delete(csv);
	}

	[Fact]
	public void ClosingAChangedWindowAsksToSave()
	{
		Edit("F07", "12.34");
		int result = 0;
		Run(() => result = (int)Call(form, "FuncCodeForm_Close"));
		Assert.Contains("Dialog_SaveConfirmation", windows);
		Assert.Equal(-1, result);    // the question was closed: the window stays
	}

	[Fact]
	public void ClosingAfterWritingTheChangesToTheDriveClosesTheWindow()
	{
		Run(() => form.InverterReadingPreparation());
		Edit("F07", "12.34");
		writeOnClose = true;
		int result = 0;
		Run(() => result = (int)Call(form, "FuncCodeForm_Close"));
		Assert.Equal(1234, SimDrive.Read(1, "F07"));
		Assert.Equal(1, result);
	}

	[Fact]
	public void DetailsDialogSwitchesAColumn()
	{
		bool shown = Grid.Columns[6].Visible;
		Run(() => Call(form, "button_Detailed_Click", null, EventArgs.Empty));
		Assert.Equal(!shown, Grid.Columns[6].Visible);
		Run(() => Call(form, "button_Detailed_Click", null, EventArgs.Empty));
		Assert.Equal(shown, Grid.Columns[6].Visible);
	}

	[Fact]
	public void FileInformationChangesTheModelsCapacity()
	{
		Run(() => Call(form, "FIT_button_Setting_Click", null, EventArgs.Empty));
		Assert.Equal(2, ((WrapFuncCodeCollection)Field(form, "funcCodeCollection")).getCapacity());
		Assert.Equal(2.0, Code("u98").getValue());
	}

	[Fact]
	public void PrintPagesHoldTheVisibleCodes()
	{
		using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(850, 1100))
		using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(page))
		{
			Call(form, "pd_BeginPrint", null, new System.Drawing.Printing.PrintEventArgs());
			int pages = 0;
			System.Drawing.Printing.PrintPageEventArgs e;
			do
			{
				e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(50, 50, 750, 400), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
				Call(form, "pd_PrintPage", null, e);
				pages++;
			} while (e.HasMorePages && pages < 20);
			Call(form, "pd_EndPrint", null, new System.Drawing.Printing.PrintEventArgs());
			Assert.True(pages > 1);
			Assert.False(e.HasMorePages);
		}
	}

	[Fact]
	public void ReadDriveIntoANewWindow()
	{
		SimDrive.Write(1, "F07", 777);
		FuncCodeForm read = new FuncCodeForm();
		int result = -1;
		Run(() => result = read.InitForm(2));
		Assert.Equal(0, result);
		Assert.Equal(7.77, ((WrapFuncCodeCollection)Field(read, "funcCodeCollection")).getFuncCode("F07").getValue());
	}

	[Fact]
	public void DriveReadWriteCompareAndInitialise()
	{
		SimDrive.Write(1, "F08", 1500);
		Run(() => form.InverterReadingPreparation());
		Assert.Equal(15.0, Code("F08").getValue());

		Edit("F07", "12.34");
		Run(() => form.InverterWritingPreparation());
		Assert.Equal(1234, SimDrive.Read(1, "F07"));

		SimDrive.Write(1, "F09", 55);
		Run(() => Call(form, "Comp_InverterReading_Preparation"));
		Assert.Equal(1, Code("F09").getComparisonFlg());
		Assert.Equal(new[] { "F09" }, VisibleCodes());

		Assert.Equal(0, form.FuncSafe_Initialize_Inverter(0, "H03=1 Factory values", 0));
		Assert.Equal(600, SimDrive.Read(1, "F07"));
	}

	[Fact]
	public void AutoTuningTabRunsATuning()
	{
		SimAutoTuning.StepMs = 100;
		Run(() => Call(form, "ATT_StartAutoTuning"));
		SimAutoTuning.StepMs = 700;
		Assert.Equal(144, SimDrive.Read(1, "P06"));
		Assert.Equal("Finished", ((TextBox)Field(form, "ATT_textBox_ProcessingContent")).Text);
	}

	[Fact]
	public void UnlocksRefuseAWrongPassword()
	{
		Run(() => Call(form, "LET_SpecialInputKey", (byte)1));
		Assert.False(form.isDecodeSecretCode1());
		Run(() => form.FuncSafeUnlock());
		Assert.Equal("NO", Field(form, "stateSecretFuncSafe").ToString());
		Assert.True(messages.Count >= 2);
	}
}
