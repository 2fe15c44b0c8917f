/*
 * Defines string identifiers whose values equal their own member names, so each id reads the same
 * as its constant.
 */
namespace Talrovel.Core.Dpni.Contracts
{
	public static class DpniSolutionIds
	{
		/// <summary>
		/// nameof makes the value the exact text of the member name, so renaming a constant also
		/// changes its string; anything that stores or compares these strings would then stop
		/// matching.
		/// </summary>
		public const string ShowOptionsDialog = nameof(ShowOptionsDialog);

		public const string ResetSectionProduct = nameof(ResetSectionProduct);

		public const string ResetInsulationProduct = nameof(ResetInsulationProduct);

		public const string ResetComponentProduct = nameof(ResetComponentProduct);

		/// <summary>
		/// The value keeps the name's non-ASCII letters exactly, because nameof copies the
		/// identifier as written.
		/// </summary>
		public const string AktiviereVerbrühungsschutzPrüfung = nameof(AktiviereVerbrühungsschutzPrüfung);

		public const string SetzeNutzungsart = nameof(SetzeNutzungsart);

		public const string ShowComponents = nameof(ShowComponents);

		public const string IgnoreAllConsumersButFirstTwo = nameof(IgnoreAllConsumersButFirstTwo);

		public const string AssignProduct = nameof(AssignProduct);

		public const string ResetInvalidBauteilMerkmal = nameof(ResetInvalidBauteilMerkmal);

		public const string ResetInvalidTeilstreckenMerkmal = nameof(ResetInvalidTeilstreckenMerkmal);

		public const string ShowEntwässerungsflächen = nameof(ShowEntwässerungsflächen);

		public const string ShowKtsAuslegung = nameof(ShowKtsAuslegung);
	}
}
