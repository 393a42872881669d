using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ALRIRIO;
using Xunit;

// The drive jobs of the logic form on a wired project (two inputs -> AND -> output), answered as a user would.
[Collection("SimDrive")]
public class LogicDriveJobTests
{
	private static void LoadSettings()
	{
		typeof(LogicDataTests).GetMethod("ReadSettings", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		Assert.True(CustomizableLogicGlobal.LoadSetting());
		// The in/out pictures the program loads at start (beside the exe, which the test host is not).
		var images = (System.Collections.Generic.Dictionary<CustomizableLogicDef.InOutTypes, Image>)typeof(CustomizableLogicGlobal).GetField("m_inoutImageDictionary", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		foreach (CustomizableLogicDef.InOutTypes type in new[] { CustomizableLogicDef.InOutTypes.In, CustomizableLogicDef.InOutTypes.Out })
		{
			if (!images.ContainsKey(type) || images[type] == null) images[type] = new Bitmap(40, 20);
		}
	}

	private static CustomizableLogicForm NewProject(out CustomizableLogicLogicControl logic)
	{
		LoadSettings();
		CustomizableLogicForm form = new CustomizableLogicForm(true, CustomizableLogicIni.STARTUP.Inverter);
		form.Show();
		CustomizableLogicTabControl tabControl = (CustomizableLogicTabControl)typeof(CustomizableLogicForm).GetField("tabControl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		CustomizableLogicCanvasControl canvas = null;
		foreach (Control c in tabControl.SelectedCustomizableLogicTabPage.Controls)
		{
			canvas = canvas ?? c as CustomizableLogicCanvasControl;
		}
		CustomizableLogicInOutControl in1 = new CustomizableLogicInOutControl(CustomizableLogicDef.InOutTypes.In) { InOutNo = "0000", Location = new Point(50, 100) };
		CustomizableLogicInOutControl in2 = new CustomizableLogicInOutControl(CustomizableLogicDef.InOutTypes.In) { InOutNo = "0001", Location = new Point(50, 200) };
		CustomizableLogicInOutControl out1 = new CustomizableLogicInOutControl(CustomizableLogicDef.InOutTypes.Out) { InOutNo = "0000", Location = new Point(500, 100) };
		logic = new CustomizableLogicLogicControl(CustomizableLogicGlobal.GetStepFunctionChildBlock("2001"));
		logic.Location = new Point(250, 100);
		foreach (CustomizableLogicSymbolControl symbol in new CustomizableLogicSymbolControl[] { in1, in2, logic, out1 })
		{
			symbol.Initialize();   // as a drop from the toolbox
			canvas.AddSymbolControl(symbol, true);
		}
		Wire(canvas, in1, logic, 0);
		Wire(canvas, in2, logic, 1);
		Wire(canvas, logic, out1, 0);
		canvas.FixAddUndoBuffer();
		canvas.SetModify();
		return form;
	}

	// A line from the input point of "to", its free end (the other end connector) put on the output point of "from".
	private static void Wire(CustomizableLogicCanvasControl canvas, CustomizableLogicSymbolControl from, CustomizableLogicSymbolControl to, int nInIndex)
	{
		CustomizableLogicConnectInfo info = to.GetConnectInfo(CustomizableLogicConnectInfo.Types.In, nInIndex);
		CustomizableLogicLine line = new CustomizableLogicLine(canvas, null, null, info.Location, info);
		canvas.AddLineControl(line, true);
		foreach (CustomizableLogicLineConnector connector in line.Connectors)
		{
			if (!connector.IsConnected && (connector.Kind == CustomizableLogicLineConnector.Kinds.Connect1 || connector.Kind == CustomizableLogicLineConnector.Kinds.Connect5))
			{
				Assert.True(from.Connect(CustomizableLogicConnectInfo.Types.Out, 0, connector));
			}
		}
	}

	private static Button FindButton(Control parent, Predicate<Button> match)
	{
		foreach (Control c in parent.Controls)
		{
			Button button = (c is Button && match((Button)c)) ? (Button)c : FindButton(c, match);
			if (button != null) return button;
		}
		return null;
	}

	// Presses OK (or Yes) on each message box and the named buttons on other dialogs, counting the presses.
	private static int Answer(Action job, params string[] buttons)
	{
		int nBoxes = 0;
		Timer closer = new Timer { Interval = 50 };
		closer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
			{
				bool bBox = f.GetType().Name == "MessageBoxForm";
				Button button = FindButton(f, b => bBox ? (b.Text == "OK" || b.Text == "Yes") : Array.IndexOf(buttons, b.Text) >= 0);
				if (button != null) { nBoxes++; button.PerformClick(); return; }
			}
		};
		closer.Start();
		job();
		closer.Stop();
		return nBoxes;
	}

	[Fact]
	public void AssignedProjectIsWrittenToTheDriveAndItsTraceFileSaved()
	{
		SimDrive.Reset();
		CustomizableLogicLogicControl logic;
		using (CustomizableLogicForm form = NewProject(out logic))
		{
			Assert.True(form.CanAssignFunctionCode);
			Assert.False(form.CanWriteToInverter);
			Answer(form.AssignFunctionCode);
			Assert.True(form.IsAssigned);
			Assert.Equal(1, logic.StepNo);

			Assert.Equal(2, Answer(form.WriteToInverter));   // confirm, then done
			Assert.Equal(2001, SimDrive.Read(1, "U01"));
			Assert.Equal(1, SimDrive.Read(1, "U03"));   // input terminal X2
			Assert.Equal(13, SimDrive.Read(1, "U54"));

			string path = CstmzRtmWaveInfo.GetFilePath();
			File.Delete(path);
			Assert.True(form.RegistTraceTarget(logic, true));
			Answer(form.SaveTraceMonitorFile);
			Assert.True(File.Exists(path));
			File.Delete(path);
			form.ReleaseTraceTarget(logic);
		}
		SimDrive.Reset();
	}

	[Fact]
	public void CompareWithTheDriveMarksAChangedStep()
	{
		SimDrive.Reset();
		CustomizableLogicLogicControl logic;
		using (CustomizableLogicForm form = NewProject(out logic))
		{
			Answer(form.AssignFunctionCode);
			Answer(form.WriteToInverter);
			CustomizableLogicCompareResult result = (CustomizableLogicCompareResult)typeof(CustomizableLogicForm).GetField("m_compareResult", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
			Assert.Equal(2, Answer(form.Compare, "Inverter", "Close"));   // select, then the result
			Assert.True(result.IsFinished);
			Assert.False(result.IsDifference);
			SimDrive.Write(1, "U01", 2002);
			Assert.Equal(2, Answer(form.Compare, "Inverter", "Close"));
			Assert.Equal("U01", Assert.Single(result.GetDifferenceList()).FunctionCode);
			Assert.True(logic.CompareDifference);
		}
		SimDrive.Reset();
	}

	[Fact]
	public void MonitorShowsTheDrivesValuesUntilStopped()
	{
		SimDrive.Reset();
		CustomizableLogicLogicControl logic;
		using (CustomizableLogicForm form = NewProject(out logic))
		{
			Answer(form.AssignFunctionCode);
			Answer(form.WriteToInverter);
			Assert.True(form.RegistMonitorTarget(logic, true));
			SimDrive.Write(1, "U00", 1);   // the logic runs
			form.StartStopMonitor();
			Assert.True(form.IsMonitoring);
			SimDrive.Write(1, "WA01", 77);
			System.Collections.Generic.List<string> codes = new System.Collections.Generic.List<string> { "WA01" };
			DateTime until = DateTime.Now.AddSeconds(20);
			while (form.GetLastMonitorFuncCodeList(codes)[0].Value != 77 && DateTime.Now < until) Application.DoEvents();
			Assert.Equal(77, form.GetLastMonitorFuncCodeList(codes)[0].Value);
			form.StartStopMonitor();
			while (form.IsMonitoring && DateTime.Now < until) Application.DoEvents();
			Assert.False(form.IsMonitoring);
		}
		SimDrive.Reset();
	}

	[Fact]
	public void AssignmentShowsTheStepNumbersOfAFunctionBlockOnItsSymbol()
	{
		LoadSettings();
		// Symbol n at (100 + 200 * (n % 3), 100); a line from the output of one symbol to the input of the next.
		Func<string, int, string, string> symbol = (type, n, body) => "<Symbol type=\"" + type + "\"><SymbolID>" + n + "</SymbolID><Location>" + (100 + 200 * (n % 3)) + ",100</Location>" + body + "</Symbol>";
		Func<string, int, string> connector = (type, n) => "<Connectors type=\"" + type + "\"><Connector><LineID>" + n + "</LineID></Connector></Connectors>";
		Func<int, string> line = n => "<Line><LineID>" + n + "</LineID><Connectors><Connector><SymbolID>" + n + "</SymbolID><ConnectType>1</ConnectType><ConnectIndex>0</ConnectIndex></Connector>" +
			"<Connector><SymbolID>" + (n + 1) + "</SymbolID><ConnectType>0</ConnectType><ConnectIndex>0</ConnectIndex></Connector></Connectors></Line>";
		string fb = "<Name>F</Name><InCount>1</InCount><OutCount>1</OutCount>";
		// Program P: running -> FB F -> Y1; F: FB input 1 -> NOT -> FB output 1
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cmx");
		System.Xml.Linq.XDocument.Parse("<CustomizableLogic><TargetInverter><KisyuCode>1</KisyuCode><GenerationCode>3</GenerationCode><VoltageCode>2</VoltageCode><Capacity>0.75</Capacity><MaxNumStep>10</MaxNumStep></TargetInverter><Assigned>False</Assigned>" +
			"<Tree><Programs><Program><RelativePath>\\P</RelativePath><Name>P</Name></Program></Programs><FunctionBlocks><FunctionBlock><RelativePath>\\F</RelativePath>" + fb + "</FunctionBlock></FunctionBlocks></Tree><Tabs>" +
			"<Tab relativepath=\"\\P\"><Scale>100</Scale><Symbols>" + symbol("InOut", 0, "<InOutType>0</InOutType><InOutNo>0035</InOutNo>" + connector("OUT", 0)) +
			symbol("FunctionBlock", 1, "<RelativePath>\\F</RelativePath>" + fb + connector("IN", 0) + connector("OUT", 1)) +
			symbol("InOut", 2, "<InOutType>1</InOutType><InOutNo>0000</InOutNo>" + connector("IN", 1)) + "</Symbols><Lines>" + line(0) + line(1) + "</Lines></Tab>" +
			"<Tab relativepath=\"\\F\"><Scale>100</Scale><Symbols>" + symbol("InOut", 3, "<InOutType>0</InOutType><FbInOutNo>1</FbInOutNo>" + connector("OUT", 3)) +
			symbol("Logic", 4, "<StepFunctionNo>2004</StepFunctionNo>" + connector("IN", 3) + connector("OUT", 4)) +
			symbol("InOut", 5, "<InOutType>1</InOutType><FbInOutNo>1</FbInOutNo>" + connector("IN", 4)) + "</Symbols><Lines>" + line(3) + line(4) + "</Lines></Tab></Tabs></CustomizableLogic>").Save(path);   // indented, as the program writes
		using (CustomizableLogicForm form = new CustomizableLogicForm(false, null))
		{
			Assert.True(form.Open(path));
			int nErrors = 0, nWarnings = 0;
			Assert.Equal(CustomizableLogicForm.AssignResults.Succeeded, form.AssignStepFunction(false, false, ref nErrors, ref nWarnings));
			CustomizableLogicTabSymbolItem item = form.TabSymbolList.TabSymbolList.Find(i => i.ObjectType == CustomizableLogicTabSymbolItem.Types.FB);
			Assert.True(item.SymbolControl.CheckCompleted);
			Assert.Equal("S1", typeof(CustomizableLogicFunctionBlockControl).GetProperty("StepNoText", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(item.SymbolControl));
		}
		File.Delete(path);
	}

	[Fact]
	public void AssignmentFollowsALineThroughAFunctionBlockWithoutALogic()
	{
		LoadSettings();
		Func<string, int, string, string> symbol = (type, n, body) => "<Symbol type=\"" + type + "\"><SymbolID>" + n + "</SymbolID><Location>" + (100 + 200 * (n % 4)) + ",100</Location>" + body + "</Symbol>";
		Func<string, int, string> connector = (type, n) => "<Connectors type=\"" + type + "\"><Connector><LineID>" + n + "</LineID></Connector></Connectors>";
		Func<int, int, string> line = (n, m) => "<Line><LineID>" + n + "</LineID><Connectors><Connector><SymbolID>" + n + "</SymbolID><ConnectType>1</ConnectType><ConnectIndex>0</ConnectIndex></Connector>" +
			"<Connector><SymbolID>" + m + "</SymbolID><ConnectType>0</ConnectType><ConnectIndex>0</ConnectIndex></Connector></Connectors></Line>";
		string fb = "<Name>F</Name><InCount>1</InCount><OutCount>1</OutCount>";
		// Program P: running -> NOT -> FB F -> Y1; F: FB input 1 -> FB output 1
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cmx");
		System.Xml.Linq.XDocument.Parse("<CustomizableLogic><TargetInverter><KisyuCode>1</KisyuCode><GenerationCode>3</GenerationCode><VoltageCode>2</VoltageCode><Capacity>0.75</Capacity><MaxNumStep>10</MaxNumStep></TargetInverter><Assigned>False</Assigned>" +
			"<Tree><Programs><Program><RelativePath>\\P</RelativePath><Name>P</Name></Program></Programs><FunctionBlocks><FunctionBlock><RelativePath>\\F</RelativePath>" + fb + "</FunctionBlock></FunctionBlocks></Tree><Tabs>" +
			"<Tab relativepath=\"\\P\"><Scale>100</Scale><Symbols>" + symbol("InOut", 0, "<InOutType>0</InOutType><InOutNo>0035</InOutNo>" + connector("OUT", 0)) +
			symbol("Logic", 1, "<StepFunctionNo>2004</StepFunctionNo>" + connector("IN", 0) + connector("OUT", 1)) +
			symbol("FunctionBlock", 2, "<RelativePath>\\F</RelativePath>" + fb + connector("IN", 1) + connector("OUT", 2)) +
			symbol("InOut", 3, "<InOutType>1</InOutType><InOutNo>0000</InOutNo>" + connector("IN", 2)) + "</Symbols><Lines>" + line(0, 1) + line(1, 2) + line(2, 3) + "</Lines></Tab>" +
			"<Tab relativepath=\"\\F\"><Scale>100</Scale><Symbols>" + symbol("InOut", 4, "<InOutType>0</InOutType><FbInOutNo>1</FbInOutNo>" + connector("OUT", 4)) +
			symbol("InOut", 5, "<InOutType>1</InOutType><FbInOutNo>1</FbInOutNo>" + connector("IN", 4)) + "</Symbols><Lines>" + line(4, 5) + "</Lines></Tab></Tabs></CustomizableLogic>").Save(path);
		using (CustomizableLogicForm form = new CustomizableLogicForm(false, null))
		{
			Assert.True(form.Open(path));
			int nErrors = 0, nWarnings = 0;
			// the search from NOT's output passes the FB and its inner line without meeting a loop
			Assert.Equal(CustomizableLogicForm.AssignResults.Succeeded, form.AssignStepFunction(false, false, ref nErrors, ref nWarnings));
		}
		File.Delete(path);
	}

	[Fact]
	public void APriorityChangedInTheStepNumberDialogAsksForANewAssignment()
	{
		CustomizableLogicLogicControl logic;
		using (CustomizableLogicForm form = NewProject(out logic))
		{
			int nErrors = 0, nWarnings = 0;
			Assert.Equal(CustomizableLogicForm.AssignResults.Succeeded, form.AssignStepFunction(false, false, ref nErrors, ref nWarnings));
			CustomizableLogicStepNoSettingDialog dialog = new CustomizableLogicStepNoSettingDialog(form);
			dialog.Show();
			DataGridView dgv = (DataGridView)typeof(CustomizableLogicStepNoSettingDialog).GetField("m_dgv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
			foreach (DataGridViewRow row in dgv.Rows)
			{
				if (((CustomizableLogicAssign)row.DataBoundItem).Column_StepControl == logic) row.Cells["Column_Priority"].Value = "5";
			}
			Assert.True(logic.CheckCompleted);
			Assert.True((bool)typeof(CustomizableLogicStepNoSettingDialog).GetMethod("ListSaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, null));
			Assert.Equal(5, logic.Priority);
			Assert.False(logic.CheckCompleted);
			dialog.Dispose();
		}
	}
}
