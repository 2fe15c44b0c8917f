namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators
{
	/// <summary>
	/// Gibt die Url für das Artikelbild für den ArtikelNr zurück.
	/// </summary>
	public delegate string TryGetArticleUrlDelegate(string manufacturerId, string articleNumber);
}
