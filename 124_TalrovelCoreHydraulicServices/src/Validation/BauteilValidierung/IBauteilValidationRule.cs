/*
 * A validation rule that checks a batch of RohrnetzBauteil objects and returns IMessage items for
 * them.
 */
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung
{
    public interface IBauteilValidationRule
    {
        IEnumerable<IMessage> ValidateObjects(IEnumerable<RohrnetzBauteil> objectsToValidate);
    }
}
