/*
 * Loads system monitor and maintenance monitor item definitions from an INI file into one list,
 * with system items first and maintenance items after them. The constructor does all the work. It
 * reads each section's row count, then for each item reads its function, display name, optional
 * mode and data type. It then reads the grouped multiple-display lists and the serial display
 * switch. After construction the object is read only, and the indexer and properties expose what
 * was read.
 */
using System;
using System.Collections.Generic;
using ALRIRIO.Class.CINIread;
using System.Windows.Forms;
using System.IO;

namespace ALRIRIO.FormSource.DriveMonitor
{
    /// <summary>
    /// システムモニタ描画項目を格納するリストのラッパークラス
    /// </summary>
    public class SystemMonitorDataCollection
    {
        /// <summary>
        /// ini内の情報取得等に使用する定義名
        /// </summary>
        private const string SECTION_SYS_NAME = "SystemMonitor";
        /// <summary>
        /// Keys containing {0} or {1} are format strings filled with per-section numbers, giving
        /// names such as Func0 or DispList1_2.
        /// </summary>
        private const string KEY_COUNT_SYS = "SystemRowCount";
        private const string SECTION_MNT_NAME = "MaintenanceMonitor";
        private const string KEY_COUNT_MNT = "MaintenanceRowCount";
        private const string KEY_FUNC = "Func{0}";
        private const string KEY_ITEM = "Item{0}";
        private const string KEY_MODE = "Mode{0}";
        private const string KEY_CHEK = "Check{0}";
        private const string KEY_TYPE = "DataType{0}";
        private const string KEY_LIST_ALLCNT = "DispListCnt";
        private const string KEY_LIST_CNT = "DispList{0}Cnt";
        private const string KEY_LIST_ITEM = "DispList{0}_{1}";
        private const string KEY_SERIAL = "Serial";
        private const string KEY_SERIAL_ITEM = "SerialDisplay";

        /// <summary>
        /// Filled only by the constructor: indexes 0 to SystemItemCount-1 are system items and the
        /// rest are maintenance items.
        /// </summary>
        private List<SystemMonitorData> dataList;

        /// <summary>
        /// システムモニタの項目数
        /// </summary>
        public int SystemItemCount { get; private set; }

        /// <summary>
        /// メンテナンスモニタの項目数
        /// </summary>
        public int MaintenanceItemCount { get; private set; }

        /// <summary>
        /// システムモニタとメンテナンスモニタの項目数の合計
        /// </summary>
        public int Count { get { return SystemItemCount + MaintenanceItemCount; } }

        /// <summary>
        /// 指定したインデックスに存在する描画項目を返す
        /// </summary>
        /// <param name="idx">インデックス</param>
        /// <returns>指定した項目</returns>
        public SystemMonitorData this[int idx]
        {
            // Uses that combined order; an index at or past Count throws from the list.
            get { return dataList[idx]; }
        }

        /// <summary>
        /// 16進数までの複数表示設定を保持するストレージ
        /// </summary>
        public List<List<string>> DispList { get; private set; }

        /// <summary>
        /// シリアル値の表示が設定されているかどうかを保持する
        /// </summary>
        public bool IsSerialDisplay { get; private set; }

        /// <summary>
        /// シリアル値の表示に使用するアイテムを指定
        /// </summary>
        public string SerialDisplay { get; private set; }

