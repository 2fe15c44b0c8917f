/*
 * Adapter for the second inlet. It inherits the forwarding of single-consumer settings but moves
 * the flow-calculation type to FK5Merkmale.DurchflussBerechnungsTypZulauf2, so both inlets can
 * hold different types.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
  [Serializable]
  public class Fk52TerZulaufMermaleToEinzelVerbraucherMerkmaleAdapter : Fk5MermaleToEinzelVerbraucherMerkmaleAdapter
  {
    public Fk52TerZulaufMermaleToEinzelVerbraucherMerkmaleAdapter(Func<FK5Merkmale> fk5MerkmaleFunc) : base(fk5MerkmaleFunc)
    {
    }

    public override DurchflussBerechnungsTyp? DurchflussBerechnungsTyp
    {
      // This reads the second-inlet field, not EinzelVerbraucher.DurchflussBerechnungsTyp as the
      // base adapter does.
      get { return Fk5MerkmaleFunc().DurchflussBerechnungsTypZulauf2; }
      set { Fk5MerkmaleFunc().DurchflussBerechnungsTypZulauf2 = value; }
    }

    public override DurchflussBerechnungsTyp GetDurchflussBerechnungsTyp()
    {
      // A null stored type resolves to the shared default, Bauteilmerkmale.
      return DurchflussBerechnungsTyp ?? DurchflussBerechnungsTypDefault;
    }

    public override DurchflussBerechnungsTyp DurchflussBerechnungsTypDefault => FK5Merkmale.DurchflussBerechnungsTypZulauf2Default;
  }
}
