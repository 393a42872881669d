/*
 * Decodes MYSTRING text through CrtAdapter with a chosen encoding, and locates the application
 * directory and the model ini file named in XLoader.ini. It also reads ini keys, converts a local
 * date and time to Unix seconds, and tests or builds bit masks.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

public partial class Utility
{
    public static unsafe string ToSystemStr(MYSTRING* str, Encoding encoding)
    {
        return new string(CrtAdapter.c_str(str), 0, (int)CrtAdapter.length(str), encoding);
    }

    public static unsafe string ToUnicode(MYSTRING* str)
    {
        return ToSystemStr(str, Encoding.GetEncoding(932));
    }

    public static unsafe string ToUnicode8(MYSTRING* str)
    {
        return ToSystemStr(str, Encoding.GetEncoding("UTF-8"));
    }

    public static string GetApplicationDirectoryPath()
    {
        string dir;

        // Falls back to the assembly holding Utility when there is no managed entry assembly.
        Assembly assm = Assembly.GetEntryAssembly() ?? typeof(Utility).Assembly;
        dir = Path.GetDirectoryName(assm.Location);
        return dir;
    }

    public static string GetModelFilePath(int model)
    {
        string exePath = GetApplicationDirectoryPath();
        string confPath = Path.Combine(exePath, "XLoader.ini");
        string appName = "Inverter" + model.ToString();
        // Model 6 looks up key "Inverter6" in section InverterType. An absent key yields "",
        // giving a path that ends in ".ini".
        string typeStr = ReadStringFromIniFile(confPath, "InverterType", appName);
        string filePath = typeStr + ".ini";
        string modelPath = Path.Combine(exePath, filePath);
        return modelPath;
    }

    /// <summary>
    /// Reads a key of an ini file; "" when the file, section or key is absent.
    /// </summary>
    public static string ReadStringFromIniFile(string path, string section, string key)
    {
        // A null path becomes empty, and backslashes become the platform separator, so
        // Windows-style paths also resolve elsewhere.
        string file = (path ?? "").Replace('\\', Path.DirectorySeparatorChar);
        return new ALRIRIO.Class.CINIread.cIni(file).GetIniString(section, key);
    }

    /// <summary>
    /// Local date and time as seconds since 1970-01-01 00:00:00 UTC.
    /// </summary>
    public static long GetTime(int year, int month, int day, int hour, int minute, int second)
    {
        // Invalid date parts make the DateTime constructor throw ArgumentOutOfRangeException.
        // Seconds are truncated to long after converting local time to UTC.
        DateTime time = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Local);
        return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }

    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static bool IsBitUp(ushort value, ushort mask)
    {
        // True only when every mask bit is set. For example, 0x0C with mask 0x0C is true, and with
        // mask 0x0A is false; a zero mask is always true.
        return ((value & mask) == mask);
    }

    public static ushort ToMask(int pos)
    {
        // Positions 0 to 15 give one bit (3 gives 8); at 16 to 31 the bit is lost in the cast,
        // giving 0.
        return (ushort)(1 << pos);
    }
}
