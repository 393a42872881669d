/*
 * Stand-in for the native definition-file parser: reads the definition table of the simulated
 * model (SimModel_Define.csv beside the exe; its columns are described at its top).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

/// <summary>One row of the definition table.</summary>
public class FuncCodeDefine
{
    /// <summary>Value that stands for OFF/999/Auto... of a code with a cancel kind.</summary>
    public const double SPECIAL_VALUE = 32767;

    public string Code, Name, Group, List, Unit, Info;
    public int EditType, Format, Decimals, Cancel, Hex, Secret, Disp, Comm, ReadOnly, NoDrive;
    public double Min, Max, Step, Default;
}

/// <summary>The definition tables loaded so far (a handle is the index).</summary>
public class FuncCodeDefineTable
{
    private static readonly List<FuncCodeDefineTable> tables = new List<FuncCodeDefineTable>();

    /// <summary>Definition file of the simulated model.</summary>
    public const string SIM_DEFINE_FILE = "SimModel_Define.csv";

    public string Path;

    /// <summary>Definition file of a model code (the simulated drive has one model).</summary>
    public static string FileForModel(int model)
    {
        return SIM_DEFINE_FILE;
    }

    /// <summary>Name of a model code.</summary>
    public static string ModelName(int model)
    {
        return "SIM" + model;
    }
    public List<FuncCodeDefine> Rows = new List<FuncCodeDefine>();

    /// <summary>Folder of the exe (where the assembly was loaded from, also when shadow-copied).</summary>
    public static string Directory
    {
        get { return System.IO.Path.GetDirectoryName(new Uri(typeof(FuncCodeDefineTable).Assembly.CodeBase).LocalPath); }
    }

    /// <summary>Full path of a definition file given by name or path.</summary>
    public static string Resolve(string path)
    {
        if (string.IsNullOrEmpty(path)) throw new FileNotFoundException();
        path = path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
        if (!System.IO.Path.IsPathRooted(path) || !File.Exists(path))
        {
            path = System.IO.Path.Combine(Directory, System.IO.Path.GetFileName(path));
        }
        return path;
    }

    /// <summary>Loads a definition file (once) and returns its handle.</summary>
    public static int Load(string path)
    {
        string full = Resolve(path);
        lock (tables)
        {
            for (int i = 0; i < tables.Count; i++)
            {
                if (tables[i].Path == full) return i;
            }
            FuncCodeDefineTable table = new FuncCodeDefineTable();
            table.Path = full;
            bool header = true;
            foreach (string raw in File.ReadAllLines(full, Encoding.UTF8))
            {
                if (raw.StartsWith("#") || raw.Trim() == "") continue;
                if (header) { header = false; continue; }
                string[] c = raw.Split(',');
                FuncCodeDefine d = new FuncCodeDefine();
                d.Code = c[0]; d.Name = c[1]; d.Group = c[2];
                d.EditType = I(c[3]);
                d.List = c[4].Replace(';', ',');
                d.Min = D(c[5]); d.Max = D(c[6]); d.Step = D(c[7]); d.Default = D(c[8]);
                d.Unit = c[9]; d.Format = I(c[10]); d.Decimals = I(c[11]); d.Cancel = I(c[12]);
                d.Hex = I(c[13]); d.Secret = I(c[14]); d.Disp = I(c[15]); d.Comm = I(c[16]);
                d.ReadOnly = I(c[17]); d.NoDrive = I(c[18]); d.Info = Range(d) + "\n" + (c.Length > 19 ? c[19] : "");
                table.Rows.Add(d);
            }
            tables.Add(table);
            return tables.Count - 1;
        }
    }

    public static FuncCodeDefineTable Get(int handle)
    {
        lock (tables)
        {
            return tables[handle];
        }
    }

    /// <summary>Setting range: a list's values, else min to max (hex or with the row's decimals), unit and special value.</summary>
    private static string Range(FuncCodeDefine d)
    {
        if (d.EditType == 1)
        {
            return string.Join(", ", Array.ConvertAll(d.List.Split(','), item => item.Split(':')[0].Trim()));
        }
        string digits = "0." + new string('0', d.Decimals) + "##";
        string range = d.Hex == 1 ? "0x" + ((int)d.Min).ToString("X") + " to 0x" + ((int)d.Max).ToString("X")
            : d.Min.ToString(digits, CultureInfo.InvariantCulture) + " to " + d.Max.ToString(digits, CultureInfo.InvariantCulture) + (d.Unit == "" ? "" : " " + d.Unit);
        return range + (d.Cancel == 1 ? ", 999" : d.Cancel == 4 ? ", OFF" : d.Cancel == 10 ? ", Auto" : "");
    }

    private static int I(string s) { return int.Parse(s.Trim(), CultureInfo.InvariantCulture); }
    private static double D(string s) { return double.Parse(s.Trim(), CultureInfo.InvariantCulture); }
}
