using System;
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fließwege
{
    /// <summary>
    /// A flow path of a design result. It wraps the detected flow path and takes its sections and
    /// id from it; its running number is its own.
    /// </summary>
    [Serializable]
    public abstract class AusgelegterFließweg : BasisFließweg, IAusgelegterFließweg
    {
        protected AusgelegterFließweg(BasisFließweg fließweg)
        {
            Fließweg = fließweg;
            LaufendeNummer = fließweg.LaufendeNummer;
        }

        /// <summary>
        /// The detected flow path this design result belongs to.
        /// </summary>
        public BasisFließweg Fließweg { get; }

        public override IEnumerable<Teilstrecke> Teilstrecken => Fließweg.Teilstrecken;

        public override string FließwegId => Fließweg.FließwegId;

        public override bool IstFließwegNummerFürAnwenderUnsichtbar => Fließweg.IstFließwegNummerFürAnwenderUnsichtbar;
    }
}
