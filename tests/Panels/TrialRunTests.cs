using System;
using System.Reflection;
using ALRIRIO;
using Xunit;

public class TrialRunTests
{
	private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

	// The simulated model's trial-run ini as readFromKisyuFile loads it; its model check reads
	// XLoader.ini beside the entry assembly, which the test host does not have.
	private static TrialRunInfo Loaded()
	{
		TrialRunInfo info = new TrialRunInfo();
		typeof(TrialRunInfo).GetField("m_nKisyu", Any).SetValue(info, 1);
		typeof(TrialRunInfo).GetField("m_strFilePath", Any).SetValue(info, PrdAdaptor.GetFileNameByKisyuCode(1));
		typeof(TrialRunInfo).GetMethod("readFromFile", Any).Invoke(info, null);
		Assert.True(info.IsReaded);
		return info;
	}

	// The frequency goes to the drive as raw steps of the model's format (0.01 Hz) and comes back
	// as a value with its step and decimals; the maximum uses its own format (0.1 Hz).
	[Fact]
	public void FrequencyConvertsBetweenValueAndRaw()
	{
		SimDrive.Reset();
		TrialRunInfo info = Loaded();
		Assert.True(TrialRunInverterAcs.writeFrequencyInstruction(1, info, 12.34));
		Assert.Equal(1234, SimDrive.Read(1, "S05"));
		TrialRunMonitorData data = new TrialRunMonitorData();
		Assert.True(TrialRunInverterAcs.readFrequencyInstruction(1, info, data));
		Assert.Equal(12.34, data.Frequency_Value, 6);
		Assert.Equal(0.01, data.Frequency_Step, 6);
		Assert.Equal(2, data.Frequency_DecimalPlaces);
		Assert.True(TrialRunInverterAcs.readFrequencyInstructionMaxFunc(1, info, data));
		Assert.Equal(60.0, data.Frequency_MaxValue, 6);
		SimDrive.Reset();
	}

	// A monitor scan reads the drive's state: run command by link (H30) enables the run
	// buttons, and the run command word shows REV running.
	[Fact]
	public void MonitorScanShowsTheDrivesState()
	{
		SimDrive.Reset();
		SimDrive.Write(1, "H30", 2);
		SimDrive.Write(1, "S06", 0x0002);
		TrialRunMonitorWorker worker = new TrialRunMonitorWorker();
		worker.TargetKyoku = 1;
		System.ComponentModel.DoWorkEventArgs e = new System.ComponentModel.DoWorkEventArgs(Loaded());
		typeof(TrialRunMonitorWorker).GetMethod("OnDoWork", Any).Invoke(worker, new object[] { e });
		TrialRunMonitorData data = (TrialRunMonitorData)e.Result;
		Assert.True(data.IsOkDriveOpe);
		Assert.False(data.IsOkFrequencyInst);
		Assert.Equal(2, data.InstructionSwitch);
		Assert.True(data.Drive["REV"]);
		Assert.False(data.Drive["FWD"]);
		Assert.Equal(60.0, data.Frequency_MaxValue, 6);
		SimDrive.Reset();
	}
}
