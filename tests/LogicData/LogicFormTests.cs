using System;
using System.Reflection;
using System.Windows.Forms;
using ALRIRIO;
using Xunit;

// Drive commands of the logic form on a new project of the simulated model.
[Collection("SimDrive")]
public class LogicFormTests
{
	private static object Get(object o, string name)
	{
		Type t = o.GetType();
		while (t != null)
		{
			FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
			if (f != null) return f.GetValue(o);
			PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (p != null) return p.GetValue(o, null);
			t = t.BaseType;
		}
		return null;
	}

	private static CustomizableLogicForm NewProject()
	{
		typeof(LogicDataTests).GetMethod("ReadSettings", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		Assert.True(CustomizableLogicGlobal.LoadSetting());
		CustomizableLogicForm form = new CustomizableLogicForm(true, CustomizableLogicIni.STARTUP.Inverter);
		form.Show();
		return form;
	}

	private static CustomizableLogicCanvasControl Canvas(CustomizableLogicForm form)
	{
		CustomizableLogicTabControl tabControl = (CustomizableLogicTabControl)Get(form, "tabControl");
		return (CustomizableLogicCanvasControl)Get(tabControl.SelectedCustomizableLogicTabPage, "CanvasControl");
	}

	[Fact]
	public void AssignmentNeedsALogicAndReportsLogicErrorsInTheOutputPane()
	{
		using (CustomizableLogicForm form = NewProject())
		{
			int nError = 0, nWarning = 0;
			Assert.Equal(CustomizableLogicForm.AssignResults.Failed_NotLogicSymbol, form.AssignStepFunction(false, false, ref nError, ref nWarning));

			CustomizableLogicLogicControl logic = new CustomizableLogicLogicControl(CustomizableLogicGlobal.GetStepFunctionChildBlock("2001"));
			logic.Initialize();   // as a drop from the toolbox
			logic.Location = new System.Drawing.Point(100, 100);
			Canvas(form).AddSymbolControl(logic, false);
			nError = 0;
			Assert.Equal(CustomizableLogicForm.AssignResults.Failed_ErrorCheck, form.AssignStepFunction(false, false, ref nError, ref nWarning));
			Assert.True(nError > 0);
			Assert.False(form.IsAssigned);

			DataGridView output = (DataGridView)Get(form, "dataGridView_Output");
			bool bErrorShown = false;
			foreach (DataGridViewRow row in output.Rows)
			{
				CustomizableLogicLog log = (CustomizableLogicLog)row.DataBoundItem;
				bErrorShown |= (log.LogType == CustomizableLogicLog.LogTypes.Error && log.Symbol == logic);
			}
			Assert.True(bErrorShown);
		}
	}

	[Fact]
	public void WriteDialogWritesTheInitCodeThenTheLogicCodes()
	{
		CustomizableLogicKisyuIni ini = (CustomizableLogicKisyuIni)typeof(LogicDataTests).GetMethod("ReadSettings", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
		SimDrive.Reset();
		PrdParaMonFuncList codes = new PrdParaMonFuncList();
		codes.Add(new PrdParaFuncCode("U01", 2001));
		codes.Add(new PrdParaFuncCode("U02", 35));
		Timer closer = new Timer { Interval = 50 };
		closer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
			{
				if (f.GetType().Name == "MessageBoxForm") { f.Close(); break; }
			}
		};
		closer.Start();
		using (CustomizableLogicInverterWriteDialog dialog = new CustomizableLogicInverterWriteDialog(new CustomizableLogicNullLogger()))
		{
			dialog.SetParameter(1, ini, codes);
			dialog.ShowDialog();
		}
		closer.Stop();
		Assert.Equal(13, SimDrive.Read(1, "U54"));
		Assert.Equal(2001, SimDrive.Read(1, "U01"));
		Assert.Equal(35, SimDrive.Read(1, "U02"));
		SimDrive.Reset();
	}
}
