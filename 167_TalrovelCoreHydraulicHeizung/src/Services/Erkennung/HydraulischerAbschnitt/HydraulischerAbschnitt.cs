/*
 * Node in a tree of hydraulic sections, each bounded by a regulating valve and its partner symbol,
 * with its supply areas and flow paths. The entry pressure loss of a section is the largest loss
 * over its flow paths. Each path adds its Teilstrecken losses, raises the sum by a target
 * authority if one is set, and adds the entry loss of the section that follows it, recursively.
 * Authorities come from BerechneSollAutoritätFürAbschnittsFließwege, which must run before the
 * loss calculation or paths are summed without them. A dependent section hands the public loss
 * calculation to its nearest independent ancestor.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Common.Domaintypes;
    using Common.Domaintypes.Hydraulik;
    using Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Extensions;
    using Talrovel.Core.Hydraulic.Fluid.Contracts;
    using Talrovel.Core.Hydraulic.Fluid.Model;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
    using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
    using Talrovel.Core.Hydraulic.Teilstrecken;

    [Serializable]
    public class HydraulischerAbschnitt
    {
        /// <summary>
        /// Teilstrecken at this section's own valve and partner symbol; they are removed from this
        /// section's Teilstrecken and counted towards the parent section instead.
        /// </summary>
        private readonly List<Teilstrecke> _regulierVentilTeilstrecken;
        private readonly List<Teilstrecke> _partnerSymbolTeilstrecken;

        public List<VersorgungsBereich> VersorgungsBereiche { get; } = new List<VersorgungsBereich>();

        public List<AbschnittsFließweg> AbschnittsFließwege { get; } = new List<AbschnittsFließweg>();

        /// <summary>
        /// The sequences are copied into new lists; the constructor stores the parent but does not
        /// register itself with it, so the caller must also call AddChild on the parent.
        /// </summary>
        public HydraulischerAbschnitt(IEnumerable<IZirkulationsKreis> versorgteKreise, bool istHydraulischUnabhängig,
            IHeizungsStrangRegulierVentil regulierVentil, AbsperrVentilTeilstreckentrennend partnerSymbol,
            Teilstrecke regulierVentilTeilstrecke, IEnumerable<Teilstrecke> regulierVentilTeilstrecken,
            Teilstrecke partnerSymbolTeilstrecke, IEnumerable<Teilstrecke> partnerSymbolTeilstrecken,
            HydraulischerAbschnitt parent)
        {
            _regulierVentilTeilstrecken = regulierVentilTeilstrecken.ToList();
            _partnerSymbolTeilstrecken = partnerSymbolTeilstrecken.ToList();
            VersorgteKreise = versorgteKreise.ToList();

            IstHydraulischUnabhängig = istHydraulischUnabhängig;
            RegulierVentil = regulierVentil;
            PartnerSymbol = partnerSymbol;
            RegulierVentilTeilstrecke = regulierVentilTeilstrecke;
            PartnerSymbolTeilstrecke = partnerSymbolTeilstrecke;
            Parent = parent;
        }

        private readonly List<HydraulischerAbschnitt> _children = new List<HydraulischerAbschnitt>();

        internal bool IstHydraulischUnabhängig { get; }

        public IHeizungsStrangRegulierVentil RegulierVentil { get; }

        public AbsperrVentilTeilstreckentrennend PartnerSymbol { get; set; }

        public Teilstrecke RegulierVentilTeilstrecke { get; }

        public Teilstrecke PartnerSymbolTeilstrecke { get; }

        public IEnumerable<HydraulischerAbschnitt> Children => _children;

        public HydraulischerAbschnitt Parent { get; }

        public List<IZirkulationsKreis> VersorgteKreise { get; }

        public DruckVerlust DruckverlustSoll { get; set; }

        public DruckVerlust DruckverlustIst { get; set; }

        public void AddChild(HydraulischerAbschnitt hydraulischerAbschnitt)
        {
            _children.Add(hydraulischerAbschnitt);
        }

        public IEnumerable<HydraulischerAbschnitt> GetFlattenChildren()
        {
            // Depth-first order that leaves out this section. Example: children B (with child D)
            // and C give B, D, C.
            return Children.SelectMany(schaltung => new[] { schaltung }.Concat(schaltung.GetFlattenChildren()));
        }

        public IEnumerable<Teilstrecke> GetTeilstrecken()
        {
            // Distinct keeps a Teilstrecke that lies in several supply areas only once.
            IEnumerable<Teilstrecke> teilstrecken = VersorgungsBereiche.SelectMany(vb => vb.Teilstrecken.Cast<Teilstrecke>()).Distinct();
            // The query is deferred, so it reflects the lists and children as they are when the
            // result is enumerated.
            teilstrecken = teilstrecken.Except(_regulierVentilTeilstrecken)
                .Except(_partnerSymbolTeilstrecken);
            foreach (HydraulischerAbschnitt hydraulischerAbschnitt in Children)
            {
                // A child's valve Teilstrecken are added here only when that child has a valve
                // Teilstrecke.
                if (hydraulischerAbschnitt.RegulierVentilTeilstrecke != null)
                {
                    teilstrecken = teilstrecken.Concat(hydraulischerAbschnitt._regulierVentilTeilstrecken);
                }

                if (hydraulischerAbschnitt.PartnerSymbolTeilstrecke != null)
                {
                    teilstrecken = teilstrecken.Concat(hydraulischerAbschnitt._partnerSymbolTeilstrecken);
                }
            }

            return teilstrecken;
        }

        public HydraulischerAbschnitt GetBaseAbschnitt()
        {
            // Walks up Parent until it reaches an independent section, so every dependent section
            // needs such an ancestor.
            return IstHydraulischUnabhängig ? this : Parent.GetBaseAbschnitt();
        }

        private AbschnittsDruckverlust BerechneEingangsDruckVerlust(
            AbschnittsDruckverlust bekannterAbschnittsDruckverlust = null)
        {
            DruckVerlust letzterDruckverlust = DruckVerlust.Zero;
            // A known result for the section being reached replaces the walk through that
            // section's subtree.
            if (bekannterAbschnittsDruckverlust != null && bekannterAbschnittsDruckverlust.Abschnitt == this)
            {
                return bekannterAbschnittsDruckverlust;
            }

            // With no flow paths the loop does nothing and the result stays zero.
            foreach (AbschnittsFließweg abschnittsFließweg in AbschnittsFließwege)
            {
                DruckVerlust fließwegDruckverlust = DruckVerlust.Zero;
                foreach (Teilstrecke teilstrecke in abschnittsFließweg.Teilstrecken)
                {
                    HeizungsTeilstreckenErgebnis heizungsergebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();
                    fließwegDruckverlust += heizungsergebnis.GetDruckVerlust();
                }

                // Set only by BerechneSollAutoritätFürAbschnittsFließwege.
                if (abschnittsFließweg.SollDruckBestimmendeAutorität.HasValue)
                {
                    fließwegDruckverlust = BerechneDruckverlustInklAutorität(fließwegDruckverlust, abschnittsFließweg.SollDruckBestimmendeAutorität.Value);
                }

                if (abschnittsFließweg.FolgenderAbschnitt != null)
                {
                    AbschnittsDruckverlust folgenderAbschnittsDruckverlust =
                        abschnittsFließweg.FolgenderAbschnitt.BerechneEingangsDruckVerlust(bekannterAbschnittsDruckverlust);
                    fließwegDruckverlust += folgenderAbschnittsDruckverlust.DruckVerlust;
                }

                // The most demanding path sets the entry loss. Example: paths of 3 kPa and 5 kPa
                // give 5 kPa.
                if (fließwegDruckverlust > letzterDruckverlust)
                {
                    letzterDruckverlust = fließwegDruckverlust;
                }
            }

            return new AbschnittsDruckverlust(this, letzterDruckverlust);
        }

        /// <summary>
        /// Always calculated from the base section, so every section in the same dependent group
        /// returns the same value.
        /// </summary>
        public DruckVerlust BerechneEingangsDruckVerlustMitVentilAutorität(AbschnittsDruckverlust bekannterAbschnittsDruckverlust = null)
        {
            return GetBaseAbschnitt().BerechneEingangsDruckVerlustMitVentilAutoritätIntern(bekannterAbschnittsDruckverlust);
        }

        private DruckVerlust BerechneEingangsDruckVerlustMitVentilAutoritätIntern(AbschnittsDruckverlust bekannterAbschnittsDruckverlust)
        {
            DruckVerlust letzterDruckverlust = DruckVerlust.Zero;
            if (bekannterAbschnittsDruckverlust != null && bekannterAbschnittsDruckverlust.Abschnitt == this)
            {
                return bekannterAbschnittsDruckverlust.DruckVerlust;
            }

            foreach (AbschnittsFließweg abschnittsFließweg in AbschnittsFließwege)
            {
                DruckVerlust fließwegDruckverlust = DruckVerlust.Zero;
                foreach (Teilstrecke teilstrecke in abschnittsFließweg.Teilstrecken)
                {
                    HeizungsTeilstreckenErgebnis heizungsergebnis = teilstrecke.AuslegungsFall.GetHeizungsDaten();
                    fließwegDruckverlust += heizungsergebnis.GetDruckVerlust();
                }

                if (abschnittsFließweg.SollDruckBestimmendeAutorität.HasValue)
                {
                    fließwegDruckverlust = BerechneDruckverlustInklAutorität(fließwegDruckverlust, abschnittsFließweg.SollDruckBestimmendeAutorität.Value);
                }

                if (abschnittsFließweg.FolgenderAbschnitt != null)
                {
                    // Following sections go through the private recursion, which returns the
                    // section together with its loss.
                    AbschnittsDruckverlust folgenderAbschnittsDruckverlust =
                        abschnittsFließweg.FolgenderAbschnitt.BerechneEingangsDruckVerlust(bekannterAbschnittsDruckverlust);
                    fließwegDruckverlust += folgenderAbschnittsDruckverlust.DruckVerlust;
                }

                if (fließwegDruckverlust > letzterDruckverlust)
                {
                    letzterDruckverlust = fließwegDruckverlust;
                }
            }

            return letzterDruckverlust;
        }

        public void BerechneSollAutoritätFürAbschnittsFließwege(VentilParameter thermostatVentilParameter, VentilParameter differenzDruckReglerParameter)
        {
            foreach (AbschnittsFließweg abschnittsFließweg in AbschnittsFließwege)
            {
                // Cleared first so that values from an earlier run do not survive when no rule
                // applies now.
                abschnittsFließweg.SollDruckBestimmendeAutorität = null;

                if (abschnittsFließweg.FolgenderAbschnitt != null)
                {
                    // Following sections are handled first because the fallback below reads their
                    // authorities.
                    abschnittsFließweg.FolgenderAbschnitt.BerechneSollAutoritätFürAbschnittsFließwege(thermostatVentilParameter, differenzDruckReglerParameter);
                }

                VentilParameter ventilParameter = null;

                // A thermostat-balanced path without a flow regulator takes the thermostat
                // parameters; otherwise a differential pressure controller as static valve takes
                // the controller parameters; otherwise no parameters apply.
                if (abschnittsFließweg.IstAbgleichÜberThermostatventil && abschnittsFließweg.ThermostatventilMitVolumenstromRegler == null)
                {
                    ventilParameter = thermostatVentilParameter;
                }
                else if (abschnittsFließweg.StatischesRegulierVentil is DifferenzdruckRegler)
                {
                    ventilParameter = differenzDruckReglerParameter;
                }

                if (ventilParameter != null)
                {
                    abschnittsFließweg.SollDruckBestimmendeAutorität = ventilParameter.Autorität;
                }

                // A path with no authority of its own takes the largest one among the following
                // section's paths. Example: 0.3 and 0.5 give 0.5.
                if (!abschnittsFließweg.SollDruckBestimmendeAutorität.HasValue && abschnittsFließweg.FolgenderAbschnitt != null)
                {
                    IEnumerable<AbschnittsFließweg> foldendeFließwegeMitSollAutorität = abschnittsFließweg.FolgenderAbschnitt.AbschnittsFließwege.Where(fl => fl.SollDruckBestimmendeAutorität.HasValue);

                    if (foldendeFließwegeMitSollAutorität.Any())
                    {
                        abschnittsFließweg.SollDruckBestimmendeAutorität = foldendeFließwegeMitSollAutorität.Max(a => a.SollDruckBestimmendeAutorität.Value);
                    }
                }
            }
        }

        public DruckVerlust GetParentDruckverlustIst()
        {
            // A dependent section reads its direct parent's value, one level up, not the base
            // section's.
            return IstHydraulischUnabhängig ? DruckverlustIst : Parent.DruckverlustIst;
        }

        public DruckVerlust BerechneDruckverlustInklAutorität(DruckVerlust druckVerlust, Verhältnis autorität)
        {
            // Adds d·a/(1−a), so the total is d/(1−a). Example: d = 10 kPa and a = 0.5 give 10 +
            // 10 = 20 kPa; with a = 0.25 the total is about 13.33 kPa.
            var autoritätsDruckverlust = ( druckVerlust * autorität.Value ) / (1d - autorität.Value);
            return druckVerlust + autoritätsDruckverlust;
        }

        public bool IsInReiheGeschalteterSrvAbschnitt()
        {
            // True only when this section's valve and the static valve of its single flow path are
            // both Strangregulierventil, i.e. two such valves in series.
            return RegulierVentil is Strangregulierventil &&
                   AbschnittsFließwege.Count == 1 &&
                   AbschnittsFließwege.First().StatischesRegulierVentil is Strangregulierventil;
        }
    }
}
