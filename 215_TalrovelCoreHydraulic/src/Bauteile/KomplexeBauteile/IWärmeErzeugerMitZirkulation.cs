namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;

    /// <summary>
    /// beschreibt einen Wärmeerzeuger mit Zirkulation
    /// </summary>
    public interface IWärmeErzeugerMitZirkulation : IRohrnetzBauteil
    {
        /// <summary>
        /// Vorlauftemperatur
        /// </summary>
        Temperatur? VorlaufTemperatur { get; }

        /// <summary>
        /// Rücklauftemperatur
        /// </summary>
        Temperatur? RücklaufTemperatur { get; }

        /// <summary>
        /// Die von diesem Bauteil erzeugte Leistung.
        /// </summary>
        Leistung? BerechneteLeistung { get; set; }
        
        /// <summary>
        /// Die von diesem Bauteil erzeugte Rücklauftemperatur.
        /// </summary>
        Temperatur? BerechneteRücklaufTemperatur { get; set; }

        /// <summary>
        /// legt die maximal erreichbare Temeratur des Mischers fest
        /// </summary>
        Temperatur MaximumTemperaturregler { get; }

        /// <summary>
        /// legt die Sicherheitstemeratur fest, die nie erreicht wird
        /// </summary>
        Temperatur SicherheitsTemperaturBegrenzung { get; }
    }
}
