using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALRIRIO;
using Xunit;

// Trace window: a trace file opened and saved again; the graph picture that Save as JPG/BMP, Copy and
// Print take from GraphAdaptor.
[Collection("SimDrive")]
public class TraceWindowTests
{
	private static byte[] OpenAndSave(string path)
	{
		// the bank list's labels follow the saved language, which other runs may have changed
		object setting = typeof(RealTimeTraceForm).Assembly.GetType("ALRIRIO.FormSource.MainForm.SettingFile.MainSetting").GetProperty("Default").GetValue(null);
		setting.GetType().GetProperty("Language").SetValue(setting, "ja");
		// a warning box would wait for a click: close it and fail
		string warned = null;
		using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
		{
			closer.Tick += delegate
			{
				foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms)
				{
					if (box.GetType().Name.Contains("MessageBox"))
					{
						warned = box.Text;
						box.Close();
						break;
					}
				}
			};
			closer.Start();
			using (RealTimeTraceForm form = new RealTimeTraceForm(RealTimeTraceForm.TRACE_MODE.RTM))
			{
				form.Show();
				Assert.True(form.TraceOpenFile(path));
				Assert.Equal(Path.GetFileName(path), form.Text);
				Assert.Equal(System.Windows.Forms.DialogResult.OK, form.TraceSaveOverWrite());
				Assert.Null(warned);
				return File.ReadAllBytes(path);
			}
		}
	}

	[Fact]
	public void TraceFileOpenedAndSavedAgainKeepsItsData()
	{
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".RT1");
		using (RtmDoc doc = new RtmDoc(RealTimeTraceForm.TRACE_MODE.RTM))
		{
			WrapTraceData data = doc.Access.Data;
			for (int i = 0; i < 300; i++)
			{
				data.set_Ch1Data(i, i * 10);
				data.set_ChdData(i, (i / 40) & 3);
			}
			data.Count = 300;
			string[] bank = { "1", "2026/12/18", "10:30:00", "IPE", "50", "1ms", "Own", "3", "4", "5", "6" };
			Assert.True(doc.SaveFile(path, RealTimeTraceForm.TRACE_MODE.RTM, 0, 300, 0, 0, bank, 0, 1 << 20, "ja", 0, "2026/12/18 10:00:00", "2026/12/18 10:00:01", "note") > 0);
		}
		try
		{
			byte[] first = OpenAndSave(path);
			byte[] second = OpenAndSave(path);
			Assert.Equal(first, second);
			using (RtmDoc doc = new RtmDoc(RealTimeTraceForm.TRACE_MODE.RTM))
			{
				doc.OpenFile(path, RealTimeTraceForm.TRACE_MODE.RTM);
				Assert.Equal(300u, doc.Access.Data.Count);
				// the samples the window held when it saved are the file's own
				Assert.Equal(2990, doc.Access.Data.get_Ch1Data(299));
				Assert.Equal(3, doc.Access.Data.get_ChdData(299));
			}
		}
		finally
		{
			File.Delete(path);
		}
	}

	// Trace details: OK keeps the stored save-size choice (off) and the file name typed without extension
	[Fact]
	public void TraceDetailsKeepTheSaveSizeChoiceAndTheTypedFileName()
	{
		using (RtmDoc doc = new RtmDoc(RealTimeTraceForm.TRACE_MODE.RTM))
		{
			RtmWaveInfo rtm = doc.getRtmWaveInfo();
			rtm.getAutoTraceInf().bSaveSize = 0;
			bool shown = true;
			using (PriroLin.Dialog_WaveDetailsSetting dialog = new PriroLin.Dialog_WaveDetailsSetting(rtm, doc.getSettingInfo(), false, RealTimeTraceForm.TRACE_MODE.RTM, false, ref shown))
			{
				Assert.True(shown);
				dialog.Controls.Find("textBox_fileName", true)[0].Text = "/tmp/run1";
				dialog.SaveRtmInfo();
			}
			Assert.Equal(0, rtm.getAutoTraceInf().bSaveSize);
			Assert.Equal("/tmp/run1.RT1", rtm.getAutoTraceInf().szSaveFile);
		}
	}

	// No trigger: the 1000-sample buffer is full after about a second at 1 ms; the window goes on
	// drawing the newest samples, its time axis past the second buffer.
	[Fact]
	public void RealTimeTracePastAFullBufferKeepsDrawing()
	{
		File.Delete(Path.Combine(Path.GetDirectoryName(typeof(RtmDoc).Assembly.Location), "RtmWaveInfo.dat"));
		// the main window's start-up warnings (files beside the test host) are closed
		Timer closer = new Timer { Interval = 300 };
		closer.Tick += (o, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
		closer.Start();
		MainForm main = new MainForm();
		try
		{
			main.Show();
			Assert.True(main.RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.RTM));
			RealTimeTraceForm form = main.MdiChildren.OfType<RealTimeTraceForm>().Single();
			RTM_WAVEINF wave = ((RtmWaveInfo)typeof(RealTimeTraceForm).GetField("rtm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).m_stRtmWaveInf;
			// 1 ms under the 50 ms index, which the model's setting index (RS485) lets stand
			wave.nSamplingIndex = 9;
			wave.nSamplingTime = 1.0;
			Button startStop = (Button)form.Controls.Find("button_Start_Stop", true)[0];
			Control label = form.Controls.Find("label_TraceTime", true)[0];
			startStop.PerformClick();
			for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end && !label.Text.StartsWith("1998ms"); )
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			startStop.PerformClick();
			Assert.StartsWith("1998ms", label.Text);
		}
		finally
		{
			main.Close();
			closer.Dispose();
		}
	}

	[Fact]
	public void GraphPictureShowsTheTraceData()
	{
		using (RtmDoc doc = new RtmDoc(RealTimeTraceForm.TRACE_MODE.RTM))
		using (AxGRPVGLDRLib.AxGrpVGLdr graph = new AxGRPVGLDRLib.AxGrpVGLdr())
		{
			graph.Size = new Size(400, 300);
			WrapTraceData data = doc.Access.Data;
			for (int i = 0; i < 200; i++)
			{
				data.set_Ch1Data(i, 5000);
			}
			data.Count = 200;
			doc.Access.UpdateDigitalData();
			doc.Access.MakeVisibleWaveData();

			GraphAdaptor adaptor = new GraphAdaptor(graph, doc.getRtmWaveInfo(), RealTimeTraceForm.TRACE_MODE.RTM);
			adaptor.Set();
			adaptor.SetDataReference(doc.Access);
			graph.AchY1Show = true;
			graph.AchY1ScaleValue = 100f;
			graph.AchY1LnCl = Color.Red;

			using (Bitmap picture = (Bitmap)adaptor.GetGraphImage())
			{
				Assert.Equal(graph.Size, picture.Size);
				// 5000 raw is 50 after the conversion formula (/100): at 100 a division, 25 px above channel 1's zero line (row 80)
				Color pixel = picture.GetPixel(200, 55);
				Assert.Equal(Color.Red.ToArgb(), pixel.ToArgb());
			}
		}
	}

	// Analog channels 5 to 8 and digital channels 9 to 16 flagged for display are shown too.
	[Fact]
	public void UpperChannelsFlaggedForDisplayAreShown()
	{
		using (RtmDoc doc = new RtmDoc(RealTimeTraceForm.TRACE_MODE.RTM))
		using (AxGRPVGLDRLib.AxGrpVGLdr graph = new AxGRPVGLDRLib.AxGrpVGLdr())
		{
			RTM_WAVEINF wave = doc.getRtmWaveInfo().m_stRtmWaveInf;
			wave.astAnalogCh[4].bDispFlg = 1;
			wave.astDigitalCh[8].bDispFlg = 1;
			new GraphAdaptor(graph, doc.getRtmWaveInfo(), RealTimeTraceForm.TRACE_MODE.RTM).Set();
			Assert.True(graph.AchY5Show && graph.DchY9Show);
		}
	}
}
