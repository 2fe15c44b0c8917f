/*
 * Common base of all symbol graphic elements, giving each an Id.
 */
namespace Talrovel.Core.BauteilLibrary.Model.Elements
{
    public abstract class GraphicElement
    {
        public string Id { get; set; }
    }
}
