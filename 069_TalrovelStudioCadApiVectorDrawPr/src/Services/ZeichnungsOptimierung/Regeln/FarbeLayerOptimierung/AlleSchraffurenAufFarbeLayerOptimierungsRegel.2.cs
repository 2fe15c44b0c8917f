/*
 * Rule for hatch figures that keeps the generic vdFigure filter but replaces the inherited
 * Execute. Only model entities are scanned, and only those implementing IvdHatchFigure are passed
 * on. They move to the layer named by ZeichnungsOptimierungSchraffurLayer and get ByLayer pen
 * color, according to the two switches.
 */
using Talrovel.Studio.CadApi.VectorDrawProvider.VectorDrawCore;
using System.Collections.Generic;
using System.Linq;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleSchraffurenAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdFigure>
    {
        public override string LayerName
        {
            get { return CadSettings.Instance.LayerSettings.ZeichnungsOptimierungSchraffurLayer; }
        }

        public override CadColor Color
        {
            get { return CadColor.ByLayer; }
        }

        public override bool IsColorChangeEnabled
        {
            get
            {
                return CadSettings.Instance.ZeichnungsOptimierungSettings.SchwarzeSchraffurenAufFarbeDatensaetzeLayerOptimierungAktiv;
            }
        }

        public override bool IsLayerChangeEnabled
        {
            get
            {
                return CadSettings.Instance.ZeichnungsOptimierungSettings.KeineSchraffurenFarbeDatensaetzeLayerOptimierungAktiv;
            }
        }

        public override bool IsEnabled
        {
            get
            {
                return IsColorChangeEnabled || IsLayerChangeEnabled;
            }
        }

        public override void Execute(vdDocument vdDocument)
        {
            // Each entity is tested as IvdHatchFigure, but the vdFigure itself is kept for the
            // result. Unlike the base Execute, the active layout's entities are not scanned here.
            // ToList fixes the list before any figure is changed.
            IEnumerable<IvdFigure> hatchFigures = vdDocument.Model.Entities.Cast<vdFigure>()
                .Select(figure => new { Figure = figure, Hatch = figure as IvdHatchFigure })
                .Where(entry => entry.Hatch != null)
                .Select(entry => entry.Figure)
                .ToList();

            SetColorAndLayer(vdDocument, hatchFigures);
        }
    }
}
