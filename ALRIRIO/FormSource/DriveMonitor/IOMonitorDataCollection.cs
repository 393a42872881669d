/*
 * Loads IO monitor definitions from one section of a section-and-key settings file and keeps them
 * as IOMonitorData items in four category lists and one combined list. The constructor reads four
 * counts first, then walks one index across digital inputs, digital outputs, analog inputs and
 * analog outputs in that order, turning the overall index into a key number within each category.
 * Each item goes into its category list and into dataList; the indexer reaches dataList by
 * position, while the Get*Data methods search the category lists by ID. Four gradient colors and
 * the link function code come from the same section, and the colors fall back to fixed defaults on
 * bad input.
 */
using System.Collections.Generic;
using System.IO;
using ALRIRIO.Class.CINIread;
using System.Drawing;

namespace ALRIRIO.FormSource.DriveMonitor
{
    /// <summary>
    /// IOMonitorFrmで使われるIFデータ、Analogデータを入れておくクラス
    /// </summary>
    public class IOMonitorDataCollection
    {
        /// <summary> IO定義ファイルセクション名： IOMonitorListItem </summary>
        public static string SectionName { get { return SECTION_NAME; } }
        /// <summary>
        /// Every key in this class is read from this one section.
        /// </summary>
        private const string SECTION_NAME = "IOMonitorListItem";

        /// <summary> IOモニターで使う入力炉の数を保存しておくキー: XControls </summary>
        private const string KEY_CNT_X = "XControls";
        /// <summary> IOモニターで使う出力炉の数を保存しておくキー: YControls </summary>
        private const string KEY_CNT_Y = "YControls";

        // RAMPGROの入力炉
        /// <summary> 入力炉パターン名称を保存しておくキー： XValName{0} </summary>
        public static string XValueName { get { return VAL_NAME_X; } }
        private const string VAL_NAME_X = "XValName{0}";
        /// <summary> 入力炉機能コードを保存しておくキー： FuncX{0} </summary>
        private const string KEY_FUNC_X = "FuncX{0}";
        /// <summary> 入力炉ビットを保存しておくキー： BitX{0} </summary>
        private const string KEY_BIT_X = "BitX{0}";
        /// <summary> 入力炉表示名を保存しておくキー： NameX{0} </summary>
        private const string KEY_NAME_X = "NameX{0}";
        /// <summary> 入力炉機能Noを保存しておくキー： FuncNoX{0} </summary>
        private const string KEY_FUNC_NO_X = "FuncNoX{0}";

        // RAMPGROの入力機能のうちの通常機能（Normal.I00等）
        /// <summary> 入力炉正転/入力炉機能コードを保存しておくキー： NFuncX{0} </summary>
        private const string KEY_NORMAL_FUNC_X = "NFuncX{0}";
        /// <summary> 入力炉正転/入力炉ビットを保存しておくキー： NBitX{0} </summary>
        private const string KEY_NORMAL_BIT_X = "NBitX{0}";
        // GRPVGLDRのDataListItemクラスで入力機能のIDを保存している項目を使い、入力機能の対になる個別機能をチェックする
        /// <summary> 炉機能が正転/逆転間の参照をして使うIDを保存しておくキー： IDX{0} </summary>
        private const string KEY_ID_X = "IDX{0}";
        /// <summary> 入力機能を表示文字列を LinkFunc(_LOW) 等で切り替えて表示する場合の表示文字列を保存しておくキー： DisplayX{0} </summary>
        private const string KEY_DISPLAY_X = "DisplayX{0}";

