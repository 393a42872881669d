using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ALRIRIO;
using ALRIRIO.FormSource.ConnectionForm;
using AlmeTo;
using Xunit;

// Jobs of the communication settings, the connection table and the inverter clock, and the drive
// access (PrdAdaptor) they rest on, against the simulated drive (stubs/FLoader, stubs/SimDrive).
[Collection("SimDrive")]
public class DriveTests
{
	private static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	private static object Call(object o, string name, params object[] args)
	{
		return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
	}

	// Runs a handler and closes the message boxes it shows; returns how many were shown.
	private static int Click(object form, string handler)
	{
		int shown = 0;
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in new List<Form>(Application.OpenForms.Count > 0 ? ToList(Application.OpenForms) : new List<Form>()))
			{
				if (f.GetType().Name == "MessageBoxForm") { shown++; f.Close(); }
			}
		};
		timer.Start();
		try { Call(form, handler, null, EventArgs.Empty); }
		finally { timer.Stop(); timer.Dispose(); }
		return shown;
	}

	private static List<Form> ToList(FormCollection forms)
	{
		List<Form> list = new List<Form>();
		foreach (Form f in forms) list.Add(f);
		return list;
	}

	[Fact]
	public void CommunicationSettingsAreShownAgainAfterOk()
	{
		CommunicationAPI api = new CommunicationAPI();
		CommunicationViewData old = api.getSetting(api.getType());
		try
		{
			using (CommunicationForm form = new CommunicationForm(true))
			{
				form.Show();
				((RadioButton)Field(form, "USB_Radio")).Checked = true;
				((ComboBox)Field(form, "Port_comboBox")).SelectedIndex = 4;
				((ComboBox)Field(form, "Baudrate_comboBox")).SelectedIndex = 2;
				((ComboBox)Field(form, "USB_comboBox")).SelectedIndex = 2;
				((ComboBox)Field(form, "Retrying_comboBox")).SelectedIndex = 7;
				((ComboBox)Field(form, "TimeOut_comboBox")).SelectedIndex = 26;
				Click(form, "OK_button_Click");
			}
			using (CommunicationForm form = new CommunicationForm(true))
			{
				form.Show();
				Assert.True(((RadioButton)Field(form, "USB_Radio")).Checked);
				Assert.Equal(4, ((ComboBox)Field(form, "Port_comboBox")).SelectedIndex);
				Assert.Equal(2, ((ComboBox)Field(form, "Baudrate_comboBox")).SelectedIndex);
				Assert.Equal(7, ((ComboBox)Field(form, "Retrying_comboBox")).SelectedIndex);
				Assert.Equal(26, ((ComboBox)Field(form, "TimeOut_comboBox")).SelectedIndex);
				// a USB link to the touch panel is what the connection table is opened for
				Assert.True(api.getSetting(api.getType()).IsTPConnect());
			}
		}
		finally
		{
			api.setSetting(0, old);
		}
	}

	[Fact]
	public void ConnectionTableRoundTripAndState()
	{
		ConnectionApi api = new ConnectionApi();
		ConnectViewDataTable old = api.getData();
		try
		{
			ConnectViewDataTable table = api.getData();
			Assert.Equal(32, table.nConnectionNum);
			table.dataLines[2].szName = "Pump";
			table.dataLines[2].nID = 7;
			table.dataLines[2].bCheck = true;
			api.setData(table);

			ConnectViewDataTable read = api.getData();
			Assert.Equal("Pump", read.dataLines[2].szName);
			Assert.Equal(7, read.dataLines[2].nID);
			Assert.Equal(new[] { "No.1 [  1]INV1", "No.3 [  7]Pump" }, typeof(ConnectionApi).Assembly.GetType("ALRIRIO.API").GetMethod("GetConnectionInverterList").Invoke(null, null));

			api.ReadyState();
			string kisyu = "";
			Assert.Equal((int)GlobalConstants.ConnectState.CONNECT, api.getState(2, ref kisyu));
			Assert.Equal("SIM1", kisyu);
			Assert.Equal((int)GlobalConstants.ConnectState.NOT_DEFINED, api.getState(3, ref kisyu));
			Assert.Equal("", kisyu);
		}
		finally
		{
			api.setData(old);
		}
	}

	[Fact]
	public void ConnectionFormRefusesRepeatedStationDeletesCancelsAndChecks()
	{
		ConnectionApi api = new ConnectionApi();
		using (ConnectionForm form = new ConnectionForm(false, true))
		{
			form.Show();
			DataGridView grid = (DataGridView)Field(form, "dataGridConnect");

			// a second station with number 1 is refused and nothing is saved
			grid.Rows[1].Cells[4].Value = "INV2";
			grid.Rows[1].Cells[5].Value = "1";
			Assert.Equal(1, Click(form, "buttonOK_Click"));
			Assert.Equal(0, api.getData().dataLines[1].nID);

			// another number is saved
			grid.Rows[1].Cells[5].Value = "2";
			Call(form, "save");
			Assert.Equal(2, api.getData().dataLines[1].nID);
			Assert.Equal("INV2", api.getData().dataLines[1].szName);

			// delete saves at once; Cancel restores the table as it was opened
			grid.CurrentCell = grid.Rows[1].Cells[1];
			Click(form, "buttonDelete_Click");
			Assert.Equal(0, api.getData().dataLines[1].nID);
			grid.Rows[1].Cells[4].Value = "INV3";
			grid.Rows[1].Cells[5].Value = "3";
			Call(form, "save");
			Assert.Equal(3, api.getData().dataLines[1].nID);
			Click(form, "buttonCancel_Click");
			Assert.Equal(0, api.getData().dataLines[1].nID);
			Assert.Equal("INV1", api.getData().dataLines[0].szName);
		}

		using (ConnectionForm form = new ConnectionForm(false, true))
		{
			form.Show();
			DataGridView grid = (DataGridView)Field(form, "dataGridConnect");
			grid.Rows[0].Cells[0].Value = "True";
			Click(form, "buttonConnectCheck_Click");
			Assert.Equal(new ConnectViewDataLine(new stConnectedSet_View()).convertStateKeyToStr(ConnectViewDataLine.KEY_CONNECTED), grid.Rows[0].Cells[2].Value);
			Assert.Equal("SIM1", grid.Rows[0].Cells[3].Value);
		}
	}

	[Fact]
	public void StationNameWithCommaIsRefused()
	{
		using (ConnectInputDialog dialog = new ConnectInputDialog("3", "A,B", 3, false))
		{
			dialog.Show();
			Assert.Equal(1, Click(dialog, "buttonOK_Click"));
			Assert.False(dialog.isOK);
			((TextBox)Field(dialog, "textName")).Text = "AB";
			Click(dialog, "buttonOK_Click");
			Assert.True(dialog.isOK);
			Assert.Equal("AB", dialog.getName());
			Assert.Equal(3, dialog.getCode());
		}
	}

	[Fact]
	public void ClockSendsPickedOrPcTimePackedIntoS90ToS93()
	{
		SimDrive.Reset();
		using (Dialog_InvDateTime dialog = new Dialog_InvDateTime())
		{
			dialog.Show();
			((CheckBox)Field(dialog, "checkBox_OSTime")).Checked = false;
			((DateTimePicker)Field(dialog, "dateTimePicker_Date")).Value = new DateTime(2024, 5, 31);
			((DateTimePicker)Field(dialog, "dateTimePicker_Time")).Value = new DateTime(2024, 5, 31, 13, 45, 9);
			Click(dialog, "button_OK_Click");
		}
		Assert.Equal(0x1805, SimDrive.Read(1, "S90"));
		Assert.Equal(0x1F0D, SimDrive.Read(1, "S91"));
		Assert.Equal(0x2D09, SimDrive.Read(1, "S92"));
		Assert.Equal(1, SimDrive.Read(1, "S93"));

		// the PC clock (the default)
		using (Dialog_InvDateTime dialog = new Dialog_InvDateTime())
		{
			dialog.Show();
			Click(dialog, "button_OK_Click");
		}
		DateTime now = DateTime.Now;
		Assert.Equal(((now.Year - 2000) << 8) | now.Month, SimDrive.Read(1, "S90"));
		Assert.Equal((now.Day << 8) | now.Hour, SimDrive.Read(1, "S91"));
	}

	[Fact]
	public void PrdAdaptorReadsBackWhatItWrote()
	{
		SimDrive.Reset();
		short kyoku = PrdAdaptor.ReadKyoku();
		Assert.Equal(1, kyoku);

		PrdAdaptor.WriteFuncCode(kyoku, "S91", 0x1234);
		ushort sts = 0xFF;
		Assert.Equal(0x1234, PrdAdaptor.ReadFuncCode(kyoku, "S91", ref sts));
		Assert.Equal(0, sts);

		Assert.Equal(new[] { "4660", "[READ_ERR]", "" },
			PrdAdaptor.ReadMonitorFuncCode(kyoku, 3, new[] { "S91", "Q99", "" }));

		// a code the drive does not hold, or no station, is refused
		Assert.ThrowsAny<Exception>(() => PrdAdaptor.WriteFuncCode(kyoku, "Q99", 1));
		Assert.ThrowsAny<Exception>(() => PrdAdaptor.ReadFuncCode(-1, "S90"));
	}

	[Fact]
	public void ModelOfTheDriveIsFoundInTheCatalogue()
	{
		TrialRunKisyu kisyu = new TrialRunKisyu();
		kisyu.readFromFile();
		byte format = 0, generation = 0;
		Assert.Equal(1, PrdAdaptor.ConvertInverterKisyuCodeToApply(PrdAdaptor.ReadFuncCode(1, kisyu.FuncNo), ref format, ref generation));
		Assert.Equal(1, format);
		Assert.Equal(3, generation);
		Assert.Equal(1, PrdAdaptor.ConvertInverterKisyuCodeToApply(PrdAdaptor.ReadFuncCode(1, 0x17, 0x08)));
		Assert.Equal("SIM1", PrdAdaptor.GetKisyuName(1, 3));
		Assert.Equal(0xFFFF, PrdAdaptor.ConvertInverterKisyuCodeToApply(3, 2));
		Assert.Equal(12.5, PrdAdaptor.ToDouble(1250, 5));
		Assert.Equal(125, PrdAdaptor.ToUInt16(0, 12.5, 3));
	}
}
