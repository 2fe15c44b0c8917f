/*
 * Represents a circuit built from a bypass branch: it takes a Vorlauf sequence, a Rücklauf
 * sequence and an id, passes all three unchanged to ZirkulationsKreis, adds no state or behaviour
 * of its own, and is marked serializable.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Kreise
{
    [Serializable]
    public class BypassKreis : ZirkulationsKreis
    {
        public BypassKreis(IEnumerable<FluidTeilstrecke> vorlaufTeilstrecken, IEnumerable<FluidTeilstrecke> rücklaufTeilstrecken, string id) : base(vorlaufTeilstrecken, rücklaufTeilstrecken, id)
        {
        }
    }
}
