/*
 * Stand-in for the native function-code file reader/writer. The native .FN1/.FNC layout is not
 * known, so these files use a plain text layout of their own (UTF-8):
 *
 *   [FuncCodeFile]
 *   Format=1
 *   DefineFile=<definition file name>
 *   Model=<model code>  Region=<0/1>  Voltage=<u96>  Capacity=<u98>  (one key a line)
 *   Date=<yyyy/MM/dd HH:mm:ss>
 *   Comment=<comment; "\n" for a line break, "\\" for a backslash>
 *   UserDefineNames=<5 names, comma separated>
 *   [Codes]
 *   <code>=<value>,<user group bits>,<change flag>
 *
 * .CSV files start with the line "#FunctionCodeFile,1" (File > Open's trace check reads the first
 * 16 characters of a .CSV), then hold the same header as "#key,value" lines, then the visible
 * columns "FNo.,Function Code Name,Set Value,Factory Setting,Unit" a code a line.
 * Values are engineering values with '.' as the decimal point.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

public static unsafe partial class WrapCSharpAPI
{
    private const string FILE_SECTION = "[FuncCodeFile]";
    private const string CODES_SECTION = "[Codes]";
    private const string CSV_MARK = "#FunctionCodeFile";

    private static bool isCsv(string path)
    {
        return path.EndsWith(".csv", StringComparison.OrdinalIgnoreCase);
    }

    private static string escape(string s)
    {
        return (s ?? "").Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n");
    }

    private static string unescape(string s)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '\\' && i + 1 < s.Length)
            {
                i++;
                sb.Append(s[i] == 'n' ? "\n" : s[i].ToString());
            }
            else
            {
                sb.Append(s[i]);
            }
        }
        return sb.ToString();
    }

    private static string num(double v)
    {
        return v.ToString("R", CultureInfo.InvariantCulture);
    }

    /// <summary>Header lines of a file, in order.</summary>
    private static List<KeyValuePair<string, string>> header(SPrdPara_Data* data)
    {
        List<KeyValuePair<string, string>> h = new List<KeyValuePair<string, string>>();
        h.Add(new KeyValuePair<string, string>("Format", "1"));
        h.Add(new KeyValuePair<string, string>("DefineFile", Path.GetFileName(getString(data->sz_openDspFile))));
        h.Add(new KeyValuePair<string, string>("Model", data->int_model.ToString()));
        h.Add(new KeyValuePair<string, string>("Region", data->int_region.ToString()));
        h.Add(new KeyValuePair<string, string>("Voltage", data->usi_voltage.ToString()));
        h.Add(new KeyValuePair<string, string>("Capacity", data->usi_capacity.ToString()));
        h.Add(new KeyValuePair<string, string>("Date", getString(data->sz_date)));
        h.Add(new KeyValuePair<string, string>("Comment", escape(getString(data->sz_comment))));
        h.Add(new KeyValuePair<string, string>("UserDefineNames", getString(data->sz_userDefineNames)));
        return h;
    }

    /// <summary>Writes the memory to a .FN1/.FNC file, or the visible columns to a .CSV file. 0 ok, 3 can't write.</summary>
    public static int writeFuncCodeFile(string path, SPrdPara_Data* data)
    {
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(data->int_defineTable);
        StringBuilder sb = new StringBuilder();
        bool csv = isCsv(path);
        setString(data->sz_date, 32, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
        if (!csv) sb.AppendLine(FILE_SECTION);
        else sb.AppendLine(CSV_MARK + ",1");
        foreach (KeyValuePair<string, string> kv in header(data))
        {
            if (csv && kv.Key == "Format") continue;
            sb.AppendLine(csv ? "#" + kv.Key + "," + kv.Value.Replace(",", ";") : kv.Key + "=" + kv.Value);
        }
        sb.AppendLine(csv ? "FNo.,Function Code Name,Set Value,Factory Setting,Unit" : CODES_SECTION);
        for (int i = 0; i < data->size_AllFuncCode; i++)
        {
            SPrdFuncData* fc = &data->allFuncData[i];
            FuncCodeDefine row = def.Rows[fc->defIndex];
            if (csv)
            {
                if (row.Disp == 0 || row.Secret != 0) continue;
                sb.AppendLine(row.Code + "," + row.Name + "," + num(fc->value) + "," + num(row.Default) + "," + row.Unit);
            }
            else
            {
                sb.AppendLine(row.Code + "=" + num(fc->value) + "," + fc->userDefineBitArray + "," + fc->changeFlg);
            }
        }
        try
        {
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }
        catch (Exception)
        {
            return 3;
        }
        setString(data->sz_saveFilePath, 260, path);
        return 0;
    }

    /// <summary>
    /// Parses a file: the header keys and the code values (code -> value, user bits, change flag).
    /// 0 ok, 1 not a function-code file, 3 can't open.
    /// </summary>
    public static int parseFuncCodeFile(string path, Dictionary<string, string> head, Dictionary<string, double[]> codes)
    {
        string[] lines;
        try
        {
            lines = File.ReadAllLines(path, Encoding.UTF8);
        }
        catch (Exception)
        {
            return 3;
        }
        if (lines.Length == 0) return 1;
        bool csv = lines[0].StartsWith(CSV_MARK);
        if (!csv && lines[0].Trim() != FILE_SECTION) return 1;
        bool inCodes = false;
        try
        {
            for (int n = 1; n < lines.Length; n++)
            {
                string line = lines[n];
                if (line.Trim() == "") continue;
                if (csv)
                {
                    if (line.StartsWith("#"))
                    {
                        int c = line.IndexOf(',');
                        head[line.Substring(1, c - 1)] = line.Substring(c + 1).Replace(";", ",");
                        continue;
                    }
                    if (line.StartsWith("FNo.")) continue;
                    string[] cols = line.Split(',');
                    codes[cols[0]] = new double[] { double.Parse(cols[2], CultureInfo.InvariantCulture), 0, 0 };
                }
                else if (line.Trim() == CODES_SECTION)
                {
                    inCodes = true;
                }
                else
                {
                    int eq = line.IndexOf('=');
                    string key = line.Substring(0, eq), value = line.Substring(eq + 1);
                    if (!inCodes)
                    {
                        head[key] = value;
                        continue;
                    }
                    string[] cols = value.Split(',');
                    codes[key] = new double[] {
                        double.Parse(cols[0], CultureInfo.InvariantCulture),
                        double.Parse(cols[1], CultureInfo.InvariantCulture),
                        double.Parse(cols[2], CultureInfo.InvariantCulture) };
                }
            }
        }
        catch (Exception)
        {
            return 1;
        }
        if (!head.ContainsKey("DefineFile")) return 1;
        return 0;
    }

    /// <summary>Reads a file into the memory (its definition file first). 0 ok, 1 wrong format, 3 can't open.</summary>
    public static int readFuncCodeFile(string path, int nAmpIndex, SPrdPara_Data* data)
    {
        Dictionary<string, string> head = new Dictionary<string, string>();
        Dictionary<string, double[]> codes = new Dictionary<string, double[]>();
        int ret = parseFuncCodeFile(path, head, codes);
        if (ret != 0) return ret;
        ret = initPrdData(head["DefineFile"], data->int_kisyuIndex, int.Parse(head["Region"]), data->int_voltIndex, data->int_capaIndex, data);
        if (ret != 0) return 1;
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(data->int_defineTable);
        for (int i = 0; i < data->size_AllFuncCode; i++)
        {
            SPrdFuncData* fc = &data->allFuncData[i];
            double[] v;
            if (!codes.TryGetValue(def.Rows[fc->defIndex].Code, out v)) continue;
            fc->value = v[0];
            fc->userDefineBitArray = (byte)v[1];
            fc->changeFlg = (int)v[2];
        }
        setModelValues(data);
        data->int_model = int.Parse(head["Model"]);
        data->int_region = int.Parse(head["Region"]);
        setString(data->sz_filePath, 260, head["DefineFile"]);
        setString(data->sz_saveFilePath, 260, path);
        setString(data->sz_date, 32, head.ContainsKey("Date") ? head["Date"] : "");
        setString(data->sz_comment, COMMENT_MAX + 1, head.ContainsKey("Comment") ? unescape(head["Comment"]) : "");
        if (head.ContainsKey("UserDefineNames")) setString(data->sz_userDefineNames, 640, head["UserDefineNames"]);
        return 0;
    }

    /// <summary>Compares the memory with a file: sets comparisonValue/comparisonFlg. 0 ok, 1 wrong format, 3 can't open.</summary>
    public static int compareFuncCodeFile(string path, SPrdPara_Data* data)
    {
        Dictionary<string, string> head = new Dictionary<string, string>();
        Dictionary<string, double[]> codes = new Dictionary<string, double[]>();
        int ret = parseFuncCodeFile(path, head, codes);
        if (ret != 0) return ret;
        FuncCodeDefineTable def = FuncCodeDefineTable.Get(data->int_defineTable);
        for (int i = 0; i < data->size_AllFuncCode; i++)
        {
            SPrdFuncData* fc = &data->allFuncData[i];
            double[] v;
            if (codes.TryGetValue(def.Rows[fc->defIndex].Code, out v))
            {
                fc->comparisonValue = v[0];
                fc->comparisonFlg = v[0] != fc->value ? 1 : 0;
            }
            else
            {
                fc->comparisonValue = fc->value;
                fc->comparisonFlg = 0;
            }
        }
        setString(data->sz_cmpFileName, 260, path);
        setString(data->sz_cmpInverterName, 64, "");
        return 0;
    }

    /// <summary>Writes the definition table the memory uses to a file.</summary>
    public static void exportDefineFile(string path, SPrdPara_Data* data)
    {
        File.Copy(getString(data->sz_openDspFile), path, true);
    }
}
