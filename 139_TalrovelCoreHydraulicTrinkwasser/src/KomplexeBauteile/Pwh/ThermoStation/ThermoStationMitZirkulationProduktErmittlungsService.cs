/*
 * Resolves catalogue product data for a ThermoStationMitZirkulation and hands it to the station in
 * a single call. The thermo-station product is looked up first, because its DatanormLinkPwhcPumpe
 * identifies the circulation pump that is looked up second. Passing any other component type
 * throws ArgumentException.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation
{
    public class ThermoStationMitZirkulationProduktErmittlungsService : IProduktErmittlungsService
    {
        public void SetProdukt(ITechnischeDatenRepository technischeDatenRepository, IBauteilMitDatanormLink bauteil, DatanormLink datanormLink)
        {
            var thermoStation = bauteil as ThermoStationMitZirkulation;

            if (thermoStation == null)
            {
                throw new ArgumentException("Service 'ThermoStationMitZirkulationProduktErmittlungsService' darf nur für Bauteile vom Typ 'ThermoStationMitZirkulation' aufgerufen werden.");
            }

            IThermoStation produktThermoStation = null;
            IPhysicalPump physicalPump = null;

            // A null link skips both lookups, so SetProduktInternal receives null for the station
            // product and null for the pump.
            if (datanormLink != null)
            {
                produktThermoStation = thermoStation.GetProdukt<IThermoStation>(technischeDatenRepository, datanormLink);
                physicalPump = thermoStation.GetProdukt<IPhysicalPump>(technischeDatenRepository, produktThermoStation.DatanormLinkPwhcPumpe);
            }

            // Station product and pump are handed over together rather than set separately.
            thermoStation.SetProduktInternal(produktThermoStation, physicalPump);
        }
    }
}
