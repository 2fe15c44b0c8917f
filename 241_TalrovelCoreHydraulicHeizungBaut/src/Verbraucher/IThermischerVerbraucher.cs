using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;

#region IHeizkörper

/// <summary>
///     Interface für thermischen Verbraucher.
/// </summary>
public interface IThermischerVerbraucher : IEndbauteil, IFließwegBeendendesBauteil
{
    /// <summary>
    /// A consumer ends a flow path and has one return and one supply connection.
    /// </summary>
    Anschluss RücklaufAnschluss { get; }
    Anschluss VorlaufAnschluss { get; }
    Leistung? Leistung { get; }

    /// <summary>
    /// Shadows the base Merkmale with the consumer-specific type.
    /// </summary>
    new IThermischerVerbraucherMerkmale Merkmale { get; }

    /// <summary>
    ///     Gibt nur den eigenen Inhalt des Verbrauchers an (Anteil Wohnung usw. nicht inbegriffen).
    ///     Ist im Gegensatz zu Merkmale.Wasserinhalt persistiert.
    /// </summary>
    Volumen BauteilInhalt { get; }
}

#endregion
