namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators
{
	/// <summary>
	/// Gibt ein Bild für den ArtikelNr zurück.
	/// </summary>
	public delegate System.Drawing.Bitmap TryGetArticleImageDelegate(string manufacturerId, string articleNumber);
}
