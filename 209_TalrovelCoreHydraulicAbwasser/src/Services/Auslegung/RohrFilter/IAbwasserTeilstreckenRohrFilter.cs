/*
 * A pipe filter for one pipe section: it receives the pipes still available and returns those it
 * allows, and it carries an Id and a Priority.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter
{
    public interface IAbwasserTeilstreckenRohrFilter
    {
        String Id { get; }

        int Priority { get; }

        IRohr[] FiltereZulässigeAbwasserRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IAbwasserRohrFilterArgs args);


    }
}
