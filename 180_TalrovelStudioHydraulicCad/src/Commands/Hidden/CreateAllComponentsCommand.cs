/*
 * Lays out one block reference for every library component, once for the schematic drawing type
 * and once for the geometric one, skipping three excluded kinds. The blocks are placed left to
 * right in rows that wrap once the running x passes 50 drawing units. Each new row starts below
 * the tallest block of the previous row. Components without a block are skipped silently.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Commands;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    [CommandRegistration("CreateAllComponents", Hidden = true)]
    public class CreateAllComponentsCommand : CadEntityCommand
    {
        public override void ExecuteNonInteractive()
        {
            // Components of these kinds are skipped in both passes.
            HashSet<componentKind> filteredKinds = new HashSet<componentKind>()
            {
                componentKind.Fusionselectrofitting,
                componentKind.Heizkörper,
                componentKind.Guide
            };

            var baumLib = SymbolLibrary.BauteilLibrary.Instance;
            var allComps = SymbolLibrary.BauteilLibrary.Instance.Bauteile;

            // The schematic pass comes first; the geometric pass continues below it because yStart
            // is never reset between passes.
            DrawingType[] types = new[] { DrawingType.Schematic, DrawingType.Geometric };
            double yStart = 0;
            foreach (var drawingType in types)
            {
                double x = 0;
                double maxYOfRow = 0;
                foreach (IComponent ic in allComps)
                {
                    if (filteredKinds.Contains(ic.ComponentKind)) continue;

                    ((Talrovel.Studio.CadApi.DocumentHandling.CadDocument)CadDocument).EngineDocument.DrawingInfo.DrawingType = drawingType;

                    // The document's drawing type is switched just before this call, so each
                    // entity is created for the pass now running.
                    var ce = baumLib.CreateEntity(ic, CadDocument.Drawing, drawingType);

                    CadBlockReference cbr;
                    try
                    {
                        // Any exception here means the component has no usable block, and the loop
                        // moves on to the next component.
                        cbr = baumLib.GetCadBlockReference(ic,
                            ce.GetDefaultLayer(), CadDocument.Drawing, false);
                    }
                    catch (System.Exception)
                    {
                        // Nicht jedes Bauteil hat einen Block (besonders Schematic!)
                        continue;
                    }

                    // Blocks are placed at their position and then added, all on the z = 0 plane.
                    cbr.Position = new Teigha.Geometry.Point3d(x, yStart, 0);

                    ce.Save(cbr);
                    CadDocument.Drawing.CadObjects.Add(cbr, true);
                    var boundingBox = cbr.GetBoundingBox();
                    if (boundingBox.Height > maxYOfRow) maxYOfRow = boundingBox.Height;
                    // The wrap test runs after the block is placed, so a block may overhang the
                    // limit. With widths 20, 20 and 15, the third block sits at x = 40 and reaches
                    // 55, and only the next block starts a new row.
                    if (x + boundingBox.Width > 50)
                    {
                        // The row is moved down by its tallest block, so rows do not overlap
                        // vertically.
                        yStart -= maxYOfRow;
                        x = 0;
                        maxYOfRow = 0;
                    }
                    else x += boundingBox.Width;
                }
                // Drops below the last, possibly partial, row, so the next drawing type starts on
                // fresh space.
                yStart -= maxYOfRow;
            }
        }
    }
}
