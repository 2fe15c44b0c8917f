/*
 * Answers whether a pipe article is hidden, using the list of hidden pipes taken from the options
 * when the repository is built.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.RohrConfiguration.Repositories;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Core.Hydraulic.Services.RohrFolgen
{
    public class RohrConfigurationRepository : IRohrConfigurationRepository
    {
        public RohrConfigurationRepository(Contracts.Optionen.Immutable.Optionen optionen)
        {
            AusgeblendeteRohre = optionen.AusgeblendeteRohre;
        }

        public IEnumerable<AusgeblendetesRohrOptionen> AusgeblendeteRohre
        {
            get;
        }

        /// <summary>
        /// True when any hidden entry matches all three keys: the group id and the pipe-sequence id
        /// by string equality, and the article link by its Equals. The whole list is scanned on
        /// every call.
        /// </summary>
        public bool IstAusgeblendet(string rohrFolgenGruppenId, string rohrfolgeId, ArticleLink articleLink)
        {
            return AusgeblendeteRohre.Any(ausgeblendetesRohr =>
                ausgeblendetesRohr.RohrFolgenGruppenId == rohrFolgenGruppenId &&
                ausgeblendetesRohr.RohrfolgeId == rohrfolgeId && ausgeblendetesRohr.ArticleLink.Equals(articleLink));
        }
    }
}
