using System.Collections.Generic;
using ALRIRIO.FormSource.DriveMonitor;
using Xunit;

public class MonitorFormatTests
{
	// The monitor ini names a format by number or by name; both pick the same rule, and an
	// unknown name shows the raw value.
	[Theory]
	[InlineData(5000, "Int1", "50.00")]
	[InlineData(123, "UFract2", "12.3")]
	[InlineData(0xFF38, "Fract1", "-2.00")]
	[InlineData(0x1200, "Hex", "1200")]
	[InlineData(0x1200, "9", "1200")]
	[InlineData(1, "41", "OC1")]
	[InlineData(0x0300, "AlarmHistory", "---")]
	[InlineData(77, "NoSuchFormat", "77")]
	public void ValueFollowsItsFormat(int raw, string type, string shown)
	{
		Assert.Equal(shown, DataFormater.Format((ushort)raw, 0, null, type));
	}

	// System items 3 and 4 show a text of a list chosen by bits of the value.
	[Fact]
	public void ListItemIsChosenByTheItemsBits()
	{
		List<string> list = new List<string> { "a", "b", "c" };
		Assert.Equal("c", DataFormater.FormatEx1(0x0025, 3, list));
		Assert.Equal("b", DataFormater.FormatEx1(1, 4, list));
		Assert.Equal("[FormatErr]", DataFormater.FormatEx1(3, 4, list));
	}
}

public class MonitorSettingsTests
{
	private static string Ini()
	{
		return System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DriveMonitor.ini");
	}

	// Display files name items by ID; an ID the settings lack gives an empty item.
	[Fact]
	public void ItemsAreFoundByTheirId()
	{
		IOMonitorDataCollection io = new IOMonitorDataCollection(Ini());
		IOMonitorData x1 = io.GetInputData(2);
		Assert.Equal("X1", x1.DisplayName);
		Assert.Equal("S06", x1.FunctionCode);
		Assert.Equal(2, x1.ReferenceBitPositon);
		Assert.Equal("M52", io.GetOutputAnalogData(0).FunctionCode0);
		Assert.Equal("", io.GetInputData(99).DisplayName);
		OperationMonitorDataCollection ope = new OperationMonitorDataCollection(Ini());
		Assert.Equal("S05", ope.GetData(0).Function);
	}

	// Each alarm history entry has its detail codes, shown in the display order of [AlarmDisp].
	[Fact]
	public void AlarmDetailsFollowTheDisplayOrder()
	{
		AlarmMonitorDataCollection alarm = new AlarmMonitorDataCollection(Ini());
		Assert.Equal(10, alarm.HistoryCode.Count);
		Assert.Equal("X11", alarm.HistoryCode[1].FunctionCode);
		Assert.Equal("X71", alarm[1, 2].FunctionCode);
		Assert.Equal("Output current", alarm.GetItemName(2));
		Assert.Equal("A", alarm.GetUnit(2));

		// Code{n} is the display row of column n: Code0=1, Code1=2, Code2=0 show column 2 first.
		string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".ini");
		System.IO.File.Copy(Ini(), path);
		try
		{
			ALRIRIO.Class.CINIread.cIni ini = new ALRIRIO.Class.CINIread.cIni(path);
			ini.SetIniString("AlarmDisp", "Code0", "1");
			ini.SetIniString("AlarmDisp", "Code1", "2");
			ini.SetIniString("AlarmDisp", "Code2", "0");
			alarm = new AlarmMonitorDataCollection(path);
			Assert.Equal("Output current", alarm.GetItemName(0));
			Assert.Equal("A", alarm.GetUnit(0));
			Assert.Equal("Alarm code", alarm.GetItemName(1));
			Assert.Equal("X71", alarm[1, 0].FunctionCode);
		}
		finally
		{
			System.IO.File.Delete(path);
		}
	}
}
