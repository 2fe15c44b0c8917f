/*
 * Extends the base station with a PwcAusgang, the primary heating connections, a pump link and
 * flags for heating connection and Pwhc.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Material.TechnicalData.TrinkwasserErwärmer
{
    public interface IWohnungsWasserÜbergabeStation : IWohnungsWasserStation
    {
        IGeometrieAnschlussDaten PwcAusgang { get; }
        IGeometrieAnschlussDaten HeizungPrimaerVorlauf { get; }
        IGeometrieAnschlussDaten HeizungPrimaerRücklauf { get; }
        DatanormLink DatanormLinkPwhcPumpe { get; }
        /// <summary>
        /// The caller supplies the KvWert, so one station can give a pressure-loss object for any
        /// value chosen.
        /// </summary>
        INennweitenUnabhängigerDruckverlust CreateDruckverlustBerechnung(KvWert kvWert);
        Boolean MitHeizungsanbindung { get; }
        Boolean MitPwhC { get; }
    }
}
