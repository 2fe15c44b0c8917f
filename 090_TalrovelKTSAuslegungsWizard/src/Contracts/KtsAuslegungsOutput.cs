/*
 * Result of the wizard: the chosen fresh water station plus its accessory items.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.KTS.AuslegungsWizard.Contracts
{
    public class KtsAuslegungsOutput
    {
        public DatanormLink FrischwasserStation { get; set; }

        public KtsZubehörLink[] Zubehör { get; set; }

    }
}