        public SystemMonitorDataCollection(string path)
        {
            dataList = new List<SystemMonitorData>();

            // Without the file both counts are 0, so Count is 0. DispList stays null,
            // IsSerialDisplay stays false and SerialDisplay stays null, so callers must allow for
            // that.
            if (!File.Exists(path))
            {
                SystemItemCount = 0;
                MaintenanceItemCount = 0;

                return;
            }

            // インスタンセイト
            cIni iniRead = new cIni(path);

            // iniから読み出す項目数を取得
            // システム監視側
            SystemItemCount = Convert.ToInt32(iniRead.GetIniString(
                SECTION_SYS_NAME, KEY_COUNT_SYS));
            // メンテナンス監視側
            MaintenanceItemCount = Convert.ToInt32(iniRead.GetIniString(
                SECTION_MNT_NAME, KEY_COUNT_MNT));

            // One pass covers both sections; Count is the sum of the two counts read above.
            for (int idx = 0; idx < Count; idx++)
            {
                SystemMonitorData data = new SystemMonitorData();

                // System keys are numbered from 0 in SystemMonitor, and maintenance keys are
                // rebased by subtracting SystemItemCount. For example, with 3 system rows, idx 3
                // reads Func0 from MaintenanceMonitor.
                if (idx < SystemItemCount)
                {
                    // システム監視側

                    // 使用する監視対象の取得
                    string func = iniRead.GetIniString(
                        SECTION_SYS_NAME, string.Format(KEY_FUNC, idx));
                    data.Function = func;

                    // ヘッダに表示する内容
                    string disp = iniRead.GetIniString(
                        SECTION_SYS_NAME, string.Format(KEY_ITEM, idx));
                    data.DisplayName = disp;

                    // モードの取得
                    string str = iniRead.GetIniString(
                        SECTION_SYS_NAME, string.Format(KEY_MODE, idx));
                    // An empty Mode entry leaves data.Mode at its initial value. A non-empty one
                    // must parse as a byte from 0 to 255, or Convert.ToByte throws.
                    if (!string.IsNullOrEmpty(str))
                        data.Mode = Convert.ToByte(str);

                    // 取得する値の型
                    str = iniRead.GetIniString(SECTION_SYS_NAME,
                        string.Format(KEY_TYPE, idx));
                    data.FormatType = str;
                }
                else
                {
                    // メンテナンスモニタ側

                    // 使用する監視対象の取得
                    string func = iniRead.GetIniString(
                        SECTION_MNT_NAME, string.Format(KEY_FUNC, idx - SystemItemCount));
                    data.Function = func;

                    // ヘッダに表示する内容
                    string disp = iniRead.GetIniString(
                        SECTION_MNT_NAME, string.Format(KEY_ITEM, idx - SystemItemCount));
                    data.DisplayName = disp;

                    // モードの取得
                    string str = iniRead.GetIniString(
                        SECTION_MNT_NAME, string.Format(KEY_MODE, idx - SystemItemCount));
                    if (!string.IsNullOrEmpty(str))
                        data.Mode = Convert.ToByte(str);

                    // 取得する値の型
                    str = iniRead.GetIniString(SECTION_MNT_NAME,
                        string.Format(KEY_TYPE, idx - SystemItemCount));
                    data.FormatType = str;
                }

                // 取得した情報をリストへ格納
                dataList.Add(data);
            }

            // 複数表示の設定情報を取得
            DispList = new List<List<string>>();
            // The groups live in SystemMonitor: DispListCnt groups, each with DispList{n}Cnt
            // entries read from DispList{n}_{m}. For example, group 1 with a count of 2 reads
            // DispList1_0 and DispList1_1.
            int count = Convert.ToInt32(iniRead.GetIniString(SECTION_SYS_NAME, KEY_LIST_ALLCNT));
            for (int cnt = 0; cnt < count; cnt++)
            {
                int cnt2 = Convert.ToInt32(iniRead.GetIniString(
                    SECTION_SYS_NAME, string.Format(KEY_LIST_CNT, cnt)));

                List<string> addList = new List<string>();
                for (int cnt3 = 0; cnt3 < cnt2; cnt3++)
                {
                    string tmp = iniRead.GetIniString(
                        SECTION_SYS_NAME, string.Format(KEY_LIST_ITEM, cnt, cnt3));

                    addList.Add(tmp);
                }

                DispList.Add(addList);
            }

            // シリアル値の表示が設定されているかどうか
            if (iniRead.GetIniString(SECTION_SYS_NAME, KEY_SERIAL) == "ON")
            {
                // Only the exact text "ON" turns serial display on. Any other value, including
                // lower case, turns it off and clears the item name.
                IsSerialDisplay = true;
                SerialDisplay = iniRead.GetIniString(SECTION_SYS_NAME, KEY_SERIAL_ITEM);
            }
            else
            {
                IsSerialDisplay = false;
                SerialDisplay = "";
            }
        }
    }
}
