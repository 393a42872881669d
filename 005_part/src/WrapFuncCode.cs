using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// ファンクションコード
/// ＰＲＤパラメータ構造体の１コード分を包み、定義と値を渡す
/// </summary>
public class WrapFuncCode
{
    # region メンバ変数
    /// <summary>
    /// コードのデータのアドレス
    /// </summary>
    private unsafe SPrdFuncData* _funcData;
    /// <summary>
    /// 所属するコレクション
    /// </summary>
    private WrapFuncCodeCollection _owner;
    /// <summary>
    /// データ整形ファサードのアドレス
    /// </summary>
    private unsafe CDataFormatFacade* _dataFormat;
    # endregion

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="funcData">コードのデータ</param>
    /// <param name="owner">所属するコレクション</param>
    public unsafe WrapFuncCode( SPrdFuncData* funcData, WrapFuncCodeCollection owner )
    {
        _funcData = funcData;
        _owner = owner;
    }

    /// <summary>
    /// データ整形ファサードを設定する
    /// </summary>
    public unsafe void setDataFormatFacade( CDataFormatFacade* dataFormat )
    {
        _dataFormat = dataFormat;
    }

    /// <summary>
    /// 定義を取得する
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

    # region 定義
    public string getCode() { return define.Code; }
    public string getName() { return define.Name; }
    /// <summary>グループの頭文字</summary>
    public string getInitial() { return define.Group; }
    public string getUnit() { return define.Unit; }
    public string getInfomation() { return define.Info; }
    /// <summary>選択肢（"n : 文言" のカンマ区切り）</summary>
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
    /// <summary>チューニング機能コードか（模擬機種には無い）</summary>
    public int getTuningFlg() { return 0; }
    /// <summary>操作機能コードか（模擬機種には無い）</summary>
    public int getOperationCode() { return 0; }
    /// <summary>ロック設定機能コードか（模擬機種には無い）</summary>
    public int getLockedFlg() { return 0; }
    public string getLockCode() { return ""; }
    public IEnumerable<double> getUnLockValue() { return new double[0]; }
    # endregion

    # region 値とフラグ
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
    /// <summary>1:リスト 2:テキスト 3:トレースバック（参照のみ）</summary>
    public int getEditTypeFlg() { unsafe { return _funcData->editTypeFlg; } }
    public void setEditTypeFlg( int flg ) { unsafe { _funcData->editTypeFlg = flg; } }
    /// <summary>属性（小数桁 &lt;&lt; 8 | 表示）</summary>
    public ushort getZokusei() { unsafe { return _funcData->zokusei; } }
    public int getZokuseiReadFlg() { unsafe { return _funcData->zokuseiReadFlg; } }
    # endregion

    # region kW/HP切替
    /// <summary>
    /// kW/HP切替のトリガーコードか
    /// </summary>
    public bool IsKwHpTriggerCode()
    {
        return IsKwHpTriggerCode( (int)_owner.getKisyuCode(), getCode() );
    }

    /// <summary>
    /// kW/HP切替で単位が変わるコードか（模擬機種には無い）
    /// </summary>
    public static bool IsKwHpSwitchCode( int kisyu, string code )
    {
        return false;
    }

    /// <summary>
    /// kW/HP切替のトリガーコードか（模擬機種には無い）
    /// </summary>
    public static bool IsKwHpTriggerCode( int kisyu, string code )
    {
        return false;
    }

    /// <summary>
    /// kW/HP切替で単位が変わるコードのトリガーコードを取得する
    /// </summary>
    public static string GetKwHpTriggerCode( int kisyu, string code )
    {
        return "";
    }

    /// <summary>
    /// トリガーの値に応じた単位を取得する
    /// </summary>
    /// <returns>true:単位を取得した</returns>
    public static bool GetKwHpDisplayUnit( int kisyu, string triggerCode, double triggerValue, ref string unit )
    {
        return false;
    }
    # endregion
}
