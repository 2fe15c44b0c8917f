/*
 * Pairs an accessory's Datanorm link with a quantity; the wizard builds one for each determined
 * material item except the chosen station itself.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.AuslegungsWizard.Contracts
{
    public class KtsZubehörLink
    {
        #region Constructors

        public KtsZubehörLink(DatanormLink datanormLink, double menge)
        {
            DatanormLink = datanormLink;
            Menge = menge;
        }

        #endregion Constructors

        #region Properties

        public double Menge { get; set; }

        public DatanormLink DatanormLink { get; set; }

        #endregion Properties
    }
}
