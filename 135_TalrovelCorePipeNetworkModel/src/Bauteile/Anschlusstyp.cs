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

        RücklaufTeilstrecke
    }
}
