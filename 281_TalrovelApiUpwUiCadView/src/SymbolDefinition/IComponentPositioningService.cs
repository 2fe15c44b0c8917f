using VectorDraw.Professional.vdObjects;

namespace Talrovel.Api.Upw.Ui.CadView.SymbolDefinition;

/// <summary>
/// One way of placing a component's symbol in the drawing; Build returns the handle of the drawn figure, or null
/// when this way does not fit the component, so the next one is tried.
/// </summary>
internal interface IComponentPositioningService
{
    vdHandle Build(UpwComponent upwComponent, UpwSymbolDefinition symbolDefinition, bool hasPolyFaces);
}
