using System.ComponentModel;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte
{
    /// <summary>
    /// Diese Enumeration zeigt die Art des Kreuzungspunkts.
    /// </summary>
    public enum Kreuzungspunkte
    {
        /// <summary>
        /// Zwei Leitungen werden durchgezogen gezeichnet.
        /// </summary>
        [Description("durchgezogen")]
        AUTO_DURCHGEZOGEN = 0,
        /// <summary>
        /// Oberste Leitung wird durchgezogen gezeichnet, untere bogenförmig.
        /// </summary>
        [Description("Überbogen")]
        AUTO_UEBERBOGEN = 1,
        /// <summary>
        /// Leitung darunter klein überbogen
        /// Ist in Planungsrichtlinien defniert.
        /// </summary>
        [Description("Überbogen (klein)")]
        AUTO_UEBERBOGEN_KLEIN = 2,
        /// <summary>
        /// Beide Leitungen werden unterbochen gezeichnet.
        /// </summary>
        [Description("unterbrochen")]
        AUTO_UNTERBROCHEN = 3
    }
}
