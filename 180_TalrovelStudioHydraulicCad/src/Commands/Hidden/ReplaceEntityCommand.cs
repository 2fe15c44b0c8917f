/*
 * Performs the same replacement as ReplaceBlocksCommand, except that each new block reference
 * takes over the XData of the reference it replaces instead of receiving default entity data.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden
{
    using Common.UiServices.Messages;
    using Studio.Engine.CommandModel;

    [CommandRegistration("ReplaceEntities", Hidden = true)]
    internal class ReplaceEntityCommand : ReplaceBlocksCommand
    {
        public ReplaceEntityCommand(IMessageCollection messageCollection) : base(messageCollection)
        {
        }

        protected override void CopyXdata(CadBlockReference newBlockRef, CadBlockReference oldBlockRef)
        {
            newBlockRef.AssignXData(oldBlockRef);
        }
    }

}
