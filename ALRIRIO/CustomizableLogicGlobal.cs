/*
 * Holds the loader's process-wide state for customizable logic as static members. This covers ID
 * counters, the clipboard and copy-paste flags, the step function, step input, output function and
 * output operation settings with the lookup dictionaries built from them, fixed images, and the
 * master function-block registry. Each lookup dictionary is built only after its XML file has been
 * read successfully by LoadSetting, so lookups depend on that call. LoadFixedImage fills the image
 * tables, and LoadMasterFb fills a list and a GUID-keyed dictionary that RegistMasterFb and
 * DeleteMasterFb keep in step. Every editor window shares these same instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CommonParts;

namespace ALRIRIO
{
    /// <summary>
    /// グローバル定義
    /// </summary>
    public static class CustomizableLogicGlobal
    {
        #region Private Fields

        /// <summary>
        /// リスト操作時のGUID
        /// </summary>
        private static string m_strTreeOperationGuid = Guid.NewGuid().ToString();

        /// <summary>
        /// ツリー貼り付け判定
        /// </summary>
        private static bool m_bTreeNodeCopyPaste = false;

        /// <summary>
        /// FB貼り付け判定
        /// </summary>
        private static bool m_bFbSymbolCopyPaste = false;

        /// <summary>
        /// MDI子画面Noの自動採番制御
        /// </summary>
        private static CustomizableLogicIdManager m_formNo = new CustomizableLogicIdManager(0, int.MaxValue);

        /// <summary>
        /// ノードIDの自動採番制御
        /// </summary>
        private static CustomizableLogicIdManager m_nodeId = new CustomizableLogicIdManager();

        /// <summary>
        /// シンボルIDの自動採番制御
        /// </summary>
        private static CustomizableLogicIdManager m_symbolId = new CustomizableLogicIdManager();

        /// <summary>
        /// ラインIDの自動採番制御
        /// </summary>
        private static CustomizableLogicIdManager m_lLineID = new CustomizableLogicIdManager();

        /// <summary>クリップボード</summary>
        private static CustomizableLogicClipboard m_clipboard = new CustomizableLogicClipboard();

        /// <summary>ステップファンクション</summary>
        private static CustomizableLogicStepFunction m_stepFunction = new CustomizableLogicStepFunction();

        /// <summary>ステップファンクション子設定ディクショナリ</summary>
        private static CustomizableLogicStepFunctionChildBlockDictionary m_stepFunctionChildBlockDictionary = null;

        /// <summary>入出力信号設定</summary>
        private static Dictionary<CustomizableLogicInOutSetting.FileTypes, CustomizableLogicInOutSetting> m_inoutSetting = new Dictionary<CustomizableLogicInOutSetting.FileTypes, CustomizableLogicInOutSetting>();

        /// <summary>入出力信号辞書</summary>
        private static Dictionary<CustomizableLogicInOutSetting.FileTypes, CustomizableLogicInOutItemSettingDictionary> m_inoutItemDictionary = new Dictionary<CustomizableLogicInOutSetting.FileTypes, CustomizableLogicInOutItemSettingDictionary>(); 

        /// <summary>出力関数</summary>
        private static CustomizableLogicOutputOperation m_outputOperation = new CustomizableLogicOutputOperation();

        /// <summary>出力関数設定ディクショナリ</summary>
        private static CustomizableLogicOutputOperationOutputDictionary m_outputOperationOutputDictionary = null;

        /// <summary>入出力固定画像のリスト（I/O, JUMP, JUMPI）</summary>
        private static Dictionary<CustomizableLogicDef.InOutTypes, Image> m_inoutImageDictionary = new Dictionary<CustomizableLogicDef.InOutTypes, Image>();

        /// <summary>分岐設定固定画像のリスト</summary>
        private static Dictionary<CustomizableLogicDef.BranchTypes, Image> m_branchImageDictionary = new Dictionary<CustomizableLogicDef.BranchTypes, Image>();

        /// <summary>ラインの種類と表示状態に応じたラインコネクタ固定画像のリスト</summary>
        private static Dictionary<CustomizableLogicDef.ConnectorImages, BoolDictionary<Image>> m_lineConnectorImageDictionary = new Dictionary<CustomizableLogicDef.ConnectorImages, BoolDictionary<Image>>();

        /// <summary>マスターFBリスト</summary>
        private static List<CustomizableLogicMasterFbInfo> m_masterFbList = new List<CustomizableLogicMasterFbInfo>();

        /// <summary>マスターFBディクショナリ（キー：GUID, 値：マスターFB情報）</summary>
        private static Dictionary<string, CustomizableLogicMasterFbInfo> m_masterFbDictionary = new Dictionary<string, CustomizableLogicMasterFbInfo>(); 
        #endregion

        #region Construction

        /// <summary>
        /// コンストラクタ
        /// </summary>
        static CustomizableLogicGlobal()
        {
            //インスタンス作成
            m_inoutSetting[CustomizableLogicInOutSetting.FileTypes.StepInput] = new CustomizableLogicStepInput();
            // Both in/out file types are registered here so that LoadInOutSetting, GetInOutSetting
            // and the StepInput and OutputFunction properties always find their key. The matching
            // item dictionaries are added to m_inoutItemDictionary only when loading succeeds.
            m_inoutSetting[CustomizableLogicInOutSetting.FileTypes.OutputFunction] = new CustomizableLogicOutputFunction();
        }

        #endregion

        #region Public Properties

        /// <summary>リスト操作時のGUID</summary>
        public static string TreeOperationGuid
        {
            // Starts as a GUID created when the class is first used, and changes only through
            // UpdateTreeOperationGuid.
            get { return m_strTreeOperationGuid; }
        }

        /// <summary>ツリー貼り付け判定</summary>
        public static bool TreeNodeCopyPaste
        {
            // A plain shared flag that nothing in this class reads or resets. It keeps the last
            // value a caller set until a caller changes it.
            get { return m_bTreeNodeCopyPaste; }
            set { m_bTreeNodeCopyPaste = value; }
        }

        /// <summary>FB貼り付け判定</summary>
        public static bool FbSymbolCopyPaste
        {
            get { return m_bFbSymbolCopyPaste; }
            set { m_bFbSymbolCopyPaste = value; }
        }

        /// <summary>ノードIDの自動採番制御</summary>
        public static CustomizableLogicIdManager NodeId
        {
            // Node, symbol and line numbers come from separate counters, so taking a number from
            // one never affects the others. Unlike the form-number counter, these use the default
            // range of CustomizableLogicIdManager.
            get { return m_nodeId; }
        }

        /// <summary>シンボルIDの自動採番制御</summary>
        public static CustomizableLogicIdManager SymbolId
        {
            get { return m_symbolId; }
        }

        /// <summary>ラインIDの自動採番制御</summary>
        public static CustomizableLogicIdManager LineId
        {
            get { return m_lLineID; }
        }

        /// <summary>クリップボード</summary>
        public static CustomizableLogicClipboard Clipboard
        {
            // A single clipboard instance is shared by every editor window.
            get { return m_clipboard; }
        }

        /// <summary>ステップファンクション</summary>
        public static CustomizableLogicStepFunction StepFunction
        {
            // Returns the object that LoadStepFunction reads into. The object exists from type
            // initialization, before any file has been read.
            get { return m_stepFunction; }
        }

        /// <summary>ステップ入力</summary>
        public static CustomizableLogicStepInput StepInput
        {
            // The 'as' cast returns null instead of throwing if the stored entry has another type.
            // The static constructor stores a CustomizableLogicStepInput under this key.
            get { return m_inoutSetting[CustomizableLogicInOutSetting.FileTypes.StepInput] as CustomizableLogicStepInput; }
        }

        /// <summary>出力関数</summary>
        public static CustomizableLogicOutputFunction OutputFunction
        {
            get { return m_inoutSetting[CustomizableLogicInOutSetting.FileTypes.OutputFunction] as CustomizableLogicOutputFunction; }
        }

        /// <summary>マスターFBリスト</summary>
        public static List<CustomizableLogicMasterFbInfo> MasterFbList
        {
            // Returns the live list, not a copy. Adding or removing items through it bypasses
            // m_masterFbDictionary, so use RegistMasterFb and DeleteMasterFb to keep the two in
            // step.
            get { return m_masterFbList; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// ファンクション間でやり取りするGUIDを更新する
        /// </summary>
        public static string UpdateTreeOperationGuid()
        {
            // Stores and returns the new GUID in one call, so the caller and later readers of
            // TreeOperationGuid share the same value.
            m_strTreeOperationGuid = Guid.NewGuid().ToString();

            return m_strTreeOperationGuid;
        }

        /// <summary>
        /// 各種設定ファイルを読み込む
        /// </summary>
        /// <returns></returns>
        public static bool LoadSetting()
        {
            // Each load is combined with &=, which does not short-circuit. Every file is still
            // read, and each failure shows its own message, even after an earlier load has failed.
            // The result is true only if all four loads succeed.
            bool ret = true;

            // ステップファンクション
            ret &= LoadStepFunction();

            // 入力関数・出力関数
            ret &= LoadInOutSetting(CustomizableLogicInOutSetting.FileTypes.StepInput, CustomizableLogicIni.SIGNALINF.GetStepInputFilePath());
            ret &= LoadInOutSetting(CustomizableLogicInOutSetting.FileTypes.OutputFunction, CustomizableLogicIni.SIGNALINF.GetOutputFunctionFilePath());

            // 出力操作
            ret &= LoadOutputOperation();

            return ret;
        }

        /// <summary>
        /// ステップファンクション子設定取得
        /// </summary>
        /// <param name="strStepFunctionNo"></param>
        /// <returns></returns>
        public static CustomizableLogicStepFunctionChildBlock GetStepFunctionChildBlock(string strStepFunctionNo)
        {
            // Uses the dictionary built by LoadStepFunction. The field stays null until a step
            // function file has been read successfully.
            return m_stepFunctionChildBlockDictionary.GetValueSafety(strStepFunctionNo);
        }

        /// <summary>
        /// 入出力信号設定取得
        /// </summary>
        /// <param name="eFileType">ファイル種別</param>
        /// <returns></returns>
        public static CustomizableLogicInOutSetting GetInOutSetting(CustomizableLogicInOutSetting.FileTypes eFileType)
        {
            // Indexes the dictionary directly, so a file type other than the two added by the
            // static constructor throws KeyNotFoundException.
            return m_inoutSetting[eFileType];
        }

        /// <summary>
        /// 入出力信号設定アイテム取得
        /// </summary>
        /// <param name="eFileType">ファイル種別</param>
        /// <param name="strInOutNo">信号番号</param>
        /// <param name="itemSetting">入出力信号設定アイテムの格納先</param>
        /// <param name="bNormalOpen">常開・常閉（m_ConstNormalOpen参照）の格納先</param>
        public static bool FindInOutSettingItem(CustomizableLogicInOutSetting.FileTypes eFileType, string strInOutNo, out CustomizableLogicInOutItemSetting itemSetting, out bool bNormalOpen)
        {
            // Both out values get defaults first, so a miss leaves the caller with null and false.
            itemSetting = null;
            bNormalOpen = false;
            // The item dictionary for a type is stored only after LoadInOutSetting succeeds for
            // it. The lookup is by signal number and also returns the normally-open flag.
            return m_inoutItemDictionary.ContainsKey(eFileType) && m_inoutItemDictionary[eFileType] != null && m_inoutItemDictionary[eFileType].TryGetValue(strInOutNo, out itemSetting, out bNormalOpen);
        }

        /// <summary>
        /// 入出力信号設定アイテム取得
        /// </summary>
        /// <param name="eFileType">ファイル種別</param>
        /// <param name="strInOutNo">信号番号</param>
        /// <param name="itemSetting">入出力信号設定アイテム</param>
        public static CustomizableLogicInOutItemSetting GetInOutSettingItem(CustomizableLogicInOutSetting.FileTypes eFileType, string strInOutNo)
        {
            // Wraps FindInOutSettingItem but drops the normally-open flag and the found result. A
            // null return means no item was found.
            CustomizableLogicInOutItemSetting itemSetting = null;
            bool bNormalOpen = false;
            FindInOutSettingItem(eFileType, strInOutNo, out itemSetting, out bNormalOpen);
            return itemSetting;
        }

        /// <summary>
        /// 出力関数設定取得
        /// </summary>
        /// <param name="nStepNo">ステップNo</param>
        /// <returns></returns>
        public static CustomizableLogicOutputOperationOutput GetOutputSetting(int nStepNo)
        {
            // Looks up the step number in the dictionary built by LoadOutputOperation. The field
            // is null until that load succeeds.
            return m_outputOperationOutputDictionary.GetValueSafety(nStepNo);
        }

        /// <summary>
        /// 固定画像を読み込む
        /// </summary>
        /// <returns></returns>
        public static bool LoadFixedImage()
        {
            // ret becomes true only when every table entry has been assigned without an exception.
            // A missing image file is not a failure, because LoadImage returns null for it and
            // that null is stored.
            bool ret = false;
            try
            {
                //入出力固定画像

                m_inoutImageDictionary.Clear();
                // Each table is cleared before it is refilled, so calling this again replaces the
                // earlier images. Six in/out kinds and three branch kinds are loaded from files.
                m_inoutImageDictionary[CustomizableLogicDef.InOutTypes.In] = LoadImage(CustomizableLogicIni.IMAGE.InOut_In);
                m_inoutImageDictionary[CustomizableLogicDef.InOutTypes.Out] = LoadImage(CustomizableLogicIni.IMAGE.InOut_Out);
                m_inoutImageDictionary[CustomizableLogicDef.InOutTypes.LinkProgramIn] = LoadImage(CustomizableLogicIni.IMAGE.InOut_LinkProgramIn);
                m_inoutImageDictionary[CustomizableLogicDef.InOutTypes.LinkProgramOut] = LoadImage(CustomizableLogicIni.IMAGE.InOut_LinkProgramOut);
                m_inoutImageDictionary[CustomizableLogicDef.InOutTypes.LinkFbIn] = LoadImage(CustomizableLogicIni.IMAGE.InOut_LinkFbIn);
                m_inoutImageDictionary[CustomizableLogicDef.InOutTypes.LinkFbOut] = LoadImage(CustomizableLogicIni.IMAGE.InOut_LinkFbOut);

                //分岐設定画像

                m_branchImageDictionary.Clear();
                m_branchImageDictionary[CustomizableLogicDef.BranchTypes.UR] = LoadImage(CustomizableLogicIni.IMAGE.Branch_UR);
                m_branchImageDictionary[CustomizableLogicDef.BranchTypes.DR] = LoadImage(CustomizableLogicIni.IMAGE.Branch_DR);
                m_branchImageDictionary[CustomizableLogicDef.BranchTypes.UDR] = LoadImage(CustomizableLogicIni.IMAGE.Branch_UDR);

                //ラインコネクタ画像

                m_lineConnectorImageDictionary.Clear();
                // Connector images are drawn in code rather than read from files. Each of the four
                // colours produces an open and a closed variant, giving eight bitmaps.
                m_lineConnectorImageDictionary[CustomizableLogicDef.ConnectorImages.Normal] = DrawLineConnector(Color.FromArgb(182, 182, 182));
                m_lineConnectorImageDictionary[CustomizableLogicDef.ConnectorImages.MonitorSelect] = DrawLineConnector(Color.Orange);
                m_lineConnectorImageDictionary[CustomizableLogicDef.ConnectorImages.TraceSelect] = DrawLineConnector(Color.Blue);
                m_lineConnectorImageDictionary[CustomizableLogicDef.ConnectorImages.Monitoring] = DrawLineConnector(Color.Magenta);

                ret = true;
            }
            catch (Exception)
            {
            }

            return ret;
        }

        /// <summary>
        /// 入出力固定画像を取得する
        /// </summary>
        /// <param name="eInOutType">I/O, JUMP, JUMPI</param>
        /// <returns></returns>
        public static Image GetInOutImage(CustomizableLogicDef.InOutTypes eInOutType)
        {
            return m_inoutImageDictionary.GetValueSafety(eInOutType);
        }

        /// <summary>
        /// 分岐設定画像を取得する
        /// </summary>
        /// <param name="eBranchType"></param>
        /// <returns></returns>
        public static Image GetBranchImage(CustomizableLogicDef.BranchTypes eBranchType)
        {
            return m_branchImageDictionary.GetValueSafety(eBranchType);
        }

        /// <summary>
        /// ラインコネクタ固定画像を取得する
        /// </summary>
        /// <param name="eConnectorImage">ラインの種類</param>
        /// <param name="bNormalOpen">常開・常閉（m_ConstNormalOpen参照）</param>
        /// <returns></returns>
        public static Image GetLineConnectorImage(CustomizableLogicDef.ConnectorImages eConnectorImage, bool bNormalOpen)
        {
            // Looks up the connector state first, then the normally-open flag. Null is returned at
            // the first step if the state has no entry, for example before LoadFixedImage has run.
            BoolDictionary<Image> imageDictionary = m_lineConnectorImageDictionary.GetValueSafety(eConnectorImage);
            if (imageDictionary == null) return null;
            return imageDictionary.GetValueSafety(bNormalOpen);
        }

        /// <summary>
        /// 次に使用可能なMDI子画面Noを取得する
        /// </summary>
        public static long GetNextMdiFormNo()
        {
            // Numbers come from m_formNo, whose range is 0 to int.MaxValue. Any number whose
            // default project name already belongs to an open form is skipped.
            long lNextFormNo = m_formNo.GetNext();

            // 採番終了時点では未登録の番号がないので、次に使用されていないMDI子画面Noを求める
            while (CustomizableLogicForm.FindFormByFileName(CustomizableLogicFunc.GetDefaultProjctName(lNextFormNo), null) != null)
            {
                // For example, if GetNext yields 2 and a form with the default project name for 2
                // exists, the loop asks again and returns 3 once no form uses that name.
                lNextFormNo = m_formNo.GetNext();
            }

            return lNextFormNo;
        }

        /// <summary>
        /// マスターFB定義を読み込む
        /// </summary>
        /// <returns></returns>
        public static bool LoadMasterFb()
        {
            bool ret = true;

            // マスターFBリストを作成（格納先フォルダととFBファイルリストはiniから取得）
            foreach (FileInfo fileInfo in CustomizableLogicFunc.GetMasterFbFileList())
            {
                // Every listed master function-block file is tried, even after a failure. The
                // result is false if any file could not be read or if its GUID was already
                // registered.
                if (!LoadMasterFb(fileInfo.FullName)) ret = false;
            }

            return ret;
        }

        /// <summary>
        /// マスターFB情報を取得する
        /// </summary>
        /// <param name="strMasterFbGuid">マスターFBのGuid</param>
        /// <returns></returns>
        public static CustomizableLogicMasterFbInfo GetMasterFb(string strMasterFbGuid)
        {
            // Returns null for an unknown GUID instead of throwing.
            if (m_masterFbDictionary.ContainsKey(strMasterFbGuid)) return m_masterFbDictionary[strMasterFbGuid];
            return null;
        }

        /// <summary>
        /// マスターFBを登録する
        /// </summary>
        /// <param name="masterFbInfo">マスターFB情報</param>
        /// <returns></returns>
        public static bool RegistMasterFb(CustomizableLogicMasterFbInfo masterFbInfo)
        {
            bool retMasterFb = false;

            // マスターFB情報に登録されていなければ新規登録する
            if (!m_masterFbDictionary.ContainsKey(masterFbInfo.MasterGuid))
            {
                // The list keeps registration order and the dictionary gives lookup by GUID, so
                // both are updated together.
                m_masterFbList.Add(masterFbInfo);
                m_masterFbDictionary[masterFbInfo.MasterGuid] = masterFbInfo;
                retMasterFb = true;
            }

            return retMasterFb;
        }

        /// <summary>
        /// マスターFBを削除する
        /// </summary>
        /// <param name="strMasterFbGuid">GUID</param>
        /// <param name="bDeleteMasterFbFile">マスターFBファイルを削除するかどうか</param>
        /// <returns></returns>
        public static bool DeleteMasterFb(string strMasterFbGuid, bool bDeleteMasterFbFile)
        {
            bool ret = false;

            CustomizableLogicMasterFbInfo masterFbInfo = GetMasterFb(strMasterFbGuid);
            if (masterFbInfo != null)
            {
                // The file is deleted before the registry entries are removed. If deleting throws,
                // the exception is swallowed, the entries stay registered and false is returned.
                try
                {
                    // マスターFBファイル削除
                    if (bDeleteMasterFbFile && File.Exists(masterFbInfo.FilePath)) File.Delete(masterFbInfo.FilePath);

                    // Because of &&, the list removal runs only when the dictionary removal
                    // succeeded.
                    ret = m_masterFbDictionary.Remove(strMasterFbGuid) && m_masterFbList.Remove(masterFbInfo);
                }
                catch (Exception)
                {
                }
            }

            return ret;
        }

        /// <summary>
        /// 画像をファイルから読み込む
        /// </summary>
        /// <param name="strFilePath">ファイルパス</param>
        /// <returns></returns>
        public static Image LoadImage(string strRelativePath)
        {
            Image image = null;
            try
            {
                // The path is resolved against the executable's folder, and Path.Combine returns
                // the second argument unchanged when it is already absolute. A missing file or a
                // load error yields null instead of an exception. Image.FromFile keeps the file
                // open for as long as the image exists.
                string strImagePath = Path.Combine(Application.StartupPath, strRelativePath);
                if (File.Exists(strImagePath)) image = Image.FromFile(strImagePath);
            }
            catch (Exception)
            {
            }
            return image;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// ラインコネクタ画像を描画する
        /// </summary>
        /// <param name="color">描画色</param>
        /// <returns></returns>
        private static BoolDictionary<Image> DrawLineConnector(Color color)
        {
            // Builds both variants for one colour, keyed true for normally open and false for
            // normally closed, which is the key GetLineConnectorImage passes.
            BoolDictionary<Image> imageDictionary = new BoolDictionary<Image>();

            imageDictionary[true] = DrawLineConnector(color, true);
            imageDictionary[false] = DrawLineConnector(color, false);

            return imageDictionary;
        }

        /// <summary>
        /// ラインコネクタ画像を描画する
        /// </summary>
        /// <param name="color">描画色</param>
        /// <param name="bNormalOpen">常開・常閉（m_ConstNormalOpen参照）</param>
        /// <returns></returns>
        private static Bitmap DrawLineConnector(Color color, bool bNormalOpen)
        {
            // An 11 by 11 pixel canvas. The ellipse rectangle starts at (-1,-1) and is 12 by 12,
            // so it spans -1 to 11 and the filled disc reaches every edge. The returned bitmap is
            // not disposed here, because the dictionary keeps it.
            Bitmap bitmap = new Bitmap(11, 11);

            using (Graphics gra = Graphics.FromImage(bitmap))
            {
                using (SolidBrush sb = new SolidBrush(color))
                {
                    gra.FillEllipse(sb, new Rectangle(new Point(-1, -1), new Size(bitmap.Width + 1, bitmap.Height + 1)));
                }
            }

            // 常閉の場合は中央を白で塗りつぶす
            if (!bNormalOpen) DrawLineConnectorNormalClose(bitmap);

            return bitmap;
        }

        /// <summary>
        /// ラインコネクタ常閉画像を描画する
        /// </summary>
        /// <param name="bitmap">常開の画像</param>
        private static void DrawLineConnectorNormalClose(Bitmap bitmap)
        {
            using (Graphics gra = Graphics.FromImage(bitmap))
            {
                using (SolidBrush sb = new SolidBrush(Color.White))
                {
                    // Paints over the same bitmap. A white ellipse at (1,1), sized 8 by 8 (11
                    // minus 3), leaves a coloured ring about two pixels wide around a white
                    // centre.
                    gra.FillEllipse(sb, new Rectangle(new Point(1, 1), new Size(bitmap.Width - 3, bitmap.Height - 3)));
                }
            }
        }

        /// <summary>
        /// ステップファンクション設定を読み込む
        /// </summary>
        /// <returns></returns>
        private static bool LoadStepFunction()
        {
            // The lookup dictionary is rebuilt only after a successful read. After a failed
            // reload, any previous dictionary stays in use and a message naming the file is shown.
            bool ret = m_stepFunction.ReadFromXml(CustomizableLogicIni.SIGNALINF.GetStepFunctionFilePath());

            if (ret)
            {
                m_stepFunctionChildBlockDictionary = m_stepFunction.CreateDictionary();
            }
            else
            {
                CustomizableLogicMsgBox.ShowFileReadFailed(CustomizableLogicIni.SIGNALINF.GetStepFunctionFilePath());
            }

            return ret;
        }

        /// <summary>
        /// 入出力信号設定を読み込む
        /// </summary>
        /// <param name="eFileType">ファイル種別</param>
        /// <param name="strFilePath">入出力信号設定ファイルのパス</param>
        /// <returns></returns>
        private static bool LoadInOutSetting(CustomizableLogicInOutSetting.FileTypes eFileType, string strFilePath)
        {
            // The setting object exists from the static constructor. A failed read leaves any
            // earlier item dictionary for that type in place.
            bool ret = m_inoutSetting[eFileType].ReadFromXml(strFilePath);

            if (ret)
            {
                m_inoutItemDictionary[eFileType] = m_inoutSetting[eFileType].CreateDictionary();
            }
            else
            {
                CustomizableLogicMsgBox.ShowFileReadFailed(strFilePath);
            }

            return ret;
        }

        /// <summary>
        /// 出力操作設定を読み込む
        /// </summary>
        /// <returns></returns>
        private static bool LoadOutputOperation()
        {
            // Follows the same pattern as the other loaders: the dictionary is replaced only on
            // success.
            bool ret = m_outputOperation.ReadFromXml(CustomizableLogicIni.SIGNALINF.GetOutputOperationFilePath());

            if (ret)
            {
                m_outputOperationOutputDictionary = m_outputOperation.CreateDictionary();
            }
            else
            {
                CustomizableLogicMsgBox.ShowFileReadFailed(CustomizableLogicIni.SIGNALINF.GetOutputOperationFilePath());
            }

            return ret;
        }

        /// <summary>
        /// マスターFBを読み込む
        /// </summary>
        /// <param name="strFilePath">マスターFBのファイルパス</param>
        /// <returns></returns>
        private static bool LoadMasterFb(string strFilePath)
        {
            bool ret = false;

            // A null header means the file could not be read, and an error naming the file without
            // its extension is shown. A duplicate GUID also returns false, but shows no message.
            CustomizableLogicMasterFbInfo masterFbInfo = CustomizableLogicFunc.ReadMasterFbHeader(strFilePath);

            if (masterFbInfo != null)
            {
                ret = RegistMasterFb(masterFbInfo);
            }
            else
            {
                Common.dispError(string.Format(CustomizableLogicResources.MasterFb_ReadFailed, Path.GetFileNameWithoutExtension(strFilePath)));
            }

            return ret;
        }

        #endregion
    }
}
