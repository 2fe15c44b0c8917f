/*
 * Returns the Portuguese message for a pipe junction whose outlets exceed the maximum outlets of
 * the stored fittings.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Die Anzahl der Abgänge überschreitet die maximalen Abgänge der gespeicherten Formteile
        /// </summary>
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
        {
            // The layout text offers two remedies: reroute the pipes to reduce the outlets, or
            // connect continuous pipes so that no short circuits occur.
            return new DitaText(" O número de saídas excede as saídas máximas dos acessórios armazenados.",
                BuildLayout("Corrija o traçado dos tubos de modo a reduzir o número de saídas ou ligue os tubos contínuos de modo a que não haja curto-circuitos."
                ),
                relatedGuid: nameof(RohrKreuzungsPunktWirdNichtUnterstuetzt));
        }
    }
}
