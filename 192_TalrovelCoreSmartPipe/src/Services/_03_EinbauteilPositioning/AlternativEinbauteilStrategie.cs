using Talrovel.Core.SmartPipe.Model;
using Talrovel.Core.SmartPipe.Model.Provider;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning;

/// <summary>
/// Strategie zur Behandlung von alternativen Einbauteilszenarien.
/// Diese Klasse implementiert die `EinbauteilStrategie` und sorgt dafür, dass die Parameter von mehreren Komponenten durch ihren fallback ersetzt werden.
/// </summary>

internal class AlternativEinbauteilStrategie : EinbauteilStrategie
{
    public AlternativEinbauteilStrategie(
        SpComponent curComponent,
        SpConnection curConnection,
        LineSegment3d matchingPipeLineSegment,
        IComponentDataProvider componentDataProvider,
        bool hasAnbindungsDirection) : base(
        curComponent,
        curConnection,
        matchingPipeLineSegment,
        componentDataProvider,
        hasAnbindungsDirection)
    {
    }
    
    protected override string TryGetEinbauteilComponentId(string componentId, string layer)
    {
        return ComponentDataProvider.TryGetFallbackEinbauteilComponentId(componentId, layer);
    }
}
