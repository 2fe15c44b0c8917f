/*
 * Rule that limits the inherited color-and-layer pass to vdLine figures. It moves them to the
 * layer named in the line-layer setting and sets ByLayer pen color, with its two switches read
 * from the drawing-optimization settings.
 */
using Talrovel.Studio.CadApi.VectorDrawProvider.VectorDrawCore;
using VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleLinienAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdLine>
    {
        public override string LayerName
        {
            get { return CadSettings.Instance.LayerSettings.ZeichnungsOptimierungLinienLayer; }
        }

        public override CadColor Color
        {
            get { return CadColor.ByLayer; }
        }

        public override bool IsColorChangeEnabled
        {
            get
            {
                return CadSettings.Instance.ZeichnungsOptimierungSettings.SchwarzeLinienAufFarbeDatensaetzeLayerOptimierungAktiv;
            }
        }

        public override bool IsLayerChangeEnabled
        {
            get
            {
                return CadSettings.Instance.ZeichnungsOptimierungSettings.KeineLinienFarbeDatensaetzeLayerOptimierungAktiv;
            }
        }

        public override bool IsEnabled
        {
            // True when either switch is on. SetColorAndLayer still checks each switch on its own,
            // so one switch alone changes only the color or only the layer.
            get
            {
                return IsColorChangeEnabled || IsLayerChangeEnabled;
            }
        }
    }
}
