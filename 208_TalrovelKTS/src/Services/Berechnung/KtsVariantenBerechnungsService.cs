/*
 * Builds every candidate KTS assembly from the catalog's thermo boxes and thermo tanks, computes
 * each one through IKtsBerechnungsService and returns the results ordered by cost.
 * PrüfeAlleVarianten enumerates the variants with ErmittleAlleVarianten, creates one Summenlinie
 * that all of them share, and passes both to BerechneKtsBaugruppen. BerechneKtsBaugruppen turns
 * calculation exceptions into failed results and prices every result against the cheapest
 * successful one. When the options mark the first run after a demand profile change, the heat
 * generator power is replaced by the rounded-up recharge power of the best successful result, and
 * all variants are computed again.
 */
using Talrovel.KTS.Contracts.Result;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Exports;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using IThermoBox = Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IFrischwasserStation;
using IThermoTank = Talrovel.Material.TechnicalData.TrinkwasserErwärmer.IThermoTank;

namespace Talrovel.KTS.Services.Berechnung
{
    public class KtsVariantenBerechnungsService
    {
        private readonly IKtsBerechnungsService _ktsBerechnungsService;
        private readonly IExceptionalProgressIndicator _progressIndicator;
        private readonly IMaterialRepository _materialRepository;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IProductData _productData;

        public KtsVariantenBerechnungsService(IKtsBerechnungsService ktsBerechnungsService, IExceptionalProgressIndicator progressIndicator, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, IProductData productData)
        {
            _ktsBerechnungsService = ktsBerechnungsService;
            _progressIndicator = progressIndicator;
            _materialRepository = materialRepository;
            _manufacturerRepository = manufacturerRepository;
            _productData = productData;
        }

        /// <summary>
        /// Prüft alle möglichen Varianten der KTS-Baugruppe (ThermoBox + ThermoTank+ ggf.Kühlung)
        /// </summary>
        public BerechnungsErgebnis[] PrüfeAlleVarianten(BerechnungsOptionen optionen)
        {
            //Berechne, welche  möglichen Varianten es gibt.
            _progressIndicator.StartWork("Berechne Varianten", 0);
            // Materialized so the count can feed the progress indicator and the same list can be
            // reused if a second run follows.
            var varianten = ErmittleAlleVarianten(optionen).ToList();
            _progressIndicator.StartWork(optionen.ErstesDurchrechnenNachBedarfsprofilÄnderung ? "Berechne Varianten/Optimierung der Wärmeerzeugerleistung" : "Berechne Varianten", varianten.Count);

            //Für eine Variante (alle ThermoBoxen haben dieselbe Leistung) brauche ich nur eine Summenlinie
            var summenlinie = _ktsBerechnungsService.CreateSummenLinie(optionen);

            // Berechne die Kosten für alle Varianten
            var erg = BerechneKtsBaugruppen(optionen, varianten, summenlinie);

            // Because erg is sorted by Kosten, this is the lowest-cost result without an
            // exception; it is null when every variant failed or none exist, and then no
            // optimization happens.
            var ersteErfolgreicheBerechnung = erg.FirstOrDefault(ergebnis => ergebnis.Exception == null);

            // verbessere die Durchrechnung
            if (optionen.ErstesDurchrechnenNachBedarfsprofilÄnderung && ersteErfolgreicheBerechnung != null)
            {
                // The flag is cleared on the caller's options object, so later calls with the same
                // options skip this optimization.
                optionen.ErstesDurchrechnenNachBedarfsprofilÄnderung = false;

                //Ermittle die tatsächlich benötigte Nachlade Leistung inkl. Rundungen abhängig vom Wärmequellenvorlauf
                var nachladeLeistung = _ktsBerechnungsService.GetRequiredNachladeLeistung(ersteErfolgreicheBerechnung.KtsBaugruppe, summenlinie, optionen.MaximaleWärmequellenVorlaufTemperatur.Value, ersteErfolgreicheBerechnung);
                // If no recharge power comes back, the results of the first run are returned
                // unchanged.
                if (nachladeLeistung != null)
                {
                    //Aufrunden auf volle kW
                    optionen.LeistungWärmeErzeuger = Leistung.FromKW(Math.Ceiling(nachladeLeistung.Value.InKW));

                    // The progress counter was used up by the first run, so it is restarted with
                    // the same total before all variants are computed again.
                    _progressIndicator.StartWork("Berechne Varianten", varianten.Count);
                    erg = BerechneKtsBaugruppen(optionen, varianten, summenlinie);
                }
            }

            return erg;
        }

        /// <summary>
        /// Berechne KTS Baugruppen
        /// </summary>
        private BerechnungsErgebnis[] BerechneKtsBaugruppen(BerechnungsOptionen optionen, List<KtsBaugruppe> varianten, Summenlinie summenlinie)
        {
            var ergebnisse = new List<BerechnungsErgebnis>();
            // Results may be added in any order; order is only restored by the final sort on
            // Kosten.
            foreach (var ktsBaugruppe in varianten.AsParallel())
            {
                // Each variant moves the progress by one, matching the total set from
                // varianten.Count.
                _progressIndicator.ProgressValue++;

                BerechnungsErgebnis berechnungsErgebnis;
                try
                {
                    berechnungsErgebnis = _ktsBerechnungsService.BerechneKtsBaugruppe(ktsBaugruppe, summenlinie, optionen);
                }
                catch (KtsBerechnungsException exception)
                {
                    // Only KtsBerechnungsException is turned into a failed result that keeps its
                    // assembly; any other exception ends the whole calculation.
                    berechnungsErgebnis = new BerechnungsErgebnis
                    {
                        KtsBaugruppe = ktsBaugruppe,
                        Exception = exception
                    };
                }
                ergebnisse.Add(berechnungsErgebnis);
            }
            var erfolgreicheErgebnisse = ergebnisse.Where(ergebnis => ergebnis.Exception == null).ToArray();
            if (erfolgreicheErgebnisse.Any())
            {
                // Example: successful prices 1000 and 1200 give minPreis 1000, which is passed to
                // BerechneKosten of every result, failed ones included; if none succeed,
                // BerechneKosten is never called.
                var minPreis = erfolgreicheErgebnisse.Min(ergebnis => ergebnis.Preis);
                foreach (var ergebnis in ergebnisse)
                {
                    ergebnis.BerechneKosten(optionen.Solltaktung.Value, minPreis);
                }
            }

            //nach Kosten sortieren    
            return ergebnisse.OrderBy(erg => erg.Kosten).ToArray();
        }

