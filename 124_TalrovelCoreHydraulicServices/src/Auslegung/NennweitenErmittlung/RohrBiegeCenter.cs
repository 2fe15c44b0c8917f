/*
 * Decides whether a pipe is laid bent, letting a configured option for the pipe in a given
 * sequence and group override the pipe's own default. IstGebogen searches the options passed to
 * the constructor for one matching sequence id, article link and group id, and otherwise falls
 * back to the pipe's data.
 */
namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung {

    using Contracts.Auslegung.NennweitenErmittlung;
    using Contracts.Optionen.Immutable;
    using Talrovel.Material.TechnicalData.RohreFormstücke;
    using Material.Extensions;
    using System.Linq;

    public class RohrBiegeCenter : IRohrBiegeCenter {
        private readonly VerlegeArtOptionen[] _imVerlegeArten;

        public RohrBiegeCenter(VerlegeArtOptionen[] imVerlegeArten) {
            _imVerlegeArten = imVerlegeArten;
        }

        public bool IstGebogen(IRohr rohr, string rohrfolgeId, string rohrFolgenGruppenId) {

            // The first match wins, so later options with the same sequence id, article link and
            // group id are ignored.
            VerlegeArtOptionen freiesBiegenFuerRohr = _imVerlegeArten.FirstOrDefault(va => va.RohrfolgeId == rohrfolgeId
                                                                              && Equals(va.ArticleLink, rohr.DatanormLink.ToArticleLink())
                                                                              && va.RohrFolgenGruppenId == rohrFolgenGruppenId);

            if (freiesBiegenFuerRohr is not null) return freiesBiegenFuerRohr.Gebogen;

            // Without a matching option, a pipe that is not bendable always counts as straight,
            // even if its default says bent.
            return rohr.IsBiegbar && rohr.WirdGebogenVerlegtDefaultWert;
        }
    }
}
