/*
 * Picks a pressure-reducer product for every DruckMinderer fitted as the regulation unit of a
 * consumer on the given sections. Each reducer is paired with its section and its previous result
 * is cleared. If it has a product line, the available products are filtered by the nominal-width
 * flow tables, the section's design flow and the medium's maximum operating temperature, and the
 * product with the smallest permitted flow that still exceeds the design flow wins. A second pass
 * without the temperature limit runs when the first finds nothing. Failures become warnings and a
 * note in AngewandteAuslegungsRegeln instead of stopping the run.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Services;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Druckminderer
{
    public class DruckmindererDimensionierungsRegel
    {
        /// <summary>
        /// Maximum flow in m³/h per nominal width, used for every section type other than
        /// Trinkwasser and Zirkulation. A product whose Nennweite is not a key here gets no limit
        /// and is dropped. For DN25 the limit is 4.7 m³/h.
        /// </summary>
        private static readonly Dictionary<int, double> NennweiteMitMaximalemDurchflussnachDinTab10 = new Dictionary<int, double>
                                                                                                          {
                                                                                                                  {15, 1.8},
                                                                                                                  {20, 2.9},
                                                                                                                  {25, 4.7},
                                                                                                                  {32, 7.2},
                                                                                                                  {40, 8.3},
                                                                                                                  {50, 13},
                                                                                                                  {65, 23},
                                                                                                                  {80, 32},
                                                                                                                  {100, 45},
                                                                                                                  {125, 63},
                                                                                                                  {150, 90},
                                                                                                                  {200, 144},
                                                                                                                  {250, 270},
                                                                                                          };

        /// <summary>
        /// Maximum flow in m³/h per nominal width for Trinkwasser and Zirkulation sections. At most
        /// widths it allows more than the other table, for example 5.4 instead of 4.7 m³/h at DN25,
        /// while DN15 is 1.8 in both.
        /// </summary>
        private static readonly Dictionary<int, double> NennweiteMitMaximalemDurchflussnachDinTab11 = new Dictionary<int, double>
                                                                                                          {
                                                                                                          {15, 1.8},
                                                                                                          {20, 3.3},
                                                                                                          {25, 5.4},
                                                                                                          {32, 8.6},
                                                                                                          {40, 13.7},
                                                                                                          {50, 21.2},
                                                                                                          {65, 35},
                                                                                                          {80, 55},
                                                                                                          {100, 83},
                                                                                                          {125, 125},
                                                                                                          {150, 190},
                                                                                                          {200, 330},
                                                                                                                  {250, 500},
                                                                                                          };
        private readonly IProductData _productData;
        private readonly IMessageCollection _messageCollection;

        public DruckmindererDimensionierungsRegel(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        public void DimensioniereDruckminderer(IEnumerable<Teilstrecke> teilstrecken)
        {
            // Reuses the input when it is already an array, so a lazy sequence is enumerated only
            // once.
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();

            var druckmindererMitTeilstreckenInfos =
                    ErzeugeDruckmindererMitTeilstreckenInfo(teilstreckenArray)
                            .ToArray();

            foreach(var druckmindererMitTeilstreckenInfo in druckmindererMitTeilstreckenInfos)
            {
                var druckminderer = druckmindererMitTeilstreckenInfo.DruckMinderer;

                // Results of an earlier run are cleared first. A reducer without a product line,
                // or with a failed sizing, therefore keeps no stale inlet pressure or rule text.
                druckminderer.Verbraucher.BerechneterEingangsdruck = null;
                druckminderer.AngewandteAuslegungsRegeln = string.Empty;

                // Reducers for which the provider yields no product line keep only the cleared
                // values.
                Produktfolge produktfolge = druckminderer.TryGetProduktfolge(_productData.ProduktfolgeProvider);

                if(produktfolge != null)
                {
                    try
                    {
                        ErmittlePassendesProdukt(produktfolge, druckmindererMitTeilstreckenInfo, druckminderer);
                    }
                    catch(InvalidBauteilException ex)
                    {
                        // Only InvalidBauteilException is turned into warnings, and the rule text
                        // then records why the component was not sized. Other exceptions leave the
                        // method and skip the remaining reducers.
                        _messageCollection.Add(ex, MessageLevel.Warning);
                        druckminderer.AngewandteAuslegungsRegeln = DimensionierungsGrundlagen.Hydraulic.GetGrundBauteilNichtDimensioniert(druckminderer.DisplayName, ex.Message);

                        // A second, generic warning is raised for the same components as the
                        // original exception, so both the specific cause and the failure of the
                        // selected product line are reported.
                        var ditaTextException =
                            new InvalidBauteilException(ex.RohrnetzBauteile,
                                                        DitaTextFactory.DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich());
                        _messageCollection.Add(ditaTextException, MessageLevel.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Collects every DruckMinderer that serves as DruckRegulierungsEinheit of a
        /// DruckRegulierungsVerbraucher, together with the section it sits on. Other regulation
        /// units are skipped, and a section with several such consumers yields several entries.
        /// </summary>
        private IEnumerable<DruckmindererMitTeilstreckenInfo> ErzeugeDruckmindererMitTeilstreckenInfo(Teilstrecke[] teilstreckenArray)
        {
            var druckminderers = new List<DruckmindererMitTeilstreckenInfo>();

            foreach (var teilstrecke in teilstreckenArray) 
            { 
                foreach(var regulierungsVerbraucher in teilstrecke.Einbauteile.OfType<DruckRegulierungsVerbraucher>())
                {
                    var druckMinderer = regulierungsVerbraucher.DruckRegulierungsEinheit as DruckMinderer;
                    if (druckMinderer != null)
                    {
                        druckminderers.Add(new DruckmindererMitTeilstreckenInfo(druckMinderer, teilstrecke));
                    }
                }
            }

            return druckminderers;
        }

        /// <summary>
        /// Loads the candidate products of the product line for this fitting and tries them against
        /// the section's design flow, type, medium and design temperature. If nothing fits, it
        /// tries again ignoring the temperature. Only when both passes fail is an
        /// InvalidBauteilException raised for the fitting.
        /// </summary>
        private void ErmittlePassendesProdukt(Produktfolge produktfolge,
                                                            DruckmindererMitTeilstreckenInfo
                                                                    druckmindererMitTeilstreckenInfo,
                                                            DruckMinderer druckMindererEinbauteil)
        {
            Teilstrecke teilstrecke = druckmindererMitTeilstreckenInfo.Teilstrecke;

            IDruckminderer[] verfügbareDruckMindererProdukte = druckMindererEinbauteil
                    .GetProdukte<IDruckminderer>(_productData.TechnischeDatenRepository, produktfolge).ToArray();

            var trinkwasserTeilstrecke = teilstrecke.AuslegungsFall.GetTrinkwasserDaten();

            var passendesProdukt = TryErmittlePassendesProdukt(
                verfügbareDruckMindererProdukte,
                produktfolge.IsFestgelegt, 
                trinkwasserTeilstrecke.Volumenstrom.Value, 
                teilstrecke.Merkmale.TeilstreckenTyp.Value, 
                teilstrecke.Medium, 
                teilstrecke.AuslegungsTemperatur.Value);
            
            // The fallback passes null as the temperature. This drops the temperature comparison
            // but still requires the product to report a maximum operating temperature for the
            // medium.
            if (passendesProdukt == null)
            {
                passendesProdukt = TryErmittlePassendesProdukt(
                    verfügbareDruckMindererProdukte,
                    produktfolge.IsFestgelegt, 
                    trinkwasserTeilstrecke.Volumenstrom.Value, 
                    teilstrecke.Merkmale.TeilstreckenTyp.Value, 
                    teilstrecke.Medium, 
                    null);
            }

            if (passendesProdukt == null)
            {
                throw new InvalidBauteilException(
                    druckMindererEinbauteil,
                    DitaTextFactory.DruckmindererKonnteNichtDimensioniertWerden());
            }

            // SetProdukt is reached only on success; on failure this method does not touch the
            // fitting's product.
            druckmindererMitTeilstreckenInfo.DruckMinderer.SetProdukt(passendesProdukt);
            var druckminderer = druckmindererMitTeilstreckenInfo.DruckMinderer;

            // Appends to the rule text, which the caller reset to empty, so after a run it holds
            // just this rule.
            druckminderer.AngewandteAuslegungsRegeln = druckminderer.AngewandteAuslegungsRegeln + DimensionierungsGrundlagen.Trinkwasser.DruckMinderer;
        }

        /// <summary>
        /// Builds a candidate list of products whose Nennweite appears in the table for the section
        /// type. It keeps those whose limit is strictly greater than the peak flow and whose
        /// maximum operating temperature for the medium is known. When a temperature is given, that
        /// maximum must also be at least the temperature. Returns the candidate with the lowest
        /// limit, or null when none remain.
        /// </summary>
        public IDruckminderer TryErmittlePassendesProdukt(IEnumerable<IDruckminderer> verfügbareDruckMindererProdukte,
                                                bool isProduktFestgelegt,
                                                Volumenstrom spitzenVolumenstrom, 
                                                TeilstreckenTyp teilstreckenTyp,
                                                Medium medium,
                                                Temperatur? mediumsTemperatur)
        {
            var availableDruckMinderer = new List<NennweiteMitMaximalemDurchfluss>();
            
            foreach (var produkt in verfügbareDruckMindererProdukte)
            {
                var nennweite = produkt.Nennweite;
                // Zero marks a product with no table entry; such products fail the check below and
                // never become candidates.
                var maxVolumenStrom = Volumenstrom.Zero;
                if (teilstreckenTyp.IsTrinkwasser())
                {
                    double maxVolumenStromFortrinkWasser;
                    if (NennweiteMitMaximalemDurchflussnachDinTab11.TryGetValue(nennweite,
                                                                                 out maxVolumenStromFortrinkWasser))
                    {
                        maxVolumenStrom = Volumenstrom.FromM3ProH(maxVolumenStromFortrinkWasser);
                    }
                }
                else
                {
                    double maxVolumenStromFortHeizwasser;
                    if (NennweiteMitMaximalemDurchflussnachDinTab10.TryGetValue(nennweite,
                                                                                 out maxVolumenStromFortHeizwasser))
                    {
                        maxVolumenStrom = Volumenstrom.FromM3ProH(maxVolumenStromFortHeizwasser);
                    }
                }
                
                if (maxVolumenStrom > Volumenstrom.Zero)
                {
                    availableDruckMinderer.Add(new NennweiteMitMaximalemDurchfluss(nennweite, maxVolumenStrom, produkt));
                }
            }

            // Worked example on a Trinkwasser section with 5.4 m³/h: DN25 has limit 5.4 and fails
            // the strict comparison, while DN32 with 8.6 passes. So among products with a suitable
            // temperature, the DN32 one is returned ahead of DN40 with 13.7.
            var dnWithFlow = availableDruckMinderer.Select(d => new {d, temp = d.Druckminderer.TryGetMaximaleBetriebsTemperatur(medium)})
                                                .Where(a => spitzenVolumenstrom < a.d.MaximalerDurchfluss && a.temp != null && (mediumsTemperatur == null || mediumsTemperatur.Value <= a.temp)).OrderBy(a => a.d.MaximalerDurchfluss.InM3ProH)
                                                .Select(a => a.d).ToArray();

            // No product meets all conditions; the caller decides whether to retry without
            // temperature or to fail.
            if (!dnWithFlow.Any())
            {
                return null;
            }

            // Limits can be equal when several products share a Nennweite. OrderBy keeps input
            // order in that case, so the first such product in the input sequence wins.
            return dnWithFlow.First().Druckminderer;
        }

    }

    /// <summary>
    /// Pairs a product with its Nennweite and the table limit found for it during selection.
    /// </summary>
    public class NennweiteMitMaximalemDurchfluss
    {
        public NennweiteMitMaximalemDurchfluss(int nennweite, Volumenstrom maximalerDurchfluss, IDruckminderer druckminderer)
        {
            Nennweite = nennweite;
            MaximalerDurchfluss = maximalerDurchfluss;
            Druckminderer = druckminderer;
        }

        public int Nennweite { get; set; }

        public Volumenstrom MaximalerDurchfluss { get; set; }

        public IDruckminderer Druckminderer { get; set; }

        /// <summary>
        /// The limit is shown in litres per second, converted from the m³/h table value. DN25 on a
        /// Trinkwasser section shows 1.50 l/s from 5.4 m³/h.
        /// </summary>
        public override string ToString()
        {
            return string.Format("DN{0}; Max: {1:F2}l/s; {2}", Nennweite, MaximalerDurchfluss.InLtrProSek, Druckminderer.Beschreibung);
        }
    }

    /// <summary>
    /// Keeps a reducer together with the section it was found on, so sizing can read that section's
    /// flow, type, medium and temperature.
    /// </summary>
    public class DruckmindererMitTeilstreckenInfo
    {
        public DruckmindererMitTeilstreckenInfo(DruckMinderer druckMinderer, Teilstrecke teilstrecke)
        {
            DruckMinderer = druckMinderer;
            Teilstrecke = teilstrecke;
        }

        public DruckMinderer DruckMinderer { get; set; }

        public Teilstrecke Teilstrecke { get; set; }
    }
}
