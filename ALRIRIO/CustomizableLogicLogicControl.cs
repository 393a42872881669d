/*
 * Models one logic step as a draggable symbol with up to two inputs and one output. It holds a
 * per-model step setting, which may be null, two input polarity flags, two numeric parameters and
 * conversion and function code data for special step types. AssignFunctionCode lays out a 12-slot
 * list of function codes to write and a 10-slot list of monitor codes for the symbol's step
 * number. SetInOutFunctionCode asks the symbols wired to each input for the values that go into
 * U02 and U03 and stores them in fields that the write layout reads. For display, the symbol swaps
 * between a 100x60 logic image and a taller monitoring image that shows live values. Its state is
 * saved to and restored from XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using CommonParts;

namespace ALRIRIO {
	/// <summary>
	/// カスタマイズ可能ロジック用ロジックシンボルのクラスです。
	/// </summary>
	public class CustomizableLogicLogicControl
		: CustomizableLogicStepControl, ICustomizableLogicWriteToInverterTarget{
		#region XmlConst
		/// <summary>ファイル用タグ：内部タイプ</summary>
		public const string INNER_TYPE = "Logic";
		/// <summary>ファイル用タグ：ステップNo</summary>
		private const string XML_TAG_STEP_FUNCTION_NO		= "StepFunctionNo";
		/// <summary>ファイル用タグ：入力有効/無効</summary>
		private const string XML_TAG_INPUT_NORMAL_OPEN		= "InputNormalOpen";
		/// <summary>ファイル用タグ：パラメータ1</summary>
		private const string XML_TAG_PARAMETER1				= "Parameter1";
		/// <summary>ファイル用タグ：パラメータ2</summary>
		private const string XML_TAG_PARAMETER2				= "Parameter2";
		/// <summary>ファイル用タグ：換算機能変更フラグ</summary>
		private const string XML_TAG_SPECIAL_INPUT_COMPLETE = "SpecialInputComplete";
		/// <summary>ファイル用タグ：換算機能コードグループ</summary>
		private const string XML_TAG_CONVERSION_FUNCTIONCODE_GROUP = "ConversionFunctionCodeGroup";
		#endregion
        /// <summary>インバータへ書込むファンクションコードの数</summary>
		const int WRITE_FUNC_NUM = 12;
        /// <summary>インバータから読込むファンクションコードの数</summary>
		const int MONITOR_FUNC_NUM = 10;
		/// <summary>Write用インデックス：U01</summary>
		const int INDEX_WRITE_U01 = 0;
		/// <summary>Write用インデックス：U02</summary>
		const int INDEX_WRITE_U02 = 1;
		/// <summary>Write用インデックス：U03</summary>
		const int INDEX_WRITE_U03 = 2;
		/// <summary>Write用インデックス：U04</summary>
		const int INDEX_WRITE_U04 = 3;
		/// <summary>Write用インデックス：U05</summary>
		const int INDEX_WRITE_U05 = 4;
		/// <summary>Write用インデックス：換算機能の開始位置</summary>
		const int INDEX_WRITE_CONVERSION_STRAT = 5;
		/// <summary>Write用インデックス：換算機能の終了位置</summary>
		const int INDEX_WRITE_CONVERSION_END = 10;
		///<summary>Write用インデックス：換算機能の自動計算項目</summary>
		const int INDEX_WRITE_CONVERSION_AUTOMATIC = 11;
		/// <summary>Monitor用インデックス：WA00</summary>
		const int INDEX_MONITOR_WA00 = 0;
		/// <summary>Monitor用インデックス：WA01</summary>
		const int INDEX_MONITOR_WA01 = 1;
		/// <summary>Monitor用インデックス：WA02</summary>
		const int INDEX_MONITOR_WA02 = 2;
		/// <summary>Monitor用インデックス：WA03</summary>
		const int INDEX_MONITOR_WA03 = 3;
		/// <summary>Monitor用インデックス：WA04</summary>
		const int INDEX_MONITOR_WA04 = 4;
		/// <summary>Monitor用インデックス：U01</summary>
		const int INDEX_MONITOR_U01 = 5;
		/// <summary>Monitor用インデックス：U02</summary>
		const int INDEX_MONITOR_U02 = 6;
		/// <summary>Monitor用インデックス：U03</summary>
		const int INDEX_MONITOR_U03 = 7;
		/// <summary>Monitor用インデックス：U04</summary>
		const int INDEX_MONITOR_U04 = 8;
		/// <summary>Monitor用インデックス：U05</summary>
		const int INDEX_MONITOR_U05 = 9;
		/// <summary>入力の正負論理設定値の区切り文字</summary>
		char INPUT_NORMAL_OPEN_SEPARATOR = ',';
		/// <summary>機種別ステップ機能設定情報</summary>
        CustomizableLogicStepFunctionChildBlock m_setting = null;
		/// <summary>入力の正負論理設定値</summary>
		bool[] m_abInputNormalOpen = new bool[2];
		/// <summary>パラメータ1の設定値</summary>
		double m_dParameter1 = 0;
		/// <summary>パラメータ2の設定値</summary>
		double m_dParameter2 = 0;
		/// <summary>U02へ設定するファンクション設定値</summary>
		ushort m_usU02WriteValue = 0;
		/// <summary>U03へ設定するファンクション設定値</summary>
		ushort m_usU03WriteValue = 0;
		/// <summary>シンボルの回路定数切替の情報</summary>
		CustomizableLogicConversionFunctionCodeGroup m_conversionFunctionCodeGroup = new CustomizableLogicConversionFunctionCodeGroup();
		/// <summary>
		/// ファンクションコード指定シンボルの場合のパラメータプロパティリスト
		/// </summary>
		CustomizableLogicFunctionCodePropertyList m_functionCodePropertyList = new CustomizableLogicFunctionCodePropertyList();
		/// <summary>
		/// モニター値取得向けのファンクションコードを
		/// モニターモードの切り替わりにあわせて
		/// シンボルサイズを切り替え表示する際に使用
		/// </summary>
		bool m_bDisplayMonitor = false;
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="setting">機種別ステップ機能設定情報</param>
		public CustomizableLogicLogicControl (CustomizableLogicStepFunctionChildBlock setting){
			// The setting may be null, and members such as InputCount, OutputCount and
			// CustomPropertyType then fall back to defaults. Both polarity flags start as true
			// (normal open); the array always has two slots, indexed by input connector index.
			m_setting = setting;
			for (int i = 0; i < m_abInputNormalOpen.Length; i++) {
				m_abInputNormalOpen [i] = true;
			}
		}
		#endregion
		#region プロパティ
		/// <summary>
		/// 機種別ロジック機能設定情報
		/// </summary>
		public CustomizableLogicStepFunctionChildBlock Setting {
			get {
				return m_setting;
			}
		}
		/// <summary>
		/// 入力の正負論理設定値
		/// </summary>
		public bool[] InputNormalOpen {
			get {
				// Returns the array itself rather than a copy, so callers such as property dialogs
				// can change the flags in place.
				return m_abInputNormalOpen;
			}
		}
		/// <summary>
		/// パラメータプロパティのテキストを取得します。
		/// </summary>
		public string PropertyText {
			get {
				if (m_setting == null) {
					return string.Empty;
				}
				// Formats the setting's number and name with the menu format resource; with no
				// setting the text is empty.
				return string.Format (CustomizableLogicResources.Menu_Format, m_setting.No, m_setting.Name);
			}
		}
		/// <summary>
		/// U01用ファンクションコードを取得します。
		/// </summary>
		public string U01FunctionCode {
			get {
				// Slot 0 of the write list is U01 (INDEX_WRITE_U01), so this gives an empty string
				// until the list has been filled by assignment.
				if (m_writeFuncCodeList.Count <= 0) {
					return string.Empty;
				}
				return m_writeFuncCodeList [0].Code;
			}
		}
		/// <summary>
		/// U04が有効かを取得します。
		/// </summary>
		public bool IsU04Enabled {
			get {
				// Checks for null first, so a symbol without a setting reports U04 as disabled
				// instead of throwing.
				return (m_setting != null) &&
						(m_setting.U04.Enabled);
			}
		}
		/// <summary>
		/// U05が有効かを取得します。
		/// </summary>
		public bool IsU05Enabled {
			get {
				return (m_setting != null) &&
						(m_setting.U05.Enabled);
			}
		}
		/// <summary>
		/// パラメータ1の設定値を取得・設定します。
		/// </summary>
		public double Parameter1 {
			get {
				return m_dParameter1;
			}
			set {
				m_dParameter1 = value;
			}
		}
		/// <summary>
		/// パラメータ2の設定値を取得・設定します。
		/// </summary>
		public double Parameter2 {
			get {
				return m_dParameter2;
			}
			set {
				m_dParameter2 = value;
			}
		}
		/// <summary>
		/// シンボルに特殊機能が設定されている場合は入力完了判定を返却
		/// </summary>
		public bool SpecialInputComplete {
			get {
				bool bRet = false;
				// How completeness is judged depends on the custom type: Conversion defers to the
				// conversion group, the three function code types check the two parameters against
				// the property list, and PidDancerOutputGainFrequency always counts as complete.
				// Normal and any other type return false.
				switch(this.CustomPropertyType){
					case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Conversion:
					bRet = m_conversionFunctionCodeGroup.InputComplete;
					break;
					case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeRead:
					case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeWrite:
					case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeSwitch:
					bRet = m_functionCodePropertyList.IsEnabled(this.m_dParameter1, this.m_dParameter2);
					break;
					case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.PidDancerOutputGainFrequency:
					bRet = true;
					break;
				}
				return bRet;
			}
		}
		/// <summary>
		/// シンボルのパラメータ1値 ⇒ 換算機能情報グループの設定
		/// </summary>
		public CustomizableLogicConversionFunctionCodeGroup ConversionFunctionCodeGroup {
			get { return m_conversionFunctionCodeGroup; }
		}
		public string SpecialFunctionCodeType {
			get {
				// Parameter1 is cast to byte, so any fractional part is dropped before the value
				// is used to look up the code's group initial (for example, 3.7 becomes 3).
				return PrdParaFuncCode.GetInitial((byte)this.m_dParameter1);
			}
		}
		public string SpecialFunctionCode {
			get {
				string resultFunctionCode = string.Empty;
				// The combined code is built only when both the group prefix and the zero-filled
				// number are non-empty; if either is empty, the result is empty.
				if (!string.IsNullOrEmpty(this.SpecialFunctionCodeNumber) &&
					!string.IsNullOrEmpty(this.SpecialFunctionCodeType)) {
					resultFunctionCode = this.SpecialFunctionCodeType + this.SpecialFunctionCodeNumber;
				}
				return resultFunctionCode;
			}
		}
		public string SpecialFunctionCodeNumber {
			get {
				string strNumberZeroFill;
				// Parameter2 is truncated to int before zero-filling; when the helper rejects the
				// number, the result is an empty string.
				if (!CustomizableLogicFunc.GetFunctionCodeNumberZeroFill((int)this.Parameter2, out strNumberZeroFill)) {
					return string.Empty;
				}
				return strNumberZeroFill;
			}
		}
		/// <summary>
		/// シンボルの専用設定パラメータ1値 ⇒ ファンクションコードリストの設定
		/// </summary>
		public CustomizableLogicFunctionCodePropertyList FunctionCodePropertyList {
			get { return m_functionCodePropertyList; }
		}
		/// <summary>
		/// プロパティ設定が可能かを取得します。
		/// </summary>
		public override bool IsSupportProperty {
			// Logic symbols always offer a property dialog, although CreatePropertyDialog can
			// still return null for a custom type it does not handle.
			get { return true; }
		}
		/// <summary>
		/// Trace対象指定が可能かを取得します。
		/// </summary>
		public override bool IsSupportTraceSelect {
			get {
				bool bIsSupported = false;
				// Trace selection is offered only when model information exists and its monitor
				// code group does not require steps to be selected; without model information it
				// is false.
				if (this.KisyuIni != null) {
					bIsSupported = !(this.KisyuIni.MonitorFunctionCodeGroup.IsNeededStepSelect);
				}
				return bIsSupported;
			}
		}
		/// <summary>
		/// シンボルの名称を取得します。
		/// </summary>
		/// <returns>
		/// シンボルの名称
		/// </returns>
		public override string SymbolName {
			get {
				return (m_setting == null) ? string.Empty : m_setting.Name;
			}
		}
		/// <summary>
		/// インバータへの書込み対象かを取得します。
		/// </summary>
		public bool IsWriteTarget {
			get {
				// A symbol that is deleted but can still be undone is never written. The count
				// check makes sure the write list has been laid out to all 12 slots by
				// SetWriteFunctionCode.
				return !IsPossibleUndoDeleted && (m_writeFuncCodeList.Count == WRITE_FUNC_NUM);
			}
		}
		/// <summary>
		/// ファイルに出力するタイプ文字列を取得します。
		/// </summary>
		/// <returns>
		/// ファイルに出力するタイプ文字列
		/// </returns>
		protected override string InnerType { get { return INNER_TYPE; } }
		/// <summary>
		/// ステップ番号を表示するラベルのサイズを取得します。
		/// </summary>
		/// <returns>
		/// ステップ番号を表示するラベルのサイズ
		/// </returns>
		protected override Size StepNoLabelSize { get { return CustomizableLogicDef.LOGIC_SYMBOL_STEP_NO_SIZE; } }
		/// <summary>
		/// ステップ番号を表示するラベルのフォント情報を取得します。
		/// </summary>
		/// <returns>
		/// ステップ番号を表示するラベルのフォント情報
		/// </returns>
		protected override CustomizableLogicFontManager StepNoLabelFont { get { return CustomizableLogicIni.LAYOUT.GetLogicStepNoFont(); } }
		#region ロジック入力の個数
		/// <summary>
		/// 入力端子の数を取得します。
		/// </summary>
		int InputCount {
			get {
				// Without a setting, the symbol falls back to two inputs, which matches the
				// two-element polarity array allocated in the field initializer.
				return (m_setting == null) ? 2 : m_setting.InputCount;
			}
		}
		#endregion
		#region ロジック出力個数
		/// <summary>
		/// 出力端子の数を取得します。
		/// </summary>
		int OutputCount {
			get {
				// Without a setting, the symbol has a single output, so CreateConnector still
				// places one output connector.
				return (m_setting == null) ? 1 : m_setting.OutputCount;
			}
		}
		#endregion
		#region 特殊シンボル（カスタム）属性値
		/// <summary>
		/// カスタム値を取得します。
		/// </summary>
		CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes CustomPropertyType {
			get {
				// Normal is the fallback, so a symbol without a setting writes no conversion XML
				// and reports SpecialInputComplete as false.
				return (this.m_setting == null) ? CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Normal : m_setting.CustomPropertyType;
			}
		}
		#endregion
		#endregion
		#region メソッド
		#region 入力開閉有効設定可能かの取得
		/// <summary>
		///	入力開閉有効を設定できるかを返す
		/// </summary>
		///	<param name="nConnectIndex">コネクタ番号</param>
		///	<returns>True:設定可能  False:設定不能</returns>
		public bool CanInputOpenCloseSetting (int nConnectIndex) {
			bool bRet = false;
			// The index must fall within both the existing input connectors and the setting's
			// input count. Within that range, only digital inputs allow their polarity to be
			// toggled; analog inputs and out-of-range indexes return false.
			if (0 <= nConnectIndex && nConnectIndex < this.m_inList.Count && nConnectIndex < this.m_setting.InputCount){
				bRet = (m_setting.GetInputType(nConnectIndex) == CustomizableLogicDef.SignalTypes.Digital);
			}
			return bRet;
		}
		#endregion
		#region ファンクションコード関連
		/// <summary>
		///	機能コードのコレクションを決定する。
		/// </summary>
		/// <returns>機能コードのコレクション </returns>
		public WrapFuncCodeCollection GetFuncCodeCollection () {
			// Returns null when the symbol is not attached to a form;
			// SetSpecialFunctionCodePropertyList treats that as a failure.
			if(this.CustomizableLogicForm == null){
				return null;
			}
			return this.CustomizableLogicForm.GetFuncCodeCollection();
		}
		/// <summary>
		/// 対象機種の制御フローかを取得します。
		/// </summary>
		/// <param name="kisyuInfo">対象機種情報</param>
		/// <returns>
		/// True：対象
		/// False：非対象
		/// </returns>
		public virtual bool IsTargetKisyu (CustomizableLogicKisyuInfo kisyuInfo){
			// A symbol with no setting is never a target for any model.
			return (null != m_setting) && (m_setting.IsTargetKisyu(kisyuInfo));
		}
		/// <summary>
		/// 制御フローの信号種別を取得します。
		/// </summary>
		/// <param name="eConnectType">接続先種別</param>
		/// <param name="nConnectIndex">接続先のインデックス</param>
		/// <returns>制御フローの信号種別を取得します。</returns>
		public override CustomizableLogicDef.SignalTypes GetSignalType (CustomizableLogicConnectInfo.Types eConnectType, int nConnectIndex) {
			// Returns None when there is no setting or the connector type is neither In nor Out;
			// inputs are typed per index and the output by the setting's single output type.
			CustomizableLogicDef.SignalTypes eSignalType = CustomizableLogicDef.SignalTypes.None;
			if (m_setting == null) {
				return eSignalType;
			}
			switch (eConnectType) {
			case CustomizableLogicConnectInfo.Types.In:
				eSignalType = m_setting.GetInputType (nConnectIndex);
				break;
			case CustomizableLogicConnectInfo.Types.Out:
				eSignalType = m_setting.OutputType;
				break;
			default:
				break;
			}
			return eSignalType;
		}
		/// <summary>
		///	入力が正論理かを返す
		/// </summary>
		///	<param name="connectInfo">コネクタの情報</param>
		///	<returns>true:正論理  false:負論理</returns>
		public override bool IsNormalOpenConnector (CustomizableLogicConnectInfo connectInfo) {
			bool bNormalOpen = true;
			// Only this symbol's own input connectors use the stored flag, and their Index reads
			// the two-element array directly. Output connectors and connectors from elsewhere
			// report normal open (true).
			if (m_inList.Contains (connectInfo)) {
				bNormalOpen = m_abInputNormalOpen [connectInfo.Index];
			}
			return bNormalOpen;
		}
		#endregion
		#region 基本メソッド
		/// <summary>
		/// シンボルの初期化を行います。
		/// </summary>
		public override void Initialize () {
			// The size is reset and the monitoring flag is cleared before LoadImage runs, so
			// LoadImage skips its resize branch and only redraws. CreateConnector then places
			// connectors against the 100x60 layout.
			Size = new Size (100, 60);
			m_bDisplayMonitor = false;
			LoadImage ();
			CreateConnector ();
		}
		/// <summary>
		/// プロパティダイアログの生成・表示を行います。
		/// </summary>
		public override void ShowPropertyDialog () {
			// The dialog type depends on the custom type and may be null, hence the check.
			// Read-only mode follows IsEditable. After OK, connector images are redrawn because
			// polarity may have changed, and the symbol is marked modified.
			using (CustomizableLogicPropertyDialog dlg = this.CreatePropertyDialog()) {
				if (dlg != null) {
					dlg.ReadOnly = !IsEditable;
					if (dlg.ShowDialog () == DialogResult.OK) {
						UpdateConnectorImage ();
						SetModify ();
					}
				}
			}
		}
		/// <summary>
		/// シンボルのディープ・コピーを行います。
		/// </summary>
		/// <returns>
		/// シンボルのコピー
		/// </returns>
		public override CustomizableLogicSymbolControl CreateClone () {
			// The clone shares the same setting reference and copies the parameters, polarity
			// flags and conversion group. The function code property list, assigned code lists,
			// U02/U03 write values and monitoring flag are left at their initial values.
			var clone = new CustomizableLogicLogicControl (m_setting);
			clone.m_dParameter1 = m_dParameter1;
			clone.m_dParameter2 = m_dParameter2;
			for (int i = 0; i < m_abInputNormalOpen.Length; i++) {
				clone.m_abInputNormalOpen [i] = m_abInputNormalOpen [i];
			}
			clone.m_conversionFunctionCodeGroup.CopyFrom(m_conversionFunctionCodeGroup);
			return clone;
		}
		/// <summary>
		/// ファンクションコードのモニタ値を取得します。
		/// </summary>
		/// <param name="sender">呼出し元のシンボル</param>
		/// <param name="nIndex">入力のインデックス</param>
		/// <param name="nStepNo">ステップ番号</param>
		/// <param name="strFunctionCode">アサインするファンクションコード番号</param>
		/// <param name="bNonrmalOpen">NormalOpen指定か</param>
		/// <param name="usValue">取得したファンクションコードのモニタ値</param>
		/// <returns>
		/// True：取得OK
		/// False：取得NG
		/// </returns>
		public override bool GetInputFunctionCodeValue (CustomizableLogicSymbolControl sender, int nIndex, int nStepNo, string strFunctionCode, bool bNonrmalOpen, out ushort usValue) {
			// Called by a symbol whose input is wired to this logic output. When this symbol has a
			// step number of 1 or more, the value comes from that step's output operation setting,
			// using the U02 number for the requested polarity. A value that does not parse becomes
			// 0. If the setting is missing, an error is logged and the base result is kept.
			bool bRet = base.GetInputFunctionCodeValue (sender, nIndex, nStepNo, strFunctionCode, bNonrmalOpen, out usValue);
			if (m_nStepNo >= 1) {
				CustomizableLogicOutputOperationOutput output = CustomizableLogicGlobal.GetOutputSetting (m_nStepNo);
				if (output != null) {
					usValue = ConversionFunc.parse<ushort>(output.GetU02No (bNonrmalOpen), 0);
					bRet = true;
				} else {
					CustomizableLogicLog log = new CustomizableLogicLog(string.Format(CustomizableLogicResources.FunctionCodeAssign_Logic_Failed3, SymbolPath, CustomizableLogicIni.SIGNALINF.GetOutputOperationFilePath(), m_nStepNo), CustomizableLogicLog.LogTypes.Error,0,string.Empty,this.CanvasControl, this);
					this.CustomizableLogicForm.LogWriter(log);
				}
			}
			return bRet;
		}
		/// <summary>
		/// ファンクションコードを設定します。
		/// </summary>
		/// <param name="sender">呼出し元のシンボル</param>
		/// <param name="nStepNo">ステップ番号</param>
		/// <returns>
		/// True：設定OK
		/// False：設定NG
		/// </returns>
		public override bool SetOutputFunctionCode (CustomizableLogicSymbolControl sender, int nStepNo) {
			// Assigning an output function code into a logic input needs no action here; it
			// returns true so the caller's combined result is not affected.
			return true;
		}
		/// <summary>
		/// 必要な読込みファンクションコードを収集します。
		/// </summary>
		/// <param name="monitorFuncCodeMng">モニタファンクションコード管理クラス</param>
		public override void CollectNecessaryReadFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng){
			// Only conversion symbols need extra read codes; every other custom type adds nothing.
			switch (this.CustomPropertyType) {
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Conversion:
				m_conversionFunctionCodeGroup.CollectNecessaryReadFunctionCode(monitorFuncCodeMng);
				break;
			}
		}
		/// <summary>
		/// ファンクションコードを生アサインします。
		/// </summary>
		/// <param name="kisyuIni">機種情報</param>
		/// <returns>
		/// True：生アサインOK
		/// False：生アサインNG
		/// </returns>
		public override bool AssignFunctionCode (CustomizableLogicKisyuIni kisyuIni) {
			// Because && short-circuits, the monitor list is laid out only when the write layout
			// succeeds; otherwise it keeps its previous contents.
			return SetWriteFunctionCode () && SetMonitorFunctionCode ();
		}
		/// <summary>
		/// Write用機能コードに入出力値を設定します。
		/// </summary>
		/// <returns>
		/// True：設定OK
		/// False：設定NG
		/// </returns>
		public override bool SetInOutFunctionCode () {
			bool bRet = false;
			// Fails outright without a setting or a full 12-slot write list. When an input lookup
			// fails, the result becomes false but processing continues, so every input and output
			// is still visited and logged. The fetched values go into m_usU02WriteValue and
			// m_usU03WriteValue, which SetWriteFunctionCode later writes.
			if ((m_setting != null) && (m_writeFuncCodeList.Count == WRITE_FUNC_NUM)) {
				//入出力語値の設定
				bRet = true;
				if (m_setting.InputCount >= 1) {
					if (!GetInputFunctionCodeValue (0, m_writeFuncCodeList [INDEX_WRITE_U02].Code, out m_usU02WriteValue)) {
						bRet = false;
					}
				}
				if (m_setting.InputCount >= 2) {
					if (!GetInputFunctionCodeValue (1, m_writeFuncCodeList [INDEX_WRITE_U03].Code, out m_usU03WriteValue)) {
						bRet = false;
					}
				}
				foreach (var connect in m_outList) {
					// The non-short-circuit &= calls SetOutputFunctionCode for every output even
					// after an earlier one has failed.
					bRet &= SetOutputFunctionCode (connect.Index);
				}
			}
			return bRet;
		}
		/// <summary>
		/// トレースで使用するモニタファンクションコードを収集します。
		/// </summary>
		/// <param name="rtmWaveInfo">リアルタイムトレース情報</param>
		/// <returns>
		/// True：収集OK
		/// False：収集NG
		/// </returns>
		public override bool CollectTraceFunctionCode (CstmzRtmWaveInfo rtmWaveInfo) {
			CustomizableLogicFunc.CreateDigitalBlock (m_nStepNo);
			// A WA01 timer trace is always added. The traces added next for the inputs and output
			// depend on their signal types, and types other than Digital or Analog add nothing.
			rtmWaveInfo.AnalogList.Add (CustomizableLogicFunc.CreateAnalogTimer(m_nStepNo, m_monitorFuncCodeList[INDEX_MONITOR_WA01].Code, KisyuIni.MonitorFunctionCodeGroup.WA01Format, KisyuIni.TraceMonitorSeting.Analog.WA01));
			switch (m_setting.U02InputType) {
			case CustomizableLogicDef.SignalTypes.Digital:
				// A single digital input that is moved from U02 to U03 is traced as DI2, matching
				// where SetWriteFunctionCode puts its value; otherwise it is DI1.
				if (m_setting.InputCount == 1 && m_setting.WriteU02ToU03) {
					rtmWaveInfo.AnalogList.Add (CustomizableLogicFunc.CreateAnalogDi (m_nStepNo, 2, m_monitorFuncCodeList [0].Code, KisyuIni.MonitorFunctionCodeGroup.WA00Format, KisyuIni.TraceMonitorSeting.Analog.DI2));
				} else {
					rtmWaveInfo.AnalogList.Add (CustomizableLogicFunc.CreateAnalogDi (m_nStepNo, 1, m_monitorFuncCodeList [0].Code, KisyuIni.MonitorFunctionCodeGroup.WA00Format, KisyuIni.TraceMonitorSeting.Analog.DI1));
				}
				break;
			case CustomizableLogicDef.SignalTypes.Analog:
				rtmWaveInfo.AnalogList.Add (CustomizableLogicFunc.CreateAnalogInput (m_nStepNo, 1, m_monitorFuncCodeList [INDEX_MONITOR_WA02].Code, KisyuIni.MonitorFunctionCodeGroup.WA02Format, KisyuIni.TraceMonitorSeting.Analog.WA02));
				break;
			}
			// The second input is traced as DI2 from WA00 when digital, or from WA03 when analog.
			switch (m_setting.U03InputType) {
			case CustomizableLogicDef.SignalTypes.Digital:
				rtmWaveInfo.AnalogList.Add (CustomizableLogicFunc.CreateAnalogDi (m_nStepNo, 2, m_monitorFuncCodeList [0].Code, KisyuIni.MonitorFunctionCodeGroup.WA00Format, KisyuIni.TraceMonitorSeting.Analog.DI2));
				break;
			case CustomizableLogicDef.SignalTypes.Analog:
				rtmWaveInfo.AnalogList.Add (CustomizableLogicFunc.CreateAnalogInput (m_nStepNo, 2, m_monitorFuncCodeList [INDEX_MONITOR_WA03].Code, KisyuIni.MonitorFunctionCodeGroup.WA03Format, KisyuIni.TraceMonitorSeting.Analog.WA03));
				break;
			}
			// The output is traced from WA00 as DO when digital, or from WA04 when analog.
			switch (m_setting.OutputType) {
			case CustomizableLogicDef.SignalTypes.Digital:
				rtmWaveInfo.AnalogList.Add (CustomizableLogicFunc.CreateAnalogDo (m_nStepNo, m_monitorFuncCodeList [0].Code, KisyuIni.MonitorFunctionCodeGroup.WA00Format, KisyuIni.TraceMonitorSeting.Analog.DO));
				break;
			case CustomizableLogicDef.SignalTypes.Analog:
				rtmWaveInfo.AnalogList.Add (CustomizableLogicFunc.CreateAnalogOutput (m_nStepNo, m_monitorFuncCodeList [INDEX_MONITOR_WA04].Code, KisyuIni.MonitorFunctionCodeGroup.WA04Format, KisyuIni.TraceMonitorSeting.Analog.WA04));
				break;
			}
			return true;
		}
		/// <summary>
		/// 収集したモニタ情報を表示します。
		/// </summary>
		/// <param name="monitorFuncCodeMng">モニタファンクションコード管理クラス</param>
		public override void DisplayMonitorValue (CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng) {
			// When the manager has no values for this symbol, the method returns early and the
			// current image stays as it is.
			PrdParaMonFuncList funcCodeList = this.GetMonitorFuncList(monitorFuncCodeMng);
			if (null == funcCodeList) {
				return;
			}
			// The 100x100 canvas holds the 100x60 logic image at the top and the 100x40 monitor
			// area from y=60 down.
			Bitmap bitmap = new Bitmap (100, 100);
			//入出力のロギング
			LoggingMonitorFunctionCode (funcCodeList [INDEX_MONITOR_WA00], KisyuIni.MonitorFunctionCodeGroup.WA00Format, m_nStepNo);
			LoggingMonitorFunctionCode (funcCodeList [INDEX_MONITOR_WA01], KisyuIni.MonitorFunctionCodeGroup.WA01Format, m_nStepNo);
			LoggingMonitorFunctionCode (funcCodeList [INDEX_MONITOR_WA02], KisyuIni.MonitorFunctionCodeGroup.WA02Format, m_nStepNo);
			LoggingMonitorFunctionCode (funcCodeList [INDEX_MONITOR_WA03], KisyuIni.MonitorFunctionCodeGroup.WA03Format, m_nStepNo);
			LoggingMonitorFunctionCode (funcCodeList [INDEX_MONITOR_WA04], KisyuIni.MonitorFunctionCodeGroup.WA04Format, m_nStepNo);
			using (Graphics graphics = Graphics.FromImage (bitmap)) {
				using (Bitmap logicBitmap = DrawLogic ()) {
					graphics.DrawImage (logicBitmap, Point.Empty);
				}
				using (Bitmap monitorBitmap = DrawMonitor (funcCodeList)) {
					graphics.DrawImage (monitorBitmap, new Point (0, 60));
				}
				// The output value is drawn only for single-output steps and is derived from the
				// WA00 (digital) and WA04 (analog) monitor values.
				if (m_setting.OutputCount == 1) {
					//出力値表示
					DrawOutputValue (bitmap, GetOutputMonitorValue (0,
																	funcCodeList [INDEX_MONITOR_WA00].Value,
																	funcCodeList [INDEX_MONITOR_WA04].Value));
				}
			}
			SetImage (bitmap);
			// The first monitoring refresh grows the symbol to the monitoring size, scaled by the
			// display scale, and records its size at 100% for dragging. The flag stops this from
			// repeating, and LoadImage reverses it.
			if (!m_bDisplayMonitor) {
				Size = (Size)CustomizableLogicFunc.Convert_ViewPoint ((Point)CustomizableLogicDef.LOGIC_SYMBOL_MONITORING_SIZE, DisplayScale);
				Draggable.Scale100Size = (Size)CustomizableLogicFunc.Convert_GridPoint((Point)this.Size,this.DisplayScale);
				m_bDisplayMonitor = true;
			}
		}
		/// <summary>
		/// 入力に対応したモニターファンクションコードを作成する
		/// </summary>
		/// <param name="monitorFunctionCode">モニターファンクションコード作成クラス</param>
		/// <returns>
		/// False : WA00 または WA02 または WA03 が該当しない
		/// True : モニターファンクションコード作成
		/// </returns>
		public override bool GetInputMonitorFunctionCode (CustomizableLogicMonitorFunctionCode monitorFunctionCode) {
			bool bResult = false;
			// Succeeds only when the monitor list holds all 10 slots; it supplies the
			// input-related codes WA00 (digital), WA02 and WA03 (analog).
			if (this.m_monitorFuncCodeList.Count == MONITOR_FUNC_NUM) {
				monitorFunctionCode.WA00FunctionCode = m_monitorFuncCodeList [INDEX_MONITOR_WA00].Code;
				monitorFunctionCode.WA02FunctionCode = m_monitorFuncCodeList [INDEX_MONITOR_WA02].Code;
				monitorFunctionCode.WA03FunctionCode = m_monitorFuncCodeList [INDEX_MONITOR_WA03].Code;
				bResult = true;
			}
			return bResult;
		}
		/// <summary>
		/// 出力に対応したモニターファンクションコードを作成する
		/// </summary>
		/// <param name="monitorFunctionCode">モニターファンクションコード作成クラス</param>
		/// <returns>
		/// False : WA00 または WA04 が該当しない
		/// True : モニターファンクションコード作成
		/// </returns>
		public override bool GetOutputMonitorFunctionCode (CustomizableLogicMonitorFunctionCode monitorFunctionCode) {
			bool bResult = false;
			// Like the input variant, this needs the full 10-slot list; the output uses WA00 for
			// digital and WA04 for analog values.
			if (this.m_monitorFuncCodeList.Count == MONITOR_FUNC_NUM) {
				monitorFunctionCode.WA00FunctionCode = m_monitorFuncCodeList [INDEX_MONITOR_WA00].Code;
				monitorFunctionCode.WA04FunctionCode = m_monitorFuncCodeList [INDEX_MONITOR_WA04].Code;
				bResult = true;
			}
			return bResult;
		}
		/// <summary>
		/// インバータに書き込むファンクションコードを収集します。
		/// </summary>
		/// <param name="writeFuncCodeList">インバータに書き込むファンクションコードリスト</param>
		/// <returns>
		/// True：収集OK
		/// False：収集NG
		/// </returns>
		public bool CollectWriteFunctionCode (CustomizableLogicInverterFunctionCodeList writeFuncCodeList) {
			bool bRet = false;
			// Entries that are not enabled are skipped, and the method returns true once the list
			// is full-sized even if it adds nothing.
			if (m_writeFuncCodeList.Count == WRITE_FUNC_NUM) {
				foreach (var funcCode in m_writeFuncCodeList) {
					if (funcCode.IsEnabled) {
						writeFuncCodeList.Add (funcCode, this);
					}
				}
				bRet = true;
			}
			return bRet;
		}
		/// <summary>
		/// 比較結果の情報を設定します。
		/// </summary>
		/// <param name="bDifference">True：エラー　False：エラー解除</param>
		public void SetCompareResult (bool bDifference) {
			// Pink marks a step whose values differ from the inverter's; otherwise the configured
			// layout background is restored.
			BackColor = bDifference ? Color.Pink : CustomizableLogicIni.LAYOUT.SymbolBackRGB;
		}
		/// <summary>
		/// 入出力のコネクタを作成します。
		/// </summary>
		protected override void CreateConnector () {
			// ReduceCount trims surplus connectors when the setting now needs fewer, and MoveOrAdd
			// repositions an existing connector at that index or creates one. Inputs sit at y=40
			// when there is one, or at 30 and 50 when there are two; the output sits on the right
			// edge at (100, 40). Counts outside these cases get no placement.
			m_inList.ReduceCount (InputCount);
			m_outList.ReduceCount (OutputCount);
			switch (InputCount) {
			case 1:
				m_inList.MoveOrAdd (0, CustomizableLogicConnectInfo.Directions.Left, this, new Point (0, 40));
				break;
			case 2:
				m_inList.MoveOrAdd (0, CustomizableLogicConnectInfo.Directions.Left, this, new Point (0, 30));
				m_inList.MoveOrAdd (1, CustomizableLogicConnectInfo.Directions.Left, this, new Point (0, 50));
				break;
			}
			switch (OutputCount) {
			case 1:
				m_outList.MoveOrAdd (0, CustomizableLogicConnectInfo.Directions.Right, this, new Point (100, 40));
				break;
			}
		}
		/// <summary>
		/// シンボル画像を読み込み設定します。
		/// </summary>
		protected override void LoadImage () {
			// Leaving monitoring mode shrinks the symbol back to the scaled logic size before the
			// plain logic image is drawn.
			if (m_bDisplayMonitor) {
				Size = (Size)CustomizableLogicFunc.Convert_ViewPoint ((Point)CustomizableLogicDef.LOGIC_SYMBOL_SIZE, DisplayScale);
				Draggable.Scale100Size = (Size)CustomizableLogicFunc.Convert_GridPoint((Point)this.Size, this.DisplayScale);
				m_bDisplayMonitor = false;
			}
			SetImage (this.DrawLogic ());
		}
		/// <summary>
		/// 固有の属性をファイルに出力します。
		/// </summary>
		/// <param name="xmlWriter"></param>
		protected override void WriteXmlElement (XmlWriter xmlWriter) {
			// Base elements are written first. The step function number is written only when a
			// setting exists, because ReadXmlElement uses it to look the setting up again.
			// Conversion data is written only for conversion symbols.
			base.WriteXmlElement (xmlWriter);
			if (m_setting != null) {
				xmlWriter.WriteElementString (XML_TAG_STEP_FUNCTION_NO, m_setting.No);
			}
			// Both flags are joined with the comma separator; ReadXmlElement splits on the same
			// character.
			xmlWriter.WriteElementString (XML_TAG_INPUT_NORMAL_OPEN, CommonParts.CommonFunc.Join (m_abInputNormalOpen, INPUT_NORMAL_OPEN_SEPARATOR.ToString()));
			xmlWriter.WriteElementString (XML_TAG_PARAMETER1, m_dParameter1.ToString());
			xmlWriter.WriteElementString (XML_TAG_PARAMETER2, m_dParameter2.ToString());
			switch (this.CustomPropertyType) {
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Conversion:
				m_conversionFunctionCodeGroup.WriteXmlElement(xmlWriter);
				break;
			}
		}
		/// <summary>
		/// 固有の属性をファイルから読み込みます。
		/// </summary>
		/// <param name="xmlReader"></param>
		protected override void ReadXmlElement (XmlReader xmlReader) {
			switch (xmlReader.Name) {
			case XML_TAG_STEP_FUNCTION_NO:
				//ここでステップ機能設定葉ノードを探して代入しなおす
				m_setting = CustomizableLogicGlobal.GetStepFunctionChildBlock(xmlReader.ReadElementString());
				break;
			case XML_TAG_INPUT_NORMAL_OPEN: {
					// Items beyond the two flags are ignored. Missing items leave the current
					// value, which is true from the constructor, and items that cannot be parsed
					// become true.
					string[] items = xmlReader.ReadElementString ().Split (INPUT_NORMAL_OPEN_SEPARATOR);
					for (int i = 0; i < items.Length && i < m_abInputNormalOpen.Length; i++) {
						m_abInputNormalOpen [i] = ConversionFunc.toBool (items [i], true);
					}
				}
				break;
			case XML_TAG_PARAMETER1:
				// A value that cannot be parsed becomes 0, which is also the field's initial
				// value.
				m_dParameter1 = ConversionFunc.toDouble (xmlReader.ReadElementString (), 0);
				break;
			case XML_TAG_PARAMETER2:
				m_dParameter2 = ConversionFunc.toDouble (xmlReader.ReadElementString (), 0);
				break;
			default:
				// Any other element is offered to the conversion group first, whatever the custom
				// type, and reaches the base reader only if the group does not consume it.
				if (!m_conversionFunctionCodeGroup.ReadXmlElement(xmlReader)) {
            		base.ReadXmlElement (xmlReader);
            	}
				break;
			}
		}
		/// <summary>
		/// ツールチップのテキストを取得します。
		/// </summary>
		/// <returns>
		/// ツールチップのテキスト
		/// </returns>
		protected override List<string> GetToolTipTextList () {
			// The setting's tooltip is added after the base lines; without a setting, only the
			// base lines remain.
			var textList = base.GetToolTipTextList ();
			if (m_setting != null) {
				textList.Add (m_setting.ToolTipText);
			}
			return textList;
		}
		#endregion
		#region 機能メソッド
		/// <summary>
		/// ロジック機能のシンボルを作成します。
		/// </summary>
		/// <returns>
		/// ロジック機能のシンボル
		/// </returns>
		private Bitmap DrawLogic () {
			// The setting's image is drawn 21 pixels down on the 100x60 canvas, and the step
			// number label is drawn over it.
			Bitmap bitmap = new Bitmap (100, 60);
			using (Graphics graphics = Graphics.FromImage (bitmap)) {
				if (m_setting != null) {
					graphics.DrawImage (m_setting.Image, new Point (0, 21));
				}
				DrawStepNo (bitmap);
			}
			return bitmap;
		}
		/// <summary>
		/// モニター表示エリアのシンボルを作成します。
		/// </summary>
		/// <param name="funcCodeList"></param>
		/// <returns>
		/// モニター表示エリアのシンボル
		/// </returns>
		private Bitmap DrawMonitor (PrdParaMonFuncList funcCodeList) {
			// Captions and values are collected as parallel lists and drawn as two columns:
			// captions at x=0 with width 40, and values at x=40 with width 60.
			Bitmap bitmap = new Bitmap (100, 40);
			var captionList = new List<string>();
			var valueList = new List<string>();
			using (Graphics graphics = Graphics.FromImage (bitmap)) {
				// The timer count row always shows the WA01 value converted with the model's WA01
				// format, even when the parameter is disabled.
				if (m_setting.TimerCount) {
					if (m_setting.U05.IsMonitorVisible()) {
						LoggingMonitorFunctionCode (funcCodeList [INDEX_MONITOR_U05], m_setting.U05.DataFormat, m_nStepNo);
					}
					//プロパティでの設定が可能だが、Enabled=Falseの場合も表示
					captionList.Add (CustomizableLogicResources.Monitor_TimerCount);
					valueList.Add (PrdAdaptor.ToDouble (funcCodeList [INDEX_MONITOR_WA01].Value, KisyuIni.MonitorFunctionCodeGroup.WA01Format).ToString());
				}
				// U04 and U05 rows appear only when their monitor is visible, and each value is
				// converted with that parameter's own data format.
				if (m_setting.U04.IsMonitorVisible()) {
					LoggingMonitorFunctionCode (funcCodeList [INDEX_MONITOR_U04], m_setting.U04.DataFormat, m_nStepNo);
					//プロパティでは設定できないが、パラメータは存在するため、Enabled=Falseの場合でも表示
					captionList.Add (CustomizableLogicFunc.ToShortParameterCaption (m_setting.U04.GetMonitorCaption ()));
					valueList.Add (PrdAdaptor.ToDouble (funcCodeList [INDEX_MONITOR_U04].Value, m_setting.U04.DataFormat).ToString());
				}
				if (m_setting.U05.IsMonitorVisible()) {
					LoggingMonitorFunctionCode (funcCodeList [INDEX_MONITOR_U05], m_setting.U05.DataFormat, m_nStepNo);
					captionList.Add (CustomizableLogicFunc.ToShortParameterCaption (m_setting.U05.GetMonitorCaption ()));
					valueList.Add (PrdAdaptor.ToDouble (funcCodeList [INDEX_MONITOR_U05].Value, m_setting.U05.DataFormat).ToString());
				}
				// Each column is drawn only when it has rows, with the rows joined by newlines
				// into one label.
				if (captionList.Count >= 1) {
					DrawMonitorValues (bitmap, 0, 40, ContentAlignment.TopLeft, captionList);
				}
				if (valueList.Count >= 1) {
					DrawMonitorValues (bitmap, 40, 60, ContentAlignment.TopLeft, valueList);
				}
			}
			return bitmap;
		}
		/// <summary>
		/// モニター値のラベルを描画します。
		/// </summary>
		/// <param name="bitmap">出力対象の画像</param>
		/// <param name="nLeft">表示X座標</param>
		/// <param name="nWidth">表示幅</param>
		/// <param name="eAlignment">表示テキストの配置</param>
		/// <param name="textList">表示テキストリスト</param>
		private void DrawMonitorValues (Bitmap bitmap, int nLeft, int nWidth, ContentAlignment eAlignment, List<string> textList) {
			// A temporary label is used only to render text into the bitmap and is disposed right
			// after. Its 100-pixel height exceeds the bitmap, so all rows have room.
			var label = new CustomizableLogicMonitorValueLabel (BackColor, eAlignment);
			label.Location = new Point (nLeft, 0);
			label.Width = nWidth;
			label.Height = 100;
			label.Font = CustomizableLogicIni.LAYOUT.GetLogicMonitorValueFont ().ChangeFont (label.Font);
			label.DrawToBitmap (bitmap, string.Join ("\n", textList.ToArray()));
			label.Dispose ();
		}
		/// <summary>
		/// ロジック出力の値を描画します。
		/// </summary>
		/// <param name="bitmap"></param>
		/// <param name="strValue"></param>
		private void DrawOutputValue (Bitmap bitmap, string strValue) {
			// The output value is aligned bottom-right in a fixed-size label starting at x=65,
			// next to the output connector.
			CustomizableLogicMonitorValueLabel label = new CustomizableLogicMonitorValueLabel (this.BackColor, ContentAlignment.BottomRight);
			label.Location = new Point (65, 0);
			label.Size = CustomizableLogicDef.LOGIC_SYMBOL_OUTPUT_VALUE_SIZE;
			label.Font = CustomizableLogicIni.LAYOUT.GetLogicMonitorValueFont ().ChangeFont (label.Font);
			label.DrawToBitmap (bitmap, strValue);
			label.Dispose ();
		}
		/// <summary>
		/// プロパティダイアログを取得します。
		/// </summary>
		/// <returns>プロパティダイアログのハンドル</returns>
		private CustomizableLogicPropertyDialog CreatePropertyDialog() {
			CustomizableLogicPropertyDialog dlg = null;
			// Normal and PID dancer symbols get the polarity-only dialog. Conversion symbols also
			// copy the last monitor values into the conversion group after the dialog is built.
			// Any other type yields null.
			switch (m_setting.CustomPropertyType) {
			case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Normal:
			case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.PidDancerOutputGainFrequency:
				//正負論理のみ表示する場合
				dlg = new CustomizableLogicLogicPropertyDialog (this);
				break;
			case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Conversion:
				//換算機能
				dlg = new CustomizableLogicConversionPropertyDialog (this);
				SetConversionDisplayValue ();
				break;
			case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeRead:
			case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeWrite:
			case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeSwitch:
				dlg = new CustomizableLogicFunctionCodeProrertyDialog (this);
				break;
			}
			return dlg;
		}
		/// <summary>
		/// 入力接続先のファンクションコードモニタ値を取得します。
		/// </summary>
		/// <param name="nConnectIndex">入力のインデックス</param>
		/// <param name="strFunctionCode">ファンクションコード</param>
		/// <param name="usInputWriteValue">モニタ値</param>
		/// <returns>
		/// True：取得OK
		/// False：取得NG
		/// </returns>
		private bool GetInputFunctionCodeValue (int nConnectIndex, string strFunctionCode, out ushort usInputWriteValue) {
			// The out value starts at 0, so it stays 0 on failure. The lookup counts as successful
			// only when a connection list is returned and sender remains null; otherwise an error
			// naming the one-based input number is logged.
			bool bRet = false;
			usInputWriteValue = 0;
			CustomizableLogicSymbolControl sender = null;
			CustomizableLogicConnectInfo connect = m_inList [nConnectIndex];
			CustomizableLogicSymbolConnectList list = connect.GetReferenceConnectInfoList (false, this.CustomizableLogicForm, ref sender);
			if ((list != null) && (sender == null)) {
				bRet = true;
				foreach (var connectInfo in list.SymbolConnectList) {
					this.CustomizableLogicForm.LogWriter(string.Format("!!GetInputFunctionCodeValue(): {0} --> Connect to --> {1} (Input{2})", connectInfo.SymbolControl.SymbolPath, SymbolPath, nConnectIndex + 1), CustomizableLogicLog.LogTypes.Debug, 1);
					//接続先がロジック以外のデジタル入力では、負論理は不可
					if ((connect.SignalType == CustomizableLogicDef.SignalTypes.Digital) && !(connectInfo.SymbolControl is CustomizableLogicLogicControl) && !m_abInputNormalOpen [nConnectIndex]) {
						CustomizableLogicLog warning = new CustomizableLogicLog(string.Format(CustomizableLogicResources.AssignFunctionCode_SelectNormalOpen, SymbolName, nConnectIndex + 1), CustomizableLogicLog.LogTypes.Warning, 0, string.Empty, this.CanvasControl, this);
						this.CustomizableLogicForm.LogWriter(warning);
						m_abInputNormalOpen [nConnectIndex] = true;
						connect.UpdateConnectorImage();
					}
					// Each source is queried with this step's number and the input's polarity.
					// When there are several sources, the value of the last one is kept and the
					// result is true only if every query succeeds.
					bRet &= connectInfo.SymbolControl.GetInputFunctionCodeValue (this, nConnectIndex, m_nStepNo, strFunctionCode, m_abInputNormalOpen [nConnectIndex], out usInputWriteValue);
				}
			} else {
				CustomizableLogicLog log = new CustomizableLogicLog(string.Format(CustomizableLogicResources.FunctionCodeAssign_Logic_Failed2, this.SymbolPath, nConnectIndex+1), CustomizableLogicLog.LogTypes.Error,0,string.Empty,this.CanvasControl, this);
				this.CustomizableLogicForm.LogWriter(log);
			}
			return bRet;
		}
		/// <summary>
		/// 出力接続先のファンクションコードを設定します。
		/// </summary>
		/// <param name="nConnectIndex">出力のインデックス</param>
		/// <returns>
		/// True：設定OK
		/// False：設定NG
		/// </returns>
		private bool SetOutputFunctionCode (int nConnectIndex) {
			bool bRet = true;
			CustomizableLogicSymbolControl sender = null;
			// The true argument resolves the output's destinations. If no list is resolved, the
			// method still returns true because bRet starts as true.
			CustomizableLogicSymbolConnectList list = m_outList [nConnectIndex].GetReferenceConnectInfoList (true, this.CustomizableLogicForm, ref sender);
			if ((list != null) && (sender == null)) {
				foreach (var connectInfo in list.SymbolConnectList) {
					this.CustomizableLogicForm.LogWriter(string.Format("!!SetOutputFunctionCode(): {0} (Output{1}) --> Connect to --> {2}", SymbolPath, nConnectIndex + 1, connectInfo.SymbolControl.SymbolPath), CustomizableLogicLog.LogTypes.Debug, 1);
					bRet &= connectInfo.SymbolControl.SetOutputFunctionCode (this, m_nStepNo);
				}
			}
			return bRet;
		}
		/// <summary>
		/// インバータに書きこむファンクションコードを生アサインします。
		/// </summary>
		/// <returns>
		/// true：生アサインOK
		/// false：生アサインNG
		/// </returns>
		private bool SetWriteFunctionCode () {
			bool bRet = false;
			// The list is cleared to the 12-slot size before anything else, so a failure leaves it
			// empty rather than stale. The setting's number must parse as a ushort; for example,
			// "12" makes 12 the value written to U01.
			m_writeFuncCodeList.Clear (WRITE_FUNC_NUM);
			ushort parameter = 0;
			if ((KisyuIni != null) && (m_setting != null) && ushort.TryParse (m_setting.No, out parameter)) {
				CustomizableLogicStepFunctionCode funcCode = KisyuIni.StepFunctionCodeGroup.GetFunctionCode (m_nStepNo);
				if (funcCode != null) {
					SetWriteFunctionCode (INDEX_WRITE_U01, funcCode.U01FunctionCode, parameter, KisyuIni.StepFunctionCodeGroup.U01Format, m_nStepNo);
					// A single input with WriteU02ToU03 set writes its value into the U03 slot and
					// leaves U02 unassigned, the same layout as a two-input step.
					if (m_setting.InputCount == 1 && m_setting.WriteU02ToU03) {
						//「u02 → u03移動、ロジック入力=1」は「ロジック入力=2」と同じ
						SetWriteFunctionCode (INDEX_WRITE_U03, funcCode.U03FunctionCode, m_usU02WriteValue, KisyuIni.StepFunctionCodeGroup.U03Format, m_nStepNo);
					} else {
						if (m_setting.InputCount >= 1) {
							SetWriteFunctionCode (INDEX_WRITE_U02, funcCode.U02FunctionCode, m_usU02WriteValue, KisyuIni.StepFunctionCodeGroup.U02Format, m_nStepNo);
						}
						if (m_setting.InputCount >= 2) {
							SetWriteFunctionCode (INDEX_WRITE_U03, funcCode.U03FunctionCode, m_usU03WriteValue, KisyuIni.StepFunctionCodeGroup.U03Format, m_nStepNo);
						}
					}
					// U04 and U05 take Parameter1 and Parameter2 only when the setting enables
					// those parameters.
					SetWriteFunctionCode (INDEX_WRITE_U04, m_setting.U04, funcCode.U04FunctionCode, this.m_dParameter1);
					SetWriteFunctionCode (INDEX_WRITE_U05, m_setting.U05, funcCode.U05FunctionCode, this.m_dParameter2);
					SetWriteCustomFunctionCode ();
					// Success needs a step function code entry for this step number; without one,
					// only the cleared list remains.
					bRet = true;
				}
			}
			return bRet;
		}
		/// <summary>
		/// カスタム機能を機能コードへ書き込みを行います
		/// </summary>
		private void SetWriteCustomFunctionCode () {
			// Conversion items fill slots 5 to 10 in order, six slots in all. For example, eight
			// items put items one to six into slots 5 to 10, and the last two are dropped.
			int nIndex = INDEX_WRITE_CONVERSION_STRAT;
			switch (m_setting.CustomPropertyType) {
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Conversion:
				// One conversion type writes reference items and, if present, the automatically
				// calculated item into slot 11. The other writes factor items and leaves slot 11
				// unassigned.
				if(m_conversionFunctionCodeGroup.GetConversionType()){
					foreach(var conversionItem in ConversionFunctionCodeGroup.GetConversionReferenceList()){
						if(INDEX_WRITE_CONVERSION_END >= nIndex){
							SetWriteFunctionCode(nIndex, conversionItem.FunctionCode, conversionItem.Value, conversionItem.DataFormat, m_nStepNo);
							nIndex++;
						}
					}
					CustomizableLogicConversionFunctionCodeItem automaticItem = ConversionFunctionCodeGroup.GetAutomaticCalculationItem();
					if(automaticItem != null){
						SetWriteFunctionCode(INDEX_WRITE_CONVERSION_AUTOMATIC, automaticItem.FunctionCode, automaticItem.Value, automaticItem.DataFormat, m_nStepNo);
					}
				}else{
					foreach(var conversionItem in ConversionFunctionCodeGroup.GetConversionFactorList()){
						if(INDEX_WRITE_CONVERSION_END >= nIndex){
							SetWriteFunctionCode(nIndex, conversionItem.FunctionCode, conversionItem.Value, conversionItem.DataFormat, m_nStepNo);
							nIndex++;
						}
					}
				}
				break;
			}
		}
		/// <summary>
		/// インバータに書きこむファンクションコードを生アサインします。
		/// </summary>
		/// <param name="nIndex">生アサインするインデックス位置</param>
		/// <param name="parameter">生アサインするステップ機能パラメータ情報</param>
		/// <param name="strFunctionCode">生アサインするファンクションコード番号</param>
		/// <param name="dValue">生アサインする設定値</param>
		private void SetWriteFunctionCode (int nIndex, CustomizableLogicStepFunctionParameter parameter, string strFunctionCode, double dValue) {
			// Disabled parameters are skipped, so their slot keeps whatever the earlier Clear
			// left.
			if (parameter.Enabled) {
				SetWriteFunctionCode (nIndex, strFunctionCode, dValue, parameter.DataFormat, m_nStepNo);
			}
		}
		/// <summary>
		/// モニタ用のファンクションコードを生アサインします。
		/// </summary>
		/// <returns>
		/// True：生アサインOK
		/// False：生アサインNG
		/// </returns>
		private bool SetMonitorFunctionCode () {
			bool bRet = false;
			// The list is cleared to 10 slots first. WA00 to WA04 are always assigned once the
			// monitor entry, the read entry and the setting all exist.
			m_monitorFuncCodeList.Clear (MONITOR_FUNC_NUM);
			CustomizableLogicMonitorFunctionCode monitor = GetMonitorFunctionCode (m_nStepNo);
			CustomizableLogicStepFunctionCode read = KisyuIni.StepFunctionCodeGroup.GetFunctionCode (m_nStepNo);
			if ((monitor != null) && (read != null) && (m_setting != null)) {
				SetMonitorFunctionCode (INDEX_MONITOR_WA00, monitor.WA00FunctionCode);
				SetMonitorFunctionCode (INDEX_MONITOR_WA01, monitor.WA01FunctionCode);
				SetMonitorFunctionCode (INDEX_MONITOR_WA02, monitor.WA02FunctionCode);
				SetMonitorFunctionCode (INDEX_MONITOR_WA03, monitor.WA03FunctionCode);
				SetMonitorFunctionCode (INDEX_MONITOR_WA04, monitor.WA04FunctionCode);
				// Models that can read several codes at once get only the visible U04 and U05 read
				// codes; other models get all of U01 to U05.
				if (KisyuIni.CanPluralityRead) {
					if (m_setting.U04.IsMonitorVisible()) {
						SetMonitorFunctionCode (INDEX_MONITOR_U04, read.U04FunctionCode);
					}
					if (m_setting.U05.IsMonitorVisible()) {
						SetMonitorFunctionCode (INDEX_MONITOR_U05, read.U05FunctionCode);
					}
				} else {
					SetMonitorFunctionCode (INDEX_MONITOR_U01, read.U01FunctionCode);
					SetMonitorFunctionCode (INDEX_MONITOR_U02, read.U02FunctionCode);
					SetMonitorFunctionCode (INDEX_MONITOR_U03, read.U03FunctionCode);
					SetMonitorFunctionCode (INDEX_MONITOR_U04, read.U04FunctionCode);
					SetMonitorFunctionCode (INDEX_MONITOR_U05, read.U05FunctionCode);
				}
				bRet = true;
			}
			return bRet;
		}
		/// <summary>
		/// プロパティを初期化します。
		/// </summary>
		/// <param name="bSetDefaultParameter">パラメータを既定値に設定するか</param>
		/// <returns>True：設定OK　False：設定NG</returns>
		public bool SetSpecialFunctionCodePropertyList(bool bSetDefaultParameter){
			bool bResult = false;
			WrapFuncCodeCollection wrapColFuncCode;
			// The three function code types build the list from the form's code collection. Write
			// and Switch then keep only the model's special lists, while Read keeps everything.
			// When requested, the defaults are written back into both parameters through ref.
			switch(this.CustomPropertyType){
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeRead:
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeWrite:
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeSwitch:
				     wrapColFuncCode = this.GetFuncCodeCollection();
				     if(null != wrapColFuncCode){
				          m_functionCodePropertyList.CreateListFromFuncCodeCollection(wrapColFuncCode);
				          
				          switch(this.CustomPropertyType){
				               case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeWrite:
				               m_functionCodePropertyList.RemoveFunctionCodeWithoutList(KisyuIni.SpecialFunctionCodeWriteList.SpecialFunctionCodeList);
				               break;
				               
				               case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeSwitch:
				               m_functionCodePropertyList.RemoveFunctionCodeWithoutList(KisyuIni.SpecialFunctionCodeSwitchList.SpecialFunctionCodeList);
				               break;
				               
				               case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.FunctionCodeRead:
				               break;
				          }
				          if(bSetDefaultParameter){
				               m_functionCodePropertyList.SetDefaultParameter(ref this.m_dParameter1, ref this.m_dParameter2);
				          }
				          // True is returned only for function code types when the form supplied a
				          // collection; every other case returns false.
				          bResult = true;
				     }
				break;
				
				case CustomizableLogicStepFunctionChildBlock.CustomPropertyTypes.Conversion:
				using (CustomizableLogicConversionPropertyDialog propertyDialog = new CustomizableLogicConversionPropertyDialog (this)) {
				}
				break;
			}
			return bResult;
		}
		/// <summary>
		/// 換算機能シンボルの表示値を定義する場合はモニタ値を転記する機能
		/// </summary>
		private void SetConversionDisplayValue(){
			// Needs a form. Values are fetched only when the conversion group defines display
			// labels, and the last monitored values for those labels are copied into the group.
			if(this.CustomizableLogicForm != null){
				var displayFunctionCodeLabelList = this.m_conversionFunctionCodeGroup.GetDisplayFunctionCodeList();
				if(displayFunctionCodeLabelList.Count > 0){
					this.m_conversionFunctionCodeGroup.SetMonitorFunctionCodeList(this.CustomizableLogicForm.GetLastMonitorFuncCodeList(displayFunctionCodeLabelList));
				}
			}
		}
		#endregion
		#region 通常/処理方法変更/デザインビュー表示
		#region ダブルクリック操作
		/// <summary>
		/// コントロールのダブルクリックで発生するイベントを処理します。
		/// </summary>
		/// <param name="e">
		/// イベント引数
		/// </param>
		/// <remarks>
		/// 該当シンボルでの特殊な専用処理実装
		/// </remarks>
		protected override void OnDoubleClick(EventArgs e) {
			// The property dialog opens before the base double-click handling runs, so base
			// handlers see any changes the dialog made.
			this.ShowPropertyDialog();
			base.OnDoubleClick (e);
		}
		#endregion
		#endregion
		#endregion
	}
}