        // RAMPGROの出力炉
        /// <summary> 出力炉パターン名称を保存しておくキー： YValName{0} </summary>
        public static string YValueName { get { return VAL_NAME_Y; } }
        private const string VAL_NAME_Y = "YValName{0}";
        /// <summary> 出力炉機能コードを保存しておくキー： FuncY{0} </summary>
        private const string KEY_FUNC_Y = "FuncY{0}";
        /// <summary> 出力炉ビットを保存しておくキー： BitY{0} </summary>
        private const string KEY_BIT_Y = "BitY{0}";
        /// <summary> 出力炉表示名を保存しておくキー： NameY{0} </summary>
        private const string KEY_NAME_Y = "NameY{0}";
        /// <summary> 出力炉機能Noを保存しておくキー： FuncNoY{0} </summary>
        private const string KEY_FUNC_NO_Y = "FuncNoY{0}";
        /// <summary> 出力機能のLinkFuncを使う場合に未定義の場合でも表示したいという要望があったので、出力炉正転/逆転に定義されているか否かを判断するキーを追加 </summary>
        private const string KEY_NORMAL_FUNC_Y = "NFuncY{0}";
        /// <summary> 出力炉正転/出力炉ビットを保存しておくキー： NBitY{0} </summary>
        private const string KEY_NORMAL_BIT_Y = "NBitY{0}";

        // GRPVGLDRのDataListItemクラスで出力機能のIDを保存している項目を使い、出力機能の対になる個別機能をチェックする
        /// <summary> 出力炉機能が正転/逆転間の参照をして使うIDを保存しておくキー： IDY{0} </summary>
        private const string KEY_ID_Y = "IDY{0}";
        /// <summary> 出力機能を表示文字列を LinkFunc(_LOW) 等で切り替えて表示する場合の表示文字列を保存しておくキー： DisplayY{0} </summary>
        private const string KEY_DISPLAY_Y = "DisplayY{0}";

        // アナログ入力 /////////////////////////////////////
        /// <summary> アナログ入力のコントロール数を保存しておくキー： AXControls </summary>
        private const string KEY_CNT_AX = "AXControls";

        /// <summary> アナログ入力の名称を保存しておくキー： AXValName{0} </summary>
        public static string AXValueName { get { return VAL_NAME_AX; } }
        private const string VAL_NAME_AX = "AXValName{0}";

        /// <summary> アナログ入力のID（他の画面で表示中の場合はチェックしない等に利用)を保存しておくキー： IDAX{0} </summary>
        private const string KEY_ID_AX = "IDAX{0}";
        /// <summary> アナログ入力の表示文字列を表示文字列を保存しておくキー： NameAX{0} </summary>
        private const string KEY_NAME_AX = "NameAX{0}";
        /// <summary> アナログ入力のの表示単位を表示文字列を保存しておくキー： DisplayAX{0} </summary>
        private const string KEY_DISPLAY_AX = "DisplayAX{0}";
        /// <summary> アナログ入力の表示単位を表示文字列を保存しておくキー： UnitAX{0} </summary>
        private const string KEY_UNIT_AX = "UnitAX{0}";
        /// <summary> アナログの機能コードを表示文字列を保存しておくキー： FuncAX{0} </summary>
        private const string KEY_FUNC_AX = "FuncAX{0}";
        /// <summary> アナログの値の表記を指定する書式文字列を保存しておくキー： FormatAX{0} </summary>
        private const string KEY_FORMAT_AX = "FormatAX{0}";
        /// <summary> アナログ入力のビット位置文字列への参照ポインタを保存しておくキー： BitAX{0} </summary>
        private const string KEY_BIT_AX = "BitAX{0}";
        ////////////////////////////////////////////////

        // アナログ出力
        /// <summary> アナログ出力のコントロール数を保存しておくキー： AYControls </summary>
        private const string KEY_CNT_AY = "AYControls";

        /// <summary> アナログ出力の名称を保存しておくキー：AYValName{0} </summary>
        public static string AYValueName { get { return VAL_NAME_AY; } }
        private const string VAL_NAME_AY = "AYValName{0}";

