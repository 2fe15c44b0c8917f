/*
 * View model whose sequence of NutzungsartAnteil entries can be read and replaced as a whole.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows
{
  public interface INutzungsartenAnteileViewModel
  {
    IEnumerable<NutzungsartAnteil> NutzungsartenAnteile { get; set; }
  }
}
