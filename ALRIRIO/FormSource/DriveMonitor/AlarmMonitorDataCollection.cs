/*
 * Reads the alarm-history monitor definition from an INI file once, in the constructor, and
 * afterwards only serves it read-only. [AlarmMonitor] holds the reset and initialise settings and
 * the counts. [AlarmDisp] holds the display order, titles and units. [AlarmHistory] lists the
 * function codes cleared with the history. Each [AlarmN] section holds a status code plus
 * DataCount entries, and [AlarmFormat] lists format strings. Titles, units and alarm entries are
 * stored in data-column order, while dispList maps each display row to a column, so the indexer,
 * GetItemName and GetUnit all translate through it. Numeric values are parsed with Convert, so
 * text that is not a number stops construction with an exception.
 */
#region Using ディレクティブ

using System;
using System.Collections.Generic;
using System.IO;

using ALRIRIO.Class.CINIread;
using ALRIRIO.FormSource.DriveMonitor;

#endregion

namespace ALRIRIO.FormSource.DriveMonitor
{
    /// <summary>
    /// 異常履歴モニタの定義ファイル管理クラス
    /// </summary>
    public class AlarmMonitorDataCollection
    {
        #region プライベート定数

        /// <summary>
        /// INIファイル内のセクション名
        /// </summary>
        private const string SECTION_NAME = "AlarmMonitor";

        /// <summary>
        /// 履歴リセットのファンクションコードのキー名
        /// </summary>
        private const string KEY_RESET = "AlarmReset";

        /// <summary>
        /// 履歴リセットのビット位置のキー名
        /// </summary>
        private const string KEY_RESET_BITPOS = "AlarmReset_BitPos";

        /// <summary>
        /// 異常コード履歴初期化のファンクションコードのキー名
        /// </summary>
        private const string KEY_INIT = "AlarmInit";

        /// <summary>
        /// 異常コード履歴初期化の値のキー名
        /// </summary>
        private const string KEY_INIT_VAL = "AlarmInit_Val";

        /// <summary>
        /// 異常コードの数のキー名
        /// </summary>
        private const string KEY_COUNT = "AlarmCount";

        /// <summary>
        /// 異常コード付随情報の数のキー名
        /// </summary>
        private const string KEY_DATA_COUNT = "AlarmDataCnt";

        /// <summary>
        /// INIファイル内の表示情報のセクション名
        /// </summary>
        private const string SECTION_DISP = "AlarmDisp";

        /// <summary>
        /// 表示させる行数のキー名
        /// </summary>
        private const string KEY_ROW_NUM = "RowNumber";

        /// <summary>
        /// 表示警告コードのキー名
        /// </summary>
        private const string KEY_DISP_POS = "Code{0}";

        /// <summary>
        /// 表示項目名のキー名
        /// </summary>
        private const string KEY_ITEM = "Item{0}";

        /// <summary>
        /// 数値または単位のキー名
        /// </summary>
        private const string KEY_UNIT = "Unit{0}";

        /// <summary>
        /// INIファイル内の履歴クリア情報のセクション名
        /// </summary>
        private const string SECTION_HISTORY = "AlarmHistory";

        /// <summary>
        /// 異常コード履歴初期化のファンクションコード数のキー名
        /// </summary>
        private const string KEY_HISTORYCNT = "HistoryCount";

        /// <summary>
        /// INIファイル内の異常データのセクション名
        /// </summary>
        private const string SECTION_ALARM = "Alarm{0}";

        /// <summary>
        /// 異常コードのキー名
        /// </summary>
        private const string KEY_STATUSFUNC = "StatusFunc";

        /// <summary>
        /// ファンクションコードのキー名
        /// </summary>
        private const string KEY_FUNC = "Func{0}";

        /// <summary>
        /// ファンクションコードの表示形式のキー名
        /// </summary>
        private const string KEY_TYPE = "Type{0}";

        /// <summary>
        /// INIファイル内の表示形式のセクション名
        /// </summary>
        private const string SECTION_FORMAT = "AlarmFormat";

        /// <summary>
        /// フォーマット以下の設定数のキー名
        /// </summary>
        private const string KEY_FORMAT_CNT = "ItemCount";

        /// <summary>
        /// フォーマット以下のキー名
        /// </summary>
        private const string KEY_FORMAT_CODE = "Code{0}";

        #endregion

        #region プライベートメンバ変数

        /// <summary>
        /// タイトル以外のリスト
        /// [0]ラベル番号/[1]異常情報
        /// </summary>
        private List<List<AlarmMonitorData>> dataList;

        /// <summary>
        /// タイトル表示用文字列リスト
        /// </summary>
        private List<string> itemList;

        /// <summary>
        /// 表示順判別用リスト
        /// ex) RowNumber=3
        ///     Code0=1
        ///     Code1=2
        ///     Code2=0    →リストの中では[0]=2,[1]=0,[2]=1
        /// </summary>
        private List<int> dispList;

