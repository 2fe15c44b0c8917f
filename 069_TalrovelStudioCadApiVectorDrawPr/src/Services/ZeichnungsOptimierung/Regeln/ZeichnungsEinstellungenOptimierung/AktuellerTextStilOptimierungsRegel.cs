/*
 * Makes the text style named in the options the document's active text style. When the document
 * has no text style with that name, a new one carrying only that name is created and added to the
 * table first, so the assignment below never receives null.
 */
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.ZeichnungsEinstellungenOptimierung
{
    public class AktuellerTextStilOptimierungsRegel : ZeichnungsEinstellungenOptimierungsRegel
    {
        public AktuellerTextStilOptimierungsRegel() : base("AktuellerTextStilOptimierungsRegel", "Optimiert Textstil", "Zeichnungs Einstellungen", 70)
        {
        }

        public override bool IsEnabled => Options.IsAktuellerTextStilRegelEnabled;

        public override void Execute(vdDocument vdDocument)
        {
            var activeTextStyle = vdDocument.TextStyles.FindName(Options.ActiveTextStyleName);
            if (activeTextStyle == null)
            {
                activeTextStyle = new vdTextstyle(vdDocument, Options.ActiveTextStyleName);
                vdDocument.TextStyles.AddItem(activeTextStyle);
			}
			vdDocument.ActiveTextStyle = activeTextStyle;
		}
	}
}
