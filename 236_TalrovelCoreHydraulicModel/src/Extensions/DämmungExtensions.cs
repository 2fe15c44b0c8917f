/*
 * Works on a Dämmung insulation setting in two ways. One method resets it and switches it to
 * catalogue-based calculation with a fixed product sequence. The other copies its current fields
 * into a new DämmungsOptionen object and converts the laid-out article link along the way.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Extensions;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Model.Extensions
{
    [PublicAPI]
    public static class DämmungExtensions
    {
        public static void SetToDämmstoffBerechnungsArtNachKatalog(this Dämmung dämmung, string produktFolgId)
        {
            // Clear runs before the three assignments below, so it cannot overwrite them.
            dämmung.Clear();

            dämmung.DämmstoffBerechnungsArt = DämmstoffBerechnungsArt.NachKatalog;
            // Catalogue calculation always starts at the full layer thickness, 100 percent.
            dämmung.DämmschichtDickeInProzent = 100.0;
            dämmung.FestgelegteProduktfolgeId = produktFolgId;
        }

        public static DämmungsOptionen GetImDämmung([NotNull] this Dämmung dämmung)
        {
            var dämmschichtDicke = dämmung.DämmschichtDicke;
            var dämmschichtDickeInProzent = dämmung.DämmschichtDickeInProzent;
            var dämmungsGradNachNorm = dämmung.DämmungsGradNachNorm;
            var berechnungsArt = dämmung.DämmstoffBerechnungsArt;
            var datanormLink = dämmung.AusgelegterArtikel;
            // When no article has been laid out, the link stays null and no conversion is
            // attempted.
            var articleLink = datanormLink?.ToArticleLink();
            var festgelegteProduktfolgeId = dämmung.FestgelegteProduktfolgeId;
            var eigeneWärmeleitfähigkeit = dämmung.Wärmeleitfähigkeit;

            var imDämmung = new DämmungsOptionen(dämmschichtDicke, dämmschichtDickeInProzent, dämmungsGradNachNorm, berechnungsArt, articleLink, festgelegteProduktfolgeId, eigeneWärmeleitfähigkeit);
            return imDämmung;
        }
    }
}
