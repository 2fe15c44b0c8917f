/*
 * Clears the document's Groups collection in a single call when IsAlleGruppenAuflösenRegelEnabled
 * is set; figures are not iterated.
 */
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.SonstigeOptimierung
{
    internal class AlleGruppenAuflösenOptimierungsRegel : SonstigeOptimierungsRegel
    {
        public AlleGruppenAuflösenOptimierungsRegel() : base(
            "Gruppen Optimierungsregel", "Löst alle Gruppen auf", "Sonstiges",
            100)
        {
        }

        public override bool IsEnabled => Options.IsAlleGruppenAuflösenRegelEnabled;


        public override void Execute(vdDocument vdDocument)
        {
            // Runs unconditionally inside Execute; an empty group table simply stays empty.
            vdDocument.Groups.RemoveAll();
        }
    }
}
