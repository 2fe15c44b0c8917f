/*
 * Abstract circulation circuit made of ordered supply sections followed by ordered return
 * sections, identified by an id. The constructor copies both legs into arrays. Every derived
 * member (the combined sections, length, parts and built-in parts) is recomputed from those arrays
 * on each access. The first and last accessors give the ends of each leg, and the explicit
 * interface members forward to the public ones.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Fluid.Model
{
    [System.Serializable]
    public abstract class ZirkulationsKreis : IZirkulationsKreis, ITeilstreckenFolge
    {
        protected ZirkulationsKreis(IEnumerable<FluidTeilstrecke> vorlauf, IEnumerable<FluidTeilstrecke> rücklauf, string id)
        {
            Id = id;
            Vorlauf = vorlauf.ToArray();
            Rücklauf = rücklauf.ToArray();
        }

        public string Id { get; }

        /// <summary>
        /// Builds a new array on every access; supply before return is the order that
        /// TeilstreckenInFließrichtung presents as flow direction.
        /// </summary>
        public IEnumerable<FluidTeilstrecke> Teilstrecken => Vorlauf.Concat(Rücklauf).ToArray();

        public IEnumerable<Teilstrecke> TeilstreckenInFließrichtung => Teilstrecken;

        IEnumerable<FluidTeilstrecke> IZirkulationsKreis.Vorlauf => Vorlauf;

        public FluidTeilstrecke[] Vorlauf { get; }

        IEnumerable<FluidTeilstrecke> IZirkulationsKreis.Rücklauf => Rücklauf;

        public FluidTeilstrecke[] Rücklauf { get; }

        /// <summary>
        /// Sums the lengths of all supply and return sections, recomputed on each read.
        /// </summary>
        public Länge Länge => Teilstrecken.Sum(ts => ts.Länge);

        FluidTeilstrecke IZirkulationsKreis.ErsteVorlaufTeilstrecke => ErsteVorlaufTeilstrecke;

        /// <summary>
        /// First() and Last() on either leg throw InvalidOperationException when that leg is empty,
        /// and the constructor does not prevent that.
        /// </summary>
        public FluidTeilstrecke ErsteVorlaufTeilstrecke => Vorlauf.First();

        FluidTeilstrecke IZirkulationsKreis.LetzteVorlaufTeilstrecke => LetzteVorlaufTeilstrecke;

        public FluidTeilstrecke LetzteVorlaufTeilstrecke => Vorlauf.Last();

        FluidTeilstrecke IZirkulationsKreis.ErsteRücklaufTeilstrecke => ErsteRücklaufTeilstrecke;

        public FluidTeilstrecke ErsteRücklaufTeilstrecke => Rücklauf.First();

        FluidTeilstrecke IZirkulationsKreis.LetzteRücklaufTeilstrecke => LetzteRücklaufTeilstrecke;

        public FluidTeilstrecke LetzteRücklaufTeilstrecke => Rücklauf.Last();

        /// <summary>
        /// Components shared between sections are listed once.
        /// </summary>
        public IEnumerable<IRohrnetzBauteil> Bauteile => Teilstrecken.SelectMany(teilstrecke => teilstrecke.Bauteile).Distinct().ToArray();

        /// <summary>
        /// Unlike Bauteile, no Distinct is applied, so a built-in part reached through several
        /// sections is listed once per section.
        /// </summary>
        public IEnumerable<Einbauteil> Einbauteile => Teilstrecken.SelectMany(teilstrecke => teilstrecke.Einbauteile).ToArray();

        public override string ToString()
        {
            return Id;
        }
    }
}
