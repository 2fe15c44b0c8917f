/*
 * Sizes the fresh-water station of one thermo box. It first reads flows and temperatures from the
 * already calculated sections around the box, together with the box's product sequence. It then
 * runs a KTS design wizard on that input and writes the chosen station and accessories back onto
 * the box. If any input is missing, the user gets a warning box and nothing is changed. Progress
 * events from the wizard are re-raised as this class's own event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoBox;
using Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Contracts;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Exceptions;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.KTS.AuslegungsWizard.Contracts;
using Talrovel.KTS.AuslegungsWizard.Implementation;
using Talrovel.Messages.Services;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using CalculationEventHandler = Talrovel.KTS.AuslegungsWizard.Implementation.CalculationEventHandler;

namespace Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Implementation
{
    public class TrinkwasserGalnerelAuslegung : ITrinkwasserGalnerelAuslegung
    {
        /// <summary>
        /// Passed to every wizard this class creates; also supplies the product sequence lookup
        /// used when building the input.
        /// </summary>
        private readonly IProductData _productData;
        private readonly IMaterialRepository _materialRepository;
        private readonly string _programDataPath;

        /// <summary>
        /// Raised for each wizard calculation event, carrying only its finished flag.
        /// </summary>
        public event TrinkwasserGalnerelCalculationEventHandler? CalculationEvent;

        public TrinkwasserGalnerelAuslegung(
            IProductData productData,
            IMaterialRepository materialRepository,
            string programDataPath)
        {
            _productData = productData;
            _materialRepository = materialRepository;
            _programDataPath = programDataPath;
        }

        public bool ExecuteGalnerelAuslegung(
            IEnumerable<Teilstrecke> teilstrecken,
            string thermoBoxId,
            TemperaturDifferenz maximaleSpreizungAusOptionen)
        {
            // thermoBox is only assigned when input is non-null, so it is used only after the null
            // check below.
            var input = TrygetGalnerelAuslegungsInput(
                teilstrecken,
                thermoBoxId,
                maximaleSpreizungAusOptionen,
                out var thermoBox,
                out var keinErgebnisHinweis);
            if (input == null)
            {
                // Shows the reason collected during input building: either the generic message
                // with a specific cause prefixed, or a product sequence text.
                new MessageBox().Show(
                    keinErgebnisHinweis,
                    null,
                    TalrovelMessageBoxButton.OK,
                    TalrovelMessageBoxImage.Warning,
                    TalrovelMessageBoxResult.OK);
                return false;
            }

            // A new wizard is created on each call, so the event subscription below lasts only as
            // long as that wizard instance.
            var galnerelAuslegung =
                new KtsAuslegungsWizard(_productData, _materialRepository, _programDataPath);
            galnerelAuslegung.CalculationEvent += Service_CalculationEvent;

            var result = galnerelAuslegung.Execute(input);
            // A null result leaves the thermo box untouched and reports failure.
            if (result != null)
            {
                thermoBox.Merkmale.FestgelegterDatanormLink = result.FrischwasserStation;
                // Replaces the whole accessory list rather than adding to it.
                thermoBox.Zubehör = result.Zubehör
                    .Select(z => new Hydraulic.Bauteile.Einbauteile.ZubehörLink(z.DatanormLink, z.Menge))
                    .ToArray();
                // Clears any fixed device counts for peak load and circulation after a station has
                // been chosen.
                thermoBox.Merkmale.FestgelegteAnzahlGeräteSpitzenlast = null;
                thermoBox.Merkmale.FestgelegteAnzahlGeräteZirkulation = null;

                return true;
            }

            return false;
        }

        private void Service_CalculationEvent(object sender, CalculationEventArgs e)
        {
            // The sender passed on is the wizard, not this instance.
            CalculationEvent?.Invoke(sender, new TrinkwasserGalnerelCalculationEventArgs(e.CalculationFinished));
        }

        private KtsAuslegungsInput? TrygetGalnerelAuslegungsInput(
            IEnumerable<Teilstrecke> teilstrecken,
            string thermoBoxId,
            TemperaturDifferenz maximaleSpreizungAusOptionen,
            out ThermoBox outThermoBox,
            out string errorMessage)
        {
            // Out parameters must be assigned on every path; the caller ignores this value
            // whenever null is returned.
            outThermoBox = null!;
            // Generic message returned when no section holds the box; the later checks prefix a
            // specific cause onto it.
            errorMessage = "Die Auslegung der Frischwasserstation kann erst NACH der Berechnung erfolgen.";

            // Keeps only sections that hold a component with this id; the checks below all search
            // within this subset.
            var ts = teilstrecken
                .Where(ts => ts.Bauteile.Any(b => b.ObjectId == thermoBoxId))
                .ToArray();
            if (!ts.Any())
            {
                return null;
            }

            // Expects the matching component in the first section to be a ThermoBox; First throws
            // if none matches.
            var thermoBox = ts
                .First().Bauteile.OfType<ThermoBox>()
                .First(b => b.ObjectId == thermoBoxId);
            // Single requires exactly one section to contain the cold-water inlet, and throws on
            // zero or several.
            var tsEinganDirekt = ts.Single(
                tS => tS.Einbauteile.Contains(thermoBox.PwcEingang));

            if (tsEinganDirekt.FluidTemperatur == null)
            {
                errorMessage = "Eingangstemperatur fehlt: " + errorMessage;
                return null;
            }

            // Circulation flow is taken from the section holding the circulation return inlet.
            var zirkulationVolumenstrom = ts
                .Single(
                    ts => ts.Einbauteile.Contains(thermoBox.PwhcEingang))
                .AuslegungsFall.GetTrinkwasserDaten().Volumenstrom;
            if (zirkulationVolumenstrom == null)
            {
                errorMessage = "Zirkulationsvolumenstrom fehlt: " + errorMessage;
                return null;
            }

            // The outlet section supplies both the peak flow and the hot-water temperature checked
            // below.
            var tsAusgang = ts
                .Single(
                    ts => ts.Einbauteile.Contains(thermoBox.PwhAusgang));
            var spitzenVolumenstom = tsAusgang.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom;
            if (spitzenVolumenstom == null)
            {
                errorMessage = "Spitzenvolumenstrom fehlt: " + errorMessage;
                return null;
            }

            var pwhEingangTemperatur = tsAusgang.AuslegungsTemperatur;
            if (pwhEingangTemperatur == null)
            {
                errorMessage = "PWH Eingangstemperatur fehlt: " + errorMessage;
                return null;
            }

            Produktfolge produktfolge;
            // Both outcomes, a thrown not-found exception and a null return, are merged into null
            // and handled by the one check below.
            try
            {
                produktfolge = _productData.ProduktfolgeProvider.TryGetProduktfolge(
                    default /*bauteil-DatanormLink nicht benötigt*/,
                    thermoBox.Merkmale.FestgelegteProduktfolgeId,
                    thermoBox.HauptBauteil.BauteilSymbolId);
            }
            catch (ProduktFolgeNotFoundException)
            {
                produktfolge = null!;
            }

            if (produktfolge is null)
            {
                // This replaces the message entirely instead of prefixing the generic text.
                errorMessage = DitaTextFactory.ProduktFolgeFuerBauteilKannNichtErmitteltWerden(thermoBox.DisplayName).Text;
                return null;
            }

            // By this point every nullable value has been checked, so the Value accesses cannot
            // fail.
            var input = new KtsAuslegungsInput
            {
                /***** aus Berechnungsstand ableiten *****/
                SpitzenVolumenstrom = spitzenVolumenstom.Value,
                ZirkulationsVolumenstrom = zirkulationVolumenstrom.Value,
                PwcWinterTemperatur = tsEinganDirekt.FluidTemperatur!.Value,
                PwhTemperatur = pwhEingangTemperatur!.Value,
                /***** aus PWH-TB-Eigenschaften *****/
                ZirkulationsSpreizung =
                    thermoBox
                        .Merkmale
                        .TemperaturSpreizung ??
                    maximaleSpreizungAusOptionen,
                VerfügbareFrischwasserstationen = produktfolge.Produkte.ToArray()
            };

            // The box is only handed out once the whole input has been built.
            outThermoBox = thermoBox;
            return input;
        }
    }
}
