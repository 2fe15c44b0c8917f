/*
 * Resolves the station product and its circulation pump from the technical data repository and
 * hands both to the station together.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation
{
    public class WohnungsÜbergabeStationMitZirkulationProduktErmittlungsService : IProduktErmittlungsService
    {
        #region Implementation of IProduktErmittlungsService

        public void SetProdukt(ITechnischeDatenRepository technischeDatenRepository, IBauteilMitDatanormLink bauteil, DatanormLink datanormLink)
        {
            // Any other component type is rejected with an ArgumentException before any lookup.
            if (!(bauteil is WohnungsÜbergabeStationMitZirkulation komplexerTrinkwassererwaermer))
                throw new ArgumentException($"Service '{nameof(WohnungsÜbergabeStationMitZirkulationProduktErmittlungsService)}' darf nur für Bauteile vom Typ '{nameof(WohnungsÜbergabeStationMitZirkulation)}' aufgerufen werden.");

            IWohnungsWasserÜbergabeStation pwh = null;
            IPhysicalPump pumpenProdukt = null;

            // Without a link both products stay null, and SetProduktInternal then clears the
            // pressure-loss models and the pump product. The pump is found through the link
            // carried by the station product, so the station has to be resolved first.
            if (datanormLink != null)
            {
                pwh = bauteil.GetProdukt<IWohnungsWasserÜbergabeStation>(technischeDatenRepository, datanormLink);
                pumpenProdukt = bauteil.GetProdukt<IPhysicalPump>(technischeDatenRepository, pwh.DatanormLinkPwhcPumpe);
            }
            
            komplexerTrinkwassererwaermer.SetProduktInternal(pwh, pumpenProdukt);

        }

        #endregion
    }
}
