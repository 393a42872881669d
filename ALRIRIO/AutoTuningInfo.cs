using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ALRIRIO.Class.CINIread;

/// <summary>
/// Auto-tuning info (read from AutoTuningInfo.ini)
/// </summary>
public class AutoTuningInfo : IDisposable
{
    /// <summary>
    /// Info file name
    /// </summary>
    public const string INFO_FILE = "AutoTuningInfo.ini";

    private cIni ini;
    private readonly List<AutoTuningMotorManager> motors = new List<AutoTuningMotorManager>();

    public ushort Model { get; set; }
    public ushort Region { get; set; }
    public ushort MaxFrequency { get; set; }
    public ushort Capacity { get; set; }

    /// <summary>Tuning type headings</summary>
    public string TuningModeCaption
    {
        get { return ini.GetIniString("Common", "TuningModeCaption"); }
    }

    /// <summary>Motor constant headings</summary>
    public string TuningParamCaption
    {
        get { return ini.GetIniString("Common", "TuningParamCaption"); }
    }

    /// <summary>
    /// Reads the info file
    /// </summary>
    /// <param name="kisyu">Model index</param>
    /// <param name="isFileSwitchTarget">Whether the file switch applies</param>
    /// <returns>0: OK, 1: no info file</returns>
    public int InitData(int kisyu, bool isFileSwitchTarget)
    {
        string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), INFO_FILE);
        if (!File.Exists(path))
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, INFO_FILE);
            if (!File.Exists(path))
            {
                return 1;
            }
        }
        ini = new cIni(path);
        ReleaseMotors();
        for (int i = 0; i < GetTuningMotorNameList().Length; i++)
        {
            AutoTuningMotorManager motor = new AutoTuningMotorManager();
            string section = "Motor" + (ini.GetIniString("Motor" + i, "Item1") != "" ? i : 0);
            for (int n = 1; ini.GetIniString(section, "Item" + n) != ""; n++)
            {
                motor.TuningItem.Add(ToItem(ini.GetIniString(section, "Item" + n)));
            }
            for (int n = 1; ini.GetIniString(section, "Result" + n) != ""; n++)
            {
                motor.TuningResult.Add(ToItem(ini.GetIniString(section, "Result" + n)));
            }
            motors.Add(motor);
        }
        return 0;
    }

    private static AutoTuningSettingItem ToItem(string text)
    {
        string[] cols = text.Split(',');
        AutoTuningSettingItem item = new AutoTuningSettingItem();
        item.FunctionName = cols[0];
        item.FunctionCode = cols[1];
        item.DataFormat = ushort.Parse(cols[2]);
        return item;
    }

    private string[] GetList(string key)
    {
        return ini.GetIniString("Common", key).Split(',');
    }

    public string[] GetTuningSelectList() { return GetList("SelectList"); }
    public string[] GetTuningMotorNameList() { return GetList("MotorNameList"); }
    public string[] GetTuningMotorTypeList() { return GetList("MotorTypeList"); }

    public AutoTuningSettingItem[] GetMotorTuningItem(int motorIndex)
    {
        return motors[motorIndex].TuningItem.ToArray();
    }

    public AutoTuningSettingItem[] GetMotorTuningResult(int motorIndex)
    {
        return motors[motorIndex].TuningResult.ToArray();
    }

    /// <summary>Alarm code texts</summary>
    public string ConvertAlarmValue(ushort alarm)
    {
        return ini.GetIniString("Alarm", alarm.ToString(), "Alarm " + alarm);
    }

    /// <summary>Tuning progress texts</summary>
    public string ConvertPresentToString(ushort present)
    {
        return ini.GetIniString("Progress", present.ToString(), present.ToString());
    }

    /// <summary>
    /// Formats a function code value as text per its format
    /// </summary>
    public string ToDataFormatString(ushort data, ushort format)
    {
        switch (format)
        {
            case 3:
                return (data / 10.0).ToString("0.0", CultureInfo.InvariantCulture);
            case 5:
                return (data / 100.0).ToString("0.00", CultureInfo.InvariantCulture);
            default:
                return data.ToString();
        }
    }

    /// <summary>
    /// Sends "save all data" to the drive
    /// </summary>
    /// <returns>0: OK, 1: failed</returns>
    public int SendAllSave(short kyoku)
    {
        try
        {
            PrdAdaptor.WriteFuncCode(kyoku, ini.GetIniString("Common", "AllSaveCode"),
                ushort.Parse(ini.GetIniString("Common", "AllSaveValue")));
        }
        catch
        {
            return 1;
        }
        return 0;
    }

    private void ReleaseMotors()
    {
        foreach (AutoTuningMotorManager motor in motors)
        {
            motor.Dispose();
        }
        motors.Clear();
    }

    public void Dispose()
    {
        ReleaseMotors();
    }
}
