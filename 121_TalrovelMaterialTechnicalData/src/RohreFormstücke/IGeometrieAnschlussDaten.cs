namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Material.TechnicalData.Anschlüsse;

    public interface IGeometrieAnschlussDaten
    {
        string Anschlussbezeichnung { get; }

        /// <summary>
        /// Held as the enum and also as text in AnschlussFormKennungAsString.
        /// </summary>
        AnschlussFormKennung AnschlussFormKennung { get; }

        string AnschlussFormKennungAsString { get; }

        /// <summary>
        /// Anschlussfunktion
        /// </summary>
        AnschlussFunktion AnschlussFunktion { get; }

        /// <summary>
        /// Verbindungsart (s. 13.10.1)
        /// </summary>
        string VerbindungsArt { get; }

        /// <summary>
        /// Verbindungsdurchmesserangabe
        /// </summary>
        VerbindungsDurchmesserAngabe VerbindungsDurchmesserAngabe { get; }

        /// <summary>
        /// Der maximale VerbindungsdurchmesserInMillimeter.
        /// </summary>
        double? MaximalerVerbindungsdurchmesserInMillimeter { get; }

        /// <summary>
        /// Der minimale VerbindungsdurchmesserInMillimeter.
        /// </summary>
        double MinimalerVerbindungsdurchmesserInMillimeter { get; }

        /// <summary>
        /// Maß L (Einschubtiefe), Pos. 13.10.4
        /// </summary>
        Länge? Einschubtiefe { get; }

        /// <summary>
        /// Nominal width held as text, unlike the integer Nennweite on pumps.
        /// </summary>
        string DnString { get; }

        /// <summary>
        /// Marks a connection that fits a valve or fitting, not a pipe.
        /// </summary>
        bool IsArmaturenAnschluss { get; }
    }
}
