/*
 * Supplies the wastewater hooks of the flow-path split rule. Sections are built through the
 * wastewater section factory, and the split condition depends on the section kind: the
 * pressure-drainage test applies to a DruckentwässerungsTeilstrecke and the gravity test to every
 * other section. The chain type is set by the first component with a determined orientation, and
 * pressure-drainage chains skip the base length check.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung.Split;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken.Split
{
  public class AbwasserFließwegSplitRegel : FließwegSplitRegel
  {
    /// <summary>
    /// Passes every connector argument unchanged to AbwasserTeilstrecke.CreateAbwasserTeilstrecke,
    /// so the concrete section type is decided there.
    /// </summary>
    public override Teilstrecke CreateTeilstrecke(
      Einbauteil[] einbauteile,
      Medium medium,
      Anschluss eingangVonBauteilAnStartNode,
      Anschluss ausgangVonBauteilAnStartNode,
      Anschluss eingangVonBauteilAnEndNode,
      Anschluss ausgangVonBauteilAnEndNode,
      string idVonVorgängerTeilstrecke)
    {
      return AbwasserTeilstrecke.CreateAbwasserTeilstrecke(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke);
    }

    protected override bool PrüfeObNeueKette(
      Teilstrecke teilstrecke,
      EinbauteilOrientierung einbauteilMitOrientierung,
      Einbauteil[] relevanteEinbauteile,
      IDictionary<Einbauteil, EinbauteilOrientierung> einbauteileOrientierung,
      StreckenOrientierungsTyp aktuellerKettenTyp,
      List<EinbauteilOrientierung> aktuelleListe)
    {
      return teilstrecke is DruckentwässerungsTeilstrecke ? EinbauteileSplitBedingungDruckentwässerung.PrüfeObNeueKette(einbauteilMitOrientierung, relevanteEinbauteile, einbauteileOrientierung, aktuellerKettenTyp, aktuelleListe) : EinbauteileSplitBedingungFreispiegel.PrüfeObNeueKette(einbauteilMitOrientierung, relevanteEinbauteile, aktuellerKettenTyp);
    }

    /// <summary>
    /// Only an Unbestimmt chain type is overwritten, so once set it stays for the rest of the
    /// chain; a component that is itself Unbestimmt leaves the type Unbestimmt.
    /// </summary>
    protected override void UpdateAktuellenKettentyp(
      EinbauteilOrientierung einbauteilMitOrientierung,
      IEnumerable<EinbauteilOrientierung> aktuelleEinbauteile,
      ref StreckenOrientierungsTyp aktuellerKettenTyp)
    {
      if (aktuellerKettenTyp != StreckenOrientierungsTyp.Unbestimmt)
        return;
      aktuellerKettenTyp = einbauteilMitOrientierung.Typ;
    }

    /// <summary>
    /// Pressure-drainage chains count as long enough at any length; every other section falls back
    /// to the base rule.
    /// </summary>
    protected override bool IstKetteLangGenug(Teilstrecke teilstrecke, IEnumerable<EinbauteilOrientierung> einbauteile)
    {
      return teilstrecke is DruckentwässerungsTeilstrecke || base.IstKetteLangGenug(teilstrecke, einbauteile);
    }
  }
}
