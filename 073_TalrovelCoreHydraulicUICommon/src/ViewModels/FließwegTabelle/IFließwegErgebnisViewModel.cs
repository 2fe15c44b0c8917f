/*
 * Result view of one Fließweg: its Bauteile, Teilstrecken, LaufendeNummer, FließwegId and
 * Leitungslänge are read-only, and only the sequence of TeilstreckeErgebnisViewModel instances can
 * be replaced through its setter.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle
{
  public interface IFließwegErgebnisViewModel
  {
    IEnumerable<IRohrnetzBauteil> Bauteile { get; }
    IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; set; }
    IEnumerable<Teilstrecke> Teilstrecken { get; }
    int LaufendeNummer { get; }
    string FließwegId { get; }
    Länge Leitungslänge { get; }
  }
}