        /// <summary> (光軸出力)アナログ出力のID（他の画面で表示中の場合はチェックしない等に利用)を保存しておくキー： IDAY{0} </summary>
        private const string KEY_ID_AY = "IDAY{0}";
        /// <summary> (光軸出力)アナログ出力の名称を保存しておくキー： NameAY{0} </summary>
        private const string KEY_NAME_AY = "NameAY{0}";
        /// <summary> (光軸出力)アナログ出力の表示文字列を保存しておくキー： DisplayAY{0} </summary>
        private const string KEY_DISPLAY_AY = "DisplayAY{0}";
        /// <summary> (光軸出力)アナログ出力の機能コード未設定でも正転/逆転の機能チェック有りを保存しておくキー： NFuncAY{0} </summary>
        private const string KEY_NORMAL_FUNC_AY = "NFuncAY{0}";
        /// <summary> (光軸出力)アナログ出力の切換なしの場合の単位を保存しておくキー： UnitAY{0} </summary>
        private const string KEY_UNIT_AY = "UnitAY{0}";
        /// <summary> (光軸出力)アナログ出力の0路線の単位を保存しておくキー： Unit0AY{0} </summary>
        private const string KEY_UNIT0_AY = "Unit0AY{0}";
        /// <summary> (光軸出力)アナログ出力の1路線の単位を保存しておくキー： Unit1AY{0} </summary>
        private const string KEY_UNIT1_AY = "Unit1AY{0}";
        /// <summary> (光軸出力)アナログ出力の切換なしの場合の機能コードを保存しておくキー： FuncAY{0} </summary>
        private const string KEY_FUNC_AY = "FuncAY{0}";
        /// <summary> (光軸出力)アナログ出力0路線の機能コードを保存しておくキー： Func0AY{0} </summary>
        private const string KEY_FUNC0_AY = "Func0AY{0}";
        /// <summary> (光軸出力)アナログ出力1路線の機能コードを保存しておくキー： Func1AY{0} </summary>
        private const string KEY_FUNC1_AY = "Func1AY{0}";
        /// <summary> (光軸出力)アナログの切換なしの場合の値の表記を指定する書式文字列を保存しておくキー： FormatAY{0} </summary>
        private const string KEY_FORMAT_AY = "FormatAY{0}";
        /// <summary> (光軸出力)アナログの0路線の値の表記を指定する書式文字列を保存しておくキー：Format0AY{0} </summary>
        private const string KEY_FORMAT0_AY = "Format0AY{0}";
        /// <summary> (光軸出力)アナログの1路線の値の表記を指定する書式文字列を保存しておくキー：Format1AY{0} </summary>
        private const string KEY_FORMAT1_AY = "Format1AY{0}";
        /// <summary> (光軸出力)アナログ出力のビット位置文字列への参照ポインタを保存しておくキー： BitAY{0} </summary>
        private const string KEY_BIT_AY = "BitAY{0}";
        /// <summary> (光軸出力)アナログ出力(0路線)のビット位置文字列への参照ポインタを保存しておくキー：Bit0AY{0} </summary>
        private const string KEY_BIT0_AY = "Bit0AY{0}";
        /// <summary> (光軸出力)アナログ出力(1路線)のビット位置文字列への参照ポインタを保存しておくキー：Bit1AY{0} </summary>
        private const string KEY_BIT1_AY = "Bit1AY{0}";
        /// <summary> LinkFuncを使う場合(CMNIOパラメータTrue時)にのみ使う機能 </summary>
        private const string KEY_LINK_FUNK = "LinkFunc";
        // ///////////////////////////////////////////////

        /// <summary> IOMonitorDataをまとめて持たせる </summary>
        private List<IOMonitorData> dataList;

        /// <summary> IOMonitorData以外のものも持たせる必要性が出たので、新しくデータリストを用意する  </summary>
        public List<IOMonitorData> allInputDataList;
        /// <summary> IOMonitorData以外のものも持たせる必要性が出たので、新しくデータリストを用意する </summary>
        public List<IOMonitorData> allOutputDataList;
        /// <summary> IOMonitorData以外のものも持たせる必要性が出たので、新しくデータリストを用意する </summary>
        public List<IOMonitorData> allInputAnalogDataList;
        /// <summary> IOMonitorData以外のものも持たせる必要性が出たので、新しくデータリストを用意する </summary>
        public List<IOMonitorData> allOutputAnalogDataList;

