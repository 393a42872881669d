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
    /// 接続設定の1局分（画面表示用）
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
    /// 接続設定（画面表示用）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct stConnectedSetData_View
    {
        public int nConnectionNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConnectViewDataTable.SETTING_NUM)]
        public stConnectedSet_View[] stData;
    }

    /// <summary>
    /// 接続設定のDLLアクセスクラス
    /// </summary>
    public class ConnectionApi
    {
        private const int KISYU_BUFFER_SIZE = 10; // 機種名のバッファサイズ

        // 接続設定を取得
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

        // 接続設定を登録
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

        // 常時接続確認の有効、無効を取得
        public unsafe bool getCheck()
        {
            bool check = false;
            API.Loader_Com_ConectCheckGet(&check);
            return check;
        }

        // 行の通信状態と機種名を取得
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

        // 通信状態を確認する（接続事前処理）
        public int ReadyState()
        {
            return API.Loader_Com_StateReady();
        }
    }
}
