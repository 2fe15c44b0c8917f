/*
 * Extension helpers that compute apparatus pressure losses along a chain of pipe sections, leaving
 * out house-connection meters and lines. Both loss methods first fix one operating case through
 * GetBetriebsFall. They then pair each section with its apparatus components and drop
 * house-connection components. Next they look up each section's data for that operating case and
 * compute each loss from that data's operating case and drinking-water flow. The first method sums
 * the losses, and the second returns them per component.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions
{
    /// <summary>
    /// Extension Methods für Objekte vom Typ
    /// <see cref="TeilstreckenFolgeViewModel"/>
    /// </summary>
    public static class TeilstreckenFolgeViewModelExtensions
    {
        /// <summary>
        /// Berechnet den Druckverlust der nicht <see cref="IApparateDruckverlust"/>, die kein <see cref="HausanschlussZähler"/> oder <see cref="Hausanschlussleitung"/> sind, innerhalb der Teilstreckenfolge.
        /// </summary>
        /// <param name="viewModel">Teilstreckenfolge</param>
        /// <returns>Summe der Druckverluste  (Nullable<see cref="DruckVerlust"/>)</returns>
        public static DruckVerlust? GetApparateDruckverlustOhneHausanschlussZählerOderLeitung(
            this FluidTeilstreckenFolgeViewModel viewModel)
        {
            // One operating case applies to the whole chain, so it is determined once before
            // iterating.
            var betriebsFall = viewModel.GetBetriebsFall();

            // The section stays paired with each component because both the exclusion test and the
            // data lookup need it; Einbauteile that do not implement IApparateDruckverlust are
            // skipped.
            return viewModel.Teilstrecken.SelectMany(
                    teilstrecke => teilstrecke.Einbauteile.OfType<IApparateDruckverlust>(),
                    (teilstrecke, apparat) => new { teilstrecke, apparat })
                .Where(a => !a.apparat.IstHausanschlussZählerOderLeitung(a.teilstrecke)).Select(a =>
                    new
                    {
                        a.teilstrecke, a.apparat,
                        betriebsFallDaten = a.teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                    }).Select(a => a.apparat.BerechneDruckverlust(
                        a.betriebsFallDaten.BetriebsFall,
                        a.betriebsFallDaten.GetTrinkwasserDaten().Volumenstrom.Value))
                .Sum();
        }

        /// <summary>
        /// Berechnet pro <see cref="IApparateDruckverlust"/>, die kein <see cref="HausanschlussZähler"/> oder <see cref="Hausanschlussleitung"/> sind, innerhalb der Teilstreckenfolge, den Druckverlust.
        /// </summary>
        /// <param name="viewModel">Teilstreckenfolge</param>
        /// <returns>
        /// Liste der Druckverluste  (Nullable<see cref="IApparateDruckverlust"/>)
        /// mit den jeweiligen <see cref="DruckVerlust"/>
        /// </returns>
        public static List<KeyValuePair<IApparateDruckverlust, DruckVerlust>>
            GetApparateUndDruckverlustOhneHausanschlussZählerOderLeitung(this FluidTeilstreckenFolgeViewModel viewModel)
        {
            // Same pipeline as the summing method, but each component is kept next to its own
            // loss.
            var betriebsFall = viewModel.GetBetriebsFall();

            return viewModel.Teilstrecken.SelectMany(
                    teilstrecke => teilstrecke.Einbauteile.OfType<IApparateDruckverlust>(),
                    (teilstrecke, apparat) => new { teilstrecke, apparat })
                .Where(a => !a.apparat.IstHausanschlussZählerOderLeitung(a.teilstrecke)).Select(a =>
                    new
                    {
                        a.teilstrecke, a.apparat,
                        betriebsFallDaten = a.teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall)
                    }).Select(a => new
                {
                    a.apparat, a.betriebsFallDaten,
                    druckverlust = a.apparat.BerechneDruckverlust(
                        a.betriebsFallDaten.BetriebsFall,
                        a.betriebsFallDaten.GetTrinkwasserDaten().Volumenstrom.Value)
                }).Select(a => new KeyValuePair<IApparateDruckverlust, DruckVerlust>(a.apparat, a.druckverlust))
                .ToList();
        }

        /// <summary>
        /// Gibt den passenden Betriebsfall zum <see cref="Fluid.Teilstrecken.FluidTeilstreckenFolge"/> zurück.
        /// </summary>
        /// <param name="viewModel">Teilstreckenfolge</param>
        /// <returns>
        /// Betriebsfall
        /// </returns>
        public static BetriebsFall GetBetriebsFall(this FluidTeilstreckenFolgeViewModel viewModel)
        {
            // Outside circulation circuits, the operating case comes from the design case of the
            // last section, so an empty section list makes Last throw.
            if (viewModel is not ZirkulationsKreisViewModel zirkulationsKreisViewModel)
                return viewModel.Teilstrecken.Last().AuslegungsFall.BetriebsFall;

            // Circulation circuits use the circulation system's operating case whatever their
            // sections hold.
            return zirkulationsKreisViewModel.ZirkulationsAnlageBetriebsFall;
        }
    }
}
