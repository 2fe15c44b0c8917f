using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>
    /// A designed flow path of a drainage system (gravity, pressure or vacuum drainage); its
    /// sections are wastewater sections, and it knows the drainage system it belongs to.
    /// </summary>
    [Serializable]
    public abstract class AbwassersystemFließweg : AusgelegterFließweg, IAbwassersystemFließweg
    {
        protected AbwassersystemFließweg(BasisFließweg fließweg) : base(fließweg)
        {
        }

        IEnumerable<AbwasserTeilstrecke> IAbwasserFließweg.Teilstrecken => Teilstrecken.Cast<AbwasserTeilstrecke>();

        /// <summary>
        /// The sections are kept from the sewer connection on; a collecting medium flows the other way.
        /// </summary>
        public override IEnumerable<Teilstrecke> TeilstreckenInFließrichtung => AbwasserFließwegExtensions.TeilstreckenInFließrichtung(this);

        public IAbwassersystem Abwassersystem { get; set; }
    }
}
