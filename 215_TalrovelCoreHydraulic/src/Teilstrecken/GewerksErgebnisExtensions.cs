namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public static class GewerksErgebnisExtensions
    {
        /// <summary>
        /// Returns the trade's result of this operating case, creating it on first access; a new
        /// result is bound to its operating case before it is stored.
        /// </summary>
        public static T GetOrCreateGewerksErgebnis<T>(this ITeilstreckenDatenDesBetriebsFalls teilstreckenDatenDesBetriebsFalls)
            where T : ITeilstreckenErgebnis, new()
        {
            if (!teilstreckenDatenDesBetriebsFalls.TryGetErgebnis<T>(out var ergebnis))
            {
                ergebnis = new T();
                ergebnis.SetTeilstreckenDatenDesBetriebsFalls(teilstreckenDatenDesBetriebsFalls);
                teilstreckenDatenDesBetriebsFalls.AddErgebnis(ergebnis);
            }

            return ergebnis;
        }
    }
}
