namespace Talrovel.Core.Produktdaten.Reporting.Services
{
	/// <summary>
	/// Wie Produkte mit unvollständigen Daten behandelt werden.
	/// </summary>
	public enum ProductDataValidationMode
	{
		UnterdrückeUnvollständigeProdukte,
		UnvollständigeProdukteListen,
		BreakOnUnvollständigeProdukte
	}
}
