using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ALRIRIO;
using ALRIRIO.FormSource.DriveMonitor;
using Xunit;

// The simulated drive follows the trial run's commands as a drive does (stubs/SimDrive/SimDriveDynamics.cs).
// The writes are those of TrialRunInverterAcs (out of the build until the trial run is in): H30, S05, S06, S14.
[Collection("SimDrive")]
public class DynamicsTests
{
	// FWD/REV/STOP boxes of the simulated model's trial-run ini, paired as on the drive panel.
	private static TrialRunDriveCheckBox[] Boxes()
	{
		string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrialRun_SimModel.ini");
		Type iniType = typeof(TrialRunDriveItems).Assembly.GetType("ALRIRIO.TrialRunInifile");
		object ini = Activator.CreateInstance(iniType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { path }, null);
		TrialRunDriveItems items = new TrialRunDriveItems();
		typeof(TrialRunDriveItems).GetMethod("readFromFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(items, new object[] { ini });
		TrialRunDriveCheckBox[] boxes = new TrialRunDriveCheckBox[3];
		string[] names = { "FWD", "REV", "STOP" };
		for (int i = 0; i < 3; i++)
		{
			boxes[i] = new TrialRunDriveCheckBox();
			boxes[i].InstructionName = names[i];
			boxes[i].setInstructionMaskInfo(items);
			boxes[i].Enabled = true;
		}
		boxes[0].setPairControl(new TrialRunDriveCheckBox[] { boxes[1] });
		boxes[1].setPairControl(new TrialRunDriveCheckBox[] { boxes[0] });
		return boxes;
	}

	// A click on a box: read the command word, mask it, write it back (TrialRunMainControl.writeDriveData).
	private static void Click(TrialRunDriveCheckBox box)
	{
		box.Checked = true;
		ushort word = PrdAdaptor.ReadFuncCode(1, "S06");
		box.maskInstructionValue(ref word);
		PrdAdaptor.WriteFuncCode(1, "S06", word);
	}

	private static short Hz()
	{
		return (short)PrdAdaptor.ReadFuncCode(1, "M09");
	}

	// Link command source, 30 Hz and FWD: the output frequency ramps at F03/F07, arrives, REV turns
	// it through 0 and STOP brings it down.
	[Fact]
	public void TrialRunCommandsRampTheOutputFrequency()
	{
		SimDrive.Reset();
		try
		{
			TrialRunDriveCheckBox[] boxes = Boxes();
			PrdAdaptor.WriteFuncCode(1, "H30", 3);
			PrdAdaptor.WriteFuncCode(1, "S05", PrdAdaptor.ReadZokusei(1, 5, 0, 30.0, 0, 0, 0, 0, 0).wTransferData);
			Click(boxes[0]);

			// 6.00 s from 0 to 60 Hz: still accelerating forward
			Assert.InRange(Hz(), 0, 2999);
			Assert.Equal(0x0005, PrdAdaptor.ReadFuncCode(1, "M14") & 0x001F);
			PrdAdaptor.WriteFuncCode(1, "F07", 10);
			PrdAdaptor.WriteFuncCode(1, "F08", 10);
			Thread.Sleep(300);
			Assert.Equal(3000, Hz());
			Assert.Equal(0x0011, PrdAdaptor.ReadFuncCode(1, "M14") & 0x001F);
			Assert.Equal(500, PrdAdaptor.ReadFuncCode(1, "M52"));
			Assert.Equal(1, PrdAdaptor.ReadFuncCode(1, "M15") & 0x0001);

			Click(boxes[1]);
			Thread.Sleep(300);
			Assert.Equal(-3000, Hz());
			Click(boxes[2]);
			Thread.Sleep(300);
			Assert.Equal(0, Hz());
			Assert.Equal(0, PrdAdaptor.ReadFuncCode(1, "M14") & 0x0003);
		}
		finally
		{
			SimDrive.Reset();
		}
	}

	// Without the link's run command the drive stays stopped; an alarm enters the history, coasts
	// the output to 0 and keeps it there until the alarm reset clears it.
	[Fact]
	public void RunNeedsTheLinkAndNoAlarm()
	{
		SimDrive.Reset();
		try
		{
			PrdAdaptor.WriteFuncCode(1, "F07", 0);
			PrdAdaptor.WriteFuncCode(1, "S05", 2000);
			PrdAdaptor.WriteFuncCode(1, "S06", 1);
			Assert.Equal(0, Hz());

			PrdAdaptor.WriteFuncCode(1, "H30", 3);
			Assert.Equal(2000, Hz());
			ushort last = PrdAdaptor.ReadFuncCode(1, "X10");
			PrdAdaptor.WriteFuncCode(1, "X00", 5);
			Assert.Equal(0, Hz());
			Assert.Equal(new ushort[] { 5, last, 2000 }, PrdAdaptor.ReadMonitorFuncCode(1, 3, new[] { "X10", "X11", "X60" }).Select(ushort.Parse));
			Assert.Equal(0x0010, PrdAdaptor.ReadFuncCode(1, "M15") & 0x0011);
			PrdAdaptor.WriteFuncCode(1, "S14", 1);
			Assert.Equal(0, PrdAdaptor.ReadFuncCode(1, "X00"));
			Assert.Equal(2000, Hz());
		}
		finally
		{
			SimDrive.Reset();
		}
	}

	// Drive monitor > Alarm > Clear alarm history writes its ini's AlarmInit code and value as the
	// monitor does (DriveMonitorForm.WriteInverterData); every history code the Alarm tab reads is 0.
	[Fact]
	public void ClearAlarmHistoryEmptiesTheHistory()
	{
		SimDrive.Reset();
		try
		{
			AlarmMonitorDataCollection alarm = new AlarmMonitorDataCollection(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DriveMonitor.ini"));
			string[] codes = alarm.DataList.SelectMany(entry => entry.Select(item => item.FunctionCode)).ToArray();
			Assert.Contains(PrdAdaptor.ReadMonitorFuncCode(1, (short)codes.Length, codes), v => v != "0");
			PrdAdaptor.WriteFuncCode(PrdAdaptor.ReadKyoku(), alarm.InitializeFunctionCode, alarm.InitializeValue);
			Assert.All(PrdAdaptor.ReadMonitorFuncCode(1, (short)codes.Length, codes), v => Assert.Equal("0", v));
		}
		finally
		{
			SimDrive.Reset();
		}
	}
}