        /// <summary>
        /// 各情報の表示形式リスト
        /// </summary>
        private List<string> formatList;

        /// <summary>
        /// 数値または単位最小桁リスト
        /// </summary>
        private List<string> unitList;

        #endregion

        #region 外部プロパティアクセス処理

        /// <summary>
        /// 履歴リセットのファンクションコードを取得
        /// </summary>
        public string ResetFunctionCode { get; private set; }

        /// <summary>
        /// 履歴リセットのビット位置を取得
        /// </summary>
        public int ResetBitPosition { get; private set; }

        /// <summary>
        /// 異常コード履歴初期化のファンクションコードを取得
        /// </summary>
        public string InitializeFunctionCode { get; private set; }

        /// <summary>
        /// 異常コード履歴初期化の値を取得
        /// </summary>
        public UInt16 InitializeValue { get; private set; }

        /// <summary>
        /// 異常コードの数を取得
        /// </summary>
        public int Count { get; private set; }

        /// <summary>
        /// 異常コードに付随する情報の数を取得
        /// </summary>
        public int DataCount { get; private set; }

        /// <summary>
        /// 警告コードリストを取得
        /// / </summary>
        public List<string> StatusCode { get; private set; }

        /// <summary>
        /// 表示数を取得
        /// </summary>
        public int DisplayCount { get; private set; }

        /// <summary>
        /// 異常コード履歴初期化のファンクションコード数を取得
        /// </summary>
        public int HistoryCount { get; private set; }

        /// <summary>
        /// 異常コード履歴をクリアする際に初期化するファンクションコードリストを取得
        /// </summary>
        public List<AlarmMonitorData> HistoryCode { get; private set; }

        /// <summary>
        /// フォーマット種類の数を取得
        /// </summary>
        public int FormatCount { get; private set; }

        /// <summary>
        /// フォーマットリストを取得
        /// </summary>
        public List<string> Format
        {
            // Returns the live list, not a copy, so a caller that changes it changes this
            // collection.
            get
            {
                return this.formatList;
            }
        }

        /// <summary>
        /// 異常コードと異常に付随する情報を表示順に並び替えたリストを取得
        /// </summary>
        /// <param name="alarmNo">Index番号</param>
        /// <param name="dispNo">表示順番号</param>
        /// <returns>AlarmMonitorData</returns>
        public AlarmMonitorData this[int alarmNo, int dispNo]
        {
            get
            {
                // Translates the display row to a data column before indexing. For example, with
                // dispList [1,2,0], this[3,0] returns dataList[3][1]. alarmNo must be below Count
                // and dispNo below DisplayCount, or an ArgumentOutOfRangeException results.
                int pos = this.dispList[dispNo];
                return this.dataList[alarmNo][pos];
            }
        }

        /// <summary>
        /// 異常コード、付随する情報の表示順に並び替えたリストを取得
        /// </summary>
        public List<List<AlarmMonitorData>> DataList
        {
            // Returns the live nested list in data-column order, not display order, without going
            // through dispList.
            get
            {
                return this.dataList;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// AlarmMonitorDataCollectionコンストラクタ
        /// </summary>
        /// <param name="path">INIファイルのパス</param>
        public AlarmMonitorDataCollection(string path)
        {
            // These three lists exist before the file check, so Format, DataList and the indexer
            // see empty lists when the file is missing.
            this.dispList = new List<int>();
            this.dataList = new List<List<AlarmMonitorData>>();
            this.formatList = new List<string>();

            // On a missing file, StatusCode, HistoryCode, itemList and unitList stay null, and
            // HistoryCount and FormatCount keep their default of 0.
            if (!File.Exists(path))
            {
                this.ResetFunctionCode = string.Empty;
                this.ResetBitPosition = 0;
                this.InitializeFunctionCode = string.Empty;
                this.InitializeValue = 0;
                this.Count = 0;
                this.DataCount = 0;
                this.DisplayCount = 0;
                return;
            }
           
            // INIファイルを使用する変数
            cIni ini = new cIni(path);

            // [AlarmMonitor]を読み込み
            // ファンクションコードリスト
            this.ResetFunctionCode = ini.GetIniString(SECTION_NAME, KEY_RESET);

            // 履歴リセットのビット位置
            this.ResetBitPosition = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_RESET_BITPOS));

            // 異常コード履歴初期化のファンクションコード
            this.InitializeFunctionCode = ini.GetIniString(SECTION_NAME, KEY_INIT);

            // 異常コード履歴初期化の値
            this.InitializeValue = Convert.ToUInt16(ini.GetIniString(SECTION_NAME, KEY_INIT_VAL));

            // 異常数
            this.Count = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_COUNT));

            // 異常コードに付随する情報の数
            this.DataCount = Convert.ToInt32(ini.GetIniString(SECTION_NAME, KEY_DATA_COUNT));

            // [AlarmDisp]を読み込み
            this.DisplayCount = Convert.ToInt32(ini.GetIniString(SECTION_DISP, KEY_ROW_NUM));
            string key;

