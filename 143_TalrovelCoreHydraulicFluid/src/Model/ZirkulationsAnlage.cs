/*
 * Abstract circulation system that ties a thermal generator to its flow paths and hydraulic
 * networks. The constructor copies both sequences into arrays. The section list is built on first
 * access as the distinct union of all paths' sections and then cached. The circuits are gathered
 * from the current networks on every enumeration. Subclasses supply the supply and return media
 * and the circulation operating case.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fluid.Model
{
    [System.Serializable]
    public abstract class ZirkulationsAnlage : IZirkulationsAnlage
    {
        /// <summary>
        /// Stays null until Teilstrecken is first read; since the flow paths never change, the
        /// cache never needs resetting.
        /// </summary>
        FluidTeilstrecke[] _teilstrecken;

        readonly IFluidFließweg[] _fließwege;
        IHydraulischesNetz[] _hydraulischeNetze;

        public ZirkulationsAnlage(IThermischerErzeugerMitZirkulation wärmeErzeuger, IEnumerable<IFluidFließweg> fließwege, IEnumerable<IHydraulischesNetz> hydraulischeNetze)
        {
            ThermischerErzeuger = wärmeErzeuger;
            _hydraulischeNetze = hydraulischeNetze.ToArray();
            _fließwege = fließwege.ToArray();
        }

        public IEnumerable<IFluidFließweg> Fließwege => _fließwege;

        /// <summary>
        /// Sections shared by several flow paths are listed once, in the order of their first
        /// occurrence.
        /// </summary>
        public virtual FluidTeilstrecke[] Teilstrecken => _teilstrecken ?? (_teilstrecken = Fließwege.SelectMany(fw => fw.Teilstrecken).Distinct().ToArray());

        public abstract Medium VorlaufMedium { get; }
        public abstract Medium RücklaufMedium { get; }

        public abstract BetriebsFall ZirkulationsBetriebsFall { get; }

        public IThermischerErzeugerMitZirkulation ThermischerErzeuger { get; protected set; }

        public IEnumerable<IZirkulationsKreis> ZirkulationsKreise => HydraulischeNetze.SelectMany(hn => hn.ZirkulationsKreise);

        public IEnumerable<IHydraulischesNetz> HydraulischeNetze
        {
            get { return _hydraulischeNetze; }
            // The setter copies the value into an array, so later changes to the caller's sequence
            // are not seen.
            protected set { _hydraulischeNetze = value.ToArray(); }
        }

        public override string ToString()
        {
            return $"ZA {ThermischerErzeuger}";
        }
    }
}
