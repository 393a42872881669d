using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ALRIRIO;
using Xunit;

[Collection("SimDrive")]
public class MainFormTests : IDisposable
{
	private readonly Timer closer = new Timer();
	private MainForm form;

	public MainFormTests()
	{
		// Message boxes and dialogs a job raises are answered by closing them.
		closer.Interval = 300;
		closer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
			{
				f.BeginInvoke((Action)f.Close);
			}
		};
		closer.Start();
	}

	public void Dispose()
	{
		if (form != null && !form.IsDisposed)
		{
			form.Close();
		}
		closer.Dispose();
		// the settings go back to their defaults so that no other test depends on this one
		foreach (string cls in new[] { "MainSetting", "WindowSize" })
		{
			Type t = typeof(MainForm).Assembly.GetType("ALRIRIO.FormSource.MainForm.SettingFile." + cls);
			((System.Configuration.ApplicationSettingsBase)t.GetProperty("Default").GetValue(null)).Reset();
		}
	}

	/// <summary>The start as Program.Main builds it.</summary>
	private static MainForm Start()
	{
		AlmeTo.Dialog_Opening.SetTopMost(true);
		new AlmeTo.Dialog_Opening().Show();
		MainForm f = new MainForm();
		f.Show();
		Application.DoEvents();
		return f;
	}

	private static object Setting(string cls, string name)
	{
		Type t = typeof(MainForm).Assembly.GetType(cls);
		return t.GetProperty(name).GetValue(t.GetProperty("Default").GetValue(null));
	}

	private static string Recent(int n)
	{
		return (string)Setting("ALRIRIO.FormSource.MainForm.SettingFile.MainSetting", "LatestFile_" + n);
	}

	private ToolStripMenuItem FileItem(string name)
	{
		return (ToolStripMenuItem)((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[name];
	}

	private bool FileOpen(string path)
	{
		return (bool)typeof(MainForm).GetMethod("FileOpen", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { path });
	}

	private static string FunctionCodeFile()
	{
		SimDrive.Reset();
		WrapFuncCodeCollection c = new WrapFuncCodeCollection();
		Assert.Equal(0, c.init(FuncCodeDefineTable.SIM_DEFINE_FILE, 0, 0, 0, 0));
		string fn1 = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".FN1");
		Assert.Equal(0, c.writeToFile(fn1));
		return fn1;
	}

	// Job 1: splash, main window with menus, toolbar, status bar and the easy menu; closing saves
	// the window settings and the dock layout, and the next start uses them.
	[Fact]
	public void StartShowsTheMainWindowAndClosingSavesItsSettings()
	{
		form = Start();
		Assert.Equal(new[] { "&File", "&Menu", "&Setup", "&Edit", "&View", "&Window", "&Help" },
			form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
		ToolStrip toolbar = form.Controls.OfType<ToolStrip>().Single(c => c.Name == "ToolStrip");
		Assert.True(toolbar.Visible && toolbar.Items.Count > 20);
		Assert.True(form.Controls.OfType<StatusStrip>().Single().Height > 10);
		Assert.Contains(form.MdiChildren, c => c is EasyMenuForm);

		form.Size = new Size(900, 700);
		// a recent-file slot still at its default, as on a first start
		var main = (System.Configuration.ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ALRIRIO.FormSource.MainForm.SettingFile.MainSetting").GetProperty("Default").GetValue(null);
		System.Configuration.SettingsProperty slot = main.PropertyValues["LatestFile_1"].Property;
		main.PropertyValues.Remove("LatestFile_1");
		main.PropertyValues.Add(new System.Configuration.SettingsPropertyValue(slot));
		File.Delete(CustomizableLogicToolBox.LayoutFilePath);
		form.Close();
		Assert.True(form.IsDisposed);
		Assert.Equal(new Size(900, 700), Setting("ALRIRIO.FormSource.MainForm.SettingFile.WindowSize", "MainForm_size"));
		Assert.True(File.Exists(CustomizableLogicToolBox.LayoutFilePath));
		main.Reload();
		Assert.Equal("NoFile", Recent(1));

		form = Start();
		Assert.Equal(new Size(900, 700), form.Size);
	}

	// Jobs 3 and 4: File > Open picks the screen by the extension; opened files join the recent
	// list, open again from it, and a file that is gone is dropped from it.
	[Fact]
	public void FilesOpenByTypeAndTheRecentListFollows()
	{
		form = Start();
		string fn1 = FunctionCodeFile();
		Assert.True(FileOpen(fn1));
		Assert.Contains(form.MdiChildren, c => c is FuncCodeForm);
		Assert.False(FileOpen(Path.ChangeExtension(fn1, ".txt")));
		Assert.False(FileOpen(Path.ChangeExtension(fn1, ".none.fn1")));

		string gone = Path.ChangeExtension(fn1, ".gone.fn1");
		form.LatestFileSet(fn1);
		form.LatestFileSet(gone);
		form.LatestFileSet(fn1);
		Assert.Equal(gone, Recent(1));
		Assert.Equal(fn1, Recent(2));
		Assert.True(FileItem("LatestFile1_toolStripMenuItem").Available);
		Assert.EndsWith(Path.GetFileName(gone), FileItem("LatestFile1_toolStripMenuItem").Text);

		FileItem("LatestFile2_toolStripMenuItem").PerformClick();
		Assert.Equal(fn1, Recent(1));
		Assert.Equal(gone, Recent(2));
		Assert.Equal(2, form.MdiChildren.Count(c => c is FuncCodeForm));

		FileItem("LatestFile2_toolStripMenuItem").PerformClick();
		Assert.Equal(fn1, Recent(1));
		Assert.NotEqual(gone, Recent(2));
		File.Delete(fn1);
	}

	// Job 3: with no window left, File offers Page Setup but no Print.
	[Fact]
	public void NoWindowLeavesPageSetupOnly()
	{
		form = Start();
		form.MdiChildren.Single(c => c is EasyMenuForm).Close();
		Application.DoEvents();
		Assert.True(FileItem("PageSetup_ToolStripMenuItem").Enabled);
		Assert.False(FileItem("Print_ToolStripMenuItem").Available);
	}

	// Job 2: closing a window hands the menus to the window that comes to the front.
	[Fact]
	public void ClosingAWindowHandsTheMenusOn()
	{
		form = Start();
		string fn1 = FunctionCodeFile();
		Assert.True(FileOpen(fn1));
		FuncCodeForm editor = form.MdiChildren.OfType<FuncCodeForm>().Single();
		Assert.True(FileItem("Print_ToolStripMenuItem").Enabled);
		editor.IsSaveFile = false;
		editor.Close();
		Application.DoEvents();
		Assert.IsType<EasyMenuForm>(form.ActiveMdiChild);
		Assert.False(FileItem("Print_ToolStripMenuItem").Enabled);
		File.Delete(fn1);
	}

	private Control Field(string name)
	{
		return (Control)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
	}

	private static bool WaitFor(Func<bool> condition)
	{
		DateTime end = DateTime.Now.AddSeconds(8);
		while (!condition() && DateTime.Now < end)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(20);
		}
		return condition();
	}

	// Job 5: the status bar shows the checked station's online state and the simulated drive's
	// alarm; switching the check off warns and the state is no longer known.
	[Fact]
	public void ConnectionCheckShowsStateAndAlarm()
	{
		SimDrive.Reset();
		form = Start();
		new ALRIRIO.FormSource.ConnectionForm.ConnectionApi().ReadyState();
		Control online = Field("label_OnlineStatus");
		Control alarm = Field("label_AlarmStatus");
		Assert.True(WaitFor(() => online.Text == "Station 1: Connected"), online.Text);

		SimDrive.Write(1, "X00", 1);
		Assert.True(WaitFor(() => alarm.Text == "Alarm at station 1"), alarm.Text);
		SimDrive.Write(1, "X00", 0);

		ToolStripButton check = form.Controls.OfType<ToolStrip>().Single(c => c.Name == "ToolStrip").Items.OfType<ToolStripButton>().Single(b => b.Name == "ConnectedCheck_ToolStripButton");
		check.Checked = true;
		check.PerformClick();
		Assert.False(check.Checked);
		Assert.True(WaitFor(() => online.Text == "Station 1: Unknown"), online.Text);
		check.PerformClick();
	}

	private ToolStripMenuItem MenuItem(int top, string name)
	{
		Func<ToolStripItemCollection, ToolStripMenuItem> find = null;
		find = items => items.OfType<ToolStripMenuItem>().Select(i => i.Name == name ? i : find(i.DropDownItems)).FirstOrDefault(i => i != null);
		return find(((ToolStripMenuItem)form.MainMenuStrip.Items[top]).DropDownItems);
	}

	// Job 2: Menu > Trial run > Drive shows its panel beside the MDI area, whose windows stay in sight.
	[Fact]
	public void TrialRunPanelLeavesTheWindowsInSight()
	{
		form = Start();
		((ToolStripMenuItem)typeof(MainForm).GetField("TrialRun_Drive_ToolStripMenuItem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
		Control mdi = form.Controls.OfType<MdiClient>().Single();
		Assert.True(WaitFor(() => form.Controls.GetChildIndex(mdi) < form.Controls.GetChildIndex(Field("dockPanel"))));
		Assert.True(Field("trialRunMainControl").Visible);
		Field("trialRunMainControl").Visible = false;
		PrdAdaptor.EndCommunication(TrialRunDef.Control.MainControl);
	}

	// Job 6: View shows and hides the toolbar and status bar, Window arranges the windows, and the
	// language is stored for the next start.
	[Fact]
	public void ViewWindowAndLanguageMenus()
	{
		form = Start();
		Control toolbar = form.Controls.OfType<ToolStrip>().Single(c => c.Name == "ToolStrip");
		Control status = form.Controls.OfType<StatusStrip>().Single();
		MenuItem(4, "Main_ToolStripMenuItem").PerformClick();
		MenuItem(4, "StatusBar_ToolStripMenuItem").PerformClick();
		Assert.False(toolbar.Visible || status.Visible);
		MenuItem(4, "Main_ToolStripMenuItem").PerformClick();
		MenuItem(4, "StatusBar_ToolStripMenuItem").PerformClick();
		Assert.True(toolbar.Visible && status.Visible);

		Form easy = form.MdiChildren.Single(c => c is EasyMenuForm);
		easy.Location = new Point(200, 150);
		MenuItem(5, "CasCadeToolStripMenuItem").PerformClick();
		Assert.Equal(Point.Empty, easy.Location);

		MenuItem(2, "Japanese_ToolStripMenuItem").PerformClick();
		Assert.Equal("ja", Setting("ALRIRIO.FormSource.MainForm.SettingFile.MainSetting", "SelectLanguage"));
		MenuItem(2, "English_ToolStripMenuItem").PerformClick();
		Assert.Equal("us", Setting("ALRIRIO.FormSource.MainForm.SettingFile.MainSetting", "SelectLanguage"));
		Assert.Equal("en", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
	}

	// Job 6: the language chosen shows from the next start on, in the main window and the messages.
	[Fact]
	public void TheChosenLanguageShowsAfterTheRestart()
	{
		SimDrive.Reset();
		foreach (string[] language in new[] { new[] { "Japanese", "局番1: 接続中", "インバータが接続されていません。" }, new[] { "English", "Station 1: Connected", "The inverter is not connected." } })
		{
			form = Start();
			MenuItem(2, language[0] + "_ToolStripMenuItem").PerformClick();
			form.Close();
			form = Start();
			new ALRIRIO.FormSource.ConnectionForm.ConnectionApi().ReadyState();
			Control online = Field("label_OnlineStatus");
			Assert.True(WaitFor(() => online.Text == language[1]), online.Text);
			Assert.Equal(language[2], typeof(MainForm).Assembly.GetType("ALRIRIO.Properties.Resources").GetProperty("WarnMsg_NotConnectINV", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
			form.Close();
		}
	}
}
