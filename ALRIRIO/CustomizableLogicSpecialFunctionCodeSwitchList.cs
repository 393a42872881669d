/*
 * Only overrides Section so that the base CustomizableLogicSpecialFunctionCodeList uses its own
 * settings section; everything else is inherited.
 */
using CommonParts;
using ALRIRIO;
namespace ALRIRIO
{
	/// <summary>
	/// 概　要：【カスタマイズ】ロジックPG_特殊機能スイッチリスト
	/// </summary>
	public class CustomizableLogicSpecialFunctionCodeSwitchList : CustomizableLogicSpecialFunctionCodeList
	{
		private const string SECTION="SPECIALFUNCSWITCH";

		protected override string Section
		{
			get { return SECTION; }
		}

	}
}
