/*
 * Wires a new AbwasserFließwegSplitRegel into the generic section split rule and passes the
 * message collection to the base class.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken.Split
{
  public class AbwasserTeilstreckenSplitRegel : TeilstreckenSplitRegel<AbwasserFließwegSplitRegel>
  {
    public AbwasserTeilstreckenSplitRegel(IMessageCollection messageCollection) : base(new AbwasserFließwegSplitRegel(), messageCollection)
    {
    }
  }
}
