/*
 * Places a catalogue component's schema symbol into the isometric block. On first use in a
 * drawing, the symbol's graphic elements are fetched from the component repository, converted to
 * CAD objects and stored as a block named by the prefix plus the component id. Every instance then
 * inserts a reference to that block, scaled and rotated, at its position.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.ExtensionMethods;
using Teigha.Geometry;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Repositories;
using Vector3d = Teigha.Geometry.Vector3d;
using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.Isometric.CadBlockGeneration.IsoComponents
{
    internal class IsoComponent : IsoBase
    {
        private readonly string _isoComponentBlockPrefix = "$iso$";
        private readonly string _schemaSymbolsId = "schema";
        public double RotationAngle { get; set; }
        public string ComponentId { get; }

        public IsoComponent(string componentId, Point3d position) : base(position)
        {
            ComponentId = componentId;
        }

        public override void AddToIsometricCadBlock(CadBlock isometricCadBlock,
            Talrovel.Core.CadApi.IDrawing drawing, Vector3d offset)
        {
            // The block name depends only on the component id, so all components with the same id
            // share one definition.
            var blockName = _isoComponentBlockPrefix + ComponentId;
            var cadBlockDef = drawing.Blocks[blockName];
            if (cadBlockDef == null)
            {
                // Single throws if the symbol has no graphic with id "schema" or has more than
                // one.
                var symbolElements = ComponentRepository.DefaultInstance.GetComponent(new ComponentId(ComponentId))
                    .Symbol.Graphics.Single(g => g.Id == _schemaSymbolsId).Elements;
                cadBlockDef = new CadBlock(blockName);
                foreach (var element in symbolElements)
                {
                    var cadObj = element.ToCadObject();
                    cadBlockDef.Add(cadObj);
                }
                drawing.Blocks.Add(cadBlockDef);
            }
            var cadBlockRef = CreateCadBlockReference(cadBlockDef, offset, Scale);
            // RotationZ takes degrees, as the arrow class converts its radians to degrees before
            // setting it, so a RotationAngle of 90 turns the symbol a quarter turn.
            cadBlockRef.RotationZ = RotationAngle;
            isometricCadBlock.Add(cadBlockRef);
        }
    }
}
