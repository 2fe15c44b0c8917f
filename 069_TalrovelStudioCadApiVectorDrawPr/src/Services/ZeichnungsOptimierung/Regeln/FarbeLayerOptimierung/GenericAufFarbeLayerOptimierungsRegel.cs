/*
 * Generic color and layer rule. Execute takes all figures from the block iteration service, keeps
 * those of type T and passes them to SetColorAndLayer, which applies the subclass's color and
 * layer name through the property service. Subclasses supply the target values and the two
 * switches, and some replace Execute with their own filter while still reusing SetColorAndLayer.
 */
using Talrovel.Core.CadApi.CadFormat;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.FarbeLayerOptimierung
{
    // 086's older CadColor (Talrovel.Studio.CadApi) would hide 184's, which CadColors and the rules hand in.
    using CadColor = Talrovel.Core.CadApi.CadFormat.CadColor;

    public abstract class GenericAufFarbeLayerOptimierungsRegel<T> : FarbeLayerOptimierungsRegel where T : vdFigure
    {
        private readonly IBlockIterationsService _blockIterationsService;
        private readonly IFigurenPropertyZuweisungsService _figurenPropertyZuweisungsService;

        protected GenericAufFarbeLayerOptimierungsRegel(string name, string description, string category,
            int priority, IBlockIterationsService blockIterationsService, IFigurenPropertyZuweisungsService figurenPropertyZuweisungsService) : base(
            name, description, category, priority)
        {
            _blockIterationsService = blockIterationsService;
            _figurenPropertyZuweisungsService = figurenPropertyZuweisungsService;
        }

        public abstract string LayerName { get; }

        public abstract CadColor Color { get; }

        public abstract bool IsColorChangeEnabled { get; }

        public abstract bool IsLayerChangeEnabled { get; }

        public override void Execute(vdDocument vdDocument)
        {
            // OfType is deferred, so the filtering happens while SetColorAndLayer's loop
            // enumerates the sequence.
            var allFigures = _blockIterationsService.GetAllFigures(vdDocument).OfType<T>();
            SetColorAndLayer(vdDocument,allFigures);

        }

        /// <summary>
        /// An empty sequence, or both switches off, leaves the document unchanged.
        /// </summary>
        public void SetColorAndLayer(vdDocument vdDocument,IEnumerable<IvdFigure> figures)
        {
            foreach (var figure in figures)
            {
                // The switches, Color and LayerName are read again for every figure, so they
                // reflect the options at that moment. Color is applied before the layer.
                if (IsColorChangeEnabled)
                {
                    _figurenPropertyZuweisungsService.SetFigureColor(figure, Color);
                    
                }

                if (IsLayerChangeEnabled)
                {
                    _figurenPropertyZuweisungsService.SetFigureToLayer(vdDocument, figure, LayerName);
                   
                }
            }
        }
    }
}
