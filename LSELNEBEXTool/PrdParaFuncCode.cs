/*
 * Keeps one parameter entry of a drive product: its function code text, a 16-bit value and two
 * 16-bit status words, all reset together by Initialize, which every constructor calls. The upper
 * address and number are never stored. AddressH, FuncNo and the comparison methods parse them
 * again from FuncCode on each call. The code is first split into its leading letters and its
 * number, the number is read as a byte, and only then are the letters mapped to an upper address.
 * CompareTo and CompareFuncCode use this parsing to order entries by upper address, then by
 * number, with codes that fail to parse placed before any that parse.
 */
using System;

/// <summary>
/// 製品パラメータ定義情報(ファンクションコードデータ)
/// </summary>
public partial class PrdParaFuncCode : IComparable<PrdParaFuncCode>
{
    #region メンバ変数

    /// <summary>
    /// ファンクションコード
    /// </summary>
    private string m_strFuncCode;
    /// <summary>
    /// 値
    /// </summary>
    private ushort m_usValue;
    /// <summary>
    /// ステータス
    /// </summary>
    private ushort m_usStatus;
    /// <summary>
    /// インバータステータス
    /// </summary>
    private ushort m_usInvSts;
    #endregion

    #region コンストラクタ

    /// <summary>
    /// Initializeメソッドにより初期化を行います。
    /// </summary>
    public PrdParaFuncCode() { Initialize(); }
    /// <summary>
    /// Initializeメソッドにより初期化を行います。
    /// </summary>
    /// <param name="strFuncCode">ファンクションコード</param>
    public PrdParaFuncCode(string strFuncCode) { Initialize(strFuncCode); }
    /// <summary>
    /// Initializeメソッドにより初期化を行います。
    /// </summary>
    /// <param name="strFuncCode">ファンクションコード</param>
    /// <param name="usValue">値</param>
    public PrdParaFuncCode(string strFuncCode, ushort usValue) { Initialize(strFuncCode, usValue); }
    #endregion

    #region メソッド：初期化

    /// <summary>
    /// 自分自身のファンクションコードのグループを初期化します。
    /// </summary>
    public void Initialize()
    {
        // Resets to an empty code and a zero value, so a reused instance keeps nothing from its
        // earlier use.
        Initialize(string.Empty, 0);
    }
    /// <summary>
    /// 自分自身のファンクションコードのグループを初期化します。
    /// </summary>
    /// <param name="strFuncCode">ファンクションコード</param>
    public void Initialize(string strFuncCode)
    {
        Initialize(strFuncCode, 0);
    }
    /// <summary>
    /// 自分自身のファンクションコードのグループを初期化します。
    /// </summary>
    /// <param name="strFuncCode">ファンクションコード</param>
    /// <param name="usValue">値</param>
    public void Initialize(string strFuncCode, ushort usValue)
    {
        // Status and InvSts are always cleared, even when a code and value are given. Only the
        // code and value can be set through Initialize.
        this.FuncCode = strFuncCode;
        Value = usValue;
        Status = 0;
        InvSts = 0;
    }
    #endregion

    #region プロパティ

    /// <summary>ファンクションコードを取得します。</summary>
    public string FuncCode
    {
        get { return m_strFuncCode; }
        set { m_strFuncCode = value; }
    }
    /// <summary>値を取得します。</summary>
    public ushort Value
    {
        get { return m_usValue; }
        set { m_usValue = value; }
    }
    /// <summary>ステータスを取得します。</summary>
    public ushort Status
    {
        get { return m_usStatus; }
        set { m_usStatus = value; }
    }
    /// <summary>インバータステータスを取得します。</summary>
    public ushort InvSts
    {
        get { return m_usInvSts; }
        set { m_usInvSts = value; }
    }
    /// <summary>ファンクションコードの上位アドレスを取得します。</summary>
    public byte AddressH
    {
        get
        {
            // Both locals start at 0, so the property yields 0 whenever parsing leaves them
            // untouched.
            byte byAddressH = 0;
            byte byFuncNo = 0;
            this.ParseFuncCode(ref byAddressH, ref byFuncNo);
            return byAddressH;
        }
    }
    /// <summary>ファンクションコードの番号を取得します。</summary>
    public byte FuncNo
    {
        get
        {
            // The code is parsed again on every read. When FuncCode changes, the result changes
            // with it.
            byte byAddressH = 0;
            byte byFuncNo = 0;
            this.ParseFuncCode(ref byAddressH, ref byFuncNo);
            return byFuncNo;
        }
    }
    #endregion

    #region オーバーライド：ToString メソッド

    /// <summary>
    /// 出力テキストを文字列に書式します。
    /// </summary>
    /// <returns>出力テキスト。</returns>
    public override string ToString()
    {
        // Each word is printed as four hex digits. For example, a value of 26 is shown as 001A.
        string strText = string.Format("FuncCode: {0} / Value: {1:X4} / Status: {2:X4} / InvSts: {3:X4}",
            FuncCode, Value, Status, InvSts);
        return strText;
    }
    #endregion

