/*
 * Rule whose type filter is vdFigure itself, so the inherited pass over both spaces treats every
 * figure. It moves them to the layer named by ZeichnungsOptimierungHilfslinienLayer and sets
 * ByLayer pen color, according to its two switches.
 */
using Talrovel.Studio.CadApi.VectorDrawProvider.VectorDrawCore;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleObjekteAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdFigure>
    {
        public override string LayerName
        {
            get { return CadSettings.Instance.LayerSettings.ZeichnungsOptimierungHilfslinienLayer; }
        }

        public override CadColor Color
        {
            get { return CadColor.ByLayer; }
        }

        public override bool IsColorChangeEnabled
        {
            get
            {
                return CadSettings.Instance.ZeichnungsOptimierungSettings.SchwarzeObjekteAufFarbeDatensaetzeLayerOptimierungAktiv;
            }
        }

        public override bool IsLayerChangeEnabled
        {
            get
            {
                return CadSettings.Instance.ZeichnungsOptimierungSettings.KeineObjekteFarbeDatensaetzeLayerOptimierungAktiv;
            }
        }

        public override bool IsEnabled
        {
            // True when either switch is on. SetColorAndLayer still applies the color change and
            // the layer change separately, each by its own switch.
            get
            {
                return IsColorChangeEnabled || IsLayerChangeEnabled;
            }
        }
    }
}
