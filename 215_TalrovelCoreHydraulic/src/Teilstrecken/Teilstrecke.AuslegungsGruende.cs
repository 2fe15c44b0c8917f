namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// Warum die Auslegung die Nennweite dieser Teilstrecke gewählt hat.
        /// </summary>
        public AuslegungsGründe AuslegungsGründe { get; } = new AuslegungsGründe();

        /// <summary>
        /// Verwirft die ausgelegten Werte aller Betriebsfälle der Teilstrecke.
        /// </summary>
        public void ResetAusgelegteWerte()
        {
            foreach (var daten in TeilstreckenDatenDesBetriebsFalls)
            {
                daten.ResetAusgelegteWerte();
            }
        }
    }
}
