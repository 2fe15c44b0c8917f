/*
 * Applies the block color and block layer options to every vdInsert returned by the block
 * iteration service, using the generic base's Execute and SetColorAndLayer. Only the option
 * bindings are defined here.
 */
using VectorDraw.Professional.vdFigures;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    public class AlleBlöckeAufFarbeLayerOptimierungsRegel : GenericAufFarbeLayerOptimierungsRegel<vdInsert>
    {
        public AlleBlöckeAufFarbeLayerOptimierungsRegel(IBlockIterationsService blockIterationsService,
            IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base("Blockreferenz Farbe/Layer Optimierung",
            "Setzt Farbe und Layer für alle Blockreferenzen", "Farbe und Layer Optimierung",
            250, blockIterationsService, figurenPropertyZuweisungsService)
        {
        }

        /// <summary>
        /// With the constructor defaults, BlockLayerName is "0" and both switches are false, so
        /// nothing changes until the options are set.
        /// </summary>
        public override string LayerName => Options.BlockLayerName;

        public override Core.CadApi.CadFormat.CadColor Color => Options.BlockColor;

        public override bool IsColorChangeEnabled => Options.IsAlleBlöckeAufFarbeEnabled;

        public override bool IsLayerChangeEnabled => Options.IsAlleBlöckeAufLayerEnabled;

        public override bool IsEnabled => IsColorChangeEnabled || IsLayerChangeEnabled;
    }
}
