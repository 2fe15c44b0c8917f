/*
 * Sizes safety separation stations by grouping the supply flow paths under the station that owns
 * their start component, then reading the station's single product and its pump from product data.
 * Flow above the product's limit for one or two inlets only adds a warning, and sizing continues.
 * The pump level is the lowest one whose value at the station flow exceeds the pressure the worst
 * flow path needs, clamped to the station's output range, unless a fixed system pressure names the
 * level. Any InvalidBauteilException ends sizing for that station and is reported as an info and
 * an error message.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.FK5
{
    /// <summary>
    /// Auslegungsregel der Sicherheitstrennstation.
    /// </summary>
    internal class SicherheitstrennstationKategorie5AuslegungsRegel
    {
        /// <summary>
        /// Supplies the product sequence provider and the technical data repository from which the
        /// station's product and pump are resolved.
        /// </summary>
        private readonly IProductData _productData;
        /// <summary>
        /// Receives the info, warning and error messages; nothing here is thrown to the caller for
        /// InvalidBauteilException.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="SicherheitstrennstationKategorie5AuslegungsRegel"/> class.
        /// </summary>
        /// <param name="productData">Die Daten des Produktes.</param>
        /// <param name="messageCollection">Die Sammlung der Meldungen.</param>
        public SicherheitstrennstationKategorie5AuslegungsRegel(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Führt die Berechenung der Sicherheitstrennstation durch.
        /// </summary>
        /// <param name="fließwege">Die Fließwege der Sicherheitstrennstation.</param>
        /// <param name="trinkwasserDimensionierungsOptionen">Die Optionen zur Trinkwasser-Auslegung.</param>
        public void Calculate(IEnumerable<IPwcPwhEntnahmeFließweg> fließwege, TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen)
        {
            // Paths are grouped by start component, so all paths leaving one station are sized
            // together and the station is sized once.
            foreach (var fließglied in fließwege.GroupBy(fl => fl.GetStartBauteil()))
            {
                // Start components whose parent is not an FK5 component yield null and are
                // skipped.
                var station = fließglied.Key.ParentBauteil as IFK5Bauteil;

                if (station is null)
                    continue;

                Calculate(station, fließglied.ToArray(), trinkwasserDimensionierungsOptionen);
            }
        }

        /// <summary>
        /// Führt die Berechenung der Sicherheitstrennstation durch.
        /// </summary>
        /// <param name="station">Die Sicherheitstrennstation.</param>
        /// <param name="fließwege">Die Fließwege der Sicherheitstrennstation.</param>
        /// <param name="trinkwasserDimensionierungsOptionen">Die Optionen zur Trinkwasser-Auslegung.</param>
        private void Calculate(IFK5Bauteil station, IPwcPwhEntnahmeFließweg[] fließwege, TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen)
        {
            try
            {
                var produktfolge = station.TryGetProduktfolge(_productData.ProduktfolgeProvider);

                // Exactly one product link is expected; an empty sequence is turned into an
                // InvalidBauteilException so it lands in the catch below.
                var produktLink = produktfolge.Produkte.SingleOrDefault();
                if (produktLink == null)
                    throw new InvalidBauteilException(station, DitaTextFactory.ProduktFolgeVonBauteilEnthältKeineProdukte(station.DisplayName)){CanDeleteBauteil = false};

                var produkt = station.GetProdukt<ISicherheitsTrennstation>(this._productData.TechnischeDatenRepository, produktLink);

                // Runs before sizing so the warning is recorded even though sizing then continues
                // with the same product.
                ValidiereMaximalenFörderstrom(produkt, station);

                SetzeProduktUndBerechneAusgangsDruck(station, produkt, fließwege, trinkwasserDimensionierungsOptionen);
            }
            catch (InvalidBauteilException invalidBauteilException)
            {
                this._messageCollection.Add(invalidBauteilException, MessageLevel.Information);
                // This assignment replaces the applied rules, including any rule appended before
                // the failure.
                station.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilNichtDimensioniert(station.DisplayName, invalidBauteilException.Message);
                var text = DitaTextFactory.BauteilDimensionierungNichtMoeglich(station.DisplayName, invalidBauteilException.Message);
                this._messageCollection.Add(new InvalidBauteilException(station, text) {CanDeleteBauteil = false}, MessageLevel.Error);
            }
        }

        /// <summary>
        /// Prüft ob der Förderstrom innerhalb des maximalen Bereichs der Station liegt.
        /// </summary>
        /// <param name="produkt">Das ausgelegte Produkt der Station.</param>
        /// <param name="station">Die Station.</param>
        private void ValidiereMaximalenFörderstrom(ISicherheitsTrennstation produkt, IFK5Bauteil station)
        {
            var stationsförderstrom = station.Förderstrom.Value;
            // Stations with two inlets are checked against the product's two-inlet limit, all
            // others against the one-inlet limit.
            var maximalförderstrom = station.Hat2Zuläufe ? produkt.MaximalerFörderstromZweiZuläufe : produkt.MaximalerFörderstromEinZulauf;

            if (stationsförderstrom > maximalförderstrom)
            {
                this._messageCollection.Add(new InvalidBauteilException(station, DitaTextFactory.TW_TrennstationFoerderstromZuGross(stationsförderstrom.InLtrProSek.ToString("F2"), maximalförderstrom.InLtrProSek.ToString("F2"))) {CanDeleteBauteil = false}, MessageLevel.Warning);
            }
        }

        /// <summary>
        /// Setzt das Produkt auf die Station und berechnet den notwendigen Ausgangsdruck an der Station.
        /// </summary>
        /// <param name="station">Die Station die ausgelegt werden soll.</param>
        /// <param name="produkt">Das für die Station auszulegende Produkt.</param>
        /// <param name="fließwege">Die Fließwege der Sicherheitstrennstation.</param>
        /// <param name="trinkwasserDimensionierungsOptionen">Die Optionen zur Trinkwasser-Auslegung.</param>
        private void SetzeProduktUndBerechneAusgangsDruck(IFK5Bauteil station, ISicherheitsTrennstation produkt, IPwcPwhEntnahmeFließweg[] fließwege, TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen)
        {
            var pumpe = station.GetProdukt<IPhysicalPump>(this._productData.TechnischeDatenRepository, produkt.DatanormLink);
            station.SetProduktInklusivePumpe(produkt, pumpe);

            station.AngewandteAuslegungsRegeln += DimensionierungsGrundlagen.Trinkwasser.Sicherheitstrennstation;

            // Levels are sorted ascending by maximum head, so the loop below picks the weakest
            // level that is sufficient.
            var pumpenLevels = pumpe.Levels.OrderBy(l => l.GetMaxFörderHöhe()).ToArray();

            if (!string.IsNullOrEmpty(station.Merkmale.FestgelegterAnlagenDruck))
            {
                // A fixed system pressure narrows the choice to the level with that ID; Single
                // throws unless exactly one level matches.
                pumpenLevels = new[] { pumpe.Levels.Single(l => l.ID == station.Merkmale.FestgelegterAnlagenDruck) };
            }

            var förderStrom = station.Förderstrom.Value;

            IPumpLevel? pumpenLevel = null;

            foreach (var level in pumpenLevels)
            {
                var fließwegLänge = fließwege.Max(fl => fl.Länge);
                // The R value comes from the longest path, so all paths are costed with the same
                // per-metre loss.
                var rWert = GetRWertAusTabelle(trinkwasserDimensionierungsOptionen, fließwegLänge);

                // Each path needs its fitting losses plus R times its length, for example 5 hPa/m
                // over 40 m adds 200 hPa; the largest total is required.
                var nötigerFörderDruck = fließwege.Max(fl => fl.GetDruckverlustOhneRohreUndZetaWerte() + Druck.FromHPa(rWert.InHPaProM * fl.Länge.InMeter));
                station.FörderDruckNachDea = nötigerFörderDruck;

                var pumpLevel = nötigerFörderDruck;
                // The required pressure is clamped into the station's minimum and maximum output
                // pressure before levels are compared.
                if (pumpLevel < station.GetMinAusgangsDruck())
                {
                    pumpLevel = station.GetMinAusgangsDruck();
                }
                else if (pumpLevel > station.GetMaxAusgangsDruck())
                {
                    pumpLevel = station.GetMaxAusgangsDruck();
                }

                var pumpenDruckVerlust = level.GetDruckVerlust(förderStrom);
                // A level is skipped while the required pressure is at least the level's value at
                // the station flow; for 2500 hPa required and levels giving 2000 and 3000 hPa, the
                // second level is chosen. With a fixed system pressure the single level is always
                // taken.
                if (pumpLevel >= Druck.Zero + pumpenDruckVerlust && string.IsNullOrEmpty(station.Merkmale.FestgelegterAnlagenDruck))
                    continue;

                pumpenLevel = level;
                break;
            }

            // If no level exceeds the requirement, the pump's highest level is used.
            if (pumpenLevel == null)
            {
                pumpenLevel = pumpe.MaxLevel;
            }
            var pumpenAusgangsDruckVerlust = pumpenLevel!.GetDruckVerlust(förderStrom);
            station.AnlagenDruckBerechnet = pumpenLevel.ID;
            // The pump is set to the station flow and to the chosen level's value at that flow.
            station.Pumpe!.StellePumpeEin(förderStrom, pumpenAusgangsDruckVerlust, pumpenLevel);

            // The start component's minimum supply pressure becomes that same level value, so
            // downstream sizing can use it.
            station.StartBauteil.Merkmale.MindestVersorgungsdruck = Druck.Zero + pumpenAusgangsDruckVerlust;
        }

        private RWert GetRWertAusTabelle(TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen,
            Länge fließwegLänge)
        {
            // Picks the entry with the largest minimum length not above the path length; with
            // entries at 0 m and 50 m, a 70 m path uses the 50 m entry. First throws if every
            // minimum length is above the path length.
            return trinkwasserDimensionierungsOptionen.EntnahmeFließwegLängenMitRWert
                .OrderByDescending(kvp => kvp.MinimaleLänge)
                .First(kvp => fließwegLänge >= kvp.MinimaleLänge)
                .RWert;
        }
    }
}
