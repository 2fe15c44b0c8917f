/*
 * Wraps a RohrnetzEntity together with a built-in flag and a symbol ID for room capture. To remove
 * it from a drawing, it fetches the entity's CAD object and erases that object from the document's
 * CAD object collection.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Pipework.Entities;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzComponent : RbzBase
    {
        public readonly RohrnetzEntity RohrnetzEntity;

        public bool IsBuildInBauteil { get; }
        public string SymolId { get; }

        public RbzComponent(RohrnetzEntity rohrnetzEntity, bool isBuildInBauteil, string symbolId)
        {
            RohrnetzEntity = rohrnetzEntity;
            IsBuildInBauteil = isBuildInBauteil;
            SymolId = symbolId;
        }

        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
            var cadObject = RohrnetzEntity.GetCadObject();
            cadDocument.CadObjects.Erase(cadObject);
        }
    }
}
