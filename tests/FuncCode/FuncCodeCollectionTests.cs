using System.Collections;
using System.IO;
using ALRIRIO.FormSource.ConnectionForm;
using Xunit;

[Collection("SimDrive")]
public class FuncCodeCollectionTests
{
	private static WrapFuncCodeCollection NewSet()
	{
		SimDrive.Reset();
		WrapCSharpAPI.CommDelayMs = 0;
		WrapFuncCodeCollection c = new WrapFuncCodeCollection();
		Assert.Equal(0, c.init(FuncCodeDefineTable.SIM_DEFINE_FILE, 0, 0, 0, 0));
		return c;
	}

	[Fact]
	public void FileRoundTripKeepsValuesCommentAndGroups()
	{
		WrapFuncCodeCollection c = NewSet();
		c.getFuncCode("F07").setValue(12.5);
		c.getFuncCode("F07").setUserDefineBitArray(0x04);
		Assert.True(c.setComment("line1\nline2"));
		Assert.False(c.setComment(new string('x', 2000)));
		c.setUserDefineNames("A,B,C,D,E");
		string fn1 = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".FN1");
		Assert.Equal(0, c.writeToFile(fn1));

		WrapFuncCodeCollection r = new WrapFuncCodeCollection();
		Assert.Equal(0, r.readFromFile(fn1, 0));
		Assert.Equal(12.5, r.getFuncCode("F07").getValue());
		Assert.Equal(0x04, r.getFuncCode("F07").getUserDefineBitArray());
		Assert.Equal("line1\nline2", r.getComment());
		Assert.Equal("A,B,C,D,E", r.getUserDefineNames());
		Assert.Equal(FuncCodeDefineTable.SIM_DEFINE_FILE, r.getFilePath());

		string csv = Path.ChangeExtension(fn1, ".csv");
		Assert.Equal(0, c.writeToFile(csv));
		Assert.Equal(0, c.compareToFile(csv, 0));
		Assert.Equal(0, c.getFuncCode("F07").getComparisonFlg());

