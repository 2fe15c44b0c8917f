/*
 * Specializes the fluid circulation system for drinking water: the type of the heat or cold source
 * decides the supply and return media and the operating case, and the set of pipe sections
 * belonging to the system is computed once, on first access. That set is the union of all
 * circulation-loop sections and, for each flow path that reaches a loop, the part of the path from
 * its first loop section onward. A part is taken only if it holds no section whose first
 * circulating energy source is a different one. The drinking-water interface members cast between
 * the two generator interfaces and to the loop interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    [Serializable]
    public class TrinkwasserZirkulationsAnlage : ZirkulationsAnlage, ITrinkwasserZirkulationsAnlage
    {
        /// <summary>
        /// The base constructor receives the generator cast to IThermischerErzeugerMitZirkulation;
        /// the explicit cast throws InvalidCastException if the passed object does not also
        /// implement that interface.
        /// </summary>
        public TrinkwasserZirkulationsAnlage(IThermischeEnergieErzeugerMitZirkulation wärmeErzeuger, IEnumerable<IFluidFließweg> fließwege, IEnumerable<IHydraulischesNetz> hydraulischeNetze, RWert rWertVorgabe) :
            base((IThermischerErzeugerMitZirkulation)wärmeErzeuger, fließwege, hydraulischeNetze)
        {
            RWertVorgabe = rWertVorgabe;
            // Sets the base-class generator property directly, so the explicit interface property
            // below reads this value back with the reverse cast.
            ThermischerErzeuger = (IThermischerErzeugerMitZirkulation)wärmeErzeuger;
        }

        IThermischeEnergieErzeugerMitZirkulation ITrinkwasserZirkulationsAnlage.
               ThermischerErzeuger
        {
            get { return (IThermischeEnergieErzeugerMitZirkulation)base.ThermischerErzeuger; }
            set { base.ThermischerErzeuger = (IThermischerErzeugerMitZirkulation)value; }
        }

        /// <summary>
        /// Casts each loop lazily; an element that does not implement ITrinkwasserZirkulationsKreis
        /// throws only when it is enumerated.
        /// </summary>
        IEnumerable<ITrinkwasserZirkulationsKreis> ITrinkwasserZirkulationsAnlage.ZirkulationsKreise => ZirkulationsKreise.Cast<ITrinkwasserZirkulationsKreis>();

        public RWert RWertVorgabe { get; }

        /// <summary>
        /// A KaltwasserKühler generator means cold-water circulation (PWC supply, cold circulation
        /// return, PwcZirkulation case); any other generator, including null, gives the PWH values
        /// in this and the two following members.
        /// </summary>
        public override Common.Domaintypes.Hydraulik.Medium VorlaufMedium =>
            ThermischerErzeuger is KaltwasserKühler ? Medium.PWC : Medium.PWH;

        public override Common.Domaintypes.Hydraulik.Medium RücklaufMedium =>
            ThermischerErzeuger is KaltwasserKühler ? Medium.KaltwasserZirkulation : Medium.PWH_C;

        public override BetriebsFall ZirkulationsBetriebsFall =>
            ThermischerErzeuger is KaltwasserKühler ? BetriebsFall.PwcZirkulation : BetriebsFall.PwhZirkulation;
        private FluidTeilstrecke[] _teilstrecken;
        /// <summary>
        /// Computed on first read and never recomputed, so changes to Fließwege or
        /// ZirkulationsKreise after that point are not reflected.
        /// </summary>
        public override FluidTeilstrecke[] Teilstrecken => _teilstrecken ?? (_teilstrecken = ErmittleTeilstrecken().ToArray());

        private IEnumerable<FluidTeilstrecke> ErmittleTeilstrecken()
        {
            // Avoids enumerating Fließwege more than once when it is not already an array.
            var flFließwege = Fließwege as IFluidFließweg[] ?? Fließwege.ToArray();

            // Every distinct section on any flow path of this system, used only to find the
            // sections that carry another generator.
            var teilstreckenGesamt = flFließwege
                .SelectMany(fw => fw.Teilstrecken)
                .Distinct()
                .ToArray();

            // alle Teilstrecken, bei denen der in den Bauteilen ein wasserführendes Bauteil ist, dessen Energieerzeuger nicht dieser Zirkulationsanlage entspricht
            var andereEnergieErzeugerTeilstrecken = new HashSet<Teilstrecke>(
                teilstreckenGesamt
                    .Select(ts => new
                    {
                        ts,
                        energieErzeuger = ts.Bauteile.OfType<IThermischeEnergieErzeugerMitZirkulation>().FirstOrDefault()
                    })
                    .Where(a => a.energieErzeuger != null && a.energieErzeuger != ThermischerErzeuger)
                    .Select(a => a.ts));

            // Sections of all circulation loops; these are always part of the result.
            var kreisTeilstrecken = new HashSet<FluidTeilstrecke>(
                ZirkulationsKreise
                    .SelectMany(zk => zk.Teilstrecken)
                .Distinct());


            // For each flow path, finds its first loop section and keeps the tail from there to
            // the end of the path; paths that never touch a loop are dropped. Example: path [A, B,
            // C, D] with C in a loop gives [C, D].
            var pathToZirkFeeds = flFließwege
                .Select(fw => new
                {
                    fw,
                    ersteTeilstrecke = fw.Teilstrecken.FirstOrDefault(ts => kreisTeilstrecken.Contains(ts))
                })
                .Where(a => a.ersteTeilstrecke != null)
                .Select(a => a.fw.Teilstrecken.SkipWhile(ts => ts != a.ersteTeilstrecke)
                    .ToArray())
                .ToArray();

            var teilstreckenKandidaten = new List<FluidTeilstrecke>();
            foreach (var pathToZirkFeed in pathToZirkFeeds)
            {
                // A tail is kept whole or not at all: one section carrying another generator
                // excludes the entire tail. For example, [C, D] is dropped if D carries a foreign
                // generator.
                if (pathToZirkFeed
                    .All(ts => !andereEnergieErzeugerTeilstrecken.Contains(ts)))
                {
                    teilstreckenKandidaten.AddRange(pathToZirkFeed);
                }
            }

            // Loop sections come first, then the kept tails; Distinct removes sections shared by
            // several tails or already in a loop and keeps the order in which they were first
            // seen.
            return kreisTeilstrecken
                .Concat(teilstreckenKandidaten)
                .Distinct();
        }

    }
}
