/*
 * The connection table kept by the loader library (FLoader): its layout as the library passes it,
 * and the calls the connection form and the main window use on it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ALRIRIO.FormSource.ConnectionForm
{
    /// <summary>
    /// One station of the connection settings (for display)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stConnectedSet_View
    {
        public int nNo;
        public int bCheck;
        public int nState;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 65)]
        public string szName;
        public int nID;
    }

    /// <summary>
    /// Connection settings (for display)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stConnectedSetData_View
    {
        public int nConnectionNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConnectViewDataTable.SETTING_NUM)]
        public stConnectedSet_View[] stData;
    }

    /// <summary>
    /// DLL access for the connection settings
    /// </summary>
    public class ConnectionApi
    {
        private const int KISYU_BUFFER_SIZE = 10; // Model name buffer size

        // Gets the connection settings
        public ConnectViewDataTable getData()
        {
            stConnectedSetData_View stView = new stConnectedSetData_View();
            stView.stData = new stConnectedSet_View[ConnectViewDataTable.SETTING_NUM];

            if (API.Loader_Com_ConectSetGet(ref stView) != 0)
            {
                throw new ArgumentException();
            }

            return new ConnectViewDataTable(stView);
        }

        // Stores the connection settings
        public void setData(ConnectViewDataTable table)
        {
            stConnectedSetData_View stView = new stConnectedSetData_View();
            stView.nConnectionNum = table.nConnectionNum;
            stView.stData = new stConnectedSet_View[ConnectViewDataTable.SETTING_NUM];

            for (int i = 0; i < table.nConnectionNum; i++)
            {
                ConnectViewDataLine line = table.dataLines[i];
                stView.stData[i].nNo = line.nNo;
                stView.stData[i].bCheck = line.bCheck ? 1 : 0;
                stView.stData[i].nState = line.nState;
                stView.stData[i].szName = line.szName;
                stView.stData[i].nID = line.nID;
            }

            if (API.Loader_Com_ConectSetSet(ref stView) != 0)
            {
                throw new ArgumentException();
            }
        }

        // Gets whether the constant connection check is on
        public unsafe bool getCheck()
        {
            bool check = false;
            API.Loader_Com_ConectCheckGet(&check);
            return check;
        }

        // Gets a row's communication state and model name
        public unsafe int getState(int row, ref string kisyu)
        {
            int state = 0;
            byte[] kisyuBuffer = new byte[KISYU_BUFFER_SIZE];

            fixed (byte* pKisyu = kisyuBuffer)
            {
                if (API.Loader_Com_StateGet(row, &state, (char*)pKisyu) != 0)
                {
                    throw new ArgumentException();
                }
            }

            kisyu = Encoding.GetEncoding(932).GetString(kisyuBuffer).TrimEnd('\0');
            return state;
        }

        // Checks the communication state (pre-connect step)
        public int ReadyState()
        {
            return API.Loader_Com_StateReady();
        }
    }
}
