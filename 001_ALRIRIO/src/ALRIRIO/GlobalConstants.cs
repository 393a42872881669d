/*
 * Constants shared by the screens.
 */
namespace ALRIRIO
{
    public static class GlobalConstants
    {
        /// <summary>
        /// 接続状態（接続設定の nState）
        /// </summary>
        public enum ConnectState : int
        {
            NOT_DEFINED = 0,    // 未定義（状態不明）
            CONNECT = 2,        // 接続
        }
    }
}