        internal virtual IEnumerable<IThermoBox> GetAlleThermoboxen()
        {
            // Single requires the group to hold exactly one product line and throws otherwise;
            // technical data is then fetched by each product's DatanormLink.
            var pfg = this._productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe("KTS-THERMOBOX");
            var pf = pfg.Produktfolgen.Single();

            var datanormLinks = pf.Produkte.Select(p => p.DatanormLink);
            var thermoboxen = this._productData.TechnischeDatenRepository.GetProdukte<IThermoBox>(datanormLinks);
            return thermoboxen;
        }

        internal virtual IEnumerable<IThermoTank> GetAlleThermoTanks()
        {
            // Same lookup as for the thermo boxes, under a different product line group key.
            var pfg = this._productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe("KTS-THERMOTANK");
            var pf = pfg.Produktfolgen.Single();

            var datanormLinks = pf.Produkte.Select(p => p.DatanormLink);
            var thermotanks = this._productData.TechnischeDatenRepository.GetProdukte<IThermoTank>(datanormLinks);
            return thermotanks;
        }

        /// <summary>
        /// Berechne welche ThermoBoxen passen zur maximalen Leistung und zur Toleranz
        /// </summary>
        /// <param name="optionen"></param>
        public IEnumerable<KtsBaugruppe> ErmittleAlleVarianten(BerechnungsOptionen optionen)
        {
            // Keeps only tanks whose pressure stage equals the configured maximum heating-side
            // operating pressure exactly.
            var thermotanks = this.GetAlleThermoTanks().Where(ts => ts.DruckStufe == (int?)optionen.ThermoTankOptionen.MaximalHeizungsseitigerBetriebsdruckInBar).ToList();
            var alleThermoboxen = GetAlleThermoboxen();

            // A fixed article number bypasses the count and design filters; Single throws if no
            // box, or more than one, has that article id.
            var thermoboxen = String.IsNullOrEmpty(optionen.ThermoBoxOptionen.FestgelegteArtikelNummer)
                ? alleThermoboxen.Where(tb => tb.AnzahlGeräte <= optionen.ThermoBoxOptionen.SelectedMaximalAnzahlThermoboxen
                                              && tb.AnzahlGeräte >= optionen.ThermoBoxOptionen.SelectedMindestAnzahlThermoboxen
                                              && (ThermoBoxAusführung)tb.WärmetauscherAusführung == optionen.ThermoBoxOptionen.SelectedThermoBoxAusführung).ToList()
                    : new[] {alleThermoboxen.Single(tb => tb.DatanormLink.ArtikelId == optionen.ThermoBoxOptionen.FestgelegteArtikelNummer)}.ToList();

            // Range takes a start and a count: a fixed count of 3 gives Range(3, 1), only 3 tanks;
            // with no fixed count and a selection of 4 it gives Range(1, 4), cascades of 1 to 4
            // tanks.
            var minimaleAnzahlThermoTanks = optionen.ThermoTankOptionen.FestgelegteAnzahl ?? 1;
            var maximaleAnzahlThermoTanks = optionen.ThermoTankOptionen.FestgelegteAnzahl.HasValue
                ? 1
                : optionen.ThermoTankOptionen.SelectedAnzahlThermotanks;
            // Cross product of boxes, tanks and cascade sizes, for example 2 × 3 × 4 = 24
            // combinations, reduced to one tank type when a tank article number is fixed.
            var produkte = from ktsThermoBox in thermoboxen
                           from ktsThermoTank in thermotanks
                           from anzahlThermoTanksInKaskade in Enumerable.Range(minimaleAnzahlThermoTanks, maximaleAnzahlThermoTanks)
                           where String.IsNullOrEmpty(optionen.ThermoTankOptionen.FestgelegteArtikelNummer) ||
                                 ktsThermoTank.DatanormLink.ArtikelId == optionen.ThermoTankOptionen.FestgelegteArtikelNummer
                           select new
                           {
                               ktsThermoBox,
                               ktsThermoTank,
                               anzahlThermoTanksInKaskade
                           };

            // Lazy: new ThermoTank, ThermoBox and WärmeErzeuger objects are built each time the
            // sequence is enumerated, using the heat generator power in the options at that
            // moment.
            return from p in produkte
                   select new KtsBaugruppe(new WärmeErzeuger { Leistung = optionen.LeistungWärmeErzeuger.Value },
                                             ThermoTank.CreateThermoTank(p.ktsThermoTank, _materialRepository, p.anzahlThermoTanksInKaskade),
                                               ThermoBox.CreateThermoBox(p.ktsThermoBox, _productData, _materialRepository, _manufacturerRepository));
        }
    }
}
