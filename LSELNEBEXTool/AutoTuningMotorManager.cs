/*
 * AutoTuningSettingItem carries one function name, one function code and one data-format word,
 * which start as empty strings and zero. AutoTuningMotorManager owns two lists of these items,
 * TuningItem and TuningResult. Its constructor creates both lists empty, and Dispose empties them.
 * Both lists are exposed through settable properties, so callers may replace them.
 */
using System;
using System.Collections.Generic;

public class AutoTuningSettingItem
{
    private string _FunctionName;
    private string _FunctionCode;
    private ushort _DataFormat;

    public string FunctionName
    {
        get { return _FunctionName; }
        set { _FunctionName = value; }
    }

    public string FunctionCode
    {
        get { return _FunctionCode; }
        set { _FunctionCode = value; }
    }

    public ushort DataFormat
    {
        get { return _DataFormat; }
        set { _DataFormat = value; }
    }


    public AutoTuningSettingItem()
    {
        this.FunctionName = "";
        this.FunctionCode = "";
        this.DataFormat = 0;
    }
}

public class AutoTuningMotorManager : IDisposable
{

    private List<AutoTuningSettingItem> _TuningItem;

    private List<AutoTuningSettingItem> _TuningResult;


    public List<AutoTuningSettingItem> TuningItem
    {
        get { return _TuningItem; }
        set { _TuningItem = value; }
    }

    public List<AutoTuningSettingItem> TuningResult
    {
        get { return _TuningResult; }
        set { _TuningResult = value; }
    }


    public AutoTuningMotorManager()
    {
        this.TuningItem = new List<AutoTuningSettingItem>();
        this.TuningResult = new List<AutoTuningSettingItem>();
    }

    /// <summary>
    /// Each list is cleared in place, so a caller still holding a list taken from a getter sees it
    /// empty afterwards. A list set to null through a setter makes Clear throw
    /// NullReferenceException.
    /// </summary>
    private void ReleaseTuningLists()
    {
        this.TuningItem.Clear();
        IDisposable item = this.TuningItem as IDisposable;
        if (item != null)
        {
            item.Dispose();
        }

        this.TuningResult.Clear();
        IDisposable result = this.TuningResult as IDisposable;
        if (result != null)
        {
            result.Dispose();
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        // The lists are released only on the disposing path; a call with false does nothing in
        // this class.
        if (disposing)
        {
            this.ReleaseTuningLists();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
