/*
 * An enum-valued option for an LED digit type, built from its default type.
 */
using Microsoft.VisualBasic;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI
{
	internal class DigitTypeOption: EnumOption<GALRARIX.LED.LEDTypeEnum>
	{
		public DigitTypeOption(GALRARIX.LED.LEDTypeEnum DefaultDigitType): base(DefaultDigitType) {
			
		}
	}
}
