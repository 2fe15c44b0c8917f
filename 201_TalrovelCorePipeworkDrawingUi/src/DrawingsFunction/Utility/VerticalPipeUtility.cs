/*
 * Turns a selection in a CAD drawing into vertical pipe runs, and asks the user for a multiple
 * selection when nothing is preselected. For each logical pipe layer, it converts that layer's
 * lines to 3D model coordinates and maps any selected strang symbols to the pipe handles they
 * reference. Both sets go to VerticalPipeSelector, which joins stacked vertical segments into
 * runs. Every run found is then tagged with the original selection.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Etagen;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Utility
{
    public static class VerticalPipeUtility
    {
        /// <summary>
        /// The prompt runs only when the editor has no preselection, so a preselection is used as
        /// it stands.
        /// </summary>
        public static IEnumerable<VerticalPipe> GetVerticalPipes(ICadEditor editor)
        {
            CadHandle[] handles = editor.GetSelectedHandles();

            // Nothing selected: let the user pick vertical pipes or strang symbols
            if (handles.Length == 0)
            {
                handles = editor.UserActions.StartMultipleSelection("Vertikale Rohre oder Strangsymbole wählen").ToArray();
            }

            return GetVerticalPipes(editor.Drawing, handles);
        }

        /// <summary>
        /// Runs once per pipe layer and gathers the runs from every layer into one list; a layer
        /// with no matching lines adds nothing.
        /// </summary>
        public static IEnumerable<VerticalPipe> GetVerticalPipes(IDrawing drawing, CadHandle[] strangSymbolHandles)
        {
            string[] layers = LogicalLayers.Instance
                .GetRohrnetzLayers(null)
                .ToArray()
                .Where(l => l.IsPipeLayer).Select(l => l.CadLayerID)
                .ToArray();

            ICadEntityRepository entityRepository = drawing.GetEntityRepository();

            List<VerticalPipe> verticalPipes = new List<VerticalPipe>();

            foreach (string layer in layers)
            {
                // A strang symbol is not a line itself, so its PipeHandle1 is added to the
                // selection; picking a symbol then counts as picking its pipe.
                CadHandle[] componentHandlesFromStrangSymbols = GetPipeHandlesFromStrangSymbolEntities(drawing, strangSymbolHandles, layer).ToArray();

                // The union keeps pipes that were selected directly, and Distinct drops the
                // duplicate when both a pipe and its symbol were picked.
                VerticalPipe[] layerPipes = VerticalPipeSelector.GetVerticalPipes(GetLines(entityRepository, layer), componentHandlesFromStrangSymbols.Union(strangSymbolHandles).Distinct())
                    .ToArray();

                foreach (VerticalPipe verticalPipe in layerPipes)
                {
                    // Each run receives the whole original selection here, not only the handles of
                    // its own segments.
                    verticalPipe.StrangHandles = strangSymbolHandles;
                }

                verticalPipes.AddRange(layerPipes);
            }

            return verticalPipes;
        }

        private static Line3d[] GetLines(ICadEntityRepository entityRepository, string layer)
        {
            IEnumerable<CadGraphicObject> entities = entityRepository.GetEntities(searchedLayers: layer).Select(e => e.GetCadObject());
            // The transformation maps 2D drawing points to 3D model points, which supplies the Z
            // values the selector uses to stack segments.
            EtagenZeichnungsKoordinatenTransformation transform = new EtagenZeichnungsKoordinatenTransformation(entityRepository, false);

            return entities.OfType<CadLine>().Select(line => ConvertLine(line, transform)).ToArray();
        }

        private static Line3d ConvertLine(CadLine line, IZeichnungsKoordinatenTransformation transformation)
        {
            return new Line3d(transformation.To3dModel(line.StartPoint), transformation.To3dModel(line.EndPoint), line.Handle, line.LayerID);
        }

        /// <summary>
        /// Lazily yields one handle per strang symbol whose own handle is in the selection;
        /// unselected symbols are skipped.
        /// </summary>
        private static IEnumerable<CadHandle> GetPipeHandlesFromStrangSymbolEntities(IDrawing drawing, CadHandle[] selectedHandles, string layer)
        {
            IEnumerable<StrangSymbolEntity> strangSymbolEntities = drawing.GetEntityRepository().GetEntities<StrangSymbolEntity>();

            foreach (StrangSymbolEntity strangSymbolEntity in strangSymbolEntities)
            {
                if (selectedHandles.Contains(strangSymbolEntity.Handle))
                {
                    yield return new CadHandle(strangSymbolEntity.PipeHandle1);
                }
            }
        }
    }
}
