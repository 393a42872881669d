using TraceMode = ALRIRIO.RealTimeTraceForm.TRACE_MODE;
using System;
using System.IO;
using System.Threading;
using System.Xml;
using LS_ELNEBEX_Tool;
using WaveMonitoring;
using Xunit;

// Trace library (LSELNEBEXTool): the model's trace ini, trace files written and read back, and a real-time
// run of the simulated trace engine over the simulated drive's function-code store.
[Collection("SimDrive")]
public class TraceLibTests
{
	private static string TempFile(string extension)
	{
		return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + extension);
	}

	[Fact]
	public void ModelTraceIniReadersFillTheSourceTables()
	{
		SettingInfo info = new SettingInfo();
		info.readInvInfo();
		info.readAnalogSourceInfo(TraceMode.RTM);
		info.readDigitalSourceInfo(TraceMode.RTM);
		info.readRealTimeTraceInfo(TraceMode.HIM);
		info.readTraceBackBankSetting();

		ANALOGUEINF analog = info.getAnalogSourceInfo(1, 3);
		Assert.Equal(4, analog.nNumofItem);
		Assert.Equal("Output frequency", analog.astAnalogItem[0].szName);
		Assert.Equal(info.GetAnalogAddress("M"), analog.astAnalogItem[0].byFuncCodeKind);
		Assert.Equal(1, analog.astAnalogItem[0].byFuncCodeNo);
		Assert.Equal(0xFF, info.GetAnalogAddress("?"));
		Assert.Equal(7, info.getDigitalSourceInfo(1, 3).astDigitalBlock[0].astDigitaItem[7].byBitPosi);
		Assert.Equal(500, info.getRealTimeTraceInfo(1, 3).nNumOfRealMaxData);

		// the fallback model's bank items: K75 first, names as the trace window compares them
		TRACE_BACK_BANK_INFO bank = info.getTraceBackBankSetting(1, 3);
		Assert.Equal(12, bank.items.Length);
		Assert.Equal(75, bank.items[0].funcNo);
		Assert.Equal(info.GetAnalogAddress("K"), bank.items[0].funcKind);

		// trace-back analog sources name the upper address as a number
		info.readAnalogSourceInfo(TraceMode.TBM);
		Assert.Equal(21, info.getAnalogSourceInfo(3, 3).astAnalogItem[3].byFuncCodeKind);
		Assert.Equal("", Utility.ReadStringFromIniFile(TempFile(".ini"), "A", "B"));
	}

	[Fact]
	public void RealTimeTraceFileWrittenAndReadBack()
	{
		string path = TempFile(RealTimeTraceFileParser.ExtentionRTX);
		using (RtmDoc doc = new RtmDoc(TraceMode.RTM))
		{
			RTM_WAVEINF wave = doc.getRtmWaveInfo().m_stRtmWaveInf;
			WrapTraceData data = doc.Access.Data;
			for (int i = 0; i < 10; i++)
			{
				data.set_Ch1Data(i, i * 10);
				data.set_Ch8Data(i, -i);
				data.set_ChdData(i, i & 3);
			}
			data.Count = 10;
			// D-CH2 triggers on its low level
			wave.astDigitalCh[1].bTrgFlg = 1;
			wave.astDigitalCh[1].byTrgEdge = 3;
			string[] bank = { "1", "2026/12/18", "10:30:00", "IPE", "50", "1ms", "Own", "3", "4", "5", "6" };
			int written = doc.SaveFile(path, TraceMode.RTM, 2, 10, 0, 0, bank, 0, 1 << 20, "ja", 0, "2026/12/18 10:00:00", "0001/01/01 00:00:00", "note");
			Assert.Equal(new FileInfo(path).Length, written);
			Assert.True(RealTimeTraceFileParser.EqualTraceFile(path, TraceMode.RTM));

			data.Count = 0;
			wave.astDigitalCh[1].bTrgFlg = 0;
			wave.astDigitalCh[1].byTrgEdge = 0;
			data.set_Ch1Data(0, 0);
			string[] read = doc.OpenFile(path, TraceMode.RTM);
			Assert.Equal(bank, read);
			Assert.Equal(8u, data.Count);
			Assert.Equal(20, data.get_Ch1Data(0));
			Assert.Equal(-9, data.get_Ch8Data(7));
			doc.Access.MakeVisibleWaveData();
			Assert.Equal(1, doc.Access.DigitalData.get_Ch2ViewBitData(0));
			Assert.Equal(0, doc.Access.DigitalData.get_Ch1ViewBitData(0));
			Assert.Equal("note", wave.Fileinfo);
			Assert.Equal("0001/01/01 00:00:00", wave.Triggertime);
			Assert.Equal(1, wave.astDigitalCh[1].bTrgFlg);
			Assert.Equal(3, wave.astDigitalCh[1].byTrgEdge);

			// a file of another mode is refused
			string other = CopyAs(path, RealTimeTraceFileParser.ExtentionHTX);
			Assert.Throws<InvalidDataException>(() => doc.OpenFile(other, TraceMode.HIM));
			File.Delete(other);
		}
		File.Delete(path);
	}

	// a name typed in lower case is a trace file all the same
	[Fact]
	public void TraceFileWithALowerCaseExtensionWrittenAndReadBack()
	{
		string path = TempFile(".rt1");
		using (RtmDoc doc = new RtmDoc(TraceMode.RTM))
		{
			doc.Access.Data.set_Ch1Data(0, 7);
			doc.Access.Data.Count = 1;
			string[] bank = { "1", "2026/12/18", "10:30:00", "IPE", "50", "1ms", "Own", "3", "4", "5", "6" };
			Assert.True(doc.SaveFile(path, TraceMode.RTM, 0, 1, 0, 0, bank, 0, 1 << 20, "ja", 0, "2026/12/18 10:00:00", "2026/12/18 10:00:01", "") > 0);
			doc.Access.Data.Count = 0;
			Assert.Equal(bank, doc.OpenFile(path, TraceMode.RTM));
			Assert.Equal(7, doc.Access.Data.get_Ch1Data(0));
		}
		File.Delete(path);
	}

	private static string CopyAs(string path, string extension)
	{
		string copy = Path.ChangeExtension(path, extension);
		File.Copy(path, copy, true);
		return copy;
	}

	[Fact]
	public void CsvTraceFileWrittenAndReadBack()
	{
		string path = TempFile(".CSV");
		using (RtmDoc doc = new RtmDoc(TraceMode.RTM))
		{
			RTM_WAVEINF wave = doc.getRtmWaveInfo().m_stRtmWaveInf;
			wave.nNumOfAnalogCh = 2;
			wave.nNumOfDigitalCh = 6;
			WrapTraceData data = doc.Access.Data;
			for (int i = 0; i < 5; i++)
			{
				data.set_Ch1Data(i, 100 + i);
				data.set_Ch2Data(i, -i);
				data.set_ChdData(i, 0x21);
			}
			data.Count = 5;
			// D-CH2 triggers on its falling edge
			wave.astDigitalCh[1].bTrgFlg = 1;
			wave.astDigitalCh[1].byTrgEdge = 2;
			Assert.Equal(1, doc.SaveFile(path, TraceMode.RTM, 0, 5, 0, 0, null, 0, 0, "ja", 0, "2026/12/18 10:00:00", "2026/12/18 10:00:01", "csv"));

			data.Count = 0;
			wave.astDigitalCh[1].bTrgFlg = 0;
			wave.astDigitalCh[1].byTrgEdge = 0;
			doc.OpenFile(path, TraceMode.RTM);
			doc.Access.MakeVisibleWaveData();
			Assert.Equal(5u, data.Count);
			Assert.Equal(104, data.get_Ch1Data(4));
			Assert.Equal(-3, data.get_Ch2Data(3));
			Assert.Equal(0x21, data.get_ChdData(2));
			Assert.Equal(1, doc.Access.DigitalData.get_Ch6ViewBitData(2));
			Assert.Equal(0, doc.Access.DigitalData.get_Ch2ViewBitData(2));
			Assert.Equal("2026/12/18 10:00:01", wave.Triggertime);
			Assert.Equal(1, wave.astDigitalCh[1].bTrgFlg);
			Assert.Equal(2, wave.astDigitalCh[1].byTrgEdge);
		}
		File.Delete(path);
	}

	// a list that keeps a setting of its own beside its items
	private class TitledAnalogList : CstmzRtmWaveItemList<CstmzRtmWaveAnalog>
	{
		public string Title = "";
		protected override string XmlTag { get { return "Analogs"; } }
		protected override string ChildXmlTag { get { return "Analog"; } }
		protected override void WriteXmlElement(XmlWriter xmlWriter) { xmlWriter.WriteElementString("Title", Title); }
		protected override void ReadXmlElement(XmlReader xmlReader) { if (xmlReader.Name == "Title") Title = xmlReader.ReadElementString(); }
	}

	[Fact]
	public void CustomLogicTraceItemsSortedAndReadBack()
	{
		// a step's items apart in the list: sorted by step and index, then numbered within each step
		CstmzRtmWaveInfo info = new CstmzRtmWaveInfo();
		int[][] items = { new[] { 1, 0, 10 }, new[] { 2, 0, 2 }, new[] { 1, 3, 1 } };
		foreach (int[] item in items)
		{
			CstmzRtmWaveAnalog analog = new CstmzRtmWaveAnalog();
			analog.StepNo = item[0];
			analog.Index = item[1];
			analog.SetFncCode("F" + item[2].ToString("00"));
			analog.Name = string.Join("/", item);
			info.AnalogList.Add(analog);
		}
		info.Sort();
		Assert.Equal(new[] { "1/0/10", "1/3/1", "2/0/2" }, info.AnalogList.ConvertAll(a => a.Name).ToArray());
		Assert.Equal(new[] { 0, 1, 0 }, info.AnalogList.ConvertAll(a => a.Index).ToArray());

		// the list's own setting comes back with its items
		TitledAnalogList list = new TitledAnalogList { Title = "Step 1" };
		list.Add(info.AnalogList[0]);
		StringWriter text = new StringWriter();
		using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
		{
			list.WriteXml(writer);
		}
		TitledAnalogList read = new TitledAnalogList();
		using (XmlReader reader = XmlReader.Create(new StringReader(text.ToString())))
		{
			reader.MoveToContent();
			read.ReadXml(reader);
		}
		Assert.Equal("Step 1", read.Title);
		Assert.Equal("1/0/10", Assert.Single(read).Name);
	}

	private static bool WaitFor(Func<bool> condition)
	{
		for (int i = 0; i < 3000 && !condition(); i++)
		{
			Thread.Sleep(10);
		}
		return condition();
	}

	[Fact]
	public void RealTimeRunSamplesTheRunningDriveUntilTheBufferIsFull()
	{
		// start from the model ini's channels, not from what another test kept
		File.Delete(Path.Combine(Path.GetDirectoryName(typeof(RtmDoc).Assembly.Location), "RtmWaveInfo.dat"));
		SimDrive.Reset();
		using (RtmDoc doc = new RtmDoc(TraceMode.RTM))
		{
			// as the detail settings leave it: 4 analog channels and no digital one, A-CH1 rising (1) through 1.00 Hz (raw 100)
			RTM_WAVEINF wave = doc.getRtmWaveInfo().m_stRtmWaveInf;
			short station = wave.astAnalogCh[0].nInvNo;
			wave.nSamplingTime = 1.0;
			wave.nNumOfPreTrig = 20;
			wave.nNumOfDigitalCh = 0;
			wave.astAnalogCh[0].bTrgFlg = (int)RtmWaveInfo.TRG_FLG.ON;
			wave.astAnalogCh[0].fTrgValue = 1f;
			wave.astAnalogCh[0].byTrgEdge = 1;

			// started as the trace window starts it: the simulated model (1,3) is not the refused
			// binary-trace model (1,2)
			TrgAccess access = doc.Access;
			Assert.Equal(3, doc.TraceGenerationCode);
			Assert.Equal(0, doc.ReStart(TraceMode.RTM));
			Assert.Equal(-7, access.Start(TrgAccess.StartKind.RealTimeTrace, 0));

			// waiting for the trigger: only the pre-trigger samples are kept
			Assert.True(WaitFor(() => access.Data.Count == 20));
			Assert.Equal(2, access.GetTriggerStatus() & 3);

			// FWD at 30 Hz by link, as the trial-run drive panel writes it: the output ramps through the level
			PrdAdaptor.WriteFuncCode(station, "H30", 3);
			PrdAdaptor.WriteFuncCode(station, "S05", 3000);
			PrdAdaptor.WriteFuncCode(station, "S06", 1);
			Assert.True(WaitFor(() => (access.GetTriggerStatus() & 4) != 0));
			Assert.Equal(1000u, access.Data.Count);
			Assert.InRange(access.Data.get_Ch1Data(18), 0, 99);
			Assert.InRange(access.Data.get_Ch1Data(19), 100, 3000);
			Assert.InRange(access.Data.get_Ch1Data(999), 101, 3000);
			Assert.True(access.Data.get_Ch3Data(999) > 0);
			Assert.False(access.WatchThread());

			// status word M05: running, forward, not reverse, ready
			access.UpdateDigitalData();
			access.MakeVisibleWaveData();
			Assert.Equal(1, access.DigitalData.get_Ch1ViewBitData(999));
			Assert.Equal(1, access.DigitalData.get_Ch2ViewBitData(999));
			Assert.Equal(0, access.DigitalData.get_Ch3ViewBitData(999));
			Assert.Equal(1, access.DigitalData.get_Ch8ViewBitData(0));
			SimDrive.Reset();
		}
	}
	[Fact]
	public void HistoricalReloadReadsTheHistoryAgain()
	{
		using (RtmDoc doc = new RtmDoc(TraceMode.HIM))
		{
			Assert.Equal(0, doc.ReHistricalCommand(TraceMode.HIM));
			Assert.Equal(0, doc.ReStart(TraceMode.HIM));
			// the reload ends by itself with the history read, as the window waits for; no real-time run
			Assert.True(WaitFor(() => doc.GetTraceStatus() == RtmDoc.TraceBackStatus.update));
			Assert.True(doc.Access.Data.Count > 0);
		}
	}

	[Fact]
	public void TraceBackBankReadAndKeptBankTraced()
	{
		using (RtmDoc doc = new RtmDoc(TraceMode.TBM))
		{
			Assert.Equal(0, doc.ReadTraceBackBankInfo(1, TraceMode.TBM));
			string[] bank = doc.GetTraceBackBankData("ja");
			Assert.Equal(new[] { "データ有", "2026/12/18", "10:30:00", "IPE" }, new[] { bank[0], bank[1], bank[2], bank[3] });

			RTM_WAVEINF wave = doc.getRtmWaveInfo().m_stRtmWaveInf;
			short station = wave.astAnalogCh[0].nInvNo;
			TrgAccess access = doc.Access;
			Assert.True(access.SetWaveData(wave, TraceMode.TBM));
			Assert.Equal(0, access.Start(TrgAccess.StartKind.TraceBack, 1));
			Assert.Equal(RtmDoc.TraceBackStatus.update, doc.GetTraceStatus());
			Assert.Equal(500u, access.Data.Count);
			int kept = access.Data.get_Ch1Data(499);

			// the bank keeps its samples; the drive's later values do not change it
			SimDrive.Write(station, "M01", (ushort)(kept + 1));
			access.Stop(2);
			Assert.Equal(0, access.Start(TrgAccess.StartKind.TraceBack, 1));
			Assert.Equal(kept, access.Data.get_Ch1Data(499));
			SimDrive.Reset();
		}
	}

	[Fact]
	public void EnglishBankListHasTheElevenItemsATraceBackFileKeeps()
	{
		// the model ini's bank section follows the language the program started in ("us" is English)
		object setting = typeof(TrgAccess).Assembly.GetType("ALRIRIO.FormSource.MainForm.SettingFile.MainSetting").GetProperty("Default").GetValue(null);
		System.Reflection.PropertyInfo language = setting.GetType().GetProperty("Language");
		object kept = language.GetValue(setting);
		language.SetValue(setting, "us");
		try
		{
			using (RtmDoc doc = new RtmDoc(TraceMode.TBM))
			{
				Assert.Equal(11, doc.GetTraceBackBankSetting("us").Length);
				Assert.Equal(0, doc.ReadTraceBackBankInfo(1, TraceMode.TBM));
				string[] bank = doc.GetTraceBackBankData("us");
				Assert.Equal(new[] { "Data existence", "2026/12/18", "10:30:00", "IPE" }, new[] { bank[0], bank[1], bank[2], bank[3] });
			}
		}
		finally
		{
			language.SetValue(setting, kept);
		}
	}
}
