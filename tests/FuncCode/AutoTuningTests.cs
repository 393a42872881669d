using VGX_FuncCode_Dialog;
using Xunit;

// The auto-tuning run of the editor's auto-tuning tab, from the start words to the progress
// dialog's end, against the simulated drive.
[Collection("SimDrive")]
public class AutoTuningTests
{
	[Fact]
	public void TuningRunShowsProgressAndWritesTheMeasuredConstants()
	{
		SimDrive.Reset();
		SimAutoTuning.StepMs = 100;
		new WrapFuncCodeCollection();   // the editor's collection, as the window opening the tab holds one
		AutoTuningInfo info = new AutoTuningInfo();
		Assert.Equal(0, info.InitData(0, false));
		Assert.Equal("P06", info.GetMotorTuningResult(0)[0].FunctionCode);
		Assert.Equal("1.50", info.ToDataFormatString(SimDrive.Read(1, "P06"), info.GetMotorTuningResult(0)[0].DataFormat));

		PrdAdaptor.WriteFuncCode(1, "y99", 2);
		PrdAdaptor.WriteFuncCode(1, "P04", 0);
		Assert.Equal("Checking the motor", info.ConvertPresentToString(SimDrive.Read(1, "K80")));
		InfoDialog_Communicating dialog = new InfoDialog_Communicating(1, 1, info);
		dialog.ShowDialog();
		Assert.Equal(InfoDialog_Communicating.ATT_EXIT_STATUS.FINISH, dialog.GetExitCase());
		Assert.Equal(144, SimDrive.Read(1, "P06"));

		Assert.Equal(0, info.SendAllSave(1));
		Assert.Equal(1, SimDrive.Read(1, "H02"));
		SimAutoTuning.StepMs = 700;
	}
}
