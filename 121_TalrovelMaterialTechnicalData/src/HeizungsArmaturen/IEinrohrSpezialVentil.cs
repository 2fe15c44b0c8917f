/*
 * Describes a one-pipe heating valve that exposes two separate Kv characteristic curves,
 * KvHKennlinie and KvBKennlinie.
 */
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Material.TechnicalData.HeizungsArmaturen
{
  public interface IEinrohrSpezialVentil : IHeizungsArmatur, IBerechneDruckverlustAble, IProduktMitAnschlüssen
  {
    IKennlinieFürEinstellbaresVentil<KvWert> KvHKennlinie { get; }
    IKennlinieFürEinstellbaresVentil<KvWert> KvBKennlinie { get; }
  }
}
