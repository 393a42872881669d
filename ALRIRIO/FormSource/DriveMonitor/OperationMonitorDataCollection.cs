/*
 * Loads operation monitor definitions from an ini file and keeps them in two lists. The
 * constructor reads a count and then one group of keys per item into allDataList. dataList is a
 * separate display list that grows only through the indexer's setter and is emptied by
 * RefreshDataList. GetData finds a definition by its numeric ID, and GetAllList hands out the full
 * definition list itself rather than a copy.
 */
#region Using Directives
using System.Collections.Generic;
using System;
using ALRIRIO.Class.CINIread;
using System.IO;
#endregion

namespace ALRIRIO.FormSource.DriveMonitor
{
    /// <summary>
    /// OperationItemCount is only stored here. OperationItemAllCount follows the count read from
    /// the file and is 0 when the file is missing.
    /// </summary>
    public class OperationMonitorDataCollection
    {
        #region ini要素

        /// <summary> セクション名 </summary>
        private const string SECTION_OPE_NAME = "OperationMonitorListItem";
        /// <summary> キー名 表示項目の数 </summary>
        private const string KEY_COUNT_OPE = "OperationRowCount";
        /// <summary> キー名 ID名 </summary>
        private const string KEY_ID = "ID{0}";
        /// <summary> キー名 機能コード </summary>
        private const string KEY_FUNC = "Func{0}";
        /// <summary> キー名 項目名 </summary>
        private const string KEY_ITEM = "Item{0}";
        /// <summary> キー名 Modeコード </summary>
        private const string KEY_MODE = "Mode{0}";
        /// <summary> キー名 フォーマット種別 </summary>
        private const string KEY_TYPE = "DataType{0}";
        #endregion

        /// <summary>
        /// 表示用モニタデータリスト
        /// </summary>
        private List<OperationMonitorData> dataList;

        /// <summary>
        /// 定義されたモニタデータの総リスト
        /// </summary>
        private List<OperationMonitorData> allDataList;

        /// <summary>
        /// 表示対象項目数（ユーザ指定数）
        /// </summary>
        public int OperationItemCount{ get; set; }

        /// <summary>
        /// 定義された総ItemのAll数
        /// </summary>
        public int  OperationItemAllCount { get; private set; }

        /// <summary>
        /// 表示用モニタデータリストのインデクサ
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public OperationMonitorData this[int idx]
        {
            // Reads from the display list, not from the definitions. An index past its end throws
            // ArgumentOutOfRangeException.
            get
            {
                return dataList[idx];
            }
            set
            {
                // The setter ignores idx and appends. c[5] = d on an empty list makes d element 0.
                dataList.Add(value);
            }
        }

        /// <summary>
        ///　コンストラクタ 
        /// </summary>
        /// <param name="path"></param>
        public OperationMonitorDataCollection(string path)
        {
            dataList = new List<OperationMonitorData>();
            allDataList = new List<OperationMonitorData>();
            // A missing file leaves both lists empty and both counts at 0, so the loops in GetData
            // do nothing.
            if (!File.Exists(path))
            {
                this.OperationItemAllCount = 0;
                this.OperationItemCount = 0;
                return;
            }

            cIni iniCollection = new cIni(path);

            // Convert.ToInt32 returns 0 for null but throws FormatException for empty or
            // non-numeric text, which stops the constructor.
            this.OperationItemAllCount = Convert.ToInt32(iniCollection.GetIniString(SECTION_OPE_NAME, KEY_COUNT_OPE));

            for (int i = 0; i < this.OperationItemAllCount; i++)
            {
                OperationMonitorData data = new OperationMonitorData();

                string tmp;

                // For i = 0 the keys read are ID0, Func0, Item0, Mode0 and DataType0.
                tmp = iniCollection.GetIniString(SECTION_OPE_NAME, string.Format(KEY_ID, i.ToString()));
                data.ID = tmp;

                tmp = iniCollection.GetIniString(SECTION_OPE_NAME, string.Format(KEY_FUNC, i.ToString()));
                data.Function = tmp;

                tmp = iniCollection.GetIniString(SECTION_OPE_NAME, string.Format(KEY_ITEM, i.ToString()));
                data.DisplayName = tmp;

                tmp = iniCollection.GetIniString(SECTION_OPE_NAME, string.Format(KEY_MODE, i.ToString()));
                // Mode is optional. A blank entry keeps the data's default, and a value over 255
                // makes Convert.ToByte throw OverflowException.
                if (!string.IsNullOrEmpty(tmp))
                {
                    data.Mode = Convert.ToByte(tmp);
                }

                tmp = iniCollection.GetIniString(SECTION_OPE_NAME, string.Format(KEY_TYPE, i.ToString()));
                data.FormatType = tmp;

                // Exactly one entry is added per counted item, so allDataList.Count equals
                // OperationItemAllCount.
                allDataList.Add(data);
            }
        }

        /// <summary>
        /// データリストのリフレッシュ
        /// </summary>
        public void RefreshDataList()
        {
            // Replaces the display list with a new empty one. The definitions are untouched.
            dataList = new List<OperationMonitorData>();
        }

        /// <summary>
        /// 引数IndexNoに一致するデータを返す
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public OperationMonitorData GetData(int index)
        {
            // 指定Indexに該当するデータを返す

            for (int i = 0; i < this.OperationItemAllCount; i++)
            {
                // Index検索
                if (index == int.Parse(allDataList[i].ID))
                {
                    // The first match wins when IDs repeat. int.Parse throws if an ID is not a
                    // number.
                    return allDataList[i];
                }
            }

            // With no match, a new empty OperationMonitorData is returned, never null.
            return new OperationMonitorData();
        }

        /// <summary>
        /// 全データリスト取得
        /// </summary>
        /// <returns></returns>
        public List<OperationMonitorData> GetAllList()
        {
            // Returns the internal list, so changes made by a caller also change this collection.
            return allDataList;
        }
    
    }
}
