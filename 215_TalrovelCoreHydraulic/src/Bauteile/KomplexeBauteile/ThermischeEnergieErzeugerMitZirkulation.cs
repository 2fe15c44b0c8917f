/*
 * Contracts for a thermal generator with circulation. The base contract gives flow and return
 * temperatures, the controller maximum and the safety limit, plus a computed output and return
 * temperature. The energy variant adds circulation characteristics with a temperature spread and a
 * flow temperature.
 */
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;


namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
    public interface IThermischerErzeugerMitZirkulation : IRohrnetzBauteil
    {
        Temperatur? VorlaufTemperatur { get; }
        Temperatur? RücklaufTemperatur { get; }
        /// <summary>
        /// Settable, unlike the input temperatures above, so a calculation step can store its
        /// result on the component.
        /// </summary>
        Leistung? BerechneteLeistung { get; set; }
        Temperatur? BerechneteRücklaufTemperatur { get; set; }

        Temperatur MaximumTemperaturregler { get; }
        Temperatur SicherheitsTemperaturBegrenzung { get; }
    }
    public interface IThermischeEnergieErzeugerMitZirkulation:IThermischerErzeugerMitZirkulation
    {
        IZirkulationsMerkmale Merkmale { get; }
    }

    public interface IZirkulationsMerkmale
    {
        TemperaturDifferenz? TemperaturSpreizung { get; }
        Temperatur? VorlaufTemperatur { get; }
    }
}
