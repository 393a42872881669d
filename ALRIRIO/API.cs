/*
 * Wraps the native FLoader library for the rest of the program: extern declarations bind each
 * entry point, and the static helpers below call them with pinned byte buffers or the addresses of
 * locals. Every helper that reaches the loader throws ArgumentException on a nonzero status, and
 * every text result is turned into a string through Common.ToUnicode. The model, region, voltage
 * and capacity lookups form a chain: a region needs a model index, a voltage needs region and
 * model, and a capacity needs all three. ToLoaderInternalIndex runs that chain in order. Two more
 * helpers pause and resume control painting through user32's SendMessage.
 */
using System.Runtime.InteropServices;
using System;

namespace ALRIRIO
{
    /// <summary>
    /// FLoader.dllのDLLインポートクラス
    /// </summary>
    internal class API
    {
        #region Loader_Func_KisyuString_Get
        /// <summary>
        /// 機種名称リストを受け取る
        /// </summary>
        /// <param name="pszKisyu">機種名称を受け取るバッファ</param>
        /// <returns>成功：0/異常：0以外</returns>
        [DllImport("Floader.dll")]
        public static extern unsafe int Loader_Func_KisyuString_Get(byte* pszKisyu);
        #endregion

        #region Loader_Func_Kisyu_INDEX_Get
        /// <summary>
        /// Private entry point that turns a model number into the loader's model index. It reads
        /// nINV_Kisyu by value and writes the result through the nKisyu pointer. It is reached
        /// through ToModelIndex, which passes the address of a local.
        /// </summary>
        [DllImport("FLoader.dll")]
        private static extern unsafe int Loader_Func_Kisyu_INDEX_Get(int nINV_Kisyu, int* nKisyu);
        #endregion

        #region Loader_Func_LangString_Get
        /// <summary>
        /// 機種に依存する仕向地情報(文字列)を取得
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="pszLang"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_LangString_Get(int nKisyu, char* pszLang);
        #endregion

        #region Loader_Func_VoltStringList_Get
        /// <summary>
        /// 仕向地設定値の依存する電圧クラス設定値群を取得
        /// </summary>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="pszVoltName"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_VoltStringList_Get(int nInitSetVal,
                                                                       int nKisyu,
                                                                       char* pszVoltName);
        #endregion

