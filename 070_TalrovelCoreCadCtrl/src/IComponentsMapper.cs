/*
 * Translates figure handles to component ids, and a component id to its handles.
 */
namespace Talrovel.Core.CadCtrl
{
    public interface IComponentsMapper
    {
        string TryGetComponentIdFromFigureHandle(string figureHandle);
        string[] GetHandlesFromComponentId(string componentId);
    }
}
