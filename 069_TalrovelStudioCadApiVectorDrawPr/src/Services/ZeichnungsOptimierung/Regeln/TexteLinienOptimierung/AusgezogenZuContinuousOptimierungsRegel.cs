/*
 * Replaces the line type named Ausgezogen with a continuous line type and then deletes it from the
 * document's line type table. Execute first looks up the line type, and if it is absent the rule
 * changes nothing. Otherwise every curve and every layer that uses it is switched to the
 * continuous type, which is looked up under the name Continuous or, failing that, Solid. The line
 * type is removed only after all these references have been moved.
 */
using System.Linq;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    public class AusgezogenZuContinuousOptimierungsRegel : TexteLinienOptimierungsRegel
    {
        private readonly IBlockIterationsService _blockIterationsService;

        /// <summary>
        /// Continuous is tried before Solid, so a drawing that holds both ends up using Continuous.
        /// </summary>
        private const string AutoCadContinuousLineTypeName = "Continuous";
        private const string VdrawContinuousLineTypeName = "Solid";
        private const string LineTypeNameToEliminate = "Ausgezogen";

        public AusgezogenZuContinuousOptimierungsRegel(IBlockIterationsService blockIterationsService) : base("Ausgezogen zu Continuous Linientype Optimierung", "Ersetzt Linientyp Ausgezogen zu Continuous/Solid", "Text und Linien Optimierung", 180)
        {
            _blockIterationsService = blockIterationsService;
        }

        public override bool IsEnabled => Options.IsAusgezogenZuContinuousRegelEnabled;

        public override void Execute(vdDocument vdDocument)
		{
            var lineTypeToEliminate = TryGetLineType(vdDocument, LineTypeNameToEliminate);
            if (lineTypeToEliminate == null)
                return;

            var allCurves = _blockIterationsService.GetAllFigures(vdDocument).OfType<vdCurve>();

            var continuousLineType = GetExistingContinuousLineType(vdDocument);
            foreach (var curve in allCurves)
            {
                if (curve.LineType == lineTypeToEliminate)
                    curve.LineType = continuousLineType;
            }

            foreach (var layer in vdDocument.Layers.OfType<vdLayer>())
            {
                if (layer.LineType == lineTypeToEliminate)
                    layer.LineType = continuousLineType;
            }

            // Removal comes last so that no curve or layer still uses the line type when it leaves
            // the table.
            vdDocument.LineTypes.RemoveItem(lineTypeToEliminate);
        }

        private vdLineType GetExistingContinuousLineType(vdDocument vdDocument)
        {
            var continuousLineType = TryGetLineType(vdDocument, AutoCadContinuousLineTypeName) ?? TryGetLineType(vdDocument, VdrawContinuousLineTypeName);
            return continuousLineType;
        }

        /// <summary>
        /// Tries the name as given, then in upper case, then in lower case, and returns the first
        /// hit or null; for Ausgezogen the lookups are Ausgezogen, AUSGEZOGEN and ausgezogen.
        /// </summary>
        private vdLineType TryGetLineType(vdDocument vdDocument, string lineTypeName)
        {
            return vdDocument.LineTypes.FindName(lineTypeName)
                   ?? vdDocument.LineTypes.FindName(lineTypeName.ToUpper())
                   ?? vdDocument.LineTypes.FindName(lineTypeName.ToLower());
        }
    }
}
