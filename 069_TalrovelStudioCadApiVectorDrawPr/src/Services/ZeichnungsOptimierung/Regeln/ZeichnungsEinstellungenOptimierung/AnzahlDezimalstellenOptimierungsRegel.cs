/*
 * Sets the document's linear unit format to decimal notation, with the number of decimal places
 * taken from the options (default 4).
 */
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung
{
    public class AnzahlDezimalstellenOptimierungsRegel : ZeichnungsEinstellungenOptimierungsRegel
    {
        public AnzahlDezimalstellenOptimierungsRegel() : base("AnzahlDezimalstellenOptimierungsRegel", "Zahlenformat", "Zeichnungs Einstellungen", 40)
        {
        }

        public override bool IsEnabled => Options.IsAnzahlDezimalstellenRegelEnabled;

        public override void Execute(vdDocument vdDocument)
		{
			// The int option is narrowed to short to fit the Precision field.
			vdDocument.lunits.Precision = (short)Options.AnzahlDezimalstellen;
			vdDocument.lunits.UType = LUnits.LUnitType.eDecimal;
			vdDocument.lunits.ZerosSuppression = LUnits.LZeroSuppression.eSuppressZeroInches;
		}
	}
}
