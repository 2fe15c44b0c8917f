/*
 * Fixed identifiers for the product groups of the pipe system, three-way valve, ThermoBox and
 * ThermoTank.
 */
namespace Talrovel.KTS.Services.Berechnung
{
    public class ProduktfolgenGruppenIds
    {
        public const string RohrSystemId = "GALNEREL-ROHRSYSTEM";
        public const string UmschaltVentilId = "GALNEREL-3_WEGE_VENTIL";
        public const string ThermoBoxId = "GALNEREL-THERMOBOX";
        public const string ThermoTankId = "GALNEREL-THERMOTANK";
    }
}
