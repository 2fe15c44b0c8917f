/*
 * Pairs a Regenspende with its two location strings, set once in the constructor and read-only
 * afterwards.
 */
namespace Talrovel.GeoInfoRepository.Model
{
    // Wird als Antwort zurück gegeben für die Regenspenden.

    public class RegenspendeMitOrtsInformationen
    {
        /// <summary>
        /// No argument is checked, so null values pass unchanged into the properties.
        /// </summary>
        public RegenspendeMitOrtsInformationen(Regenspende regenspende, string ortDerRegenspende, string plzDerRegenspende)
        {
            this.Regenspende = regenspende;
            OrtDerRegenspende = ortDerRegenspende;
            PlzDerRegenspende = plzDerRegenspende;
        }

        public Regenspende Regenspende { get; }

        public string OrtDerRegenspende { get; }

        public string PlzDerRegenspende { get; }
    }
}
