using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Function code
/// Wraps one code of the PRD parameter struct and gives its definition and values
/// </summary>
public class WrapFuncCode
{
    # region Member variables
    /// <summary>
    /// Address of the code's data
    /// </summary>
    private unsafe SPrdFuncData* _funcData;
    /// <summary>
    /// Owning collection
    /// </summary>
    private WrapFuncCodeCollection _owner;
    /// <summary>
    /// Address of the data format facade
    /// </summary>
    private unsafe CDataFormatFacade* _dataFormat;
    # endregion

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="funcData">The code's data</param>
    /// <param name="owner">Owning collection</param>
    public unsafe WrapFuncCode( SPrdFuncData* funcData, WrapFuncCodeCollection owner )
    {
        _funcData = funcData;
        _owner = owner;
    }

    /// <summary>
    /// Sets the data format facade
    /// </summary>
    public unsafe void setDataFormatFacade( CDataFormatFacade* dataFormat )
    {
        _dataFormat = dataFormat;
    }

    /// <summary>
    /// Gets the definition
    /// </summary>
    private FuncCodeDefine define
    {
        get
        {
            unsafe
            {
                return WrapCSharpAPI.getDefine( _owner.getStruct(), _funcData );
            }
        }
    }

    # region Definition
    public string getCode() { return define.Code; }
    public string getName() { return define.Name; }
    /// <summary>Group letter</summary>
    public string getInitial() { return define.Group; }
    public string getUnit() { return define.Unit; }
    public string getInfomation() { return define.Info; }
    /// <summary>Choices (comma-separated "n : text")</summary>
    public string getListContents() { return define.List; }
    public double getDefaltValue() { return define.Default; }
    public double getMinValue() { return define.Min; }
    public double getMaxValue() { return define.Max; }
    public double getStep() { return define.Step; }
    public byte getCancelBitArray() { return (byte)define.Cancel; }
    public byte getDispFlg() { return (byte)define.Disp; }
    public byte getCommunicationFlg() { return (byte)define.Comm; }
    public short getSecret() { return (short)define.Secret; }
    public ushort getDataFormat() { return (ushort)define.Format; }
    public int getHexFlg() { return define.Hex; }
    public int getReadOnlyFlg() { return define.ReadOnly; }
    public int getNoChangableWhileDrivingFlg() { return define.NoDrive; }
    /// <summary>Whether this is a tuning function code (none on the simulated model)</summary>
    public int getTuningFlg() { return 0; }
    /// <summary>Whether this is an operation function code (none on the simulated model)</summary>
    public int getOperationCode() { return 0; }
    /// <summary>Whether this is a lock setting function code (none on the simulated model)</summary>
    public int getLockedFlg() { return 0; }
    public string getLockCode() { return ""; }
    public IEnumerable<double> getUnLockValue() { return new double[0]; }
    # endregion

    # region Values and flags
    public double getValue() { unsafe { return _funcData->value; } }

    public void setValue( double value ) { unsafe { _funcData->value = value; } }

    public void setValue( string value )
    {
        setValue( double.Parse( value, NumberStyles.Any, CultureInfo.CurrentCulture ) );
    }

    public double getComparisonValue() { unsafe { return _funcData->comparisonValue; } }
    public int getComparisonFlg() { unsafe { return _funcData->comparisonFlg; } }
    public double getDataCopy() { unsafe { return _funcData->dataCopy; } }
    public int getChangeFlg() { unsafe { return _funcData->changeFlg; } }
    public void setChangeFlg( int flg ) { unsafe { _funcData->changeFlg = flg; } }
    public int getErrorCode() { unsafe { return _funcData->errorCode; } }
    public void setErrorCode( int code ) { unsafe { _funcData->errorCode = code; } }
    public byte getErrorFlg() { unsafe { return _funcData->errorFlg; } }
    public void setErrorFlg( byte flg ) { unsafe { _funcData->errorFlg = flg; } }
    public byte getUserDefineBitArray() { unsafe { return _funcData->userDefineBitArray; } }
    public void setUserDefineBitArray( byte bits ) { unsafe { _funcData->userDefineBitArray = bits; } }
    public byte getDecimal() { unsafe { return _funcData->decimalDigits; } }
    public void setDecimal( byte digits ) { unsafe { _funcData->decimalDigits = digits; } }
    /// <summary>1: list, 2: text, 3: traceback (read-only)</summary>
    public int getEditTypeFlg() { unsafe { return _funcData->editTypeFlg; } }
    public void setEditTypeFlg( int flg ) { unsafe { _funcData->editTypeFlg = flg; } }
    /// <summary>Attribute (decimals &lt;&lt; 8 | display)</summary>
    public ushort getZokusei() { unsafe { return _funcData->zokusei; } }
    public int getZokuseiReadFlg() { unsafe { return _funcData->zokuseiReadFlg; } }
    # endregion

    # region kW/HP switch
    /// <summary>
    /// Whether this is the kW/HP switch trigger code
    /// </summary>
    public bool IsKwHpTriggerCode()
    {
        return IsKwHpTriggerCode( (int)_owner.getKisyuCode(), getCode() );
    }

    /// <summary>
    /// Whether the kW/HP switch changes this code's unit (none on the simulated model)
    /// </summary>
    public static bool IsKwHpSwitchCode( int kisyu, string code )
    {
        return false;
    }

    /// <summary>
    /// Whether this is the kW/HP switch trigger code (none on the simulated model)
    /// </summary>
    public static bool IsKwHpTriggerCode( int kisyu, string code )
    {
        return false;
    }

    /// <summary>
    /// Gets the trigger code of a code whose unit follows the kW/HP switch
    /// </summary>
    public static string GetKwHpTriggerCode( int kisyu, string code )
    {
        return "";
    }

    /// <summary>
    /// Gets the unit for the trigger value
    /// </summary>
    /// <returns>true: unit found</returns>
    public static bool GetKwHpDisplayUnit( int kisyu, string triggerCode, double triggerValue, ref string unit )
    {
        return false;
    }
    # endregion
}
