/*
 * Makes the line type named in the options the document's active line type. When the document has
 * no line type with that name, a new one carrying only that name is created and added to the table
 * first, so the assignment below never receives null.
 */
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung
{
    public class AktuellerLinienTypOptimierungsRegel : ZeichnungsEinstellungenOptimierungsRegel
    {
        public AktuellerLinienTypOptimierungsRegel() : base("AktuellerLinienTypOptimierungsRegel", "Optimiert Linientyp", "Zeichnungs Einstellungen", 60)
        {
        }

        public override bool IsEnabled => Options.IsAktuellerLinienTypRegelEnabled;

        public override void Execute(vdDocument vdDocument)
        {
            var activeLineType = vdDocument.LineTypes.FindName(Options.ActiveLineTypeName);
            if (activeLineType == null)
            {
                activeLineType = new vdLineType(vdDocument, Options.ActiveLineTypeName);
                vdDocument.LineTypes.AddItem(activeLineType);
			}
			vdDocument.ActiveLineType = activeLineType;
		}
	}
}
