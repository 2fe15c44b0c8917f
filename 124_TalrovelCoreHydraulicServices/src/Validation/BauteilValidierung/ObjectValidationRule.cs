/*
 * Base for rules that check the parts of a pipe network: Execute passes the network's Bauteile
 * collection to the abstract ValidateObjects, so a subclass writes one override and serves both as
 * a network rule and as a part rule.
 */
using System.Collections.Generic;
using Talrovel.Common.Services;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Validation.BauteilValidierung
{
    /// <summary>
    /// Überprüft alle Objekte eines bestimmten Typs.
    /// </summary>
    public abstract class ObjectValidationRule : ServiceRule, INetworkValidationRule, IBauteilValidationRule
    {
        protected ObjectValidationRule(string localizedName, string description)
            : base(localizedName, description)
        {
        }

        public IEnumerable<IMessage> Execute(IPipeNetwork network)
        {
            return ValidateObjects(network.Bauteile);
        }

        public abstract IEnumerable<IMessage> ValidateObjects(
            IEnumerable<RohrnetzBauteil> objectsToValidate);
    }
}
