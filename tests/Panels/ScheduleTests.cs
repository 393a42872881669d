using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ALRIRIO;
using ALRIRIO.FormSource.CustomizedLogic.InverterWrite;
using Xunit;

public class ScheduleTests
{
	private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

	private static object Field(object o, string name)
	{
		return o.GetType().GetField(name, Any).GetValue(o);
	}

	private static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, Any).Invoke(o, args);
	}

	// Timer 1 runs Mon and Fri from 22:30 across midnight to 06:15; holiday 3 is the 2nd Sunday
	// of May, holiday 5 the 29th of February.
	private static ScheduleForm Edited()
	{
		ScheduleForm form = new ScheduleForm();
		ScheduleTimer timer = ((ScheduleTimer[])Field(form, "m_ScheduleTimer"))[0];
		timer.DisplayType = ScheduleDisplayType.Both;
		timer.StartTime = DateTime.Parse("22:30");
		timer.StopTime = DateTime.Parse("06:15");
		timer.TimerScheduleWeek.Monday = true;
		timer.TimerScheduleWeek.Friday = true;
		HolidaySettingRow[] holidays = (HolidaySettingRow[])Field(form, "m_HolidaySetting");
		holidays[2].Valid = true;
		holidays[2].HolidayType = HolidayType.Week;
		holidays[2].Month = MonthName.May;
		holidays[2].DayOrWeek = 1;
		holidays[2].Week = WeekName.Sunday;
		holidays[4].Valid = true;
		holidays[4].Month = MonthName.February;
		holidays[4].DayOrWeek = 29;
		return form;
	}

	private static void AssertEdited(ScheduleForm form)
	{
		ScheduleTimer timer = ((ScheduleTimer[])Field(form, "m_ScheduleTimer"))[0];
		Assert.Equal(ScheduleDisplayType.Both, timer.DisplayType);
		Assert.Equal("22:30-06:15", timer.StartTime.ToString("HH:mm") + "-" + timer.StopTime.ToString("HH:mm"));
		Assert.True(timer.TimerScheduleWeek.Monday && timer.TimerScheduleWeek.Friday);
		Assert.False(timer.TimerScheduleWeek.Tuesday);
		HolidaySettingRow[] holidays = (HolidaySettingRow[])Field(form, "m_HolidaySetting");
		Assert.True(holidays[2].Valid);
		Assert.Equal(HolidayType.Week, holidays[2].HolidayType);
		Assert.Equal(MonthName.May, holidays[2].Month);
		Assert.Equal(1, holidays[2].DayOrWeek);
		Assert.Equal(WeekName.Sunday, holidays[2].Week);
		Assert.Equal(HolidayType.Day, holidays[4].HolidayType);
		Assert.Equal(29, holidays[4].DayOrWeek);
		Assert.False(holidays[0].Valid);
	}

	// Job: save the schedule as CSV and open it again.
	[Fact]
	public void CsvRoundTrip()
	{
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
		Call(Edited(), "writeCSV", path);
		ScheduleForm opened = new ScheduleForm();
		Assert.True(opened.readCSV(path));
		AssertEdited(opened);
	}

	// Job: write the schedule to the drive (T01-T19, T51-T70) and read it back into another
	// form, through the workers of the write and read buttons.
	[Fact]
	public void WriteToDriveAndReadBack()
	{
		SimDrive.Reset();
		ScheduleForm form = Edited();
		DataGridView grid = (DataGridView)Field(form, "dataGridView_Holiday");
		grid[1, 2].Value = "1";
		grid[1, 4].Value = "1";
		form.GetType().GetField("m_InvWritingForm", Any).SetValue(form, new InverterWritingForm());
		DoWorkEventArgs write = new DoWorkEventArgs(Target(form));
		Call(form, "WriteInverterWorker_DoWork", Field(form, "WriteInverterWorker"), write);
		Assert.Equal(0, (int)write.Result);
		Assert.Equal(0x161E, SimDrive.Read(1, "T02"));
		Assert.Equal(0x8000 | 5 << 9 | 1 << 4 | 6, SimDrive.Read(1, "T53"));

		ScheduleForm read = new ScheduleForm();
		read.GetType().GetField("m_InvReadingForm", Any).SetValue(read, new InverterWritingForm());
		DoWorkEventArgs back = new DoWorkEventArgs(Target(read));
		Call(read, "ReadInverterWorker_DoWork", Field(read, "ReadInverterWorker"), back);
		Assert.Equal(0, (int)back.Result);
		AssertEdited(read);
		SimDrive.Reset();
	}

	// The target the buttons hand to the workers: the selected inverter's station and connection.
	private static ScheduleInverterInfo Target(ScheduleForm form)
	{
		INVTargetComboBox combo = (INVTargetComboBox)Field(form, "comboBox_Inverter");
		ScheduleInverterInfo info = new ScheduleInverterInfo();
		info.Kyoku = combo.getSelectedKyoku();
		info.InverterNo = combo.getSelectedConnectInf().index - 1;
		return info;
	}

	// A CSV that is no schedule, a cut-off one or one with a time that is none, is not taken for one.
	[Theory]
	[InlineData("TimerNo,Type\r\n1,3,22:30\r\n")]
	[InlineData("Schedule\r\nTimerNo,Type\r\n1,3,22:30,06:15\r\n")]
	[InlineData("Schedule\r\nTimerNo,Type\r\n1,3,25:30,06:15,True,False,False,False,False,False,False\r\n")]
	public void OtherCsvIsRefused(string text)
	{
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
		File.WriteAllText(path, text);
		Assert.False(new ScheduleForm().readCSV(path));
	}

	// A timer is four words: type, start and stop as hour<<8|minute, weekday bits from Monday.
	[Fact]
	public void TimerPacksIntoFourWordsAndBack()
	{
		ScheduleForm form = Edited();
		ScheduleTimer timer = ((ScheduleTimer[])Field(form, "m_ScheduleTimer"))[0];
		ushort[] words = (ushort[])Call(form, "scheduleSettingToUShort", timer);
		Assert.Equal(new ushort[] { 3, 0x161E, 0x060F, 0x11 }, new ArraySegment<ushort>(words, 0, 4));
		ScheduleTimer back = (ScheduleTimer)Call(form, "uShortToScheduleSetting", words, new ScheduleTimer());
		Assert.Equal(ScheduleDisplayType.Both, back.DisplayType);
		Assert.Equal(DateTime.Parse("06:15").TimeOfDay, back.StopTime.TimeOfDay);
		Assert.True(back.TimerScheduleWeek.Friday);
		Assert.False(back.TimerScheduleWeek.Sunday);
	}

	// A holiday is one word: valid<<15 | type<<13 | month<<9 | day or week<<4 | weekday; an
	// unset day stays out of the other fields.
	[Fact]
	public void HolidayPacksIntoOneWordAndBack()
	{
		ScheduleForm form = Edited();
		HolidaySettingRow[] holidays = (HolidaySettingRow[])Field(form, "m_HolidaySetting");
		ushort week = (ushort)Call(form, "holidaySettingToUShort", holidays[2], 1);
		Assert.Equal(0x8000 | 5 << 9 | 1 << 4 | 6, week);
		ushort day = (ushort)Call(form, "holidaySettingToUShort", holidays[4], 1);
		Assert.Equal(0x8000 | 0x2000 | 2 << 9 | 29 << 4, day);
		HolidaySettingRow back = (HolidaySettingRow)Call(form, "uShortToHolidaySettingRow", week);
		Assert.True(back.Valid);
		Assert.Equal(WeekName.Sunday, back.Week);
		Assert.Equal(MonthName.May, back.Month);
		ushort unset = (ushort)Call(form, "holidaySettingToUShort", new HolidaySettingRow(), 0);
		HolidaySettingRow none = (HolidaySettingRow)Call(form, "uShortToHolidaySettingRow", unset);
		Assert.False(none.Valid);
		Assert.Equal(MonthName.Invalid, none.Month);
	}
}
