/*
 * A room labelling command that runs the shared logic in ExecuteBase. ExecuteBase itself always
 * returns Success, so the command reports success whenever the base logic finishes without
 * throwing.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    using Core.CadApi;
    using Core.EntityModel;
    using Core.EntityModel.Pipework;
    using Core.EntityModel.Pipework.Entities;
    using Core.Rbz.RaumErfassung.RbzComponents;
    using Core.Rbz.RaumErfassung.Services;
    using Core.EntityModel.Options;


    public class LabelRoomFunction : LabelRoomBaseFunction
    {
        public LabelRoomFunction(ICadEditor cadEditor)
            : base(cadEditor)
        {
        }

        public override DrawingFunctionReturnValue ExecuteInternal()
        {
           ExecuteBase();

            return DrawingFunctionReturnValue.Success;
        }
    }
}
