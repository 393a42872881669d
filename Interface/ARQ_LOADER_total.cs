/*
 * Declares shared contracts and constants with no logic of their own: interfaces for
 * WinForms-backed controls, selection, tooltips, customizable logic blocks and key forwarding,
 * plus enums, a delegate and two structs laid out for native interop. These types only take part
 * in behaviour through the classes that implement or consume them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Interface
{
	public interface IControl
	{
		System.Windows.Forms.Control Instance { get; }
	}

	public interface ISelectable
	{
		bool Selected { get; set; }
	}

	internal interface IToolTipSupportedControl : IControl
	{
		string ToolTipText { get; }
	}
}

namespace ALRIRIO
{
	public interface ICustomizableLogicFunctionBlock
	{
		string FunctionBlockName { get; set; }

		int FunctionBlockInCount { get; set; }

		int FunctionBlockOutCount { get; set; }

		string FunctionBlockExplanation { get; set; }

		void OnBeforePropertyChanged();

		void OnAfterPropertyChanged();
	}

	public interface ICustomizableLogicKeyInputControl
	{
		bool SendCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData);

		void SendKeyEvent(System.Windows.Forms.KeyEventArgs e);
	}

	internal interface ICustomizableLogicLayoutControl : Interface.ISelectableControl, Interface.ISelectable, Interface.IControl
	{
		void WriteXml(System.Xml.XmlWriter xmlWriter);

		void ReadXml(System.Xml.XmlReader xmlReader);
	}

	public enum ScheduleDisplayType
	{
		Invalid,
		Run,
		Output,
		Both
	}

	public static class TrialRunDef
	{
		public enum Control
		{
			MainControl,
			TerminalControl
		}

		public static class ILM_MONITOR_STS
		{
			/// <summary>
			/// The values 1, 2, 8 and 16 are single bits, and DRIVE_FREQUENCY is 3, the combination
			/// DRIVE_OPE | FREQUENCY_INST.
			/// </summary>
			public const ushort DRIVE_OPE_OK = 8;

			public const ushort FREQUENCY_INST_OK = 16;

			public const ushort DRIVE_FREQUENCY = 3;

			public const ushort DRIVE_OPE = 1;

			public const ushort FREQUENCY_INST = 2;
		}

		public enum MaskPattern
		{
			/// <summary>
			/// NotUse is -1, so OnOrOff is 0 and ForceOff is 1, which makes OnOrOff the enum's
			/// default value rather than NotUse.
			/// </summary>
			NotUse = -1,
			OnOrOff,
			ForceOff
		}
	}

	public enum HolidayType
	{
		Week,
		Day
	}

	public enum WeekOfMonth
	{
		_1st,
		_2nd,
		_3rd,
		_4th,
		_Last,
		/// <summary>
		/// Invalid takes the value 5, after the five week positions numbered 0 to 4.
		/// </summary>
		Invalid
	}

}

namespace ALRIRIO.FormSource.CustomizedLogic.InverterWrite
{
	public delegate void INVWriteStpButtonClickedHandler(object sender, EventArgs e);
}

namespace ALRIRIO.FormSource.DriveMonitor
{
	/// <summary>
	/// Members without a value continue from the previous explicit one, so InverterType is 29 and
	/// FrequencyInstruction is 68. The DateTime members are declared after ElectricPower but are
	/// numbered 85 to 87.
	/// </summary>
	public enum FormatType
	{
		None = -1,
		UInt1,
		UInt2,
		UFract1,
		UFract2,
		UFract3,
		Int1,
		Fract1,
		Fract2,
		Fract3,
		Hex,
		Special3,
		ActionData,
		UFloat1,
		UFloat2,
		OperationInstruction,
		OutputTerminal,
		OperationCondition,
		FrequencyData = 22,
		EFloat2 = 24,
		InverterCapacity = 28,
		InverterType,
		Speed = 31,
		RevolvingSpeed = 37,
		AlarmFactor = 40,
		AlarmHistory,
		TerminalInput = 43,
		OperationCondition3,
		EFloat3,
		MotorOut = 53,
		OperationInstructionCode = 67,
		FrequencyInstruction,
		Hour10 = 74,
		OperationCondition2 = 76,
		EFloat1 = 93,
		ENTerminal = 100,
		ElectricPower = 101,
		DateTimeYYMM = 85,
		DateTimeDDHH = 86,
		DateTimeMMSS = 87
	}
}

namespace ALRIRIO.STRUCT
{
	internal struct stConnectedSet
	{
		public int bCheck;

		public int nID;

		public int nDPID;

		public byte bIntelliFlg;

		public int nState;

		/// <summary>
		/// Marshaled inline as exactly 65 signed bytes within the struct.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 65)]
		public sbyte[] szName;
	}
}

namespace ALRIRIO.STRUCT_FUNCCODE
{
	/// <summary>
	/// Pack = 1 removes padding. With the default ANSI character set, the native layout is a 4-byte
	/// int followed by a 500-byte inline string buffer, 504 bytes in all.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct iniFile
	{
		public int Ini_Num;

		/// <summary>
		/// ByValTStr cuts longer strings so that the text and a terminating null fit in 500
		/// characters.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 500)]
		public string Ini_String;
	}
}