    #region 関数

    /// <summary>ファンクションコードの種別（先頭のアルファベット）と上位アドレス</summary>
    private static readonly System.Collections.Generic.Dictionary<string, byte> s_addressH = new System.Collections.Generic.Dictionary<string, byte>()
    {
        { "F", 0x00 }, { "E", 0x01 }, { "C", 0x02 }, { "P", 0x03 }, { "H", 0x04 }, { "A", 0x05 },
        { "b", 0x06 }, { "r", 0x07 }, { "J", 0x08 }, { "d", 0x09 }, { "y", 0x0A }, { "o", 0x0B },
        { "U", 0x0C }, { "u", 0x0D }, { "K", 0x0E }, { "k", 0x0F }, { "n", 0x10 }, { "T", 0x11 },
        { "L", 0x12 }, { "SF", 0x13 }, { "S", 0x14 }, { "M", 0x15 }, { "W", 0x16 }, { "X", 0x18 },
        { "Z", 0x19 },
    };

    /// <summary>
    /// ファンクションコードの種別から上位アドレスを取得します。
    /// </summary>
    public static bool GetAddressH(string strInitial, ref byte byAddressH)
    {
        byte byValue;
        if (strInitial == null || !s_addressH.TryGetValue(strInitial, out byValue))
        {
            return false;
        }
        byAddressH = byValue;
        return true;
    }

