/*
 * Builds the circulation loop's pressure bands entirely in the constructor. It reads the length
 * and the drinking-water data of the operating case from each result row. It sums all losses into
 * the starting pressure and derives the y-axis maximum from it. It then walks the rows, adding
 * each section's losses to the five per-kind running totals. AddPunkte runs once at position 0 and
 * once after each section. Each call passes through Add five times, appending one point per band
 * and one entry to AbsoluteDruckverlusteAnPosition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Material.Contracts;
using Telerik.Charting;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme
{
    /// <summary>
    /// Pressure curve of a circulation loop: it starts at the sum of all losses of the loop, which the
    /// circulation pump has to make up, and falls by the losses of each section to zero at the loop's end.
    /// The losses are those of the operating case the loop's result rows were built for.
    /// </summary>
    public class ZirkulationsKreisDruckVerlaufViewModel : DruckVerlaufViewModel
    {
        /// <summary>
        /// Fixed in the constructor; the base class reads it through MaximumYAchse when it draws
        /// the selection rectangle.
        /// </summary>
        private readonly Druck _maximumYAchse;

        public ZirkulationsKreisDruckVerlaufViewModel(
            ZirkulationsKreisErgebnisViewModel zirkulationsKreisErgebnisViewModel,
            Druck maximalerRuheDruck,
            Action<Teilstrecke> setSelectedTeilstrecke,
            IMaterialRepository materialRepository,
            BetriebsFall betriebsFall) : base(maximalerRuheDruck, zirkulationsKreisErgebnisViewModel.TeilstreckenViewModels.Select(t => (Teilstrecke)t.Teilstrecke))
        {
            SetSelectedTeilstrecke = setSelectedTeilstrecke;
            BetriebsFall = betriebsFall;
            // Materialised once, so the total and the walk below use the same rows in the same
            // order.
            var abschnitte = zirkulationsKreisErgebnisViewModel.TeilstreckenViewModels
                .Select(t => (länge: t.LängeDerTeilstrecke.GetGlobalValueInM(), daten: t.TeilstreckenDatenDesBetriebsFalls.GetTrinkwasserDaten()))
                .ToArray();

            var gesamt = abschnitte.Aggregate(DruckVerlust.Zero, (summe, a) => summe + a.daten.DruckVerlustAusApparaten
                + a.daten.DruckVerlustAusRohrreibung + a.daten.DruckVerlustAusEinzelwiderständenMitZetaWert
                + a.daten.DruckVerlustAusStrömungsteilern + a.daten.DruckVerlustAusRückflussverhinderern);
            // The top of the axis is 5 % above the total. A total of 40 hPa gives 42 hPa. A total
            // below 1 hPa, including zero, is raised to 1 first, so the axis reaches 1.05 hPa and
            // never has zero height.
            _maximumYAchse = Druck.FromHPa(Math.Max(gesamt.InHPa, 1) * 1.05);
            YAchsenBeschriftung = string.Format(Resources.Druckverlauf_Y_Achsenbeschriftung, DruckHPaGlobalizer.Global.Unit);

            // The running totals start at zero, so every band begins at the full total at position
            // 0. After the loop they hold the loop's totals for each kind.
            DruckverlustAusApparatenGesamt = DruckVerlust.Zero;
            DruckverlustAusRohrreibungGesamt = DruckVerlust.Zero;
            DruckverlustAusEinzelwiderständenGesamt = DruckVerlust.Zero;
            DruckverlustAusStrömungsteilernGesamt = DruckVerlust.Zero;
            DruckverlustAusRückflussverhinderernGesamt = DruckVerlust.Zero;
            double position = 0;
            // The starting point; with n rows each series ends up with n + 1 points.
            AddPunkte(position, gesamt);
            foreach (var (länge, daten) in abschnitte)
            {
                position += länge;
                DruckverlustAusApparatenGesamt += daten.DruckVerlustAusApparaten;
                DruckverlustAusRohrreibungGesamt += daten.DruckVerlustAusRohrreibung;
                DruckverlustAusEinzelwiderständenGesamt += daten.DruckVerlustAusEinzelwiderständenMitZetaWert;
                DruckverlustAusStrömungsteilernGesamt += daten.DruckVerlustAusStrömungsteilern;
                DruckverlustAusRückflussverhinderernGesamt += daten.DruckVerlustAusRückflussverhinderern;
                // Example: one 10 m section with 5 hPa from appliances and 20 hPa from friction.
                // The total is 25. At 0 every band is at 25. At 10 the appliance band is at 20 and
                // each lower band is at 0, so the lowest band ends at zero.
                AddPunkte(position, gesamt);
            }
        }

        public Action<Teilstrecke> SetSelectedTeilstrecke { get; }

        public BetriebsFall BetriebsFall { get; }

        public override Druck MaximumYAchse => _maximumYAchse;

        /// <summary>
        /// One point of each band at the position: the bands stack as appliances, friction, fittings,
        /// flow dividers and backflow preventers, each lowered by the losses summed so far.
        /// </summary>
        private void AddPunkte(double position, DruckVerlust gesamt)
        {
            // Each band subtracts its own running total from the band above it. The backflow
            // preventer band therefore ends at the total minus all losses summed so far.
            var druck = gesamt - DruckverlustAusApparatenGesamt;
            Add(DruckverlustAusApparaten, DruckverlustArt.Apparat, Resources.DruckVerlauf_Apparate, position, druck, DruckverlustAusApparatenGesamt);
            druck -= DruckverlustAusRohrreibungGesamt;
            Add(DruckverlustAusRohrreibung, DruckverlustArt.Rohrreibung, Resources.DruckVerlauf_Rohrreibung, position, druck, DruckverlustAusRohrreibungGesamt);
            druck -= DruckverlustAusEinzelwiderständenGesamt;
            Add(DruckverlustAusEinzelwiderständen, DruckverlustArt.Einzelwiderstand, Resources.DruckVerlauf_Einzelwiderstände, position, druck, DruckverlustAusEinzelwiderständenGesamt);
            druck -= DruckverlustAusStrömungsteilernGesamt;
            Add(DruckVerlustAusStrömungsteilern, DruckverlustArt.Strömungsteiler, Resources.DruckVerlauf_Strömungsteiler, position, druck, DruckverlustAusStrömungsteilernGesamt);
            druck -= DruckverlustAusRückflussverhinderernGesamt;
            Add(DruckverlustAusRückflussverhinderern, DruckverlustArt.Rückflussverhinderer, Resources.DruckVerlauf_Rückflussverhinderer, position, druck, DruckverlustAusRückflussverhinderernGesamt);
        }

        private void Add(List<ScatterDataPoint> reihe, DruckverlustArt art, string name, double position, DruckVerlust druck, DruckVerlust summe)
        {
            reihe.Add(new ScatterDataPoint { XValue = position, YValue = druck.GetGlobalValueInHPa() });
            // The entry holds the running total of this kind up to the position, not the band's
            // height. AbsoluteDruckverlusteGesamt and the AnPosition texts are not set by this
            // class.
            AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckVerlust = summe.GetGlobalValueInHPa(), Position = position, Name = name, DruckverlustArt = art });
        }
    }
}
