/*
 * Offers a fixed set of DialogId instances; each property is initialized once, so every read
 * returns the same object. The id strings do not always match the property names: OptionsDialog
 * uses "Options".
 */
namespace Talrovel.Core.Dpni.Contracts.Ui
{
	public static class DpniDialogs
	{
		public static DialogId OptionsDialog { get; } = new DialogId("Options");

		public static DialogId OptionsWizard { get; } = new DialogId("OptionsWizard");

		public static DialogId PrintCalculationResultDialog { get; } = new DialogId("PrintCalculationResultDialog");

		public static DialogId SelectManufacturer { get; } = new DialogId("SelectManufacturer");
	}
}
