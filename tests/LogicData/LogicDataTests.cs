using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ALRIRIO;
using Xunit;

// Jobs of the customizable-logic data layer and drive session against the shipped
// CstmLogic files and the simulated drive (model word M25 = 0x1300: model 1).
[Collection("SimDrive")]
public class LogicDataTests
{
	private static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
	}

	// Runs a handler and closes the message boxes it shows; returns how many were shown.
	private static int Click(object form, string handler)
	{
		int shown = 0;
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) =>
		{
			List<Form> open = new List<Form>();
			foreach (Form f in Application.OpenForms) open.Add(f);
			foreach (Form f in open)
			{
				if (f.GetType().Name == "MessageBoxForm") { shown++; f.Close(); }
			}
		};
		timer.Start();
		try { form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty }); }
		finally { timer.Stop(); timer.Dispose(); }
		return shown;
	}

	private static string DataDir
	{
		get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CstmLogic"); }
	}

	// The program reads CstmLogic beside its exe (Application.StartupPath); under the test host that
	// is the host's folder, so the sections are read here from the copy beside the test assembly.
	private static CustomizableLogicKisyuIni ReadSettings()
	{
		Type readerType = typeof(CustomizableLogicIni).Assembly.GetType("ALRIRIO.CIniReadCustom");
		object reader = Activator.CreateInstance(readerType, Path.Combine(DataDir, "CstmLogicInfo.ini"));
		foreach (string section in new[] { "STARTUP", "CSTMINF", "LAYOUT", "MONITOR", "SIGNALINF", "LOG" })
		{
			typeof(CustomizableLogicIni).GetNestedType(section).GetMethod("Read", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { reader });
		}
		CustomizableLogicIni.SIGNALINF.SignalFilePath[CustomizableLogicIni.Language] = DataDir;
		CustomizableLogicKisyuIni ini = new CustomizableLogicKisyuIni();
		ini.ReadFromFile(Path.Combine(DataDir, "Kisyu1_SimModel.ini"));
		CustomizableLogicIni.KISYU.Ini.Clear();
		CustomizableLogicIni.KISYU.Ini[new CustomizableLogicKisyuInfo { KisyuCode = 1 }] = ini;
		return ini;
	}

	[Fact]
	public void StartupReadsSettingsModelDataAndSignalFiles()
	{
		CustomizableLogicKisyuIni ini = ReadSettings();
		Assert.Equal(0, CustomizableLogicIni.STARTUP.StartUp);
		Assert.Equal(10, CustomizableLogicIni.STARTUP.Inverter.MaxNumStep);
		Assert.NotNull(ini);
		Assert.True(CustomizableLogicGlobal.LoadFixedImage());
		Assert.True(CustomizableLogicGlobal.LoadSetting());
		Assert.NotNull(CustomizableLogicGlobal.GetOutputSetting(3));
		Assert.Equal("U00", ini.ModeFuncCode.Code);
	}

	[Fact]
	public void ModelIniGivesTheCodesOfEachStep()
	{
		CustomizableLogicKisyuIni ini = ReadSettings();
		CustomizableLogicStepFunctionCode step2 = ini.StepFunctionCodeGroup.GetFunctionCode(2);
		Assert.Equal("U06,U07,U08,U09,U10", step2.ToString());
		Assert.Null(ini.StepFunctionCodeGroup.GetFunctionCode(11));
		Assert.Equal("WA05", ini.MonitorFunctionCodeGroup.GetFunctionCode(2).WA00FunctionCode);
		CustomizableLogicOutputFunctionCode output = ini.OutputFunctionCodeGroup.GetFunctionCode(3);
		Assert.Equal("U63", output.U71FunctionCode);
		Assert.Equal("U73", output.U81FunctionCode);
		List<int> steps = new List<int>();
		foreach (CustomizableLogicSelectableStepNum n in ini.StepNumList) steps.Add(n.MaxNumStep);
		Assert.Equal(new[] { 10, 5 }, steps);
	}

	[Fact]
	public void MissingModelIniKeepsTheDefaults()
	{
		CustomizableLogicKisyuIni ini = new CustomizableLogicKisyuIni();
		ini.ReadFromFile(Path.Combine(Path.GetTempPath(), "none_" + Path.GetRandomFileName() + ".ini"));
		Assert.Equal(13, ini.InitFuncCode.InitValue);
		Assert.Equal(1, ini.ModeFuncCode.GetValue(true));
		Assert.Equal(0, ini.ModeFuncCode.GetValue(false));
		Assert.False(ini.CanPluralityWrite);
		Assert.Null(ini.StepFunctionCodeGroup.GetFunctionCode(1));
		Assert.Empty(ini.StepNumList);
	}

	[Fact]
	public void ModelIsIdentifiedFromTheModelWord()
	{
		ReadSettings();
		SimDrive.Reset();
		CustomizableLogicOnline online = new CustomizableLogicOnline(1);
		CustomizableLogicInverterInfo info = new CustomizableLogicInverterInfo();
		Assert.True(CustomizableLogicInverterInfoReader.ReadKisyu(online, info));
		Assert.Equal(0x1300, info.Kisyu.GetFormat17Value());
		Assert.NotNull(info.Kisyu.Ini);
		Assert.Equal(CustomizableLogicInverterInfoReader.ResultCodes.Succeeded, CustomizableLogicInverterInfoReader.ReadKisyu(online, info, true));
		Assert.Equal(1200, info.RomVersion);

		SimDrive.Write(1, "M25", 0x5200);
		Assert.Equal(CustomizableLogicInverterInfoReader.ResultCodes.Failed_UnknownKisyu, CustomizableLogicInverterInfoReader.ReadKisyu(online, info, false));
		SimDrive.Reset();
	}

	[Fact]
	public void U00StartAndStopChangeTheModeCode()
	{
		ReadSettings();
		SimDrive.Reset();
		using (CustomizableLogicStartStopDialog dialog = new CustomizableLogicStartStopDialog(1))
		{
			dialog.Show();
			Assert.Equal(1, Click(dialog, "button_Start_Click"));
			Assert.Equal(1, SimDrive.Read(1, "U00"));
			Assert.Equal(1, Click(dialog, "button_Start_Click"));   // already started: warning, no write
			Assert.Equal(1, SimDrive.Read(1, "U00"));
		}
		using (CustomizableLogicStartStopDialog dialog = new CustomizableLogicStartStopDialog(1))
		{
			dialog.Show();
			Click(dialog, "button_Stop_Click");
			Assert.Equal(0, SimDrive.Read(1, "U00"));
		}
		SimDrive.Write(1, "M25", 0x5200);   // a model with no logic data
		using (CustomizableLogicStartStopDialog dialog = new CustomizableLogicStartStopDialog(1))
		{
			dialog.Show();
			Assert.Equal(1, Click(dialog, "button_Start_Click"));
			Assert.Equal(0, SimDrive.Read(1, "U00"));
		}
		SimDrive.Reset();
	}

	[Fact]
	public void ModelSelectionListsTheSimulatedModel()
	{
		ReadSettings();
		using (CustomizableLogicInverterSelectDialog dialog = new CustomizableLogicInverterSelectDialog())
		{
			dialog.Show();
			Assert.NotEmpty(((ComboBox)Field(dialog, "comboBox_Model")).Items);
			Assert.NotEmpty(((ComboBox)Field(dialog, "comboBox_Region")).Items);
			Assert.NotEmpty(((ComboBox)Field(dialog, "comboBox_Voltage")).Items);
			Assert.NotEmpty(((ComboBox)Field(dialog, "comboBox_Capacity")).Items);
			ComboBox steps = (ComboBox)Field(dialog, "comboBox_StepNum");
			Assert.Equal(2, steps.Items.Count);
			Assert.Equal(10, dialog.InverterInfo.MaxNumStep);
		}
	}

	[Fact]
	public void CompareCountsUnusedCodesWithTheirDefault()
	{
		CustomizableLogicCompareInfo unused = new CustomizableLogicCompareInfo("U01", 0, 0);
		unused.SetDestinationInfo(0);
		Assert.False(unused.IsDifference);
		unused.SetDestinationInfo(7);
		Assert.True(unused.IsDifference);

		CustomizableLogicCompareInfo written = new CustomizableLogicCompareInfo("U02", 0, 0);
		written.SetSourceInfo(5, null);
		Assert.True(written.IsDifference);
		written.SetDestinationInfo(5);
		Assert.False(written.IsDifference);
	}

	// A value encoded for a data format decodes back to itself, signed formats included.
	[Theory]
	[InlineData(0x02, -5, "-5")]
	[InlineData(0x03, 12.3, "12.3")]
	[InlineData(0x06, -2.25, "-2.25")]
	[InlineData(0x07, 1.234, "1.234")]
	[InlineData(0x09, 7, "7")]
	public void EncodedValuesDecodeToThemselves(int format, double value, string text)
	{
		ushort raw;
		Assert.True(CustomConvert.ConvertFormatTypeValue((ushort)format, 0, value, out raw));
		Assert.Equal(text, CustomConvert.ConvertFormatTypeString((ushort)format, raw));
	}

	[Fact]
	public void FunctionCodeDialogLeftWithoutANumberKeepsTheParameters()
	{
		ReadSettings();
		Assert.True(CustomizableLogicGlobal.LoadSetting());
		CustomizableLogicLogicControl logic = new CustomizableLogicLogicControl(CustomizableLogicGlobal.GetStepFunctionChildBlock("2001"));
		Assert.True(logic.FunctionCodePropertyList.AddInfo("F07", "Acceleration time", 0, 100, 0));
		logic.Parameter2 = 7;
		using (CustomizableLogicFunctionCodeProrertyDialog dialog = new CustomizableLogicFunctionCodeProrertyDialog(logic))
		{
			dialog.Show();
			((ComboBox)Field(dialog, "comboBox_FunctionCodeType")).SelectedIndex = 0;   // a type, no number
			Assert.Equal(1, Click(dialog, "button_OK_Click"));
		}   // then Cancel
		Assert.Equal(7, logic.Parameter2);
	}

	[Fact]
	public void TraceMonitorReadsTheDigitalInputsAndOutput()
	{
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
		File.WriteAllText(path, "[TRACEMONITOR]\r\nDigital_DI1_FileNo=1\r\nDigital_DI1_DI1BitPosi=2\r\nDigital_DI2_FileNo=3\r\nDigital_DO_DOBitPosi=4\r\n");
		CustomizableLogicKisyuIni ini = new CustomizableLogicKisyuIni();
		ini.ReadFromFile(path);
		File.Delete(path);
		CustomizableLogicTraceMonitorDigitalSetting digital = ini.TraceMonitorSeting.Digital;
		Assert.Equal(new byte[] { 1, 2, 3, 4 }, new[] { digital.Input1.FileNo, digital.Input1.BitPosi, digital.Input2.FileNo, digital.Output.BitPosi });
	}

	[Fact]
	public void OldLogicMonitorRecolorsAnOutputSelector()
	{
		CustomLogicAllInfo all = new CustomLogicAllInfo(1);
		CustomizedLogicOutput tile = new CustomizedLogicOutput(2);
		all.RegistControl(0, new CustomLogicInfo.OutPutInfo { m_iStepNo = 2, m_TargetControl = tile });
		Assert.Equal(2, all.ActiveMonitor(0, 2, CustomLogicInfo.LogicControlType.LT_OUTSELECT));
		Assert.Equal(unchecked((int)0xFF90EE90), tile.BackColor.ToArgb());
		all.StopMonitor(0);
		Assert.Equal(-1, tile.BackColor.ToArgb());
	}
}
