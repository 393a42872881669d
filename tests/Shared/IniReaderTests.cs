using System.IO;
using ALRIRIO.Class.CINIread;
using Xunit;

public class IniReaderTests
{
	[Fact]
	public void AbsentKeyDefaultAndWriteReadBack()
	{
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
		File.WriteAllText(path, "[A]\nx = 1\n\n[B]\ny=2\n");
		cIni ini = new cIni(path);
		Assert.Equal("1", ini.GetIniString("A", "x"));
		Assert.Equal("", ini.GetIniString("A", "y"));
		Assert.Equal("d", ini.GetIniString("C", "x", "d"));
		ini.SetIniString("A", "z", "3");
		ini.SetIniString("B", "y", "4");
		ini.SetIniString("C", "w", "5");
		cIni again = new cIni(path);
		Assert.Equal("3", again.GetIniString("A", "z"));
		Assert.Equal("4", again.GetIniString("B", "y"));
		Assert.Equal("5", again.GetIniString("C", "w"));
		Assert.Equal("", new cIni(path + ".none").GetIniString("A", "x"));
		File.Delete(path);
	}
}
