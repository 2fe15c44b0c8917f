/*
 * Prepares a heating design run: ErzeugeAuslegungsErgebnis publishes a progress event, clears
 * previously chosen articles on the sections, sets default ambient temperatures, builds a new
 * HeizungsAuslegungsErgebnis from the heating section model and validates its circulation plants
 * before returning it. All steps run inside a logging block named after this class. The passed
 * model must be a HeizungsTeilstreckenModell, because it is cast directly.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Validation.ZirkulationsAnlagenValidierung;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class HeizungsDimensionierungsVorbereitungsService : IDimensionierungsVorbereitungsService<HeizungsBerechnungsOptionen>
    {
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;
        private readonly DefaultUmgebungsTemperaturErmittlungsRegel _defaultUmgebungsTemperaturErmittlungsRegel;
        private readonly ZirkulationsAnlagenValidierungsService _zirkulationsAnlagenValidierungsService;
        public HeizungsDimensionierungsVorbereitungsService(
            IMessageCollection messageCollection,
            ProgressManager progressManager,
            DefaultUmgebungsTemperaturErmittlungsRegel defaultUmgebungsTemperaturErmittlungsRegel,
            ZirkulationsAnlagenValidierungsService zirkulationsAnlagenValidierungsService)
        {
            _messageCollection = messageCollection;
            _progressManager = progressManager;
            _defaultUmgebungsTemperaturErmittlungsRegel = defaultUmgebungsTemperaturErmittlungsRegel;
            _zirkulationsAnlagenValidierungsService = zirkulationsAnlagenValidierungsService;
        }

        public IAuslegungsErgebnis ErzeugeAuslegungsErgebnis(TeilstreckenModell teilstreckenModell,
            HeizungsBerechnungsOptionen options,
            RohrOptions rohrOptions)
        {
            using (_messageCollection.CreateLoggingBlock(GetType().Name, false))
            {
                // Direct cast: any other model throws InvalidCastException before progress is
                // published or anything is reset.
                var heizungsTeilstreckenModell = (HeizungsTeilstreckenModell)teilstreckenModell;
                _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsDimensionierungsVorbereitungsService_Auslegung_vorbereiten));
                // Articles are cleared before ambient temperatures are set and before the result
                // is built, so the new result starts from components without previously chosen
                // products, except those with a fixed product.
                ResetTeilstrecken(teilstreckenModell.AlleTeilstrecken);
                _defaultUmgebungsTemperaturErmittlungsRegel.ErmittleUmgebungsTemperatur(teilstreckenModell.AlleTeilstrecken, options.DimensioningOptions.TeilstreckenTypSpezifischeOptionen);
                // The result takes the total flow paths and all sections of the model; the
                // schematic drawing flag and the distribution systems are taken from the model as
                // well.
                var heizungsVorbereitungsErgebnisImpl = new HeizungsAuslegungsErgebnis(heizungsTeilstreckenModell.GesamtFließwege,heizungsTeilstreckenModell.AlleTeilstrecken)
                {
                    IsNetworkSourceSchematicDrawing = teilstreckenModell.IsNetworkSourceSchematicDrawing,
                    ThermischeVerteilsysteme = heizungsTeilstreckenModell.ThermischeVerteilsysteme
                };
                // Validation works on the result just built, and the result is returned after it
                // unless Validiere throws.
                _zirkulationsAnlagenValidierungsService.Validiere(heizungsVorbereitungsErgebnisImpl);
                return heizungsVorbereitungsErgebnisImpl;
            }
        }

        /// <summary>
        /// Walks the components of all sections, each one only once through Distinct even when
        /// several sections share it, and clears the article of every component with a product to
        /// dimension.
        /// </summary>
        private void ResetTeilstrecken(IEnumerable<Teilstrecke> teilstrecken)
        {
            // alle Bauteile auf Artikel-Reset prüfen
            foreach (var item in teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().OfType<IBauteilMitZuDimensionierendemProdukt>())
            {
                // Components with a fixed product keep their article; only the others are cleared.
                if (!(item is IBauteilMitFixemProdukt))
                    item.ClearArtikel();
            }
        }
    }
}
