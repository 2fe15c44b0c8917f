/*
 * Picks the pipe modeler for a trade from a fixed set of two instances created when the provider
 * is constructed.
 */
using System.Linq;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Services;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Services;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared.Services
{
    public class GewerksLeitungsModeliererProvider
    {
        private readonly LeitungsModelierer[] _availableLeitungsModelierer;

        public GewerksLeitungsModeliererProvider()
        {
            _availableLeitungsModelierer = new LeitungsModelierer[]
            {
                new AbwasserLeitungsModelierer(),
                new TrinkwasserLeitungsModelierer()
            };
        }

        public LeitungsModelierer GetLeitungsModelierer(GewerkId gewerkId)
        {
            // Single throws if no modeler, or more than one, reports the given GewerkId, so each
            // GewerkId must belong to exactly one entry.
            return _availableLeitungsModelierer.Single(m => m.GewerkId == gewerkId);
        }
    }
}
