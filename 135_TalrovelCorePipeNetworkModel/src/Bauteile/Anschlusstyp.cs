/*
 * Kinds of connection by permitted flow: usable both ways, inlet only, or outlet only.
 */
namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public enum Anschlusstyp
    {
        /// <summary>
        /// Bidirektionale Anschlüsse.
        /// </summary>
        Bidirectional,

        /// <summary>
        /// Eingangs-Anschlüsse.
        /// </summary>
        Input,

        /// <summary>
        /// Ausgangs-Anschlüsse.
        /// </summary>
        Output,

        // Supply and return side of a component that starts or ends a pipe section.
        VorlaufTeilstrecke,

        RücklaufTeilstrecke,

        // A connection whose type is not set yet.
        Undefinierter,

        // The draw-off connection of a consumer.
        Entnahme,
        Drucklos,
        Innen,
        Außen,
        Gewinde,
        Entnehmend,
        Einspeisend,
        Bogen,
        Streckstück,
        T_Stück,
        Verbrauch,
        Pfeilanschluss,
        Eingang,
        Ausgang,
        AusgangAmEnde,
        Verteilung,
        Einlass,
        Auslass,
        StartAnschluss,
        ZielAnschluss,
        External,
        Internal,
        Technikanschluss,
        InternerAnschluss,
        Abwasser,
        Abwasserableitung,
        Auslassventil,
        Außenflansch,
        Dachentwässerung,
        Einlauf,
        EinlaufAnschluss,
        Extern,
        FlanschAnsaugstutzen,
        Innenflansch,
        Internalanschluss,
        RWAnschlusswertEbene,
        Zuleitung,
        // The outlet of a pressure-regulating consumer towards its downstream stage.
        Verbraucher,
        // The outer connections of heating generators and consumers (241).
        DA,
        DI,
        Vorlauf,
        FlanschArmatur,
        Zufluss,
        Rücklauf,
        Intern,
        Durchgang,
        Abfluss,
        Neutral,
    }
}
