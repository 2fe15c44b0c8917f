using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;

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

        public IAbwassersystem Abwassersystem { get; set; }
    }
}