        /// <summary> リスト区切り用のグラデーション状態の色 </summary>
        public Color Color00 { get; set; }
        /// <summary> リスト区切り用のグラデーション状態の色 </summary>
        public Color Color01 { get; set; }
        /// <summary> リスト区切り用のグラデーション状態の色 </summary>
        public Color Color10 { get; set; }
        /// <summary> リスト区切り用のグラデーション状態の色 </summary>
        public Color Color11 { get; set; }


        /// <summary> 入力炉の数 </summary>
        public int InputCount { get; set; }
        /// <summary> 出力炉の数 </summary>
        public int OutputCount { get; set; }
        /// <summary> アナログ入力の数 </summary>
        public int InputAnalogCount { get; set; }
        /// <summary> アナログ出力の数 </summary>
        public int OutputAnalogCount { get; set; }


        /// <summary> 機能数名称のリストで全ての入力項目を持っておく（他の機能データ項目を含む）</summary>
        public int InputCountAll { get; set; }
        /// <summary> 機能数名称のリストで全ての出力項目を持っておく（他の機能データ項目を含む）</summary>
        public int OutputCountAll { get; set; }
        /// <summary> 機能数名称のリストで全ての入力項目を持っておく（他の機能データ項目を含む）</summary>
        public int InputAnalogCountAll { get; set; }
        /// <summary> 機能数名称のリストで全ての出力項目を持っておく（他の機能データ項目を含む）</summary>
        public int OutputAnalogCountAll { get; set; }

        /// <summary> 全体の数量のリストで全てのリスト項目を持っておく </summary>
        public int Count { get { return this.InputCount + this.OutputCount + this.InputAnalogCount + this.OutputAnalogCount; } }

        /// <summary> リンク機能のチェック用機能コード </summary>
        public string LinkFunctionCode { get; set; }

        /// <summary> 入力機能のlow側指定用機能コード </summary>
        public string NormalInputFunctionCode { get; set; }
        /// <summary> 出力機能のlow側指定用機能コード </summary>
        public string NormalOutputFunctionCode { get; set; }

        /// <summary> IOMonitorDataを返すインデクサ </summary>
        /// <param name="idx"> 取り出すIOMonitorDataのインデクス </param>
        public IOMonitorData this[int idx]
        {
            // Reads throw ArgumentOutOfRangeException outside 0 to dataList.Count - 1.
            get { return this.dataList[idx]; }
            // The setter replaces an existing slot but appends for any other index, negative or
            // too large; after RefreshDataList, setting this[5] puts the item at position 0.
            set { if (idx >= 0 && idx < this.dataList.Count) this.dataList[idx] = value; else this.dataList.Add(value); }
        }

