/*
 * CAD symbol for the title block, sized from fixed millimetre dimensions scaled by plotScaleFactor
 * / 1000. With a factor of 100, it is 18.75 by 5.525 drawing units. CreateCadObject loads the
 * block from the configured DWG file or, if that file is missing, from a bundled template. It
 * places the block at the insertion point, scaled by the same factor. RecalculateNeededPaperWidth
 * enlarges a paper rectangle so the title block fits beside it.
 */
using System.Windows;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CadFormat;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Teigha.Geometry;

namespace Talrovel.Studio.PlotWizard.Entities.Drawing
{
    public class ZeichnungsKopfSymbol : CadSymbol<ZeichnungsKopfEntity>
    {
        public const double ZeichnungsKopfWidthInMM = 187.5;
        public const double ZeichnungsKopfHeightInMM = 55.25;

        private readonly double _factor;
        public readonly double Height;
        public readonly double Width;

        private Point3d _insertionPointBottomRight;
        public ZeichnungsKopfSymbol(Point3d insertionPointBottomRight, double plotScaleFactor)
        {
            _insertionPointBottomRight = insertionPointBottomRight;
            _factor = plotScaleFactor / 1000;
            Width = ZeichnungsKopfWidthInMM * _factor;
            Height = ZeichnungsKopfHeightInMM * _factor;
        }

        /// <summary>
        /// Needs 55.25 mm of height, or 110.5 mm with head and legend, and always adds 187.5 mm of
        /// width. Example: 200×50 without legend becomes 387.5×55.25, and 200×80 becomes 387.5×80.
        /// Rect is a struct, so the caller's value is unchanged unless it uses the result.
        /// </summary>
        public static Rect RecalculateNeededPaperWidth(Rect rectInMM,bool hasHeadAndLegend)
        {
            var height = (hasHeadAndLegend)
                ? ZeichnungsKopfHeightInMM + 55.25
                : ZeichnungsKopfHeightInMM;
            if (rectInMM.Height < height)
            {
                rectInMM.Height = height;
            }
            rectInMM.Width += ZeichnungsKopfWidthInMM;
            return rectInMM;
        }

        public override bool AddToDrawingInteractive(ICadEditor cadEditor)
        {
            var block = CadObject as CadBlockReference;
            if (block == null)
                return false;

            // Replaces the plot-factor scale set in CreateCadObject with one from the drawing
            // scale: a scale of 50 gives 2.
            block.Scale = 100.0 / cadEditor.Drawing.DrawingInfo.DrawingScale;

            var point = cadEditor.UserActions.StartOnePointSelection(
                    $"Wo einfügen {DataEntity.EntityRegistration.LocalizedEntityTypeName}?", block);

            // A cancelled point pick returns false without adding anything.
            if (!point.HasValue)
                return false;

            block.Position = point.Value;
            AddToDrawing(cadEditor.Drawing);

            return true;
        }

        protected override CadGraphicObject CreateCadObject()
        {
            var zeichnungsKopfDwgName = ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<CadConfiguration>().ZeichenkopfDwgName;
            if (!System.IO.File.Exists(zeichnungsKopfDwgName))
            {
                zeichnungsKopfDwgName =
                    System.IO.Path.Combine(ServiceLocator.Resolve<IApplicationFolders>().ApplicationDirectory,
                        "Templates\\CAD\\Zeichnungskopf-DWG.dwg");
            }
           
            var block = DataEntity.Drawing.Blocks.CreateFromFile(zeichnungsKopfDwgName);
            // The insertion point is given in millimetres and is converted to drawing units with
            // the same factor as the size.
            var origin = _insertionPointBottomRight.MultiplyBy(_factor);
            
            return new CadBlockReference(block, origin, 1)
            {
                LayerID = LogicalLayers.Instance[TalrovelLayerId.Zeichnungsrahmen].CadLayerID,
                Scale = _factor,
                Position = origin
            };
        }

        /// <summary>
        /// Always passes true, whatever the caller asked, so missing block attributes never stop
        /// the insert.
        /// </summary>
        public override void AddToDrawing(IDrawing drawing, bool ignoreMissingAttributes = false)
        {
            base.AddToDrawing(drawing, true);
        }
    }
}
