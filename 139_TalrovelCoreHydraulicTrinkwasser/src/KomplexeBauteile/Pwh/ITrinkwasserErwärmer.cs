/*
 * Contract for a pipe-network component that carries a product and appears in material lists,
 * exposing its features plus a Pwc inlet and a Pwh outlet.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;

public interface ITrinkwasserErwärmer : IBauteilMitProdukt,
                                        IMaterialListenBauteil,
                                        IRohrnetzBauteil

{
    TrinkwasserErwärmerMerkmale Merkmale { get; }

    Anschluss PwcEingangsAnschluss { get; }
    Anschluss PwhAusgangsAnschluss { get; }
    /// <summary>
    /// Each side is offered both as an Anschluss and as the BauteilMitZweiAnschlüssen tied to it.
    /// </summary>
    BauteilMitZweiAnschlüssen PwcEingangsBauteil { get; }
    BauteilMitZweiAnschlüssen PwhAusgangsBauteil { get; }
}
