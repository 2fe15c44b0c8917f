/*
 * Non-generic chain of plain Teilstrecken; it passes the sequence unchanged to the generic base
 * and adds no behaviour of its own.
 */
using System.Collections.Generic;
using Talrovel.Common.Text;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    public class TeilstreckenKette : TeilstreckenKette<Teilstrecke>
    {
        public TeilstreckenKette(IEnumerable<Teilstrecke> teilstrecken)
            : base(teilstrecken)
        {
        }
    }
}