        #region Loader_Func_Volt_INDEX_Get
        /// <summary>
        /// 機種Format17に依存する仕向地設定値に依存する電圧クラス値を圧縮INDEX値へ変換
        /// </summary>
        /// <param name="nVolt_CopyInf"></param>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="nVolt"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Volt_INDEX_Get(ushort nVolt_CopyInf,
                                                                   int nInitSetVal,
                                                                   int nKisyu,
                                                                   int* nVolt);
        #endregion

        #region Loader_Func_CapaStringList_Get
        /// <summary>
        /// 機種に依存する容量クラス値群を取得
        /// </summary>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="nVolt"></param>
        /// <param name="pszCapacity"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_CapaStringList_Get(int nInitSetVal,
                                                                       int nKisyu,
                                                                       int nVolt,
                                                                       char* pszCapacity);
        #endregion

        #region Loader_Func_Capa_INDEX_Get
        /// <summary>
        /// 機種Format17に依存する容量クラス値を圧縮INDEX値へ変換
        /// </summary>
        /// <param name="ｎCapa_CopyInf"></param>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="nVolt"></param>
        /// <param name="nCapa"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Capa_INDEX_Get(ushort ｎCapa_CopyInf,
                                                                   int nInitSetVal,
                                                                   int nKisyu,
                                                                   int nVolt,
                                                                   int* nCapa);
        #endregion

        #region Loader_Func_InitStringList_Get
        /// <summary>
        /// 機種に依存する仕向地名称情報("文字列"')
        /// </summary>
        /// <param name="nKisyu">機種に依存する仕向地INDEX</param>
        /// <param name="pszInit">機種に依存する仕向地文字列</param>
        /// <returns>成功：0/異常：0以外</returns>
        [DllImport("Floader.dll")]
        private static extern unsafe int Loader_FuncSafe_InitStringList_Get(int nKisyu, char* pszInit);
        #endregion

        #region Loader_Func_InitStringList_Get
        /// <summary>
        /// 仕向地設定値の名称を取得
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="pszIniList"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        private static extern unsafe int Loader_Func_InitStringList_Get(int nKisyu,
                                                                        char* pszIniList);
        #endregion

        #region Loader_Func_InitStringList_Get
        /// <summary>
        /// 機種に依存する仕向地名称情報("文字列"')
        /// </summary>
        /// <param name="nKisyu">機種に依存する仕向地INDEX</param>
        /// <param name="pszIniList">機種に依存する仕向地文字列</param>
        /// <param name="isDecode">エンコードされているか判定</param>
        /// <returns>成功：0/異常：0以外</returns>
        [DllImport("FLoader.dll")]
        private static extern unsafe int Loader_FuncSafe_InitStringList_Get(int nKisyu,
                                                                            char* pszIniList,
                                                                            bool isDecode);
        #endregion

        #region Loader_CurrentRatingSwitch_List_Get
        /// <summary>
        /// Indexから名称リストへの取得
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        private static extern unsafe int Loader_CurrentRatingSwitch_List_Get(char* list);
        #endregion

        #region Loader_Func_ConnectInvList_Get
        /// <summary>
        /// 通信で接続できるアンプリストの名称取得
        /// </summary>
        /// <param name="pszAmpList"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        private static extern unsafe int Loader_Func_ConnectInvList_Get(char* pszAmpList);
        #endregion

        #region Loader_Func_File_Search_Get
        /// <summary>
        /// 対象機種の***Analys.txtのフルパス取得
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="pszFileName"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_File_Search_Get(int nKisyu,
                                                                    char* pszFileName);
        #endregion

        #region Loader_Func_File_DefaultSearch_Get
        /// <summary>
        /// 対象機種の***Analys.txt(RomNoに紐づく)のフルパス取得
        /// </summary>
        /// <param name="nKisyu">機種IDX</param>
        /// <param name="nRomNo">RomNo情報</param>
        /// <param name="pszFileName">ファイルパス</param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_File_DefaultSearch_Get(int nKisyu,
                                                                           int nRomNo,
                                                                           char* pszFileName);
        #endregion

        #region Loader_Func_FilterString_Get
        /// <summary>
        /// ファイルフィルター取得
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="pszFilter"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        private static extern unsafe int Loader_Func_FilterString_Get(int nKisyu,
                                                                      char* pszFilter);
        #endregion

        #region Loader_Func_Chenge_INV
        /// <summary>
        /// 初期化２通信アンプを指定されたINVに変えます
        /// </summary>
        /// <param name="nAmp">選択されたアンプ</param>
        /// <returns>成功：0/異常：0以外</returns>
        [DllImport("FLoader.dll")]
        private static extern int Loader_Func_Chenge_INV(int nAmp);
        #endregion

        #region SendMessage
        /// <summary>
        /// コントロール描画停止 更新再開
        /// </summary>
        /// <param name="hWnd"></param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        [DllImport("user32")]
        private static extern int SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
        #endregion

        #region 通信状態取得-送信
        /// <summary>
        /// 常時通信チェックの有効、無効を取得
        /// </summary>
        /// <param name="check"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Com_ConectCheckGet(bool* check);
        #endregion

        #region 通信状態取得-登録
        /// <summary>
        /// 常時通信チェックの有効、無効を設定
        /// </summary>
        /// <param name="check"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern int Loader_Com_ConectCheckSet(bool check);
        #endregion

        #region Loader_Com_ConectCheckIntervalGet
        /// <summary>
        /// 常時通信チェック周期の取得
        /// </summary>
        /// <param name="nMilliSec"></param>
        /// <returns></returns>
        [DllImport("Floader.dll")]
        public static extern unsafe int Loader_Com_ConectCheckIntervalGet(int* nMilliSec);
        #endregion

        #region Loader_Com_InitializeConnectInfo

        /// <summary>
        /// 接続情報の初期化
        /// </summary>
        /// <returns></returns>
        [DllImport("Floader.dll")]
        public static extern int Loader_Com_InitializeConnectInfo();

        #endregion
        #region Loader_Func_ConnectionNo_Get
        /// <summary>
        /// 現在接続されているアンプ番号を返す
        /// </summary>
        /// <param name="nAmp"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_ConnectionNo_Get(int* nAmp);
        #endregion

        #region Loader_Func_Amp_Connect_Check
        /// <summary>
        /// アンプコネクト状態取得
        /// </summary>
        /// <param name="nAmpNo"></param>
        /// <param name="byDate"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Amp_Connect_Check(int nAmpNo, byte* byDate);
        #endregion

        #region Loader_Func_Rom_Check
        /// <summary>
        /// ROM接続状態の取得
        /// </summary>
        /// <param name="nAmpNo"></param>
        /// <param name="pszFileName"></param>
        /// <param name="byDate"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        private static extern unsafe int Loader_Func_Rom_Check(int nAmpNo,
                                                               char* pszFileName,
                                                               byte* byDate);
        #endregion

        #region Loader_Func_TP_Connect_Check
        /// <summary>
        /// タッチパネル状態取得
        /// </summary>
        /// <param name="byTPflug"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_TP_Connect_check(byte* byTPflug);
        #endregion

        #region Loader_Com_TypeGet
        /// <summary>
        /// 通信種別取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Com_TypeGet(int* type);
        #endregion

        #region Loader_Com_TypeSet
        /// <summary>
        /// 通信種別設定
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern int Loader_Com_TypeSet(int type);
        #endregion

        #region Loader_Com_Settingget
        /// <summary>
        /// 通信パラメータ取得
        /// </summary>
        /// <param name="type"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern int Loader_Com_SettingGet(int type, ref SPrdSupData_View param);
        #endregion

        #region Loader_Com_Settingget
        /// <summary>
        /// 通信パラメータ登録
        /// </summary>
        /// <param name="type"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern int Loader_Com_SettingSet(int type, ref SPrdSupData_View param);
        #endregion

        #region Loader_Com_ConectSetGet
        /// <summary>
        /// 接続パラメータ取得
        /// </summary>
        /// <param name="param">接続パラメータ</param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern int Loader_Com_ConectSetGet(ref FormSource.ConnectionForm.stConnectedSetData_View param);

        #endregion

        #region Loader_Com_Conectsetget
        /// <summary>
        /// 接続パラメータ登録
        /// </summary>
        /// <param name="param">接続パラメータ</param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern int Loader_Com_ConectSetSet(ref FormSource.ConnectionForm.stConnectedSetData_View param);
        #endregion

        #region Loader_Com_StateGet
        /// <summary>
        /// 通信状態取得
        /// </summary>
        /// <param name="nNo"></param>
        /// <param name="nState"></param>
        /// <param name="pszKisyu"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Com_StateGet(int nNo, int* nState, char* pszKisyu);
        #endregion

        #region Loader_Com_StateGet
        /// <summary>
        /// 通信状態取得
        /// </summary>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern int Loader_Com_StateReady();
        #endregion

        #region Loader_Func_Default_INV
        /// <summary>
        /// 初容量設定値取得
        /// </summary>
        /// <param name="kisyu"></param>
        /// <param name="init"></param>
        /// <param name="volt"></param>
        /// <param name="capa"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Default_INV(int kisyu, int* init, int* volt, int* capa);
        #endregion

        #region Loader_Func_Rom_Check
        /// <summary>
        /// ROM接続状態の取得
        /// </summary>
        /// <param name="nAmpNo"></param>
        /// <param name="pszFileName"></param>
        /// <param name="byDate"></param>
        /// <param name="RomNo"></param>
        /// <param name="byConnect"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Rom_Check(int nAmpNo,
                                                              char* pszFileName,
                                                              byte* byDate,
                                                              int* RomNo,
                                                              byte* byConnect);
        #endregion

        #region Loader_Func_Kisyu_Format17_Get
        /// <summary>
        /// 機種情報(呼出No)に依存する機種情報Format17を取得
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="pwKisyuCode"></param>
        /// <param name="pwGenerationCode"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Kisyu_Format17_Get(int nKisyu,
                                                                       ushort* pwKisyuCode,
                                                                       ushort* pwGenerationCode);
        #endregion
        #region Loader_Func_Lang_INDEX_Get
        /// <summary>
        /// SERIES名称を種別値(0から)に
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="wSeriesCode"></param>
        /// <param name="nLang"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Lang_INDEX_Get(int nKisyu,
                                                                    ushort wSeriesCode,
                                                                    int* nLang);
        #endregion

        #region Loader_Func_Lang_Format17_Get
        /// <summary>
        /// 種別値をSERIES名称に
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="nLang"></param>
        /// <param name="wSeriesCode"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Lang_Format17_Get(int nKisyu,
                                                                      int nLang,
                                                                      ushort* wSeriesCode);
        #endregion
        #region Loader_Func_Lang_Str_Get
        /// <summary>
        /// 仕向地の名称取得
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="nLang"></param>
        /// <param name="pszInitSetVal"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Lang_Str_Get(int nKisyu,
                                                                 int nLang,
                                                                 char* pszInitSetVal);
        #endregion

        #region Loader_FuncVoltInvGet
        /// <summary>
        /// ブロックに対する電圧クラスのFormat17値を取得
        /// </summary>
        /// <param name="nVolt"></param>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="pwVoltage"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Volt_Format17_Get(int nVolt,
                                                                  int nInitSetVal,
                                                                  int nKisyu,
                                                                  ushort* pwVoltage);
        #endregion

        #region LoaderFuncVoltGet
        /// <summary>
        /// ブロックに対する電圧クラスの名称を取得
        /// </summary>
        /// <param name="nVolt"></param>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="pszVolt"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Volt_Str_Get(int nVolt,
                                                                 int nInitSetVal,
                                                                 int nKisyu,
                                                                 char* pszVolt);
        #endregion

        #region Loader_Func_Capa_INDEX_Get_ByValue
        /// <summary>
        /// 値[KiloAmp]から内部値[0～]を取得
        /// </summary>
        /// <param name="dCapaValue"></param>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="nVolt"></param>
        /// <param name="pnCapa"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Capa_INDEX_Get_ByValue(double dCapaValue,
                                                                           int nInitSetVal,
                                                                           int nKisyu,
                                                                           int nVolt,
                                                                           int* pnCapa);
        #endregion

        #region Loader_Func_Capa_Value_Get
        /// <summary>
        /// ブロックに対する容量クラスの値[KiloAmp]を取得
        /// </summary>
        /// <param name="nCapa"></param>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="nVolt"></param>
        /// <param name="pdCapaValue"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Capa_Value_Get(int nCapa,
                                                               int nInitSetVal,
                                                               int nKisyu,
                                                               int nVolt,
                                                               double* pdCapaValue);
        #endregion

        #region Loader_Func_Capa_Str_Get
        /// <summary>
        /// ブロックに対する容量クラスの名称を取得
        /// </summary>
        /// <param name="nCapa"></param>
        /// <param name="nInitSetVal"></param>
        /// <param name="nKisyu"></param>
        /// <param name="nVolt"></param>
        /// <param name="pszCapa"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Capa_Str_Get(int nCapa,
                                                                 int nInitSetVal,
                                                                 int nKisyu,
                                                                 int nVolt,
                                                                 char* pszCapa);
        #endregion

        #region Loader_Func_Kisyu_Apply_Get
        /// <summary>
        /// 機種対象情報取得
        /// </summary>
        /// <param name="nKisyu"></param>
        /// <param name="pwApply"></param>
        /// <returns></returns>
        [DllImport("FLoader.dll")]
        public static extern unsafe int Loader_Func_Kisyu_Apply_Get(int nKisyu,
                                                                 ushort* pwApply);
        #endregion

        #region class 内部関数

        /// <summary>
        /// 機種名称リストの取得
        /// </summary>
        /// <returns>文字列:機種リスト</returns>
        public static unsafe string[] GetModelList()
        {
            // Receives the split text. The names keep the order in which the loader wrote them.
            string[] list;

            // These 500 bytes are all the room the loader gets for the comma-separated name list.
            // No length goes with the pointer, so the native side must stay within it. A new array
            // is zero-filled, so any bytes the loader does not write stay zero.
            byte[] modelList = new byte[500];

            // fixed pins the array so the garbage collector cannot move it while native code
            // writes through the pointer. The pointer is valid only inside this block.
            fixed (byte* moder = modelList)
            {
                // Fills the pinned buffer with the model names and returns a status code that the
                // next line checks.
                var result = Loader_Func_KisyuString_Get(moder);

                // Any nonzero status ends the call with a bare ArgumentException, so the caller
                // gets neither a message nor the native code.
                if (result != 0)
                {
                    throw new ArgumentException();
                }
            }

            // The conversion runs after the fixed block. That works because it reads the managed
            // array, not the pointer, and the array keeps the bytes the loader wrote.
            var convList = Common.ToUnicode(modelList);

            // Splitting on commas gives one entry per name: "A,B,C" becomes {"A","B","C"}. Empty
            // text gives one empty entry rather than an empty array, and a trailing comma adds an
            // empty last entry.
            list = convList.Split(',');

            return list;
        }

        /// <summary>
        /// モデル番号からインデックスに変換
        /// </summary>
        /// <param name="model">選択中の機種</param>
        /// <returns>インデックス番号</returns>
        public static unsafe int ToModelIndex(int model)
        {
            // A local set to 0 whose address goes to the loader. A local can be addressed with &
            // directly, without a fixed block, because it never moves.
            var index = 0;

            // The model number goes in by value, and the index comes back through &index.
            var result = Loader_Func_Kisyu_INDEX_Get(model, &index);

            // On a nonzero status the caller gets an exception instead of the untouched 0, so 0 is
            // never returned as a failed index.
            if (result != 0)
            {
                throw new ArgumentException();
            }

            // Holds the value the loader wrote. This is the index that GetRegionList and the other
            // per-model lookups take.
            return index;
        }

        /// <summary>
        /// 仕向地名称リストの取得
        /// </summary>
        /// <param name="indexModel">機種INDEX</param>
        /// <returns>仕向地名リスト</returns>
        public static unsafe string[] GetRegionList(int indexModel)
        {
            // Same pattern as GetModelList, but it lists the regions for one model index. That
            // index should come from ToModelIndex, not be the raw model number.
            string[] list;

            // 500 bytes with no size passed. All region names for the model must fit.
            byte[] regionList = new byte[500];

            fixed (byte* region = regionList)
            {
                // The byte buffer is cast to char* only because the extern is declared that way.
                // The cast changes the pointer type alone, and the bytes are still read back from
                // the byte array.
                var result = Loader_Func_LangString_Get(indexModel, (char*)region);

                if (result != 0)
                {
                    // A failed lookup, for example an index the loader does not know, ends here
                    // with a bare ArgumentException.
                    throw new ArgumentException();
                }
            }

            // Conversion reads the managed array after unpinning. The string is then cut at each
            // comma.
            var convList = Common.ToUnicode(regionList);

            // "X,Y" gives two region names. Their positions are taken to be the region indexes
            // that the voltage and capacity calls expect.
            list = convList.Split(',');

            return list;
        }

        /// <summary>
        /// 電圧名称リストの取得
        /// </summary>
        /// <param name="indexRegion">仕向地Index</param>
        /// <param name="indexModel">機種Index</param>
        /// <returns>電圧名リスト</returns>
        public static unsafe string[] GetVoltageList(int indexRegion, int indexModel)
        {
            // Lists the voltage classes for a region of a model. Both indexes must already be
            // resolved, so this call comes after GetRegionList or ToRegionIndex.
            string[] list;

            // The same fixed 500-byte buffer with no length passed to the native side.
            byte[] voltageList = new byte[500];

            fixed (byte* voltage = voltageList)
            {
                // The region index fills nInitSetVal and the model index fills nKisyu. The region
                // index must be one obtained for this same model.
                var result = Loader_Func_VoltStringList_Get(indexRegion, indexModel, (char*)voltage);

                if (result != 0)
                {
                    // Nonzero status throws, so a caller never gets a partial list.
                    throw new ArgumentException();
                }
            }

            // The bytes are read after the fixed block ends, from the managed array.
            var convList = Common.ToUnicode(voltageList);

            // Each comma-separated entry becomes one voltage name. An empty result still gives one
            // empty entry.
            list = convList.Split(',');

            return list;
        }

        /// <summary>
        /// 電圧codeからインデックスに変換
        /// </summary>
        /// <param name="voltage">選択された電圧クラス</param>
        /// <param name="indexInit">仕向地に依存する設定値のINDEX</param>
        /// <param name="indexModel">機種Index</param>
        /// <returns>電圧クラスINDEX値</returns>
        public static unsafe int ToVoltageIndex(ushort voltage, int indexInit, int indexModel)
        {
            // Turns a ushort voltage code into the loader's voltage index. It is the opposite
            // direction of ToFormat17Voltage, which maps an index back to a ushort code.
            var index = 0;

            // The voltage code, region index and model index go in by value. The index comes back
            // through &index.
            var result = Loader_Func_Volt_INDEX_Get(voltage, indexInit, indexModel, &index);

            if (result != 0)
            {
                // Reached when the code is not valid for that region and model pair, or for any
                // other nonzero status.
                throw new ArgumentException();
            }

            // This index is the nVolt input for the capacity list and capacity conversions below.
            return index;
        }

        /// <summary>
        /// 容量名称リストの取得
        /// </summary>
        /// <param name="indexRegion">仕向地Index</param>
        /// <param name="indexModel">機種Index</param>
        /// <param name="indexVoltage">電圧Index</param>
        /// <returns>容量名リスト</returns>
        public static unsafe string[] GetCapacityList(int indexRegion, int indexModel, int indexVoltage)
        {
            // Lists capacity classes. It needs the complete chain of region, model and voltage
            // indexes, so it must come last in the lookup order.
            string[] list;

            // 500 bytes, filled by the loader without a size limit being passed.
            byte[] capacityList = new byte[500];

            fixed (byte* capacity = capacityList)
            {
                // The argument order follows the extern: region, model, voltage, then the output
                // buffer.
                var result = Loader_Func_CapaStringList_Get(indexRegion, indexModel, indexVoltage, (char*)capacity);

                if (result != 0)
                {
                    throw new ArgumentException();
                }
            }

            // Conversion happens on the managed array once it is unpinned.
            var convList = Common.ToUnicode(capacityList);

            // Each comma-separated entry becomes one capacity name.
            list = convList.Split(',');

            return list;
        }

        /// <summary>
        /// 容量crodeからインデックスに変換
        /// </summary>
        /// <param name="capacity">選択された容量クラス</param>
        /// <param name="indexInit">仕向地に依存する設定値のINDEX</param>
        /// <param name="indexModel">機種Index </param>
        /// <param name="indexVoltage">電圧INDEX</param>
        /// <returns>容量クラスINDEX値</returns>
        public static unsafe int ToCapacityIndex(ushort capacity,
                                                 int indexInit,
                                                 int indexModel,
                                                 int indexVoltage)
        {
            // Starts at 0. The value is returned only after a zero status.
            var index = 0;

            // The ushort capacity code is matched within the given region, model and voltage. The
            // same code under a different voltage index can give a different result.
            var result = Loader_Func_Capa_INDEX_Get(capacity, indexInit, indexModel, indexVoltage, &index);

            if (result != 0)
            {
                throw new ArgumentException();
            }

            // The index returned here is the nCapa that ToCapacityValue and ToCapacityString take.
            return index;
        }

        /// <summary>
        /// 機種に依存する仕向地名称情報を取得
        /// </summary>
        /// <param name="indexModel">機種Index</param>
        /// <returns>仕向地名文字列</returns>
        public static unsafe string GetSafetyInitList(int indexModel)
        {
            // Returns the loader's text whole instead of splitting it. The caller receives the raw
            // string for the model.
            string list;

            byte[] initList = new byte[500];

            fixed (byte* init = initList)
            {
                // Uses the two-argument overload of Loader_FuncSafe_InitStringList_Get. The
                // three-argument overload is bound to the same entry point name with an extra
                // bool.
                var result = Loader_FuncSafe_InitStringList_Get(indexModel, (char*)init);

                if (result != 0)
                {
                    throw new ArgumentException();
                }
            }

            // The result is not split, so any commas in the text stay in the returned string.
            list = Common.ToUnicode(initList);

            return list;

        }

        /// <summary>
        /// Fetches the region setting names for a model into a 1000-byte buffer, twice the size the
        /// other text helpers use. It returns them as one unsplit string.
        /// </summary>
        public static unsafe string GetInitList(int indexModel)
        {
            string list;
            byte[] initList = new byte[1000];

            fixed (byte* init = initList)
            {
                // Calls the non-safe list entry point, Loader_Func_InitStringList_Get, with the
                // pinned buffer cast to char*.
                var result = Loader_Func_InitStringList_Get(indexModel, (char*)init);

                if (result != 0)
                {
                    // Nonzero status throws, just as in the sibling helpers.
                    throw new ArgumentException();
                }
            }

            // Conversion runs on the managed array after unpinning.
            list = Common.ToUnicode(initList);

            return list;
        }

        /// <summary>
        /// 機種に依存する仕向地名称情報を取得
        /// </summary>
        /// <param name="indexModel">機種Index</param>
        /// <param name="isDecode">エンコードされているか判定</param>
        /// <returns>仕向地名文字列</returns>
        public static unsafe string GetFuncSafetyInitList(int indexModel, bool isDecode)
        {
            // Like GetSafetyInitList, but it passes isDecode through to the native side.
            string list;

            byte[] initList = new byte[500];

            fixed (byte* init = initList)
            {
                // P/Invoke marshals bool by default as a 4-byte Win32 BOOL, so isDecode arrives as
                // 0 or 1.
                var result = Loader_FuncSafe_InitStringList_Get(indexModel, (char*)init, isDecode);

                if (result != 0)
                {
                    throw new ArgumentException();
                }
            }

            // The string comes back whole, with no comma split.
            list = Common.ToUnicode(initList);

            return list;

        }


        /// <summary>
        /// Index から リストを取得
        /// </summary>
        /// <returns>文字列</returns>
        public static unsafe string GetCurrentRatingSwitchList()
        {
            // Takes no inputs and fetches one fixed list from the loader into 500 bytes.
            string list;

            byte[] initList = new byte[500];

            fixed (byte* init = initList     )
            {

                // The only argument is the pinned buffer, cast to char*.
                var result = Loader_CurrentRatingSwitch_List_Get((char*)init);

                if (result != 0)
                {
                    throw new ArgumentException();
                }
            }

            // Returned as one string, not split on commas.
            list = Common.ToUnicode(initList);

            return list;
        }

        /// <summary>
        /// 接続可能なアンプのリスト取得
        /// </summary>
        /// <returns>アンプリスト</returns>
        public static unsafe string[] GetConnectionInverterList()
        {
            // Lists the amplifiers that can be reached over the connection.
            string[] list;
            // At 1510 bytes this buffer is the largest here, because it has to hold the longest
            // list.
            byte[] invList = new byte[1510];

            fixed (byte* type = invList)
            {
                // The loader writes the names into the pinned buffer without knowing its length.
                var result = Loader_Func_ConnectInvList_Get((char*)type);

                if (result != 0)
                {
                    throw new ArgumentException();
                }
            }

            // Conversion happens after the fixed block, reading the array.
            var convList = Common.ToUnicode(invList);

            // Each comma-separated name is one amplifier. The position of a name is taken to be
            // the indexAmp that ChangeTargetInverter expects.
            list = convList.Split(',');

            return list;
        }

        /// <summary>
        /// プラットフォーム分析ファイルのパスを取得
        /// </summary>
        /// <param name="indexKisyu">機種Index</param>
        /// <returns>プラットフォームファイルのフルパス</returns>
        public static unsafe string GetDefineFilePath(int indexKisyu)
        {
            // Asks the loader for the full path of the model's analysis file.
            string filePath;

            byte[] filePathList = new byte[500];

            fixed (byte* path = filePathList)
            {
                // The model index goes in and the path text comes back in the 500-byte buffer. A
                // longer path would not fit.
                var result = Loader_Func_File_Search_Get(indexKisyu, (char*)path);

                if (result != 0)
                {
                    throw new ArgumentException();
                }
            }

            // The whole buffer becomes the path string, with no splitting.
            filePath = Common.ToUnicode(filePathList);

            return filePath;
        }

        /// <summary>
        /// プラットフォーム分析ファイルの識別文字列を取得
        /// </summary>
        /// <param name="indexKisyu">機種Index</param>
        /// <returns>プラットフォームファイルの識別文字列</returns>
        public static unsafe string GetFileHeader(int indexKisyu)
        {
            // Fetches the model's filter string through Loader_Func_FilterString_Get.
            string header;

            byte[] headerList = new byte[500];

            fixed (byte* head = headerList)
            {
                // The model index goes in and the text comes back in the pinned buffer.
                var result = Loader_Func_FilterString_Get(indexKisyu, (char*)head);

                if (result != 0)
                {
                    throw new ArgumentException();
                }
            }

            // Returned unsplit, exactly as the loader wrote it.
            header = Common.ToUnicode(headerList);

            return header;
        }

        /// <summary>
        /// DLLに選択したアンプを登録する
        /// </summary>
        /// <param name="indexAmp">選択したアンプのINDEX</param>
        public static void ChangeTargetInverter(int indexAmp)
        {
            // Passes the chosen amplifier index by value. No pointer is involved, so this method
            // needs no unsafe context.
            var result = Loader_Func_Chenge_INV(indexAmp);

            if (result != 0)
            {
                // A nonzero status means the loader did not accept the index, and that surfaces as
                // ArgumentException.
                throw new ArgumentException();
            }

        }

        /// <summary>
        /// コントロール描画停止
        /// </summary>
        /// <param name="control"></param>
        public static void SuspendUpdate(System.Windows.Forms.Control control)
        {
            // 0x000B is the Win32 WM_SETREDRAW message. wParam 0 stops the control from repainting
            // while it changes. Reading control.Handle creates the window handle if it does not
            // exist yet, and the SendMessage result is ignored.
            SendMessage(control.Handle, 0x000B, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// コントロール更新再開
        /// </summary>
        /// <param name="control"></param>
        public static void ResumeUpdate(System.Windows.Forms.Control control)
        {
            // wParam 1 turns painting back on. A call to SuspendUpdate must come first, or nothing
            // was paused.
            SendMessage(control.Handle, 0x000B, (IntPtr)1, IntPtr.Zero);
            // Re-enabling painting does not repaint by itself, so Refresh draws the changes made
            // while painting was off.
            control.Refresh();
        }

        /// <summary>
        /// Native値からFormat17値へ変更
        /// </summary>
        /// <param name="indexModel">設定値モデルのindex</param>
        /// <param name="kisyu">設定値の機種値</param>
        /// <param name="generation">設定値の世代値</param>
        public static unsafe void ToFormat17Kisyu(int indexModel, out ushort kisyu, out ushort generation)
        {
            // The out parameters are set at once. If the loader fails, a caller that catches the
            // exception sees 0 in both variables.
            kisyu = 0;
            generation = 0;
            // The native call gets the addresses of these locals because an out parameter cannot
            // be addressed with & without a fixed statement.
            ushort kisyuTemp = new ushort();
            ushort generationTemp = new ushort();

            // The model index goes in, and the model and generation codes come back through the
            // two pointers.
            var result = Loader_Func_Kisyu_Format17_Get(indexModel, &kisyuTemp, &generationTemp);
            if (result != 0)
            {
                throw new ArgumentException();
            }
            // The codes are copied to the out parameters only after a zero status.
            kisyu = kisyuTemp;
            generation = generationTemp;

        }

        /// <summary>
        /// Format17値からIndex値に変換
        /// </summary>
        /// <param name="series">選択中の設定値シリーズの値</param>
        /// <param name="indexModel">機種index</param>
        /// <returns></returns>
        public static unsafe int ToRegionIndex(ushort series, int indexModel)
        {
            // new int() is 0. The variable holds the region index written by the loader.
            var idxSeries = new int();

            // The model index comes first in the native call, even though the method's own
            // parameters list series first.
            var result = Loader_Func_Lang_INDEX_Get(indexModel, series, &idxSeries);

            if (result != 0)
            {
                // An unknown series code for that model, or any nonzero status, ends here.
                throw new ArgumentException();
            }

            // This is the region index that the voltage and capacity calls take as nInitSetVal.
            return idxSeries;
        }

        /// <summary>
        /// IndexからFormat17値を取得
        /// </summary>
        /// <param name="indexSeries">設定値仕向地のindex</param>
        /// <param name="indexModel">機種index</param>
        /// <returns>設定値シリーズのFormat17値</returns>
        public static unsafe ushort ToFormat17Region(int indexSeries, int indexModel)
        {
            // Starts at 0 and receives the region's ushort code.
            ushort format17Val = new ushort();

            // The parameters are swapped on the way through: the method takes (indexSeries,
            // indexModel), but the extern takes the model index first.
            var result = Loader_Func_Lang_Format17_Get(indexModel, indexSeries, &format17Val);

            if (result != 0)
            {
                throw new ArgumentException();
            }

            // Returned only after a zero status. It is the ushort form that ToRegionIndex accepts
            // as series.
            return format17Val;
        }

        /// <summary>
        /// IndexからString値を取得
        /// </summary>
        /// <param name="indexSeries">設定値仕向地のindex</param>
        /// <param name="indexModel">機種index</param>
        /// <returns></returns>
        public static unsafe string ToRegionString(int indexSeries, int indexModel)
        {
            // 500 bytes for the name of a single region.
            byte[] regionStrList = new byte[500];

            fixed (byte* regionStr = regionStrList)
            {
                // The same swap as in ToFormat17Region: the model index comes first, then the
                // region index.
                var result = Loader_Func_Lang_Str_Get(indexModel, indexSeries, (char*)regionStr);

                if (result != 0)
                {
                    throw new ArgumentException();
                }

                // Returns from inside the fixed block. The conversion still reads the managed
                // array, and the pin is released as the method exits.
                return Common.ToUnicode(regionStrList);
            }
        }

        /// <summary>
        /// IndexからFormat17値を取得
        /// </summary>
        /// <param name="indexVolt">電圧クラスのindex</param>
        /// <param name="indexInit">設定値仕向地のindex</param>
        /// <param name="indexModel">機種index</param>
        /// <returns></returns>
        public static unsafe ushort ToFormat17Voltage(int indexVolt, int indexInit, int indexModel)
        {
            // Starts at 0 and receives the ushort voltage code.
            ushort format17Val = new ushort();

            // The voltage, region and model indexes go in the order the extern expects.
            var result = Loader_Func_Volt_Format17_Get(indexVolt, indexInit, indexModel, &format17Val);

            if (result != 0)
            {
                throw new ArgumentException();
            }

            // This ushort code is the form that ToVoltageIndex takes back in.
            return format17Val;
        }

        /// <summary>
        /// IndexからString値を取得
        /// </summary>
        /// <param name="indexVolt">電圧クラスのindex</param>
        /// <param name="indexInit">設定値仕向地のindex</param>
        /// <param name="indexModel">機種index</param>
        /// <returns></returns>
        public static unsafe string ToVoltageString(int indexVolt, int indexInit, int indexModel)
        {
            // 500 bytes for one voltage name.
            byte[] stringList = new byte[500];

            fixed (byte* stringVal = stringList)
            {
                // The voltage, region and model indexes, then the pinned buffer.
                var result = Loader_Func_Volt_Str_Get(indexVolt, indexInit, indexModel, (char*)stringVal);

                if (result != 0)
                {
                    throw new ArgumentException();
                }

                // Returned from within the fixed block. The pin is released on exit.
                return Common.ToUnicode(stringList);
            }
        }

        /// <summary>
        /// 内部値からCapacity値を取得
        /// </summary>
        /// <param name="capacity"></param>
        /// <param name="indexInit"></param>
        /// <param name="indexModel"></param>
        /// <param name="indexVoltage"></param>
        /// <returns></returns>
        public static unsafe int ToCapacityIndexByValue(double capacity,
                                                        int indexInit,
                                                        int indexModel,
                                                        int indexVoltage)
        {
            // Starts at 0 and receives the capacity index the loader finds for the given value.
            var indexCapa = new int();

            // Unlike ToCapacityIndex, this passes the capacity as a double value rather than a
            // ushort code. The lookup depends on the region, model and voltage indexes.
            var result = Loader_Func_Capa_INDEX_Get_ByValue(capacity,
                                                            indexInit,
                                                            indexModel,
                                                            indexVoltage,
                                                            &indexCapa);

            if (result != 0)
            {
                // Thrown when the loader rejects the value or the indexes.
                throw new ArgumentException();
            }

            // This is the index that ToLoaderInternalIndex stores as CapacityIndex.
            return indexCapa;
        }

        /// <summary>
        /// 容量クラスの値
        /// </summary>
        /// <param name="indexCapa"></param>
        /// <param name="indexInit"></param>
        /// <param name="indexModel"></param>
        /// <param name="indexVoltage"></param>
        /// <returns></returns>
        public static unsafe double ToCapacityValue(int indexCapa,
                                                    int indexInit,
                                                    int indexModel,
                                                    int indexVoltage)
        {
            // new double() is 0.0. The loader writes the capacity value into it.
            var capacityVal = new double();

            // The capacity index comes first, then region, model and voltage, which is the order
            // of the extern's parameters.
            var result = Loader_Func_Capa_Value_Get(indexCapa,
                                                    indexInit,
                                                    indexModel,
                                                    indexVoltage,
                                                    &capacityVal);

            if (result != 0)
            {
                // A nonzero status throws, so the 0.0 placeholder is never returned.
                throw new ArgumentException();
            }

            // This value is the form that ToCapacityIndexByValue takes back in.
            return capacityVal;
        }

        #region ToCapacityString
        /// <summary>
        /// IndexからString値を取得
        /// </summary>
        /// <param name="indexCapa">容量クラスのindex</param>
        /// <param name="indexInit">設定値仕向地のindex</param>
        /// <param name="indexModel">機種index</param>
        /// <param name="indexVoltage">電圧クラスのindex</param>
        /// <returns></returns>
        public static unsafe string ToCapacityString(int indexCapa,
                                                     int indexInit,
                                                     int indexModel,
                                                     int indexVoltage)
        {
            // 500 bytes for one capacity name.
            byte[] stringList = new byte[500];

            fixed (byte* stringVal = stringList)
            {
                // The capacity index and its three context indexes, followed by the pinned buffer.
                var result = Loader_Func_Capa_Str_Get(indexCapa,
                                                      indexInit,
                                                      indexModel,
                                                      indexVoltage,
                                                      (char*)stringVal);

                if (result != 0)
                {
                    throw new ArgumentException();
                }

                // Converted and returned before the fixed block ends. The pin is released as the
                // method returns.
                return Common.ToUnicode(stringList);
            }
        }

        #endregion

        /// <summary>
        /// 配列からLoader内部配列に変更
        /// </summary>
        /// <param name="model"></param>
        /// <param name="series"></param>
        /// <param name="voltage"></param>
        /// <param name="capacity"></param>
        /// <returns></returns>
        public static LoaderInternalIndex ToLoaderInternalIndex(int model,
                                                                ushort series,
                                                                ushort voltage,
                                                                double capacity)
        {
            // The constructor starts every index at -1. Any step that fails below keeps its -1.
            var internalData = new LoaderInternalIndex();

            // Each step sits in its own try with an empty catch, so a failure does not stop the
            // later steps. For example, an unknown model leaves ModelIndex at -1, and
            // ToRegionIndex is then called with -1.
            try
            {
                internalData.ModelIndex = ToModelIndex(model);
            }
            catch
            {
            }

            try
            {
                // Needs the model index from the step above, which is why the steps run in this
                // order.
                internalData.RegionIndex = ToRegionIndex(series, internalData.ModelIndex);
            }
            catch
            {
            }

            try
            {
                // Takes both the region index and the model index resolved so far.
                internalData.VoltageIndex = ToVoltageIndex(voltage,
                                                           internalData.RegionIndex,
                                                           internalData.ModelIndex);
            }
            catch
            {
            }

            try
            {
                // The last step uses all three earlier indexes. A -1 from any of them goes to the
                // loader unchanged.
                internalData.CapacityIndex = ToCapacityIndexByValue(capacity,
                                                                    internalData.RegionIndex,
                                                                    internalData.ModelIndex,
                                                                    internalData.VoltageIndex);
            }
            catch
            {
            }

            // Returned even when some or all steps failed. Callers must check each property for
            // -1.
            return internalData;
        }


        #region ToKisyuApply
        /// <summary>
        /// Index値からApply値を取得
        /// </summary>
        /// <param name="indexModel"></param>
        public static unsafe ushort ToKisyuApply(int indexModel)
        {
            // Starts at 0 and receives the model's value from Loader_Func_Kisyu_Apply_Get.
            ushort apply = new ushort();

            // The model index goes in by value, and the result comes back through &apply.
            var result = Loader_Func_Kisyu_Apply_Get(indexModel, &apply);
            if (result != 0)
            {
                // A nonzero status throws instead of returning the placeholder 0.
                throw new ArgumentException();
            }

            // Returned only after the loader reports success.
            return apply;
        }
        #endregion

        #endregion


        /// <summary>
        /// Holds the four loader indexes produced by ToLoaderInternalIndex. A value of -1 marks a
        /// step whose conversion did not succeed.
        /// </summary>
        public class LoaderInternalIndex
        {
            public int ModelIndex { get; set; }
            public int RegionIndex { get; set; }
            public int VoltageIndex { get; set; }
            public int CapacityIndex { get; set; }

            /// <summary>
            /// Every property starts at -1 so that an unset index can be told apart from a real
            /// index 0.
            /// </summary>
            public LoaderInternalIndex()
            {
                ModelIndex = -1;
                RegionIndex = -1;
                VoltageIndex = -1;
                CapacityIndex = -1;
            }
        }
    }
}
