/*
 * Only overrides Section so that the base CustomizableLogicSpecialFunctionCodeList uses its own
 * settings section; all other behaviour is inherited.
 */
using CommonParts;
using ALRIRIO;
namespace ALRIRIO
{
	/// <summary>
	/// 概　要：【カスタマイズ】ロジックPG_特殊機能設定リスト
	/// </summary>
	public class CustomizableLogicSpecialFunctionConversionAutoList : CustomizableLogicSpecialFunctionCodeList
	{
		private const string SECTION="SPECIALFUNCCONVERSIONAUTO";

		protected override string Section
		{
			get { return SECTION; }
		}

	}
}
