/*
 * Finds lines that overlap other lines in the same block and either erases them or, in results
 * mode, only reports them. Execute walks the figures grouped by block name and turns each group's
 * vdLine figures into CadLine objects. It hands these to the shared overlapping-line finder, runs
 * the finder, and clears it before the next group, so lines from different blocks are never
 * compared. In normal mode the overlapped lines are erased through the active project's CAD
 * document; in results mode each affected block adds one message to ResultInfo.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Services;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung.Regeln.TexteLinienOptimierung
{
    internal class LöscheÜberlappendeLinien : TexteLinienOptimierungsRegel
    {
        private readonly IBlockIterationsService _blockIterationsService;
        private readonly ICadDocument _cadDocument;
        private readonly OverlappingLineFinderAlgorithm _overlappingLineFinder;
        /// <summary>
        /// When true, nothing is erased, blocks whose name starts with $STUDIO are examined as
        /// well, and the findings go to ResultInfo.
        /// </summary>
        public bool IsResultsModus { get; set; }
        /// <summary>
        /// Messages build up across Execute calls, because nothing in this class clears the list.
        /// </summary>
        public List<string> ResultInfo { get; private set; }

        public LöscheÜberlappendeLinien(IProjectServices projectServices, OverlappingLineFinderAlgorithm overlappingLineFinder, IBlockIterationsService blockIterationsService) : base("Doppelte Linien Optimierung", "Doppelte Linien auf gleichem Layer entfernen", "Text und Linien Optimierung", 150)
        {
            // The CAD document is taken once, from the project's active document at construction
            // time, and every later erase uses it.
            _cadDocument = (projectServices.ActiveProject.ActiveDocument as IDwgDocument).CadDocument;
            _overlappingLineFinder = overlappingLineFinder;
            _blockIterationsService = blockIterationsService;
            ResultInfo = new List<string>();
        }

        public override bool IsEnabled => Options.IsDoppelteLinienEntfernenRegelEnabled;

        public override void Execute(vdDocument vdDocument)
        {
            var allFiguresMitBlockZuordnung = _blockIterationsService.GetAllFiguresMitBlockZuordnung(vdDocument);
            foreach (var figureGroup in allFiguresMitBlockZuordnung)
            {
                // Outside results mode, groups keyed by a name that begins with $STUDIO are left
                // untouched.
                if (!IsResultsModus && figureGroup.Key.StartsWith("$STUDIO"))
                    continue;
                // Each CadLine keeps the layer name and handle of its source vdLine; other figure
                // types in the group are ignored.
                var blockLines = figureGroup.Value.OfType<vdLine>().Select(line => new CadLine(line.StartPoint.AsTeighaPoint(), line.EndPoint.AsTeighaPoint())
                {
                    LayerID = line.Layer.Name,
                    Handle = new CadHandle(line.Handle.ToStringValue())
                }).ToArray();

                _overlappingLineFinder.AddLines(blockLines);
                _overlappingLineFinder.Execute();
                var lines = _overlappingLineFinder.OverlappedPipes;

                if (IsResultsModus)
                {
                    if (lines.Any())
                    {
                        // Each handle gets its own leading semicolon, so handles 1A and 2B in
                        // block X give "BlockName: X enthält doppelte Linien ;1A;2B".
                        var handles = "";
                        foreach (var line in lines)
                            handles += $";{line.Handle}";
                        ResultInfo.Add($"BlockName: {figureGroup.Key} enthält doppelte Linien {handles}");
                    }
                }
                else
                {
                    foreach (var overlappedLine in lines)
                        _cadDocument.Drawing.CadObjects.Erase(overlappedLine);
                }

                // Without this clear, the next block's lines would be checked together with the
                // lines left over from this block.
                _overlappingLineFinder.Clear();
            }
        }
    }
}