        /// <summary>
        /// データの登録
        /// </summary>
        /// <param name="path"> データファイルのファイルパス </param>
        public IOMonitorDataCollection(string path)
        {
            // A missing file sets the counts to zero and returns before any list is created, so
            // dataList and the four category lists stay null and LinkFunctionCode and the colors
            // keep their default values; Get*Data still return empty items because their *All
            // bounds are zero.
            if (!File.Exists(path))
            {
                InputCount = 0;
                OutputCount = 0;
                InputAnalogCount = 0;
                OutputAnalogCount = 0;
                NormalInputFunctionCode = string.Empty;
                NormalOutputFunctionCode = string.Empty; 
                return;
            }

            cIni iniFILE = new cIni(path);

            // Convert.ToInt32 turns a null string into 0 but throws FormatException on empty or
            // non-numeric text, so when the file exists each count key needs an integer value.
            this.InputCount = System.Convert.ToInt32(iniFILE.GetIniString(SECTION_NAME, KEY_CNT_X));
            this.OutputCount = System.Convert.ToInt32(iniFILE.GetIniString(SECTION_NAME, KEY_CNT_Y));

            this.InputAnalogCount = System.Convert.ToInt32(iniFILE.GetIniString(SECTION_NAME, KEY_CNT_AX));
            this.OutputAnalogCount = System.Convert.ToInt32(iniFILE.GetIniString(SECTION_NAME, KEY_CNT_AY));

            // The *All counts start equal to the category counts and bound the ID searches in
            // Get*Data; raising one above its list's length makes that search index past the end.
            this.InputCountAll = this.InputCount;
            this.OutputCountAll = this.OutputCount;
            this.InputAnalogCountAll = this.InputAnalogCount;
            this.OutputAnalogCountAll = this.OutputAnalogCount;

            // 追加する新データリスト初期化
            this.allInputDataList = new List<IOMonitorData>();
            this.allInputAnalogDataList = new List<IOMonitorData>();
            this.allOutputDataList = new List<IOMonitorData>();
            this.allOutputAnalogDataList = new List<IOMonitorData>();


            // 登録されているグラデーションの色
            (this.Color00) = this.ReadColorString(iniFILE.GetIniString(SECTION_NAME, "Color00"), true);
            (this.Color01) = this.ReadColorString(iniFILE.GetIniString(SECTION_NAME, "Color01"), false); 
            (this.Color10) = this.ReadColorString(iniFILE.GetIniString(SECTION_NAME, "Color10"), true);
            (this.Color11) = this.ReadColorString(iniFILE.GetIniString(SECTION_NAME, "Color11"), false);


            // Stored as read, with no parsing.
            this.LinkFunctionCode = iniFILE.GetIniString(SECTION_NAME, KEY_LINK_FUNK);

            // 全項目のリスト
            this.dataList = new List<IOMonitorData>();

            // ファイルには、IO定義は入力、出力、入力アナログ、出力アナログの順に規定されている
            for (int i = 0; i < this.Count; ++i)
            {
                // One item per overall index; it is added to exactly one category list and then to
                // dataList.
                IOMonitorData data = new IOMonitorData();
                string secReadBuf;

                // The index is split by running totals: with 3 inputs, 2 outputs, 1 analog input
                // and 2 analog outputs, Count is 8, so i 0–2 read X keys 0–2, i 3–4 read Y keys
                // 0–1, i 5 reads AX key 0 and i 6–7 read AY keys 0–1.
                if (i < this.InputCount)
                {
                    // X項目を読む
                    {
                        // 機能コード取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FUNC_X, i.ToString()));
                        data.FunctionCode = secReadBuf;

                        // ビット位置取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_BIT_X, i.ToString()));
                        // Bit and ID keys are optional: an empty value leaves the field at its
                        // default, but a present value must parse, and Convert.ToByte rejects
                        // anything outside 0–255.
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.ReferenceBitPositon = System.Convert.ToByte(secReadBuf);
                        }

                        // 通常機能コード取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NORMAL_FUNC_X, i.ToString()));
                        data.NomalFunctionCode = secReadBuf;

                        // ビット位置取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NORMAL_BIT_X, i.ToString()));
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.NormalReferenceBitPosition = System.Convert.ToByte(secReadBuf);
                        }

                        // 機能名称取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NAME_X, i.ToString()));
                        data.DisplayName = secReadBuf;

                        // 機能No取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FUNC_NO_X, i.ToString()));
                        data.FunctionNo = secReadBuf;

                        // ID　取得しない炉もあるので空の場合のチェックをして処理する
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_ID_X, i.ToString()));
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            // int.Parse throws on a present but non-numeric ID.
                            data.ID = int.Parse(secReadBuf);
                        }

