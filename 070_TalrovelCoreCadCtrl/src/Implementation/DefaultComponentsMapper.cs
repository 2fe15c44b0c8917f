/*
 * Identity mapping: each figure handle is its own component id, and each id maps back to exactly
 * that one handle.
 */
namespace Talrovel.Core.CadCtrl.Implementation
{
    class DefaultComponentsMapper : IComponentsMapper
    {
        public string TryGetComponentIdFromFigureHandle(string figureHandle)
        {
            return figureHandle;
        }

        public string[] GetHandlesFromComponentId(string componentId)
        {
            return new[] { componentId };
        }
    }
}
