/// <summary>
/// 性能タブのComboTreeViewの機種選択に関する表示項目の情報を保持するクラス
/// </summary>
public class WrapInvTypeDisplay
{
    /// <summary>
    /// 「性能」のファンクションコードを返します。
    /// </summary>
    /// <returns>性能のファンクションコード</returns>
    public static string GetModelFuncCode()
    {
        unsafe
        {
            // new string(char*) copies characters up to the first null character, so the returned
            // string does not depend on the native buffer afterwards.
            return new string( WrapCSharpAPI.getInvTypeModelFuncCode() );
        }
    }

    /// <summary>
    /// 「電源仕様」のファンクションコードを返します。
    /// </summary>
    /// <returns>電源仕様のファンクションコード</returns>
    public static string GetCapacityFuncCode()
    {
        unsafe
        {
            return new string( WrapCSharpAPI.getInvTypeCapacityFuncCode() );
        }
    }

    /// <summary>
    /// 「性能初期値」のファンクションコードを返します。
    /// </summary>
    /// <returns>性能初期値のファンクションコード</returns>
    public static string GetInitSetValFuncCode()
    {
        unsafe
        {
            return new string( WrapCSharpAPI.getInvTypeInitSetValFuncCode() );
        }
    }

    /// <summary>
    /// 「性能」のファンクションコードを返します。(EEPROM用)
    /// </summary>
    /// <returns>性能のファンクションコード</returns>
    public static string GetModelFuncCode_EEPROM()
    {
        unsafe
        {
            // Same conversion as GetModelFuncCode, but reads from the native EEPROM variant of the
            // model code accessor.
            return new string( WrapCSharpAPI.getInvTypeModelFuncCode_EEPROM() );
        }
    }
}
