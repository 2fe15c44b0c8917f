/*
 * Declares three interfaces for heating apartment transfer stations that build on
 * IÜbergabeStation: a plain variant and a variant with heating connection, each with its own
 * read-only characteristics type, plus a variant with a downstream network that extends the plain
 * one.
 */
#region Using_Directives


#endregion // Using_Directives

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation
{
    using Common.Domaintypes;

    using Core.PipeNetwork.Model.Bauteile;

    /// <summary>
    /// Schnittstelle für Wohnungsübergabestationen der Heizung.
    /// </summary>
    public interface IWohnungsÜbergabeStationHeizung : IÜbergabeStation
    {
        WohnungsÜbergabeStationHeizungMerkmale Merkmale { get; }
    }
}

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation
{
    using Common.Domaintypes;
    using Common.Domaintypes.Thermodynamik;

    using Core.PipeNetwork.Model.Bauteile;

    /// <summary>
    /// Schnittstelle für Wohnungsübergabestationen der Heizung mit Heizungsanbindung.
    /// </summary>
    public interface IWohnungsÜbergabeStationHeizungMitHeizungsAnbindung : IÜbergabeStation
    {
        /// <summary>
        /// This interface does not derive from IWohnungsÜbergabeStationHeizung, so a station with
        /// heating connection is not usable where the plain variant is expected.
        /// </summary>
        WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale Merkmale { get; }
    }
}

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation
{
    using Common.Domaintypes;

    using Core.PipeNetwork.Model.Bauteile;
    /// <summary>
    /// Inherits the plain variant's Merkmale type rather than the one with heating connection.
    /// </summary>
    public interface IWohnungsÜbergabeStationHeizungMitNachfolgendemNetz : IWohnungsÜbergabeStationHeizung
    {
        /// <summary>
        /// Read-only and nullable, kept apart from the settable Leistung inherited from
        /// IÜbergabeStation.
        /// </summary>
        Leistung? HeizLeistung { get; }
    }
}
