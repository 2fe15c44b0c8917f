/*
 * Gravity-drainage split test: a new chain starts only where two determined orientation types
 * differ, unless the component is a chamfer ending a section after a horizontal run; the
 * pressure-drainage test begins with the same condition.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken.Split
{
  internal static class EinbauteileSplitBedingungFreispiegel
  {
    public static bool PrüfeObNeueKette(EinbauteilOrientierung einbauteilMitOrientierung, Einbauteil[] relevanteEinbauteile, StreckenOrientierungsTyp aktuellerKettenTyp)
    {
      return aktuellerKettenTyp != einbauteilMitOrientierung.Typ && einbauteilMitOrientierung.Typ != StreckenOrientierungsTyp.Unbestimmt && aktuellerKettenTyp != StreckenOrientierungsTyp.Unbestimmt && !einbauteilMitOrientierung.IstFaseAmEndeVonTeilstreckeNachHorizontalemAbschnitt(aktuellerKettenTyp, relevanteEinbauteile);
    }
  }
}
