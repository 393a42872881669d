using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class SharedResourcesTests
{
	static readonly Assembly App = typeof(ALRIRIO.ConversionFunc).Assembly;

	static object Get(string cls, string key)
	{
		return App.GetType(cls).GetProperty(key, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
	}

	// Every key of both Designer classes loads, and every text is a valid format string.
	[Theory]
	[InlineData("ALRIRIO.Properties.Resources")]
	[InlineData("ALRIRIO.CustomizableLogicResources")]
	public void EveryKeyLoads(string cls)
	{
		PropertyInfo[] props = App.GetType(cls).GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
			.Where(p => p.Name != "ResourceManager" && p.Name != "Culture").ToArray();
		Assert.NotEmpty(props);
		foreach (PropertyInfo p in props)
		{
			object value = p.GetValue(null);
			Assert.True(value != null, p.Name);
			string text = value as string;
			if (text != null)
			{
				string.Format(text, Enumerable.Range(1, 9).Cast<object>().ToArray());
			}
		}
	}

	// Values the code compares, formats, parses or cuts keep what it needs.
	[Fact]
	public void ValuesTheCodeReliesOn()
	{
		const string R = "ALRIRIO.Properties.Resources";
		Assert.Equal("Schedule", Get(R, "Schedule_CSVSchedule"));
		Assert.Equal("Holiday", Get(R, "Schedule_CSVHoliday"));
		Assert.StartsWith("TimerNo,", (string)Get(R, "Schedule_CSVScheduleHeader"));
		Assert.StartsWith("HolidayNo,", (string)Get(R, "Schedule_CSVHolidayHeader"));
		Assert.Equal(932, System.Text.Encoding.GetEncoding((string)Get(R, "Str_ShiftJIS")).CodePage);
		Assert.Equal(9600, int.Parse((string)Get(R, "Str_Bps9600")));
		Assert.Contains("3", string.Format((string)Get(R, "Str_StatusHeader"), 3));
		Assert.Contains("7", string.Format((string)Get(R, "WarnMsg_AlarmFound"), 7));
		string[] cols = { "Function", "Item", "Normal", "Status", "Terminal", "Unit", "Value" };
		Assert.Equal(cols.Length, cols.Select(c => Get(R, "GridCol_" + c)).Distinct().Count());
		using (OpenFileDialog dlg = new OpenFileDialog())
		{
			foreach (string key in new[] { "OpenDlg_Filter_All_Loader_Files", "Schedule_CSVFileter", "Monitor_CsvFilter", "Filter_FunctionCodeFile" })
			{
				dlg.Filter = (string)Get(R, key);
			}
			dlg.Filter = (string)Get(R, "OpenDlg_Filter_All_Files") + Get(R, "OpenDlg_Filter_All_Files_Filter");
			dlg.Filter = Get(R, "SaveDlg_Filter_CSVFile") + "|*.CSV";
			dlg.Filter = Get(R, "OpenDlg_Filter_Parameter_Files") + "|SIM*.csv";
			dlg.Filter = (string)Get("ALRIRIO.CustomizableLogicResources", "ProjectFile_Filter_Format");
		}
		Bitmap whole = (Bitmap)Get(R, "EasyMenu_Whole");
		Assert.True(whole.Width >= 400 && whole.Height >= 405);
	}
}
