/*
 * Carries what a positioning strategy produced: the component to place, any extra pipes, and one
 * or two attachment points. The component is null for the strategies that only lay pipes. The
 * second point is nullable for results that have a single attachment point.
 */
using System.Collections.Generic;
using Talrovel.Core.SmartPipe.Model;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning
{
    public class EinbauteilPositioningResult
    {
        public EinbauteilPositioningResult(SpResultComponent component, IReadOnlyCollection<SpResultPipe> generatedPipes, Point3d anbindePosition1, Point3d? anbindePosition2)
        {
            ResultComponent = component;
            GeneratedPipes = generatedPipes;
            AnbindePosition1 = anbindePosition1;
            AnbindePosition2 = anbindePosition2;
        }

        public SpResultComponent ResultComponent { get; }

        public IReadOnlyCollection<SpResultPipe> GeneratedPipes { get; }

        public Point3d AnbindePosition1 { get; }

        public Point3d? AnbindePosition2 { get; }
    }
}