		File.WriteAllText(fn1, "not a function-code file");
		Assert.Equal(1, r.readFromFile(fn1, 0));
		Assert.Equal(3, r.readFromFile(fn1 + ".none", 0));
		File.Delete(fn1);
		File.Delete(csv);
	}

	[Fact]
	public void WriteSelectionFollowsTheMode()
	{
		WrapFuncCodeCollection c = NewSet();
		c.getFuncCode("F07").setValue(10);           // changed
		c.getFuncCode("F07").setChangeFlg(1);
		c.getFuncCode("F08").setValue(20);           // differs from factory, not marked changed
		c.getFuncCode("C05").setUserDefineBitArray(0x02);
		c.getFuncCode("C05").setValue(5);

		Assert.Equal(0, c.writeToInverter(null, 0, 0, 0, 0));   // changed codes only
		Assert.Equal(1000, SimDrive.Read(1, "F07"));
		Assert.Equal(600, SimDrive.Read(1, "F08"));
		Assert.Equal(0, c.getFuncCode("F07").getChangeFlg());

		Assert.Equal(0, c.writeToInverter(null, 0, 0, 3, 0x02)); // user group 2
		Assert.Equal(500, SimDrive.Read(1, "C05"));
		Assert.Equal(600, SimDrive.Read(1, "F08"));

		Assert.Equal(0, c.writeToInverter(null, 0, 0, 2, 0));    // differs from factory
		Assert.Equal(2000, SimDrive.Read(1, "F08"));
	}

	[Fact]
	public void WriteRefusalsSetTheErrorCodes()
	{
		WrapFuncCodeCollection c = NewSet();
		c.getFuncCode("F03").setValue(900);          // above its range
		c.getFuncCode("SF01").setValue(1);           // safety code while locked
		Assert.Equal(32, c.writeToInverter(null, 0, 0, 1, 0));
		Assert.Equal(WrapCSharpAPI.ERR_RANGE_OVER, c.getFuncCode("F03").getErrorCode());
		Assert.Equal(WrapCSharpAPI.ERR_PASSWORD_PROTECT, c.getFuncCode("SF01").getErrorCode());
		Assert.Equal(600, SimDrive.Read(1, "F03"));
		Assert.False(c.authenticateFuncSafePassword("00000000"));
	}

	[Fact]
	public void CancelStopsAWriteWithTheUserCancelCode()
	{
		WrapFuncCodeCollection c = NewSet();
		WrapCSharpAPI.CommDelayMs = 20;
		int result = -1;
		System.Threading.Thread writer = new System.Threading.Thread(() => result = c.writeToInverter(null, 0, 0, 1, 0));
		writer.Start();
		while (c.getSizeEndCommData() < 3) System.Threading.Thread.Sleep(5);
		c.setUserCancelFlg(WrapCSharpAPI.SRV_PRD_RET_ERR_USER_CANCEL);
		writer.Join();
		WrapCSharpAPI.CommDelayMs = 0;
		Assert.Equal(WrapCSharpAPI.ERR_USER_CANCEL, result);
		Assert.True(c.getSizeEndCommData() < c.getSizeAllCommData());
	}

	[Fact]
	public void CompareAndReadAgainstTheDrive()
	{
		WrapFuncCodeCollection c = NewSet();
		SimDrive.Write(1, "F07", 1234);
		Assert.Equal(0, c.compareToInverter(0, 0, 0));
		Assert.Equal(1, c.getFuncCode("F07").getComparisonFlg());
		Assert.Equal(12.34, c.getFuncCode("F07").getComparisonValue());
		Assert.Equal(0, c.getFuncCode("F08").getComparisonFlg());

		Assert.Equal(0, c.readFromInverter(null, 0, 0));
		Assert.Equal(12.34, c.getFuncCode("F07").getValue());
		Assert.True(c.IsSameModelAsInverter());

		c.setUserCancelFlg(WrapCSharpAPI.SRV_PRD_RET_ERR_USER_CANCEL);
		Assert.Equal(0, c.readFromInverter(null, 0, 0));          // a new transfer clears the flag
	}

	[Fact]
	public void SecondStationIsWrittenReadAndComparedApart()
	{
		ConnectionApi api = new ConnectionApi();
		ConnectViewDataTable table = api.getData();
		table.dataLines[1].bCheck = true;
		table.dataLines[1].nID = 2;
		table.dataLines[1].szName = "INV2";
		api.setData(table);
		try
		{
			WrapFuncCodeCollection c = NewSet();
			c.getFuncCode("F07").setValue(12.34);
			c.getFuncCode("F07").setChangeFlg(1);
			Assert.Equal(0, c.writeToInverter(null, 0, 1, 0, 0));   // drive list index 1: station 2
			Assert.Equal(1234, SimDrive.Read(2, "F07"));
			Assert.Equal(600, SimDrive.Read(1, "F07"));
			Assert.Equal(0, c.compareToInverter(0, 0, 0));
			Assert.Equal(1, c.getFuncCode("F07").getComparisonFlg());
			Assert.Equal(0, c.readFromInverter(null, 0, 1));
			Assert.Equal(12.34, c.getFuncCode("F07").getValue());
			Assert.Equal(0, c.getFuncCode("U56").getErrorCode());   // every code of the table answers
		}
		finally
		{
			table.dataLines[1].bCheck = false;
			table.dataLines[1].nID = 0;
			api.setData(table);
		}
	}
}

[Collection("SimDrive")]
public class FuncCodeInitTests
{
	[Fact]
	public void InitialiseDriveFromTheInitListAndKeepValuesOnDefinitionChange()
	{
		SimDrive.Reset();
		WrapCSharpAPI.CommDelayMs = 0;
		WrapFuncCodeCollection c = new WrapFuncCodeCollection();
		c.init(FuncCodeDefineTable.SIM_DEFINE_FILE, 0, 0, 0, 0);
		SimDrive.Write(1, "F07", 1234);
		SimDrive.Write(1, "P03", 500);

		Assert.Equal(0, c.FuncSafeInit(1, 0, 0, 0, "H03=2 Motor constants"));   // motor codes only
		Assert.Equal(1234, SimDrive.Read(1, "F07"));
		Assert.Equal(320, SimDrive.Read(1, "P03"));
		Assert.Equal(0, c.FuncSafeInit(0, 0, 0, 0, "H03=1 Factory values"));
		Assert.Equal(600, SimDrive.Read(1, "F07"));
		Assert.Equal(6.0, c.getFuncCode("F07").getValue());
		Assert.Equal(-1, c.FuncSafeInit(0, 0, 0, 0, "SF03=1 Safety codes"));
		Assert.Equal(WrapCSharpAPI.ERR_PASSWORD_LOCKED, c.FuncSafeInit(0, 0, 0, 0, "n215=1 Safety codes"));

		c.getFuncCode("F08").setValue(20);
		Assert.Equal(0, c.changeDefineFile(FuncCodeDefineTable.SIM_DEFINE_FILE, 0, 1, 1, 2));   // Domestic, 400 V, 1.5 kW
		Assert.Equal(20, c.getFuncCode("F08").getValue());
		Assert.Equal(1, c.getRegion());
		Assert.Equal(4, c.getVoltage());
		Assert.Equal(2, c.getCapacity());
	}
}