                        // LinkFuncを使った場合の切り替え文字列
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_DISPLAY_X, i.ToString()));
                        data.DisplayFunction = secReadBuf;

                        // 入力機能のリストに追加
                        this.allInputDataList.Add(data);
                    }
                }
                else if (i < this.InputCount + this.OutputCount)
                {
                    // Y項目を読む
                    {
                        // 機能コード取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FUNC_Y, new string[] { (i - this.InputCount).ToString() }));
                        // The key above is built from a string[], which string.Format takes as its
                        // params object array, so element 0 fills {0} just like the plain argument
                        // in the other calls; for i = 4 with 3 inputs it asks for "FuncY1".
                        data.FunctionCode = secReadBuf;

                        // ビット位置取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_BIT_Y, new string[] { (i - this.InputCount).ToString() }));
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.ReferenceBitPositon = System.Convert.ToByte(secReadBuf);
                        }

                        // 通常機能コード取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NORMAL_FUNC_Y, (i - this.InputCount).ToString()));
                        data.NomalFunctionCode = secReadBuf;

                        // ビット位置取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NORMAL_BIT_Y, (i - this.InputCount).ToString()));
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.NormalReferenceBitPosition = System.Convert.ToByte(secReadBuf);
                        }

                        // 機能名称取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NAME_Y, new string[] { (i - this.InputCount).ToString() }));
                        data.DisplayName = secReadBuf;

                        // 機能No取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FUNC_NO_Y, new string[] { (i - this.InputCount).ToString() }));
                        data.FunctionNo = secReadBuf;

                        // ID　取得しない炉もあるので空の場合のチェックをして処理する
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_ID_Y, (i - this.InputCount).ToString()));
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.ID = int.Parse(secReadBuf);
                        }

                        // LinkFuncを使った場合の切り替え文字列
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_DISPLAY_Y, (i - this.InputCount).ToString()));
                        data.DisplayFunction = secReadBuf;

                        // 出力機能のリストに追加
                        this.allOutputDataList.Add(data);
                    }
                }
                else if (i < this.InputCount + this.OutputCount + this.InputAnalogCount)
                {
                    // アナログ入力機能だけ
                    {
                        // The key number restarts at 0 for analog inputs by subtracting both
                        // digital counts.
                        int idx = i - this.InputCount - this.OutputCount;

                        // ID　取得しない炉もあるので空の場合のチェックをして処理する
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_ID_AX, idx.ToString()));
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.ID = int.Parse(secReadBuf);
                        }

                        // 機能名称取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NAME_AX, idx.ToString()));
                        data.DisplayName = secReadBuf;

                        // 表示名称
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_DISPLAY_AX, idx.ToString()));
                        data.DisplayFunction = secReadBuf;

                        // 単位を表す文字列
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_UNIT_AX, idx.ToString()));
                        data.DisplayUnit = secReadBuf;

                        // 機能コード取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FUNC_AX, idx.ToString()));
                        data.FunctionCode = secReadBuf;

                        // 表示フォーマット取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FORMAT_AX, idx.ToString()));
                        data.FormatType = secReadBuf;

                        // ビット位置 取得しない項目もある
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_BIT_AX, idx.ToString()));
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.ReferenceBitPositon = System.Convert.ToByte(secReadBuf);
                        }

                        this.allInputAnalogDataList.Add(data);
                    }
                }
                else
                {
                    // アナログ出力機能だけ
                    {
                        // Analog outputs read only the 0 and 1 variants of unit, function code,
                        // format and bit, and copy each 0 variant into the matching general field
                        // as well.
                        int idx = i - this.InputCount - this.OutputCount - this.InputAnalogCount;
                        
                        // ID　取得しない炉もあるので空の場合のチェックをして処理する
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_ID_AY, idx.ToString()));
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.ID = int.Parse(secReadBuf);
                        }

                        // 機能名称取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NAME_AY, idx.ToString()));
                        data.DisplayName = secReadBuf;

                        // 表示名称
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_DISPLAY_AY, idx.ToString()));
                        data.DisplayFunction = secReadBuf;

                        // 光軸出力切り替え無しの機能チェック用 このコードが無しでも正転逆転を登録していれば、機能のリンクが取れてしまう
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_NORMAL_FUNC_AY, idx.ToString()));
                        data.NomalFunctionCode = secReadBuf;

                        // 0路線単位
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_UNIT0_AY, idx.ToString()));
                        data.DisplayUnit0 = secReadBuf;
                        // DisplayUnit takes the Unit0AY value, so code that reads only DisplayUnit
                        // sees the 0 variant.
                        data.DisplayUnit = secReadBuf;

                        // 1路線単位
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_UNIT1_AY, idx.ToString()));
                        data.DisplayUnit1 = secReadBuf;

                        // 0路線の機能コード
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FUNC0_AY, idx.ToString()));
                        data.FunctionCode0 = secReadBuf;
                        // FunctionCode likewise takes the Func0AY value.
                        data.FunctionCode = secReadBuf;

                        // 1路線の機能コード
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FUNC1_AY, idx.ToString()));
                        data.FunctionCode1 = secReadBuf;

                        // 光軸の0路線にのみビット位置取得しない項目もある
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_BIT0_AY, idx.ToString()));
                        // Both ReferenceBitPositon0 and ReferenceBitPositon take the Bit0AY value;
                        // when the key is empty both keep their defaults.
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            // 光軸0路線のBit0
                            data.ReferenceBitPositon0 = System.Convert.ToByte(secReadBuf);
                            // アナログのToleranceの機能は0路線のBitだけを持つ
                            data.ReferenceBitPositon = System.Convert.ToByte(secReadBuf);
                        }

                        // 1路線のビット位置
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_BIT1_AY, idx.ToString()));
                        // The 1 variant bit is optional and only fills ReferenceBitPositon1.
                        if (!string.IsNullOrEmpty(secReadBuf))
                        {
                            data.ReferenceBitPositon1 = System.Convert.ToByte(secReadBuf);
                        }

                        // 表示フォーマット取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FORMAT0_AY, idx.ToString()));
                        data.FormatType0 = secReadBuf;
                        // FormatType also takes the Format0AY value.
                        data.FormatType = secReadBuf;

                        // 表示フォーマット取得
                        secReadBuf = iniFILE.GetIniString(SECTION_NAME, string.Format(KEY_FORMAT1_AY, idx.ToString()));
                        data.FormatType1 = secReadBuf;
                        
                        this.allOutputAnalogDataList.Add(data);
                    }
                }
                
                // 全体のリストに全項目登録をしておく
                this.dataList.Add(data);
            }
        }

        /// <summary>
        /// 入力、出力登録データのリフレッシュ
        /// </summary>
        public void RefreshDataList()
        {
            // Only dataList is replaced. The category lists and all counts stay, so Get*Data and
            // GetAll*List still return the loaded items, while the indexer sees only items set
            // afterwards.
            this.dataList = new List<IOMonitorData>();
        }

        /// <summary> IDを指定して同じIDを持つ入力炉のIOMonitorDataを出力する </summary>
        public IOMonitorData GetInputData(int index)
        {
            // Linear search bounded by InputCountAll, not by the list length; the first matching
            // ID wins, and a miss returns a new empty IOMonitorData instead of null.
            for (int i = 0; i < this.InputCountAll; i++)
            {
                if (index == allInputDataList[i].ID)
                {
                    return allInputDataList[i];
                }
            }

            // 該当無し
            return new IOMonitorData();
        }

        /// <summary> IDを指定して同じIDを持つ出力炉のIOMonitorDataを出力する </summary>
        public IOMonitorData GetOutputData(int index)
        {
            // Same search as GetInputData, over the output list and bounded by OutputCountAll.
            for (int i = 0; i < this.OutputCountAll; i++)
            {
                if (index == allOutputDataList[i].ID)
                {
                    return allOutputDataList[i];
                }
            }

            // 該当無し
            return new IOMonitorData();
        }

        /// <summary> IDを指定して同じIDを持つアナログ入力炉のIOMonitorDataを出力する </summary>
        public IOMonitorData GetInputAnalogData(int index)
        {
            // Same search over the analog input list, bounded by InputAnalogCountAll.
            for (int i = 0; i < this.InputAnalogCountAll; i++)
            {
                if (index == allInputAnalogDataList[i].ID)
                {
                    return allInputAnalogDataList[i];
                }
            }

            // 該当無し
            return new IOMonitorData();
        }

        /// <summary> IDを指定して同じIDを持つアナログ出力炉のIOMonitorDataを出力する </summary>
        public IOMonitorData GetOutputAnalogData(int index)
        {
            // Same search over the analog output list, bounded by OutputAnalogCountAll.
            for (int i = 0; i < this.OutputAnalogCountAll; i++)
            {
                if (index == allOutputAnalogDataList[i].ID)
                {
                    return allOutputAnalogDataList[i];
                }
            }

            // 該当無し
            return new IOMonitorData();
        }

        /// <summary>
        /// 全登録済み項目の入力テキスト情報リストを返却する
        /// </summary>
        /// <returns>入力炉のテキスト情報のリスト</returns>
        public List<IOMonitorData> GetAllInputList()
        {
            // Returns the list itself, not a copy; items a caller appends are found by
            // GetInputData only if InputCountAll is raised to reach them.
            return this.allInputDataList;
        }

        /// <summary>
        /// 全登録済み項目の出力テキスト情報リストを返却する
        /// </summary>
        /// <returns>出力炉のテキスト情報のリスト</returns>
        public List<IOMonitorData> GetAllOutputList()
        {
            return this.allOutputDataList;
        }

        /// <summary>
        /// 全登録済み項目のアナログ入力テキスト情報リストを返却する
        /// </summary>
        /// <returns>アナログ入力炉のテキスト情報のリスト</returns>
        public List<IOMonitorData> GetAllInputAnalogList()
        {
            return this.allInputAnalogDataList;
        }

        /// <summary>
        /// 全登録済み項目のアナログ出力テキスト情報リストを返却する
        /// </summary>
        /// <returns>アナログ出力炉のテキスト情報のリスト</returns>
        public List<IOMonitorData> GetAllOutputAnalogList()
        {
            return this.allOutputAnalogDataList;
        }

        /// <summary>
        /// 色コードが正常か設定エラーの場合はデフォルトの値を使って
        /// 色表示できるようにする
        /// </summary>
        /// <param name="str"> 読み込む文字列 </param>
        /// <param name="openFlg"> 0勾配の色か </param>
        /// <returns></returns>
        private Color ReadColorString(string str, bool openFlg)
        {
            // Any failure (null text, fewer than three fields, non-numeric text, or a component
            // outside 0–255 that FromArgb rejects) gives Red when openFlg is true, as for Color00
            // and Color10, and Green otherwise, as for Color01 and Color11.
            Color ret;
            try
            {
                // Expects decimal "R,G,B" text: "255,128,0" gives Color.FromArgb(255,128,0) with
                // alpha fixed at 255.
                string[] len = str.Split(',');
                int[] split = new int[len.Length];
                // Every field is parsed, so a fourth field must also be numeric even though only
                // the first three are used.
                for (int i = 0; i < len.Length; i++)
                {
                    split[i] = int.Parse(len[i]);
                }

                ret = Color.FromArgb(int.Parse(len[0]), int.Parse(len[1]), int.Parse(len[2]));

            }
            catch (System.Exception)
            {
                // 0勾配か、1勾配で色を切り替える
                if (openFlg) ret = Color.Red;
                else ret = Color.Green;
            }

            return ret;
        }
    }
}
