using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>
    /// A drainage flow path across media, as split before it is broken down into drainage
    /// systems; its sections are wastewater sections. The model detection creates one for each
    /// split flow path.
    /// </summary>
    [Serializable]
    public class AbwasserFließweg : AusgelegterFließweg, IAbwasserFließweg
    {
        public AbwasserFließweg(BasisFließweg fließweg) : base(fließweg)
        {
        }

        IEnumerable<AbwasserTeilstrecke> IAbwasserFließweg.Teilstrecken => Teilstrecken.Cast<AbwasserTeilstrecke>();

        /// <summary>
        /// The sections are kept from the sewer connection on; a collecting medium flows the other way.
        /// </summary>
        public override IEnumerable<Teilstrecke> TeilstreckenInFließrichtung => AbwasserFließwegExtensions.TeilstreckenInFließrichtung(this);
    }
}
