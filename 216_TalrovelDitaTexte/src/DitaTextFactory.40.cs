namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Anschluss "Rücklauf" befindet sich nicht im selben Abschnitt (Anschlussleitung) wie der ihn beinhaltende
        /// Verbraucher.
        /// </summary>
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return new DitaText( "A conexão de retorno não está localizada na mesma secção (tubo de conexão) que o radiador associado.",
                BuildLayout( "A conexão de retorno não está localizada na mesma secção (tubo de conexão) que o radiador associado." ),
                relatedGuid: "RlvBefindetSichNichtInVerbraucherTeilstrecke" );
        }
    }
}
