/*
 * Contract for optimising drawn pipe lines, either across whole layers of a drawing with progress
 * reporting or for a single pair of lines.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Common.UiServices.Progress;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung
{
    /// <summary>
    /// Optimiert das gezeichnete Rohrnetz.
    /// </summary>
    public interface IGezeichnetesRohrnetzOptimierungsService
    {
        void OptimizePipeNetwork(IDrawing cadDocument, IEnumerable<string> zuOptimierendeLayer, IExceptionalProgressIndicator progressIndicator);

        /// <summary>
        /// The closing service treats a null result as keeping its own line.
        /// </summary>
        CadLine OptimiereLeitungen(IDrawing cadDocument, CadLine line1, CadLine line2);
    }
}
