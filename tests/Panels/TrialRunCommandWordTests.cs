using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ALRIRIO;
using Xunit;

public class TrialRunCommandWordTests
{
	// The simulated model's trial-run ini, shipped beside the exe.
	private static TrialRunDriveItems ReadItems()
	{
		string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TrialRun_SimModel.ini");
		Type iniType = typeof(TrialRunDriveItems).Assembly.GetType("ALRIRIO.TrialRunInifile");
		object ini = Activator.CreateInstance(iniType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { path }, null);
		TrialRunDriveItems items = new TrialRunDriveItems();
		typeof(TrialRunDriveItems).GetMethod("readFromFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(items, new object[] { ini });
		return items;
	}

	private static TrialRunDriveCheckBox Box(string name, TrialRunDriveItems items)
	{
		TrialRunDriveCheckBox box = new TrialRunDriveCheckBox();
		box.InstructionName = name;
		box.setInstructionMaskInfo(items);
		box.Enabled = true;
		return box;
	}

	// FWD, REV and STOP are paired as on the drive panel: a checked box sets its bit and its
	// partners' bits are cleared; STOP clears both run bits; other bits stay.
	[Fact]
	public void RunBitsAreMaskedWithTheirPartners()
	{
		TrialRunDriveItems items = ReadItems();
		TrialRunDriveCheckBox fwd = Box("FWD", items);
		TrialRunDriveCheckBox rev = Box("REV", items);
		TrialRunDriveCheckBox stp = Box("STOP", items);
		fwd.setPairControl(new TrialRunDriveCheckBox[] { rev });
		rev.setPairControl(new TrialRunDriveCheckBox[] { fwd });
		stp.setPairControl(new TrialRunDriveCheckBox[] { fwd, rev });

		ushort word = 0x0006;
		fwd.Checked = true;
		fwd.maskInstructionValue(ref word);
		Assert.Equal(0x0005, word);

		rev.Checked = true;
		Assert.False(fwd.Checked);
		rev.maskInstructionValue(ref word);
		Assert.Equal(0x0006, word);

		stp.Checked = true;
		stp.maskInstructionValue(ref word);
		Assert.Equal(0x0004, word);
	}

	// A terminal box sets or clears only its own bit, and a disabled box leaves the word alone.
	[Fact]
	public void TerminalBitFollowsItsBoxUnlessDisabled()
	{
		TrialRunDriveItems items = ReadItems();
		TrialRunDriveCheckBox xf = Box("XF", items);
		ushort word = 0x0001;
		xf.Checked = true;
		xf.maskInstructionValue(ref word);
		Assert.Equal(0x2001, word);
		xf.Checked = false;
		xf.maskInstructionValue(ref word);
		Assert.Equal(0x0001, word);
		xf.Checked = true;
		xf.Enabled = false;
		xf.maskInstructionValue(ref word);
		Assert.Equal(0x0001, word);
	}

	// An item the model's ini does not define stays disabled.
	[Fact]
	public void UndefinedItemIsNotUsed()
	{
		TrialRunDriveCheckBox box = Box("X10", ReadItems());
		Assert.True(box.IsNotUse);
		Assert.False(box.Enabled);
	}

	// The monitored word is split into one state per item.
	[Fact]
	public void MonitorWordGivesEachItemsState()
	{
		Dictionary<string, bool> state = ReadItems().parseMonitorValue(0x4009);
		Assert.True(state["FWD"]);
		Assert.False(state["REV"]);
		Assert.True(state["X2"]);
		Assert.True(state["XR"]);
		Assert.False(state["STOP"]);
		Assert.Equal(15, state.Count);
	}
}
