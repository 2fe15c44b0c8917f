/*
 * Renders the full schema image of a calculation result, creating a new generator with a fresh
 * image repository on every call.
 */
namespace Talrovel.KTS.API
{
	using Talrovel.KTS.Contracts;
	using Talrovel.KTS.Contracts.Result;
	using Talrovel.KTS.Services.Visualization.Baugruppe;
	using IronSoftware.Drawing;

	public class KtsSchemaBuilder : IKtsSchemaBuilder
	{
		public AnyBitmap GetSchemaAsBitmap(BerechnungsErgebnis berechnungsErgebnis)
		{
			var imageGenerator = new KtsImageGenerator(new ImageRepository());
			return imageGenerator.GenerateFullSchemaImage(berechnungsErgebnis);
		}
	}
}
