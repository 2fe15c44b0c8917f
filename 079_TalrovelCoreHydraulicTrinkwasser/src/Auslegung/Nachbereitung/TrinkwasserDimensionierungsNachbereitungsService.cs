/*
 * Completes a drinking water sizing result after the pipes have been sized. It runs a fixed chain
 * of rules over the result and then the general post-processing of the base class. The result is
 * cast to its drinking water form so that pressure stages, ring mains and flow paths can be
 * reached, and circulation is finished per pressure stage first. The IPwcPwhEntnahmeFließweg paths
 * are then collected once and shared by the minimum pressure, volume, pressure regulation and
 * comfort class rules. The stagnation options drive the flushing, temperature control, discharge
 * time and comfort class steps, and pipe lengths are set last before the base call.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Common.Physics;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Common.UiServices.Messages;
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Komfortklassen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung
{
    internal class TrinkwasserDimensionierungsNachbereitungsService : DimensionierungsNachbereitungsService<TrinkwasserOptionen>
    {
        private readonly IMindestVersorgungsdruckErmittlungsRegel _mindestVersorgungsdruckErmittlungsRegel;
        private readonly SetzeDruckRegulierungsPropertiesRegel _setzeDruckRegulierungsPropertiesRegel;
        private readonly IZirkulationsAuslegungNachbereitungsService _zirkulationsAuslegungNachbereitungsService;
        private readonly BerechneNichtZirkulierendesVolumenRegel _berechneNichtZirkulierendesVolumenRegel;
        private readonly GespülteTeilstreckenErmittlungsRegel _gespülteTeilstreckenErmittlungsRegel;
        private readonly TemperaturGeführteTeilstreckenErmittlungsRegel _temperaturGeführteTeilstreckenErmittlungsRegel;
        private readonly AusstoßzeitErmittlungsRegel _ausstoßzeitErmittlungsRegel;
        private readonly KomfortklassenErmittlungsRegel _komfortklassenErmittlungsRegel;
        private readonly BrandSchutzManschettenDimensionierungsRegel _brandSchutzManschettenDimensionierungsRegel;
        private readonly KaltwasserKühlerLeistungsErmittler _kaltwasserKühlerLeistungsErmittler;
        private readonly RingleitungsNachbereitungsService _ringleitungsNachbereitungsService;
        private readonly TeilstreckenRohrLängenBerechnungsService _teilstreckenRohrLängenBerechnungsService;
        private readonly IMessageCollection _messageCollection;

        public TrinkwasserDimensionierungsNachbereitungsService(
            IMindestVersorgungsdruckErmittlungsRegel mindestVersorgungsdruckErmittlungsRegel,
            SetzeDruckRegulierungsPropertiesRegel setzeDruckRegulierungsPropertiesRegel,
            IZirkulationsAuslegungNachbereitungsService zirkulationsAuslegungNachbereitungsService,
            BerechneNichtZirkulierendesVolumenRegel berechneNichtZirkulierendesVolumenRegel,
            GespülteTeilstreckenErmittlungsRegel gespülteTeilstreckenErmittlungsRegel,
            TemperaturGeführteTeilstreckenErmittlungsRegel temperaturGeführteTeilstreckenErmittlungsRegel,
            AusstoßzeitErmittlungsRegel ausstoßzeitErmittlungsRegel,
            KomfortklassenErmittlungsRegel komfortklassenErmittlungsRegel,
            BrandSchutzManschettenDimensionierungsRegel brandSchutzManschettenDimensionierungsRegel,
            KaltwasserKühlerLeistungsErmittler kaltwasserKühlerLeistungsErmittler,
            RingleitungsNachbereitungsService ringleitungsNachbereitungsService,
            TeilstreckenRohrLängenBerechnungsService teilstreckenRohrLängenBerechnungsService,
            IMessageCollection messageCollection)
        {
            _mindestVersorgungsdruckErmittlungsRegel = mindestVersorgungsdruckErmittlungsRegel;
            _setzeDruckRegulierungsPropertiesRegel = setzeDruckRegulierungsPropertiesRegel;
            _zirkulationsAuslegungNachbereitungsService = zirkulationsAuslegungNachbereitungsService;
            _berechneNichtZirkulierendesVolumenRegel = berechneNichtZirkulierendesVolumenRegel;
            _gespülteTeilstreckenErmittlungsRegel = gespülteTeilstreckenErmittlungsRegel;
            _temperaturGeführteTeilstreckenErmittlungsRegel = temperaturGeführteTeilstreckenErmittlungsRegel;
            _ausstoßzeitErmittlungsRegel = ausstoßzeitErmittlungsRegel;
            _komfortklassenErmittlungsRegel = komfortklassenErmittlungsRegel;
            _brandSchutzManschettenDimensionierungsRegel = brandSchutzManschettenDimensionierungsRegel;
            _kaltwasserKühlerLeistungsErmittler = kaltwasserKühlerLeistungsErmittler;
            _ringleitungsNachbereitungsService = ringleitungsNachbereitungsService;
            _teilstreckenRohrLängenBerechnungsService = teilstreckenRohrLängenBerechnungsService;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Every step changes the result objects in place and nothing is returned; rohrOptions only
        /// supplies the pipe sequence determiner here before it is handed on to the base class.
        /// </summary>
        public override void Execute(IAuslegungsErgebnis auslegungsErgebnis, TrinkwasserOptionen berechnungsOptions, RohrOptions rohrOptions)
        {
            // Works on auslegungsErgebnis.Teilstrecken, while the pipe length step at the end is
            // given AlleTeilstrecken, so the two steps receive different segment collections.
            _brandSchutzManschettenDimensionierungsRegel.ErmittleBrandSchutzManschetten(auslegungsErgebnis.Teilstrecken);

            var rohrfolgeErmittler = rohrOptions.RohrfolgeErmittler;

            // If the result is not a TrinkwasserAuslegungsErgebnis, the as cast yields null
            // despite the ! operator and the next line throws a NullReferenceException; the same
            // object is used below both as this type and as the plain interface.
            TrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis = (auslegungsErgebnis as TrinkwasserAuslegungsErgebnis)!;

            // Runs before any rule reads the flow paths, so every later step sees the flow paths
            // after this update.
            trinkwasserAuslegungsErgebnis.UpdateFließwegeZumSelbenVerbraucher();

            // Circulation is finished separately for each pressure stage, each time with the same
            // pipe sequence determiner, segment type options and sizing options.
            foreach (var druckstufe in trinkwasserAuslegungsErgebnis.Druckstufen)
            {
                _zirkulationsAuslegungNachbereitungsService.BerechneZirkulationsAuslegungNachgeschalteterTeil(
                    rohrfolgeErmittler,
                    druckstufe,
                    berechnungsOptions.TeilstreckenTypSpezifischeOptionen,
                    berechnungsOptions.TrinkwasserDimensionierungsOptionen);
            }

            // OfType keeps only extraction flow paths of this interface and drops all others;
            // ToArray fixes the set once, so the four rules that take it see the same paths and
            // the query is not run again.
            var alleEntnahmeFließwege = auslegungsErgebnis.Fließwege.OfType<IPwcPwhEntnahmeFließweg>().ToArray();

            // Corrects the computed minimum supply pressure of all start components from these
            // flow paths and the minimum pressure options, before the pressure regulation values
            // are set.
            _mindestVersorgungsdruckErmittlungsRegel.KorrigiereBerechnetenMindestVersorgungsdruckAllerStartBauteile(alleEntnahmeFließwege, berechnungsOptions.MindestdruckOptionen);

            _berechneNichtZirkulierendesVolumenRegel.BerechneNichtZirkulierendesVolumen(alleEntnahmeFließwege);

            _setzeDruckRegulierungsPropertiesRegel.Execute(alleEntnahmeFließwege);
            // This step and the next two take the same stagnation options; the first two walk the
            // pressure stages, while the discharge time rule takes the whole drinking water
            // result.
            _gespülteTeilstreckenErmittlungsRegel.KennzeichneGespülteTeilstrecken(trinkwasserAuslegungsErgebnis.Druckstufen, berechnungsOptions.StagnationBeiTerminierungsbauteilenValidierungsOptionen);
            _temperaturGeführteTeilstreckenErmittlungsRegel.KennzeichneTemperaturGeführteTeilstrecken(trinkwasserAuslegungsErgebnis.Druckstufen, berechnungsOptions.StagnationBeiTerminierungsbauteilenValidierungsOptionen);
            _ausstoßzeitErmittlungsRegel.Execute(trinkwasserAuslegungsErgebnis, berechnungsOptions.StagnationBeiTerminierungsbauteilenValidierungsOptionen);

            // Only the discharge time calculation type is passed on from the stagnation options,
            // and this step runs after the discharge times have been set.
            _komfortklassenErmittlungsRegel.BerechneKomfortklasse(alleEntnahmeFließwege, berechnungsOptions.StagnationBeiTerminierungsbauteilenValidierungsOptionen.AusstoßzeitBerechnungsArt);

            // erst nachdem die Ausstoßzeit ermittelt wurde, können Kaltwasserkühler-Verluste berechnet werden
            _kaltwasserKühlerLeistungsErmittler.ErmittleLeistungen(trinkwasserAuslegungsErgebnis);

            // Ring mains are post-processed from the drinking water result's own collection, not
            // from the flow paths.
            _ringleitungsNachbereitungsService.Execute(trinkwasserAuslegungsErgebnis.Ringleitungen);

            // Sets pipe lengths on every segment, and the flag from the component property options
            // decides whether the material extract uses over-measured lengths.
            _teilstreckenRohrLängenBerechnungsService.SetzeTeilstreckenRohrLängen(
                auslegungsErgebnis.AlleTeilstrecken,
                berechnungsOptions.BauteilEigenschaftenOptionen.MaterialauszugMitÜbermessenenLängen);

            // The base class post-processing runs last, so it sees every value set by the drinking
            // water steps above.
            base.Execute(auslegungsErgebnis, berechnungsOptions, rohrOptions);
        }
    }
}
