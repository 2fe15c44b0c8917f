namespace Talrovel.Material.TechnicalData.Pumpen
{
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Material.TechnicalData.RohreFormstücke;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Talrovel.Common.Utilities.Attributes;

    /// <summary>
    /// "Regelungsart"
    /// </summary>
    public enum PumpOperationMode
    {
        /// <summary>
        /// Kennlinie, Druckdifferenz constant
        /// </summary>
        [Description("Kennlinie")]
        [EnumDescription("PumpOperationMode_CharacteristicLine", typeof(Tooling.TechnicalDataResourceLoader))]
        CharacteristicLine = 0,

        /// <summary>
        /// Konstantdruck
        /// </summary>
        [Description("Konstantdruck")]
        [EnumDescription("PumpOperationMode_DeltaPConstant", typeof(Tooling.TechnicalDataResourceLoader))]
        DeltaPConstant = 1,
    }

    /// <summary>
    /// Stellt die Basisschnittstelle für Pumpenprodukte dar.
    /// </summary>
	public interface IPumpBase : IProduktMitAnschlüssen, IProduktMitMaximalerBetriebsTemperatur
	{
	    /// <summary>
		/// Holt die verfügbaren Pumpenbetriebsmodi als Enumerables.
		/// </summary>
		AvailablePumpOperatingModes AvailablePumpOperatingModes { get; }

        /// <summary>
        /// Holt alle verfügbaren Pumpenstufen (Kennlinien).
        /// </summary>
        IEnumerable<IPumpLevel> Levels { get; }

        /// <summary>
        /// Die maximale Stufe (Kennlinie).
        /// </summary>
        IPumpLevel MaxLevel { get; }

        /// <summary>
        /// Die minimale Stufe (Kennlinie).
        /// </summary>
        IPumpLevel MinLevel { get; }

        /// <summary>
        /// Die minimale Förderhöhe über alle Stufen.
        /// </summary>
        double MinP { get; }

        /// <summary>
        /// Die maximale Förderhöhe über alle Stufen.
        /// </summary>
        double MaxP { get; }

        /// <summary>
        /// Das Modell.
        /// </summary>
        string Model { get; }

        /// <summary>
        /// Die Pumpenstufen-Kennung für die der angebotene Volumenstrom und die angebotene Förderhöhe gelten.
        /// </summary>
        string RatedLevelId { get; }

        /// <summary>
        /// Die Serie.
        /// </summary>
        string Serie { get; }

        /// <summary>
        /// Spannung.
        /// </summary>
        string Voltage { get; }

        /// <summary>
        /// Ermittelt die Leistungaufnahme für einen angegebenen Volumenstrom und eine angegebene Förderhöhe.
        /// </summary>
        /// <param name="volumenstrom">Der Volumenstrom in Liter in der Sekunde (l/s).</param>
        /// <param name="förderhöhe">Die Förderhöhe (Kpa).</param>
        /// <returns>Die Leistungsaufnahme in Watt.</returns>
        double BerechneLeistungsAufnahme(double volumenstrom, double förderhöhe);

        /// <summary>
        /// Liefert die Daten zu der gesuchten Stufe.
        /// </summary>
        /// <param name="levelId">Die Stufenkennung (Kennlinie).</param>
        /// <returns>Die Stufenspezifischen Daten.</returns>
        IPumpLevel GetLevel(string levelId);

        /// <summary>
        /// Die maximalle Fördermedientemperatur.
        /// </summary>
        Temperatur MaximaleFördermedienTemperatur { get; }

        /// <summary>
        /// Die minimalle Fördermedientemperatur.
        /// </summary>

        Temperatur MinimaleFördermedienTemperatur { get; }


        /// <summary>
        /// Die Masse.
        /// </summary>
        Masse Masse { get; }

        /// <summary>
        /// Die Anzahl der Pumpen.
        /// </summary>
        int PumpenAnzahl { get; }

        /// <summary>
        /// Aktiv/Inaktiv
        /// </summary>
        bool Aktiv { get; }
    }
}
