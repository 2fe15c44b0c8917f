/*
 * Indexes a network's sections by their id string for joining with section results; a null network
 * yields an empty dictionary, and duplicate ids make ToDictionary throw.
 */
using Talrovel.Lorrivan.Simulation.Network;
using System.Linq;
using System.Collections.Generic;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Extensions
{
    public static class NetworkRootExtensions
    {
        public static IDictionary<string, NetworkSection> CreateNetworkSectionDictionary(this NetworkRoot network)
        {
            if (network == null) return new Dictionary<string, NetworkSection>();

            return network.Sections.ToDictionary(
                s => s.Id.Value,
                s => s);
        }
    }
}
