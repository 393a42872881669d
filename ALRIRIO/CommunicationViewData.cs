/*
 * Copies connection settings from an SPrdSupData_View into public fields for display and answers
 * whether they describe a panel connection. The parameterless constructor is private, so instances
 * are built from a view value.
 */
namespace ALRIRIO
{
    /// <summary>
    /// 通信設定の表示データのクラス
    /// </summary>
    public class CommunicationViewData
    {
        /// <summary>
        /// Values compared with nUSBConTarget; only USB_TARGET_PANEL is used in a check here.
        /// </summary>
        private const int USB_TARGET_INVERT_DIRECT = 0;
        private const int USB_TARGET_INVERT = 1;
        private const int USB_TARGET_PANEL = 2;

        public int nConnectType;
        public int nSxBusNo;
        public int nPort;
        public int nBoo;
        public int nDTR_RTS;
        public int nByteSize;
        public int nParity;
        public int nStopBits;
        public int nUSBConTarget;
        public int nPortKind;
        public string aszParameter;
        public string aszPortNo;
        public int nRetry;
        public int nTime_Out;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CommunicationViewData()
        {
            nConnectType = 0;
            nSxBusNo = 0;
            nPort = 0;
            nBoo = 0;
            nDTR_RTS = 0;
            nByteSize = 0;
            nParity = 0;
            nStopBits = 0;
            nUSBConTarget = 0;
            nPortKind = 0;
            aszParameter = "";
            aszPortNo = "";
            nRetry = 0;
            nTime_Out = 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stView">表示データ</param>
        public CommunicationViewData(SPrdSupData_View stView)
        {
            // Each field is copied from the view field of the same name, with no checking or
            // conversion.
            nConnectType = stView.nConnectType;
            nSxBusNo = stView.nSxBusNo;
            nPort = stView.nPort;
            nBoo = stView.nBoo;
            nDTR_RTS = stView.nDTR_RTS;
            nByteSize = stView.nByteSize;
            nParity = stView.nParity;
            nStopBits = stView.nStopBits;
            nUSBConTarget = stView.nUSBConTarget;
            nPortKind = stView.nPortKind;
            aszParameter = stView.aszParameter;
            aszPortNo = stView.aszPortNo;
            nRetry = stView.nRetry;
            nTime_Out = stView.nTime_Out;
        }

        /// <summary>
        /// パネル接続かどうかを取得します
        /// </summary>
        public bool IsTPConnect()
        {
            // Both conditions must hold: nUSBConTarget 2 with nConnectType 1 gives true, while
            // nUSBConTarget 2 with nConnectType 0 gives false.
            if (nUSBConTarget == USB_TARGET_PANEL && nConnectType == 1)
            {
                return true;
            }
            return false;
        }
    }
}