            // Code{n} is the display row of data column n, and entry i of dispList is the data column
            // shown on display row i. For example, Code0=1, Code1=2 and Code2=0 give dispList
            // [2,0,1], so row 0 shows column 2 and row 2 shows column 1.
            this.dispList.AddRange(new int[this.DisplayCount]);
            for (int counter = 0; counter < (this.DisplayCount); counter++)
            {
                key = string.Format(KEY_DISP_POS, counter);
                // Each value is a display row, so it must be below RowNumber; the column stored there
                // is used later as an index into itemList, unitList and each dataList row.
                int pos = Convert.ToInt32(ini.GetIniString(SECTION_DISP, key));
                this.dispList[pos] = counter;
            }

            // タイトル行を[AlarmDisp]から読み込み
            this.itemList = new List<string>();

            // Titles are read by data column, Item0 to Item{DataCount-1}, not by display row;
            // GetItemName applies the dispList mapping when it reads them.
            for (int counter = 0; counter < (this.DataCount); counter++)
            {
                string item = ini.GetIniString(SECTION_DISP, string.Format(KEY_ITEM, counter));
                this.itemList.Add(item);
            }

            // 数値または単位の最小桁を[AlarmDisp]から読み込み
            this.unitList = new List<string>();

            // Units follow the same column indexing as the titles, so Unit{n} and Item{n} describe
            // the same column n.
            for (int counter = 0; counter < (this.DataCount); counter++)
            {
                string unit = ini.GetIniString(SECTION_DISP, string.Format(KEY_UNIT, counter));
                this.unitList.Add(unit);
            }

            // [AlarmHistory]を読み込み
            this.HistoryCount = Convert.ToInt32(ini.GetIniString(SECTION_HISTORY, KEY_HISTORYCNT));
            // Uses the same Func{n} and Type{n} key patterns as the alarm sections, but within the
            // [AlarmHistory] section.
            this.HistoryCode = new List<AlarmMonitorData>();

            for (int counter = 0; counter < this.HistoryCount; counter++)
            {
                AlarmMonitorData history = new AlarmMonitorData();
                history.FunctionCode = ini.GetIniString(SECTION_HISTORY, string.Format(KEY_FUNC, counter));
                history.FormatType = ini.GetIniString(SECTION_HISTORY, string.Format(KEY_TYPE, counter));
                this.HistoryCode.Add(history);
            }

            // 異常データを[AlarmX]から読み込み
            this.StatusCode = new List<string>();

            // StatusCode[i] and dataList[i] share the index i of section Alarm{i}, so both lists
            // end up with Count entries in section order.
            for (int counter = 0; counter < this.Count; counter++)
            {
                string sectionAlarm = string.Format(SECTION_ALARM, counter);
                this.StatusCode.Add(ini.GetIniString(sectionAlarm, KEY_STATUSFUNC));
                this.dataList.Add(new List<AlarmMonitorData>());

                for (int count = 0; count < this.DataCount; count++)
                {
                    AlarmMonitorData data = new AlarmMonitorData();
                    data.FunctionCode = ini.GetIniString(sectionAlarm, string.Format(KEY_FUNC, count));
                    data.FormatType = ini.GetIniString(sectionAlarm, string.Format(KEY_TYPE, count));

                    this.dataList[counter].Add(data);
                }
            }

            // 数値、パラメータ型などの表示形式を[AlarmFormat]から読み込み
            this.FormatCount = Convert.ToInt32(ini.GetIniString(SECTION_FORMAT, KEY_FORMAT_CNT));
            // The Code{n} key text is the same as the display-order keys, but it is read from
            // [AlarmFormat], so the two sets of values never collide.
            for (int counter = 0; counter < this.FormatCount; counter++)
            {
                string formatKey = string.Format(KEY_FORMAT_CODE, counter);
                string formatStr = ini.GetIniString(SECTION_FORMAT, formatKey);
                this.formatList.Add(formatStr);
            }
        }

        #endregion

        #region 外部アクセスメソッド

        /// <summary>
        /// 表示順番に応じて項目名を取得
        /// </summary>
        /// <param name="dispNo">表示順の番号</param>
        /// <returns>項目名</returns>
        public string GetItemName(int dispNo)
        {
            // For example, with dispList [1,2,0], dispNo 2 maps to column 0 and returns the Item0
            // title.
            int pos = this.dispList[dispNo];
            return (this.itemList[pos]);
        }

        /// <summary>
        /// 表示順番に応じて数値または単位の最小桁を取得
        /// </summary>
        /// <param name="dispNo">表示順の番号</param>
        /// <returns>数値または単位</returns>
        public string GetUnit(int dispNo)
        {
            // Uses the same row-to-column mapping as GetItemName, so the unit and the title for a
            // given display row always come from the same column.
            int pos = this.dispList[dispNo];
            return (this.unitList[pos]);
        }

        #endregion
    }
}
