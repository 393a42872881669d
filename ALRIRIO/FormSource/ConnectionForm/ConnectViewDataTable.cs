/*
 * Turns a connection view structure into grid rows. The table always allocates SETTING_NUM slots
 * and fills only the first nConnectionNum of them, one ConnectViewDataLine per entry of
 * stView.stData.
 */
using System.Windows.Forms;
using System.Drawing.Design;

using CommonParts;

namespace ALRIRIO.FormSource.ConnectionForm
{
    /// <summary>
    /// データビューGridの為のデータ型
    /// </summary>
    public class ConnectViewDataTable
    {
        /// <summary>
        /// This is the fixed capacity of dataLines. nConnectionNum must not exceed 32, or the fill
        /// loop indexes past the array and throws IndexOutOfRangeException.
        /// </summary>
        public const int SETTING_NUM = 32;

        public int nConnectionNum;
        public ConnectViewDataLine[] dataLines;

        //-----------------------------------------------------------------------------
        /// <summary>
        /// ConnectViewDataTableデフォルトコンストラクタ
        /// </summary>
        /// <returns>nConnectionNum = 0, dataSettings初期化</returns>
        private ConnectViewDataTable()
        {
            nConnectionNum = 0;
            dataLines = new ConnectViewDataLine[SETTING_NUM];
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// ConnectViewDataLineコンストラクタ
        /// </summary>
        /// <param name="stView" type="stConnectedSetData_View"></param>
        /// <returns>nConnectionNum = stView.nConnectionNum, dataLines</returns>
        public ConnectViewDataTable(stConnectedSetData_View stView)
        {
            this.nConnectionNum = stView.nConnectionNum;
            this.dataLines = new ConnectViewDataLine[SETTING_NUM];

            // Slots from nConnectionNum up to 31 stay null. Consumers should therefore loop up to
            // nConnectionNum, not dataLines.Length.
            for (int i = 0; i < stView.nConnectionNum; i++)
            {
                this.dataLines[i] = new ConnectViewDataLine(stView.stData[i]);
            }
        }
    }
}
