/*
 * Provides the canvas symbol for one terminal of a logic diagram: a plain input or output bound to
 * a signal setting, a function-block input or output, or a link to another program or function
 * block. The InOutType given to the constructor (or read back from XML) decides everything else.
 * InOut, SymbolDetailType and SymbolType are derived from it, and they choose the connector side,
 * the drawing, the XML elements and the property dialog. When the diagram is turned into inverter
 * data, GetInputFunctionCodeValue or SetOutputFunctionCode records the step number and fills the
 * base class's write and monitor function-code lists, and CollectWriteFunctionCode later hands the
 * write codes on. During monitoring, CollectMonitorFunctionCode is followed by
 * DisplayMonitorValue, which redraws the 100x20 bitmap with the live value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace ALRIRIO
{
	public class CustomizableLogicInOutControl : CustomizableLogicMonitorControl, ICustomizableLogicWriteToInverterTarget
	{
		/// <summary>
		/// Signal direction. It decides which side gets the connector and how the glyph and text
		/// are laid out.
		/// </summary>
		public enum InOuts
		{
			Input,
			Output,
		}
		/// <summary>
		/// Coarse grouping of SymbolDetailTypes, computed in SymbolType by pairing each In/Out
		/// variant.
		/// </summary>
		public enum SymbolTypes
		{
			InOut,
			FbInOut,
			LinkProgramInOut,
			LinkFbInOut,
		}
		/// <summary>
		/// Plain In/Out split into FbIn/FbOut when FbInOutNo is set, plus the four link variants
		/// taken directly from InOutType.
		/// </summary>
		public enum SymbolDetailTypes
		{
			In,
			Out,
			FbIn,
			FbOut,
			LinkProgramIn,
			LinkProgramOut,
			LinkFbIn,
			LinkFbOut,
		}
		/// <summary>
		/// Returned by the InnerType override.
		/// </summary>
		public const string INNER_TYPE = "InOut";
		/// <summary>
		/// These tag names are repeated as literals in WriteXmlElement and ReadXmlElement, so
		/// editing a constant here alone does not change the saved format.
		/// </summary>
		private const string XML_TAG_IN_OUT_TYPE = "InOutType";
		private const string XML_TAG_IN_OUT_NO = "InOutNo";
		private const string XML_TAG_FB_IN_OUT_NO = "FbInOutNo";
		private const string XML_TAG_CONNECT_NO = "ConnectNo";
		private const string XML_TAG_OUTPUT_SELECTION = "OutputSelection";
		private const string XML_TAG_STEP_NO = "StepNo";
		private const string XML_TAG_CONNECT_INDEX = "ConnectIndex";
		/// <summary>
		/// The write list has 2 slots and the monitor list has 4. SetWriteFunctionCode,
		/// SetMonitorFunctionCode and DisplayMonitorValue use these sizes and indices as literals.
		/// </summary>
		private const int WRITE_FUNC_NUM = 2;
		private const int MONITOR_FUNC_NUM = 4;
		private const int INDEX_WRITE_U71 = 0;
		private const int INDEX_WRITE_U81 = 1;
		private const int INDEX_MONITOR_WA00 = 0;
		private const int INDEX_MONITOR_WA02 = 1;
		private const int INDEX_MONITOR_WA03 = 2;
		private const int INDEX_MONITOR_WA04 = 3;
		/// <summary>
		/// Set by the constructor, but ReadXmlElement can overwrite it, which changes every derived
		/// type property.
		/// </summary>
		private CustomizableLogicDef.InOutTypes m_eInOutType;
		/// <summary>
		/// String key used to look up in/out settings. It is parsed as a ushort when function-code
		/// values are built. For a plain Out, an empty value means the name comes from the output
		/// setting of the step.
		/// </summary>
		private string m_strInOutNo = string.Empty;
		private int m_nFbInOutNo;
		/// <summary>
		/// Defaults to 1, and ReadXmlElement uses the same default. IsSetting treats link symbols
		/// as configured only when this is at least 1.
		/// </summary>
		private int m_nConnectNo = 1;
		/// <summary>
		/// Captured by GetInputFunctionCodeValue for plain In symbols and saved to XML.
		/// </summary>
		private string m_strFunctionCode = string.Empty;
		private int m_nOutputSelection;
		/// <summary>
		/// -1 means no step assigned yet. ReadXmlElement uses the same default when the element is
		/// missing or invalid.
		/// </summary>
		private int m_nStepNo = -1;
		/// <summary>
		/// Connection index passed to the step monitor formatters. SetFbInOutMonitorFunctionCode
		/// may replace it with the index of the connected connector.
		/// </summary>
		private int m_nConnectIndex;
		/// <summary>
		/// Set when the connected connector is not normal-open. DisplayMonitorValue applies it only
		/// to FbIn symbols.
		/// </summary>
		private bool m_bDigitalInversion;
		/// <summary>
		/// Only the type is fixed here. Size, image and connectors are created in Initialize.
		/// </summary>
		public CustomizableLogicInOutControl(CustomizableLogicDef.InOutTypes eInOutType)
		{
			this.m_eInOutType = eInOutType;
		}
		public CustomizableLogicDef.InOutTypes InOutType
		{
			get
			{
				return this.m_eInOutType;
			}
		}
		/// <summary>
		/// Derived from SymbolDetailType, so an In or Out with FbInOutNo at least 1 reports
		/// FbInOut.
		/// </summary>
		public CustomizableLogicInOutControl.SymbolTypes SymbolType
		{
			get
			{
				CustomizableLogicInOutControl.SymbolTypes result = CustomizableLogicInOutControl.SymbolTypes.InOut;
				switch (this.SymbolDetailType)
				{
				case CustomizableLogicInOutControl.SymbolDetailTypes.In:
				case CustomizableLogicInOutControl.SymbolDetailTypes.Out:
					result = CustomizableLogicInOutControl.SymbolTypes.InOut;
					break;
				case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
				case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
					result = CustomizableLogicInOutControl.SymbolTypes.FbInOut;
					break;
				case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramIn:
				case CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut:
					result = CustomizableLogicInOutControl.SymbolTypes.LinkProgramInOut;
					break;
				case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn:
				case CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut:
					result = CustomizableLogicInOutControl.SymbolTypes.LinkFbInOut;
					break;
				}
				return result;
			}
		}
		/// <summary>
		/// In and the two link inputs are Input, and the three output types are Output. Any other
		/// value falls back to Input.
		/// </summary>
		public CustomizableLogicInOutControl.InOuts InOut
		{
			get
			{
				CustomizableLogicInOutControl.InOuts result = CustomizableLogicInOutControl.InOuts.Input;
				switch (this.m_eInOutType)
				{
				case CustomizableLogicDef.InOutTypes.In:
				case CustomizableLogicDef.InOutTypes.LinkProgramIn:
				case CustomizableLogicDef.InOutTypes.LinkFbIn:
					result = CustomizableLogicInOutControl.InOuts.Input;
					break;
				case CustomizableLogicDef.InOutTypes.Out:
				case CustomizableLogicDef.InOutTypes.LinkProgramOut:
				case CustomizableLogicDef.InOutTypes.LinkFbOut:
					result = CustomizableLogicInOutControl.InOuts.Output;
					break;
				}
				return result;
			}
		}
		/// <summary>
		/// Plain In and Out become FbIn and FbOut when FbInOutNo is at least 1. For example, In
		/// with FbInOutNo 2 gives FbIn, and In with 0 gives In. Link types map one to one, and
		/// unknown values fall back to In.
		/// </summary>
		public CustomizableLogicInOutControl.SymbolDetailTypes SymbolDetailType
		{
			get
			{
				CustomizableLogicInOutControl.SymbolDetailTypes result = CustomizableLogicInOutControl.SymbolDetailTypes.In;
				switch (this.m_eInOutType)
				{
				case CustomizableLogicDef.InOutTypes.In:
					result = ((this.m_nFbInOutNo < 1) ? CustomizableLogicInOutControl.SymbolDetailTypes.In : CustomizableLogicInOutControl.SymbolDetailTypes.FbIn);
					break;
				case CustomizableLogicDef.InOutTypes.Out:
					result = ((this.m_nFbInOutNo < 1) ? CustomizableLogicInOutControl.SymbolDetailTypes.Out : CustomizableLogicInOutControl.SymbolDetailTypes.FbOut);
					break;
				case CustomizableLogicDef.InOutTypes.LinkProgramIn:
					result = CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramIn;
					break;
				case CustomizableLogicDef.InOutTypes.LinkProgramOut:
					result = CustomizableLogicInOutControl.SymbolDetailTypes.LinkProgramOut;
					break;
				case CustomizableLogicDef.InOutTypes.LinkFbIn:
					result = CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbIn;
					break;
				case CustomizableLogicDef.InOutTypes.LinkFbOut:
					result = CustomizableLogicInOutControl.SymbolDetailTypes.LinkFbOut;
					break;
				}
				return result;
			}
		}
		public string InOutNo
		{
			get
			{
				return this.m_strInOutNo;
			}
			set
			{
				this.m_strInOutNo = value;
			}
		}
		public int FbInOutNo
		{
			get
			{
				return this.m_nFbInOutNo;
			}
			set
			{
				this.m_nFbInOutNo = value;
			}
		}
		public int ConnectNo
		{
			get
			{
				return this.m_nConnectNo;
			}
			set
			{
				this.m_nConnectNo = value;
			}
		}
		public string FunctionCode
		{
			get
			{
				return this.m_strFunctionCode;
			}
		}
		public int OutputSelection
		{
			get
			{
				return this.m_nOutputSelection;
			}
			set
			{
				this.m_nOutputSelection = value;
			}
		}
		public int StepNo
		{
			get
			{
				return this.m_nStepNo;
			}
		}
		/// <summary>
		/// Whether the symbol is configured. A plain Out with an empty InOutNo counts as set,
		/// because it then takes its name from the step's output setting. Other plain symbols need
		/// a matching setting item. The FbInOut case is always true, since SymbolDetailType yields
		/// FbIn/FbOut only when FbInOutNo is at least 1.
		/// </summary>
		public bool IsSetting
		{
			get
			{
				bool result = false;
				switch (this.SymbolType)
				{
				case CustomizableLogicInOutControl.SymbolTypes.InOut:
					if (this.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.Out)
					{
						result = (string.IsNullOrEmpty(this.m_strInOutNo) || CustomizableLogicGlobal.GetInOutSettingItem(this.FileType, this.m_strInOutNo) != null);
					}
					else
					{
						result = (CustomizableLogicGlobal.GetInOutSettingItem(this.FileType, this.m_strInOutNo) != null);
					}
					break;
				case CustomizableLogicInOutControl.SymbolTypes.FbInOut:
					result = (this.m_nFbInOutNo >= 1);
					break;
				case CustomizableLogicInOutControl.SymbolTypes.LinkProgramInOut:
					result = (this.m_nConnectNo >= 1);
					break;
				case CustomizableLogicInOutControl.SymbolTypes.LinkFbInOut:
					result = (this.m_nConnectNo >= 1);
					break;
				}
				return result;
			}
		}
		/// <summary>
		/// Non-null only for function-block in/out symbols placed on a function-block tab page. It
		/// then returns that page's block symbol.
		/// </summary>
		public CustomizableLogicFunctionBlockControl FunctionBlockSymbol
		{
			get
			{
				CustomizableLogicFunctionBlockControl result = null;
				if (this.SymbolType == CustomizableLogicInOutControl.SymbolTypes.FbInOut && this.TabPage is CustomizableLogicFunctionBlockTabPage)
				{
					result = (this.TabPage as CustomizableLogicFunctionBlockTabPage).FunctionBlockSymbol;
				}
				return result;
			}
		}
		public override bool IsSupportProperty
		{
			get
			{
				return true;
			}
		}
		public override string SymbolName
		{
			get
			{
				string result = string.Empty;
				switch (this.m_eInOutType)
				{
				case CustomizableLogicDef.InOutTypes.In:
					result = CustomizableLogicResources.ToolBox_In;
					break;
				case CustomizableLogicDef.InOutTypes.Out:
					result = CustomizableLogicResources.ToolBox_Out;
					break;
				case CustomizableLogicDef.InOutTypes.LinkProgramIn:
					result = CustomizableLogicResources.ToolBox_LinkProgramIn;
					break;
				case CustomizableLogicDef.InOutTypes.LinkProgramOut:
					result = CustomizableLogicResources.ToolBox_LinkProgramOut;
					break;
				case CustomizableLogicDef.InOutTypes.LinkFbIn:
					result = CustomizableLogicResources.ToolBox_LinkFbIn;
					break;
				case CustomizableLogicDef.InOutTypes.LinkFbOut:
					result = CustomizableLogicResources.ToolBox_LinkFbOut;
					break;
				}
				return result;
			}
		}
		/// <summary>
		/// Link symbols carry no monitor codes, so DisplayMonitorValue leaves them unchanged.
		/// </summary>
		public override bool IsSupportMonitorSelect
		{
			get
			{
				return this.SymbolType == CustomizableLogicInOutControl.SymbolTypes.InOut || this.SymbolType == CustomizableLogicInOutControl.SymbolTypes.FbInOut;
			}
		}
		/// <summary>
		/// True only for a plain Out that is not in an undo-deleted state and has an output
		/// selection of at least 1.
		/// </summary>
		public bool IsWriteTarget
		{
			get
			{
				return !base.IsPossibleUndoDeleted && this.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.Out && this.m_nOutputSelection >= 1;
			}
		}
		protected override string InnerType
		{
			get
			{
				return CustomizableLogicInOutControl.INNER_TYPE;
			}
		}
		/// <summary>
		/// Only plain Out uses the output-function settings. Every other type, including link
		/// outputs, looks up the step-input settings.
		/// </summary>
		private CustomizableLogicInOutSetting.FileTypes FileType
		{
			get
			{
				return (this.m_eInOutType == CustomizableLogicDef.InOutTypes.Out) ? CustomizableLogicInOutSetting.FileTypes.OutputFunction : CustomizableLogicInOutSetting.FileTypes.StepInput;
			}
		}
		/// <summary>
		/// An input draws its glyph at x 60, next to its right-side connector, and its name from x
		/// 0 right-aligned. An output mirrors this: glyph at 0, name from x 40, left-aligned.
		/// </summary>
		private int ImageLeft
		{
			get
			{
				int result = 0;
				switch (this.InOut)
				{
				case CustomizableLogicInOutControl.InOuts.Input:
					result = 60;
					break;
				case CustomizableLogicInOutControl.InOuts.Output:
					result = 0;
					break;
				}
				return result;
			}
		}
		private int SignalNameLeft
		{
			get
			{
				int result = 0;
				switch (this.InOut)
				{
				case CustomizableLogicInOutControl.InOuts.Input:
					result = 0;
					break;
				case CustomizableLogicInOutControl.InOuts.Output:
					result = 40;
					break;
				}
				return result;
			}
		}
		private ContentAlignment SignalNameTextAlign
		{
			get
			{
				ContentAlignment result = ContentAlignment.MiddleCenter;
				switch (this.InOut)
				{
				case CustomizableLogicInOutControl.InOuts.Input:
					result = ContentAlignment.MiddleRight;
					break;
				case CustomizableLogicInOutControl.InOuts.Output:
					result = ContentAlignment.MiddleLeft;
					break;
				}
				return result;
			}
		}
		/// <summary>
		/// For a plain Out with no InOutNo, this shows the name of the output setting for
		/// m_nStepNo. Otherwise it uses the setting item's text, telling it whether the lookup
		/// matched exactly. Function-block and link symbols get an empty name here.
		/// </summary>
		private string SignalName
		{
			get
			{
				string result = string.Empty;
				if (this.SymbolType == CustomizableLogicInOutControl.SymbolTypes.InOut)
				{
					if (this.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.Out && string.IsNullOrEmpty(this.m_strInOutNo))
					{
						CustomizableLogicOutputOperationOutput customizableLogicOutputOperationOutput = CustomizableLogicGlobal.GetOutputSetting(this.m_nStepNo);
						if (customizableLogicOutputOperationOutput != null)
						{
							result = customizableLogicOutputOperationOutput.Name;
						}
					}
					else
					{
						CustomizableLogicInOutItemSetting customizableLogicInOutItemSetting = null;
						bool bFind = false;
						if (CustomizableLogicGlobal.FindInOutSettingItem(this.FileType, this.m_strInOutNo, out customizableLogicInOutItemSetting, out bFind))
						{
							result = customizableLogicInOutItemSetting.GetSignalNameText(bFind);
						}
					}
				}
				return result;
			}
		}
		/// <summary>
		/// False when no setting item matches the current InOutNo.
		/// </summary>
		public bool IsTargetKisyu(CustomizableLogicKisyuInfo kisyuInfo)
		{
			CustomizableLogicInOutItemSetting inOutSettingItem = CustomizableLogicGlobal.GetInOutSettingItem(this.FileType, this.m_strInOutNo);
			return inOutSettingItem != null && inOutSettingItem.IsTargetKisyu(kisyuInfo);
		}
		/// <summary>
		/// Empty when no setting item matches the current InOutNo.
		/// </summary>
		public string GetSelectedSignalNormalOpenText()
		{
			CustomizableLogicInOutItemSetting inOutSettingItem = CustomizableLogicGlobal.GetInOutSettingItem(this.FileType, this.m_strInOutNo);
			string result;
			if (inOutSettingItem != null)
			{
				result = inOutSettingItem.SelectedSignalNormalOpenText;
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}
		/// <summary>
		/// Disposes the replaced bitmap unless it is the same instance or the shared per-type glyph
		/// from GetInOutImage. Each bitmap built by DrawInOut is therefore freed when the next one
		/// replaces it.
		/// </summary>
		protected override void SetImage(Image newImage)
		{
			Image oldImage = this.Image;
			this.Image = newImage;
			if (oldImage != null && oldImage != newImage && oldImage != CustomizableLogicGlobal.GetInOutImage(this.m_eInOutType))
			{
				oldImage.Dispose();
			}
		}
		/// <summary>
		/// Only plain In and Out resolve a type through their settings, and link types report None.
		/// The connection arguments are not used.
		/// </summary>
		public override CustomizableLogicDef.SignalTypes GetSignalType(CustomizableLogicConnectInfo.Types eConnectType, int nConnectIndex)
		{
			CustomizableLogicDef.SignalTypes result = CustomizableLogicDef.SignalTypes.None;
			switch (this.m_eInOutType)
			{
			case CustomizableLogicDef.InOutTypes.In:
				result = this.GetInOutSignalType(CustomizableLogicInOutSetting.FileTypes.StepInput);
				break;
			case CustomizableLogicDef.InOutTypes.Out:
				result = this.GetInOutSignalType(CustomizableLogicInOutSetting.FileTypes.OutputFunction);
				break;
			}
			return result;
		}
		/// <summary>
		/// The size must be set before CreateConnector, because connector positions are computed
		/// from Width and Height.
		/// </summary>
		public override void Initialize()
		{
			base.Size = new Size(100, 20);
			this.LoadImage();
			this.CreateConnector();
		}
		/// <summary>
		/// The dialog is null for types CreatePropertyDialog does not handle. It opens read-only
		/// when the symbol is not editable. Only OK redraws the symbol and marks it modified.
		/// </summary>
		public override void ShowPropertyDialog()
		{
			using (CustomizableLogicPropertyDialog customizableLogicPropertyDialog = this.CreatePropertyDialog())
			{
				if (customizableLogicPropertyDialog != null)
				{
					customizableLogicPropertyDialog.ReadOnly = !this.IsEditable;
					if (customizableLogicPropertyDialog.ShowDialog() == DialogResult.OK)
					{
						this.LoadImage();
						this.SetModify();
					}
				}
			}
		}
		/// <summary>
		/// Copies only the type and numbering fields. Output selection, step, function code and
		/// connect index start at their defaults, and the clone is not initialized here.
		/// </summary>
		public override CustomizableLogicSymbolControl CreateClone()
		{
			return new CustomizableLogicInOutControl(this.m_eInOutType)
			{
				m_strInOutNo = this.m_strInOutNo,
				m_nFbInOutNo = this.m_nFbInOutNo,
				m_nConnectNo = this.m_nConnectNo
			};
		}
		/// <summary>
		/// For a plain In with a numeric InOutNo, the parsed number replaces the base value. The
		/// step, index and function code are then recorded and the monitor codes rebuilt, and the
		/// result comes from that rebuild. Any other symbol returns the base's result and value.
		/// </summary>
		public override bool GetInputFunctionCodeValue(CustomizableLogicSymbolControl sender, int nIndex, int nStepNo, string strFunctionCode, bool bNonrmalOpen, out ushort usValue)
		{
			bool result = base.GetInputFunctionCodeValue(sender, nIndex, nStepNo, strFunctionCode, bNonrmalOpen, out usValue);
			if (this.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.In && ushort.TryParse(this.m_strInOutNo, out usValue))
			{
				this.m_strFunctionCode = strFunctionCode;
				this.m_nStepNo = nStepNo;
				this.m_nConnectIndex = nIndex;
				result = this.SetMonitorFunctionCode();
			}
			return result;
		}
		/// <summary>
		/// A plain Out stores the step, rebuilds write codes and then monitor codes, and redraws,
		/// since its name can depend on the step. Because of &amp;&amp;, monitor codes are not
		/// rebuilt when the write codes fail. Every other symbol returns true whatever the base
		/// returned.
		/// </summary>
		public override bool SetOutputFunctionCode(CustomizableLogicSymbolControl sender, int nStepNo)
		{
			bool result = base.SetOutputFunctionCode(sender, nStepNo);
			if (this.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.Out)
			{
				this.m_nStepNo = nStepNo;
				result = (this.SetWriteFunctionCode() && this.SetMonitorFunctionCode());
				this.LoadImage();
			}
			else
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Function-block terminals have no codes of their own, so before the base collects they
		/// borrow the codes of the connected step. FbIn looks through its output side and FbOut
		/// through its input side, both at connection index 0.
		/// </summary>
		public override bool CollectMonitorFunctionCode(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
		{
			switch (this.SymbolDetailType)
			{
			case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
				this.SetFbInOutMonitorFunctionCode(CustomizableLogicConnectInfo.Types.Out, 0);
				break;
			case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
				this.SetFbInOutMonitorFunctionCode(CustomizableLogicConnectInfo.Types.In, 0);
				break;
			}
			return base.CollectMonitorFunctionCode(monitorFuncCodeMng);
		}
		/// <summary>
		/// Expects four monitor entries in the order WA00, WA02, WA03, WA04, and logs each against
		/// the step. Inputs format from WA00, WA02 and WA03 (inverted only for FbIn). Outputs
		/// format from WA00 and WA04. The symbol is then redrawn with the value.
		/// </summary>
		public override void DisplayMonitorValue(CustomizableLogicMonitorFunctionCodeManager monitorFuncCodeMng)
		{
			if (this.IsSupportMonitorSelect)
			{
				List<PrdParaFuncCode> monitorFuncList = base.GetMonitorFuncList(monitorFuncCodeMng);
				if (monitorFuncList == null)
				{
					return;
				}
				base.LoggingMonitorFunctionCode(monitorFuncList[0], KisyuIni.MonitorFunctionCodeGroup.WA00Format, this.m_nStepNo);
				base.LoggingMonitorFunctionCode(monitorFuncList[1], KisyuIni.MonitorFunctionCodeGroup.WA02Format, this.m_nStepNo);
				base.LoggingMonitorFunctionCode(monitorFuncList[2], KisyuIni.MonitorFunctionCodeGroup.WA03Format, this.m_nStepNo);
				base.LoggingMonitorFunctionCode(monitorFuncList[3], KisyuIni.MonitorFunctionCodeGroup.WA04Format, this.m_nStepNo);
				string strMonitorValue = string.Empty;
				switch (this.SymbolDetailType)
				{
				case CustomizableLogicInOutControl.SymbolDetailTypes.In:
				case CustomizableLogicInOutControl.SymbolDetailTypes.FbIn:
					strMonitorValue = CustomizableLogicStepControl.GetInputMonitorValue(this.m_nConnectIndex, monitorFuncList[0].Value, KisyuIni.MonitorFunctionCodeGroup.WA00Format, monitorFuncList[1].Value, KisyuIni.MonitorFunctionCodeGroup.WA02Format, monitorFuncList[2].Value, KisyuIni.MonitorFunctionCodeGroup.WA03Format, (this.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.FbIn) ? this.m_bDigitalInversion : false);
					break;
				case CustomizableLogicInOutControl.SymbolDetailTypes.Out:
				case CustomizableLogicInOutControl.SymbolDetailTypes.FbOut:
					strMonitorValue = CustomizableLogicStepControl.GetOutputMonitorValue(this.m_nConnectIndex, monitorFuncList[0].Value, KisyuIni.MonitorFunctionCodeGroup.WA00Format, monitorFuncList[3].Value, KisyuIni.MonitorFunctionCodeGroup.WA04Format);
					break;
				}
				this.SetImage(this.DrawInOut(true, strMonitorValue));
			}
		}
		/// <summary>
		/// Only a plain Out whose write list has both slots, as SetWriteFunctionCode builds it,
		/// contributes. The first slot is always added and the second only when enabled.
		/// </summary>
		public bool CollectWriteFunctionCode(CustomizableLogicInverterFunctionCodeList writeFuncCodeList)
		{
			bool result = false;
			if (this.SymbolDetailType == CustomizableLogicInOutControl.SymbolDetailTypes.Out && this.m_writeFuncCodeList.Count == 2)
			{
				writeFuncCodeList.Add(this.m_writeFuncCodeList[0], this);
				if (this.m_writeFuncCodeList[1].IsEnabled)
				{
					writeFuncCodeList.Add(this.m_writeFuncCodeList[1], this);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Pink marks a difference and otherwise the layout background is restored. The current
		/// bitmap is not redrawn here, but DrawDisplayText uses BackColor on the next redraw.
		/// </summary>
		public void SetCompareResult(bool bDifference)
		{
			this.BackColor = (bDifference ? Color.Pink : CustomizableLogicIni.LAYOUT.SymbolBackRGB);
		}
		/// <summary>
		/// Inputs get a single outgoing connector at the right edge, mid-height, and outputs a
		/// single incoming one at the left. At the 100x20 size set in Initialize these are (100,10)
		/// and (0,10).
		/// </summary>
		protected override void CreateConnector()
		{
			this.m_inList.Clear();
			this.m_outList.Clear();
			switch (this.m_eInOutType)
			{
			case CustomizableLogicDef.InOutTypes.In:
			case CustomizableLogicDef.InOutTypes.LinkProgramIn:
			case CustomizableLogicDef.InOutTypes.LinkFbIn:
				this.m_outList.Add(CustomizableLogicConnectInfo.Directions.Right, this, new Point(base.Width, base.Height / 2));
				break;
			case CustomizableLogicDef.InOutTypes.Out:
			case CustomizableLogicDef.InOutTypes.LinkProgramOut:
			case CustomizableLogicDef.InOutTypes.LinkFbOut:
				this.m_inList.Add(CustomizableLogicConnectInfo.Directions.Left, this, new Point(0, base.Height / 2));
				break;
			}
		}
		/// <summary>
		/// Draws the symbol without a monitor value.
		/// </summary>
		protected override void LoadImage()
		{
			this.SetImage(this.DrawInOut(false, string.Empty));
		}
		/// <summary>
		/// Writes base elements first, then the type as an integer, then the number field that
		/// belongs to the SymbolType. Plain In adds its function code, and plain Out adds output
		/// selection and step. FbIn and FbOut write no detail fields.
		/// </summary>
		protected override void WriteXmlElement(XmlWriter xmlWriter)
		{
			base.WriteXmlElement(xmlWriter);
			xmlWriter.WriteElementString("InOutType", ((int)this.m_eInOutType).ToString());
			switch (this.SymbolType)
			{
			case CustomizableLogicInOutControl.SymbolTypes.InOut:
				xmlWriter.WriteElementString("InOutNo", this.m_strInOutNo);
				xmlWriter.WriteElementString("ConnectIndex", this.m_nConnectIndex.ToString());
				break;
			case CustomizableLogicInOutControl.SymbolTypes.FbInOut:
				xmlWriter.WriteElementString("FbInOutNo", this.m_nFbInOutNo.ToString());
				break;
			case CustomizableLogicInOutControl.SymbolTypes.LinkProgramInOut:
				xmlWriter.WriteElementString("ConnectNo", this.m_nConnectNo.ToString());
				break;
			case CustomizableLogicInOutControl.SymbolTypes.LinkFbInOut:
				xmlWriter.WriteElementString("ConnectNo", this.m_nConnectNo.ToString());
				break;
			}
			switch (this.SymbolDetailType)
			{
			case CustomizableLogicInOutControl.SymbolDetailTypes.In:
				xmlWriter.WriteElementString(XML_TAG_FUNCTION_CODE, this.m_strFunctionCode);
				break;
			case CustomizableLogicInOutControl.SymbolDetailTypes.Out:
				xmlWriter.WriteElementString("OutputSelection", this.m_nOutputSelection.ToString());
				xmlWriter.WriteElementString("StepNo", this.m_nStepNo.ToString());
				break;
			}
		}
		/// <summary>
		/// Handles one element per call. Recognized names consume the element and return, and
		/// anything else goes to the base. Missing or non-numeric values fall back to 0, 1 for
		/// ConnectNo, or -1 for StepNo, matching the field initializers.
		/// </summary>
		protected override void ReadXmlElement(XmlReader xmlReader)
		{
			string name = xmlReader.Name;
			if (name != null)
			{
				if (name == "InOutType")
				{
					this.m_eInOutType = (CustomizableLogicDef.InOutTypes)ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
					return;
				}
				if (name == "InOutNo")
				{
					this.m_strInOutNo = xmlReader.ReadElementString();
					return;
				}
				if (name == "FbInOutNo")
				{
					this.m_nFbInOutNo = ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
					return;
				}
				if (name == "ConnectNo")
				{
					this.m_nConnectNo = ConversionFunc.toInt(xmlReader.ReadElementString(), 1);
					return;
				}
				if (name == "OutputSelection")
				{
					this.m_nOutputSelection = ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
					return;
				}
				if (name == "StepNo")
				{
					this.m_nStepNo = ConversionFunc.toInt(xmlReader.ReadElementString(), -1);
					return;
				}
				if (name == XML_TAG_FUNCTION_CODE)
				{
					this.m_strFunctionCode = xmlReader.ReadElementString();
					return;
				}
				if (name == "ConnectIndex")
				{
					this.m_nConnectIndex = ConversionFunc.toInt(xmlReader.ReadElementString(), 0);
					return;
				}
			}
			base.ReadXmlElement(xmlReader);
		}
		/// <summary>
		/// Appends this symbol's fields to the base list, plus the referenced block's path when
		/// there is one.
		/// </summary>
		protected override List<string> GetDebugToolTipTextList()
		{
			List<string> debugToolTipTextList = base.GetDebugToolTipTextList();
			debugToolTipTextList.Add("<CustomizableLogicInOutControl>");
			debugToolTipTextList.Add(string.Format("InOutType: {0}", this.m_eInOutType));
			debugToolTipTextList.Add(string.Format("SymbolType: {0}", this.SymbolType));
			debugToolTipTextList.Add(string.Format("SymbolDetailType: {0}", this.SymbolDetailType));
			debugToolTipTextList.Add(string.Format("InOutNo: {0}", this.m_strInOutNo));
			debugToolTipTextList.Add(string.Format("FbInOutNo: {0}", this.m_nFbInOutNo));
			debugToolTipTextList.Add(string.Format("ConnectNo: {0}", this.m_nConnectNo));
			debugToolTipTextList.Add(string.Format("FunctionCode: {0}", this.m_strFunctionCode));
			debugToolTipTextList.Add(string.Format("OutputSelection: {0}", this.m_nOutputSelection));
			debugToolTipTextList.Add(string.Format("StepNo: {0}", this.m_nStepNo));
			debugToolTipTextList.Add(string.Format("ConnectIndex: {0}", this.m_nConnectIndex));
			if (this.FunctionBlockSymbol != null)
			{
				debugToolTipTextList.Add(string.Format("Reference FB to: {0}", this.FunctionBlockSymbol.SymbolPath));
			}
			return debugToolTipTextList;
		}
		/// <summary>
		/// Always returns a new 100x20 bitmap, which the caller passes to SetImage. The type glyph
		/// goes at ImageLeft, the text is chosen by SymbolType, and the optional monitor value is
		/// drawn on the lower half.
		/// </summary>
		private Bitmap DrawInOut(bool bDrawMolnitorValue, string strMonitorValue)
		{
			Bitmap bitmap = new Bitmap(100, 20);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.DrawImage(CustomizableLogicGlobal.GetInOutImage(this.m_eInOutType), new Point(this.ImageLeft, 0));
				switch (this.SymbolType)
				{
				case CustomizableLogicInOutControl.SymbolTypes.InOut:
					this.DrawSignalName(bitmap);
					break;
				case CustomizableLogicInOutControl.SymbolTypes.FbInOut:
					this.DrawFbInOutNo(bitmap);
					break;
				case CustomizableLogicInOutControl.SymbolTypes.LinkProgramInOut:
					this.DrawConnectNo(bitmap);
					break;
				case CustomizableLogicInOutControl.SymbolTypes.LinkFbInOut:
					this.DrawConnectNo(bitmap);
					break;
				}
				if (bDrawMolnitorValue)
				{
					this.DrawMonitorValue(bitmap, strMonitorValue);
				}
			}
			return bitmap;
		}
		/// <summary>
		/// Renders through a temporary label at SignalNameLeft, using the current BackColor and the
		/// layout font, then disposes it.
		/// </summary>
		private void DrawDisplayText(Bitmap bitmap, string strText)
		{
			CustomizableLogicDrawingLabel customizableLogicDrawingLabel = new CustomizableLogicDrawingLabel(this.BackColor);
			customizableLogicDrawingLabel.Location = new Point(this.SignalNameLeft, 0);
			customizableLogicDrawingLabel.Size = CustomizableLogicDef.INOUT_SYMBOL_SIGNAL_NAME_SIZE;
			customizableLogicDrawingLabel.TextAlign = this.SignalNameTextAlign;
			customizableLogicDrawingLabel.Font = CustomizableLogicIni.LAYOUT.GetInOutSignalNameFont().ChangeFont(customizableLogicDrawingLabel.Font);
			customizableLogicDrawingLabel.Text = strText;
			customizableLogicDrawingLabel.DrawToBitmap(bitmap, new Rectangle(customizableLogicDrawingLabel.Location, customizableLogicDrawingLabel.Size));
			customizableLogicDrawingLabel.Dispose();
		}
		/// <summary>
		/// Drawn at y 10 with the same width and alignment as the name, so the value sits under the
		/// name.
		/// </summary>
		private void DrawMonitorValue(Bitmap bitmap, string strText)
		{
			CustomizableLogicMonitorValueLabel customizableLogicMonitorValueLabel = new CustomizableLogicMonitorValueLabel(this.BackColor, this.SignalNameTextAlign);
			customizableLogicMonitorValueLabel.Location = new Point(this.SignalNameLeft, 10);
			customizableLogicMonitorValueLabel.Size = CustomizableLogicDef.INOUT_SYMBOL_SIGNAL_NAME_SIZE;
			customizableLogicMonitorValueLabel.Font = CustomizableLogicIni.LAYOUT.GetInOutMonitorValueFont().ChangeFont(customizableLogicMonitorValueLabel.Font);
			customizableLogicMonitorValueLabel.DrawToBitmap(bitmap, strText);
			customizableLogicMonitorValueLabel.Dispose();
		}
		private void DrawSignalName(Bitmap bitmap)
		{
			this.DrawDisplayText(bitmap, this.SignalName);
		}
		private void DrawFbInOutNo(Bitmap bitmap)
		{
			// The short label depends on FileType, so inputs and outputs with the same number can
			// read differently.
			this.DrawDisplayText(bitmap, CustomizableLogicInOutItemSetting.GetFbInOutShortString(this.FileType, this.m_nFbInOutNo));
		}
		private void DrawConnectNo(Bitmap bitmap)
		{
			this.DrawDisplayText(bitmap, this.m_nConnectNo.ToString());
		}
		/// <summary>
		/// Plain In and Out get the signal dialog, and the four link types share the program in/out
		/// dialog. Any other type yields null.
		/// </summary>
		private CustomizableLogicPropertyDialog CreatePropertyDialog()
		{
			CustomizableLogicPropertyDialog result = null;
			switch (this.m_eInOutType)
			{
			case CustomizableLogicDef.InOutTypes.In:
			case CustomizableLogicDef.InOutTypes.Out:
				result = this.CreateInOutPropertyDialog();
				break;
			case CustomizableLogicDef.InOutTypes.LinkProgramIn:
			case CustomizableLogicDef.InOutTypes.LinkProgramOut:
			case CustomizableLogicDef.InOutTypes.LinkFbIn:
			case CustomizableLogicDef.InOutTypes.LinkFbOut:
				result = this.CreateProgramInOutPropertyDialog();
				break;
			}
			return result;
		}
		/// <summary>
		/// On a function-block tab page, the dialog receives that block's input or output count and
		/// the existing terminal controls of the same direction. Elsewhere the count is 0 and the
		/// dictionary null.
		/// </summary>
		private CustomizableLogicInOutPropertyDialog CreateInOutPropertyDialog()
		{
			CustomizableLogicInOutPropertyDialog result = null;
			int nInOutCount = 0;
			Dictionary<int, CustomizableLogicInOutControl> dictionary = null;
			if (base.CanvasControl != null && this.TabPage != null)
			{
				CustomizableLogicFunctionBlockTabPage customizableLogicFunctionBlockTabPage = this.TabPage as CustomizableLogicFunctionBlockTabPage;
				if (customizableLogicFunctionBlockTabPage != null)
				{
					switch (this.FileType)
					{
					case CustomizableLogicInOutSetting.FileTypes.StepInput:
						nInOutCount = customizableLogicFunctionBlockTabPage.FunctionBlockInfo.InCount;
						dictionary = customizableLogicFunctionBlockTabPage.GetFunctionBlockInOutControlDictionary(CustomizableLogicDef.InOutTypes.In);
						break;
					case CustomizableLogicInOutSetting.FileTypes.OutputFunction:
						nInOutCount = customizableLogicFunctionBlockTabPage.FunctionBlockInfo.OutCount;
						dictionary = customizableLogicFunctionBlockTabPage.GetFunctionBlockInOutControlDictionary(CustomizableLogicDef.InOutTypes.Out);
						break;
					}
				}
			}
			switch (this.FileType)
			{
			case CustomizableLogicInOutSetting.FileTypes.StepInput:
				result = new CustomizableLogicInputPropertyDialog(this, this.FileType, nInOutCount)
				{
					FbInOutControlDictionary = dictionary
				};
				break;
			case CustomizableLogicInOutSetting.FileTypes.OutputFunction:
				result = new CustomizableLogicOutputPropertyDialog(this, this.FileType, nInOutCount)
				{
					FbInOutControlDictionary = dictionary
				};
				break;
			}
			return result;
		}
		private CustomizableLogicProgramInOutPropertyDialog CreateProgramInOutPropertyDialog()
		{
			return new CustomizableLogicProgramInOutPropertyDialog(this);
		}
		/// <summary>
		/// Returns None when no setting item matches InOutNo.
		/// </summary>
		private CustomizableLogicDef.SignalTypes GetInOutSignalType(CustomizableLogicInOutSetting.FileTypes eFileType)
		{
			CustomizableLogicDef.SignalTypes result = CustomizableLogicDef.SignalTypes.None;
			CustomizableLogicInOutItemSetting inOutSettingItem = CustomizableLogicGlobal.GetInOutSettingItem(eFileType, this.m_strInOutNo);
			if (inOutSettingItem != null)
			{
				result = inOutSettingItem.FunctionType;
			}
			return result;
		}
		/// <summary>
		/// Resets the list to 2 slots. It needs KisyuIni, an output setting for the step with a
		/// numeric U71No, and a function code for the output selection, or it returns false. Slot 0
		/// gets the U71 code with value U71No. Slot 1 gets the U81 code with InOutNo when that is
		/// numeric. For example, U71No "3" and InOutNo "12" give values 3 and 12. An empty InOutNo
		/// succeeds with slot 0 only, and a non-numeric one returns false.
		/// </summary>
		private bool SetWriteFunctionCode()
		{
			bool result = false;
			this.m_writeFuncCodeList.Clear(2);
			if (this.KisyuIni != null)
			{
				ushort usU71No = 0;
				ushort usInOutNo = 0;
				CustomizableLogicOutputOperationOutput outputSetting = CustomizableLogicGlobal.GetOutputSetting(this.m_nStepNo);
				CustomizableLogicOutputFunctionCode customizableLogicOutputFunctionCode = this.KisyuIni.OutputFunctionCodeGroup.GetFunctionCode(this.m_nOutputSelection);
				if (outputSetting != null && ushort.TryParse(outputSetting.U71No, out usU71No) && customizableLogicOutputFunctionCode != null)
				{
					base.SetWriteFunctionCode(0, customizableLogicOutputFunctionCode.U71FunctionCode, usU71No, 1, this.m_nStepNo);
					if (string.IsNullOrEmpty(this.m_strInOutNo))
					{
						result = true;
					}
					else if (ushort.TryParse(this.m_strInOutNo, out usInOutNo))
					{
						base.SetWriteFunctionCode(1, customizableLogicOutputFunctionCode.U81FunctionCode, usInOutNo, 1, this.m_nStepNo);
						result = true;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Resets the list to 4 slots and fills them from the step's monitor codes in WA00, WA02,
		/// WA03, WA04 order. It returns false, leaving the slots cleared, when the step has none.
		/// </summary>
		private bool SetMonitorFunctionCode()
		{
			bool result = false;
			this.m_monitorFuncCodeList.Clear(4);
			CustomizableLogicMonitorFunctionCode monitorFunctionCode = this.GetMonitorFunctionCode(this.m_nStepNo);
			if (monitorFunctionCode != null)
			{
				base.SetMonitorFunctionCode(0, monitorFunctionCode.WA00FunctionCode);
				base.SetMonitorFunctionCode(1, monitorFunctionCode.WA02FunctionCode);
				base.SetMonitorFunctionCode(2, monitorFunctionCode.WA03FunctionCode);
				base.SetMonitorFunctionCode(3, monitorFunctionCode.WA04FunctionCode);
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Finds the monitor codes of symbols connected on the given side and uses the last entry
		/// of both returned lists. On the In side, slots index and index+3 get WA00 and WA04, and
		/// the method returns without touching connect index or inversion. On the Out side, slots
		/// index to index+2 get WA00, WA02 and WA03. The connect index and inversion are then
		/// copied from the connection, and index 0 becomes 1 when the connected logic symbol's
		/// setting has WriteU02ToU03. With nothing connected, all slots stay cleared.
		/// </summary>
		private void SetFbInOutMonitorFunctionCode(CustomizableLogicConnectInfo.Types eConnectType, int nConnectIndex)
		{
			List<CustomizableLogicConnectInfo> list = new List<CustomizableLogicConnectInfo>();
			List<CustomizableLogicMonitorFunctionCode> connectedMonitorFunctionCodeList = CustomizableLogicStepControl.GetConnectedMonitorFunctionCodeList(this.CustomizableLogicForm, this, eConnectType, ref list);
			this.m_monitorFuncCodeList.Clear(4);
			if (connectedMonitorFunctionCodeList != null && connectedMonitorFunctionCodeList.Count >= 1)
			{
				int index = 0;
				CustomizableLogicConnectInfo customizableLogicConnectInfo = list[list.Count - 1];
				CustomizableLogicMonitorFunctionCode customizableLogicMonitorFunctionCode = connectedMonitorFunctionCodeList[connectedMonitorFunctionCodeList.Count - 1];
				switch (eConnectType)
				{
				case CustomizableLogicConnectInfo.Types.In:
					index = nConnectIndex * 2;
					this.m_monitorFuncCodeList[index].Code = customizableLogicMonitorFunctionCode.WA00FunctionCode;
					this.m_monitorFuncCodeList[index + 3].Code = customizableLogicMonitorFunctionCode.WA04FunctionCode;
					return;
				case CustomizableLogicConnectInfo.Types.Out:
					index = nConnectIndex * 3;
					this.m_monitorFuncCodeList[index].Code = customizableLogicMonitorFunctionCode.WA00FunctionCode;
					this.m_monitorFuncCodeList[index + 1].Code = customizableLogicMonitorFunctionCode.WA02FunctionCode;
					this.m_monitorFuncCodeList[index + 2].Code = customizableLogicMonitorFunctionCode.WA03FunctionCode;
					break;
				default:
					return;
				}
				this.m_nConnectIndex = customizableLogicConnectInfo.Index;
				this.m_bDigitalInversion = !customizableLogicConnectInfo.IsNormalOpen;
				if (customizableLogicConnectInfo.Index == 0)
				{
					CustomizableLogicLogicControl customizableLogicLogicControl = customizableLogicConnectInfo.ParentSymbol as CustomizableLogicLogicControl;
					if (customizableLogicLogicControl != null && customizableLogicLogicControl.Setting != null && customizableLogicLogicControl.Setting.WriteU02ToU03)
					{
						this.m_nConnectIndex = 1;
					}
				}
			}
		}
		/// <summary>
		/// Opens the property dialog before letting the base raise the event.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			this.ShowPropertyDialog();
			base.OnDoubleClick(e);
		}
	}
}
