/*
 * Turns a heater symbol around by adding 180 to the Z rotation of its block reference. It then
 * passes the change to the drawing's object collection and asks the editor to redraw.
 */
using Talrovel.Interface.Global;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;

namespace Talrovel.Studio.Heizlast.Commands
{
    [CommandRegistration("RotateHeater")]
    class DreheHeizkörperCommand : CadApiCommand
    {
        public HeizkoerperEntity HeizkoerperEntity { get; set; }

        public override void ExecuteNonInteractive()
        {
            var blockRef = HeizkoerperEntity.GetCadObject() as CadBlockReference;
            // If the heater's CAD object is null or is not a block reference, nothing is changed
            // and no redraw is requested.
            if (blockRef != null)
            {
                blockRef.RotationZ += 180;
                CadDocument.Drawing.CadObjects.Update(blockRef);
                CadEditor.RequestRedraw();
            }
        }
    }
}
