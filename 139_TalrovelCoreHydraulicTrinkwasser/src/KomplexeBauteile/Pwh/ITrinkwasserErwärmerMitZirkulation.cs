/*
 * Adds circulation to the heater contract: a Pwhc inlet, offered both as an Anschluss and as a
 * component.
 */
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;

public interface ITrinkwasserErwärmerMitZirkulation : ITrinkwasserErwärmer, IThermischeEnergieErzeugerMitZirkulation
{
    /// <summary>
    /// Hides the base Merkmale, so callers holding only ITrinkwasserErwärmer still get
    /// TrinkwasserErwärmerMerkmale.
    /// </summary>
    new IZirkulationsMerkmale Merkmale { get; }

    Anschluss PwhcEingangsAnschluss { get; }
    BauteilMitZweiAnschlüssen PwhcEingangsBauteil { get; }
}
