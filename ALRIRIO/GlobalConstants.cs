/*
 * Constants shared by the screens.
 */
namespace ALRIRIO
{
    public static class GlobalConstants
    {
        /// <summary>
        /// Connection state (nState of the connection settings)
        /// </summary>
        public enum ConnectState : int
        {
            NOT_DEFINED = 0,    // Not defined (state unknown)
            CONNECT = 2,        // Connected
        }
    }
}
