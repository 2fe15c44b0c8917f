using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fließwege
{
    /// <summary>
    /// Common part of flow paths: the sections in flow direction, their components, medium and
    /// length, and the running number shown to the user.
    /// </summary>
    [Serializable]
    public abstract class BasisFließweg : IFließweg
    {
        public abstract IEnumerable<Teilstrecke> Teilstrecken { get; }

        public abstract string FließwegId { get; }

        public string Id => FließwegId;

        public virtual IEnumerable<Teilstrecke> TeilstreckenInFließrichtung => Teilstrecken;

        public virtual string Name => ToString();

        public IEnumerable<IRohrnetzBauteil> Bauteile => Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct();

        public int LaufendeNummer { get; set; }

        public virtual Medium Medium => Teilstrecken.First().Medium;

        public Länge Länge => new Länge(Teilstrecken.Sum(ts => ts.Länge.InMeter));

        public virtual bool IstFließwegNummerFürAnwenderUnsichtbar => false;

        /// <summary>
        /// The id of the last section, which names the consumer and stays when other paths are
        /// commented out.
        /// </summary>
        protected string BerechneFließwegId()
        {
            return Teilstrecken.LastOrDefault()?.TeilstreckenId;
        }

        public override string ToString()
        {
            return Medium + "-FW" + LaufendeNummer.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A flow path through the whole sub-system, before it is split into flow paths.
    /// </summary>
    public interface IGesamtFließweg : IFließweg
    {
    }

    /// <summary>
    /// A flow path of a design result.
    /// </summary>
    public interface IAusgelegterFließweg : IFließweg
    {
    }
}