    /// <summary>
    /// 上位アドレスからファンクションコードの種別を取得します（該当なしは空文字列）。
    /// </summary>
    public static string GetInitial(byte byAddressH)
    {
        foreach (System.Collections.Generic.KeyValuePair<string, byte> pair in s_addressH)
        {
            if (pair.Value == byAddressH)
            {
                return pair.Key;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// ファンクションコードから先頭のアルファベットと番号の文字列に分割して取得します。
    /// </summary>
    public static bool ParseFuncCode(string strFuncCode, ref string strInitial, ref string strNumber)
    {
        System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(strFuncCode ?? string.Empty, "^([A-Za-z]+)([0-9]+)$");
        if (!match.Success)
        {
            return false;
        }
        strInitial = match.Groups[1].Value;
        strNumber = match.Groups[2].Value;
        return true;
    }

    /// <summary>
    /// ファンクションコードからファンクションコードの上位アドレス、番号に分割して取得します。
    /// </summary>
    /// <param name="strFuncCode">ファンクションコード。</param>
    /// <param name="byAddressH">
    /// ファンクションコードの上位アドレスを格納する変数。
    /// 取得結果が失敗だった場合はこの変数は変更されません。
    /// </param>
    /// <param name="byFuncNo">
    /// ファンクションコードの番号を格納する変数。
    /// 取得結果が失敗だった場合はこの変数は変更されません。
    /// </param>
    /// <returns>
    /// trueを返します。(取得成功)
    /// falseを返します。(取得失敗)
    /// </returns>
    public static bool ParseFuncCode(string strFuncCode,
        ref byte byAddressH,
        ref byte byFuncNo)
    {
        // Stays false unless both the split and the address lookup succeed.
        bool bResult = false;
        string strInitial = string.Empty;

        // 先頭のアルファベットと番号に分割して変換
        if (ParseFuncCode(strFuncCode, ref strInitial, ref byFuncNo))
        {
            // The address is looked up only after the letters and number have been split and the
            // number has been parsed. A failed lookup makes the whole parse fail, even though
            // byFuncNo has already been written.
            bResult = GetAddressH(strInitial, ref byAddressH);
        }
        return (bResult);
    }
    /// <summary>
    /// ファンクションコードから先頭のアルファベットと番号に分割して取得します。
    /// </summary>
    /// <param name="strFuncCode">ファンクションコード。</param>
    /// <param name="strInitial">
    /// 先頭のアルファベットを格納する変数。
    /// 取得結果が失敗だった場合はこの変数は変更されません。
    /// </param>
    /// <param name="byFuncNo">
    /// ファンクションコードの番号を格納する変数。
    /// 取得結果が失敗だった場合はこの変数は変更されません。
    /// </param>
    /// <returns>
    /// trueを返します。(取得成功)
    /// falseを返します。(取得失敗)
    /// </returns>
    public static bool ParseFuncCode(string strFuncCode,
        ref string strInitial,
        ref byte byFuncNo)
    {
        bool bResult = false;
        string strNumber = string.Empty;

        // 先頭のアルファベットと番号の文字列に分割して変換
        if (ParseFuncCode(strFuncCode, ref strInitial, ref strNumber))
        {
            // byte.TryParse accepts only 0 to 255. A number text such as "256", or one that is not
            // digits, makes the parse fail.
            bResult = byte.TryParse(strNumber, out byFuncNo);
        }
        return (bResult);
    }
    /// <summary>
    /// ファンクションコードを番号に分割して取得します。
    /// </summary>
    /// <param name="byAddressH">
    /// ファンクションコードの上位アドレスを格納する変数。
    /// 取得結果が失敗だった場合はこの変数は変更されません。
    /// </param>
    /// <param name="byFuncNo">
    /// ファンクションコードの番号を格納する変数。
    /// 取得結果が失敗だった場合はこの変数は変更されません。
    /// </param>
    /// <returns>
    /// trueを返します。(取得成功)
    /// falseを返します。(取得失敗)
    /// </returns>
    public bool ParseFuncCode(ref byte byAddressH,
        ref byte byFuncNo)
    {
        // Parses this entry's current FuncCode through the static path: split, then number, then
        // address.
        return ParseFuncCode(this.FuncCode, ref byAddressH, ref byFuncNo);
    }
    /// <summary>
    /// 2つのファンクションコードの大小比較を行います。
    /// 値は相対的に設定され、2つのファンクションコードの比較結果を示します。
    /// </summary>
    /// <param name="strThisFuncCode">比較対象のファンクションコード。</param>
    /// <param name="strOtherFuncCode">比較元のファンクションコード。</param>
    /// <returns>
    /// 小さくなる値：比較対象が比較元より小さい値を持つ場合
    /// 0：比較対象が比較元と同じ値を持つ場合
    /// 大きくなる値：比較対象が比較元より大きい値を持つ場合
    /// 
    /// 比較方法：上位アドレスで比較結果が同じだった場合は番号を比較します。
    /// </returns>
    public static int CompareFuncCode(string strThisFuncCode, string strOtherFuncCode)
    {
        int iCompareValue = 0;
        byte byFuncNoThis = 0, byFuncNoOther = 0;
        byte byAddressHThis = 0, byAddressHOther = 0;

        // ファンクションコード解析
        bool isSuccessedParseFuncCodeThis
            = ParseFuncCode(strThisFuncCode,
            ref byAddressHThis, ref byFuncNoThis);
        bool isSuccessedParseFuncCodeOther
            = ParseFuncCode(strOtherFuncCode,
            ref byAddressHOther, ref byFuncNoOther);

        // Both codes parsed, so they are ordered by upper address first.
        if (isSuccessedParseFuncCodeThis && isSuccessedParseFuncCodeOther)
        {
            // 上位アドレスで比較
            iCompareValue = byAddressHThis.CompareTo(byAddressHOther);

            // Same upper address, so the number breaks the tie. With numbers 7 and 12,
            // byte.CompareTo gives a negative value, so the code numbered 7 sorts first.
            if (iCompareValue == 0)
            {
                // 番号で比較
                iCompareValue = byFuncNoThis.CompareTo(byFuncNoOther);
            }
        }
        // 解析が失敗した場合
        else if (isSuccessedParseFuncCodeThis)
        {
            // 比較対象の値の方が大きい
            iCompareValue = 1;
        }
        else if (isSuccessedParseFuncCodeOther)
        {
            // 比較元の値の方が大きい
            iCompareValue = -1;
        }

        // When neither code parses, the result stays 0, so all unparseable codes compare as equal
        // to one another. Sorting therefore leaves them in no defined order among themselves,
        // ahead of every parseable code.
        return iCompareValue;
    }
    #endregion
    #region IComparable<PrdParaFuncCode> メンバ

    /// <summary>
    /// 同じ型のオブジェクトと比較し、そのオブジェクトの値に対して、
    /// このオブジェクトの値が小さい値か、大きい値か、等しい値かを示す符号付き数を返します。
    /// 戻り値の説明を確認してください。
    /// </summary>
    /// <param name="other">
    /// 比較元のファンクションコードを含む PrdParaFuncCode。<para/>
    /// 比較対象のPrdParaFuncCodeのインスタンスはこのメソッドにより比較され、
    /// 自分自身との大小関係が求められます。
    /// </param>
    /// <returns>
    /// 小さくなる値：比較対象が比較元より小さい値を持つ場合<para/>
    /// 0：比較対象が比較元と同じ値を持つ場合<para/>
    /// 大きくなる値：比較対象が比較元より大きい値を持つ場合
    /// </returns>
    public virtual int CompareTo(PrdParaFuncCode other)
    {
        int iCompareValue = 0;
        // A null entry sorts before any instance, whatever that instance's code is.
        if (other == null)
        {
            iCompareValue = 1;
        }
        else
        {
            // ファンクションコードで比較
            iCompareValue = CompareFuncCode(this.FuncCode, other.FuncCode);
        }
        return iCompareValue;
    }

    #endregion
}
