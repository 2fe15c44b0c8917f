using Talrovel.Common.WPF.TemplateSelectors;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme
{
  /// <summary>
  /// Template selection lives entirely in the base class; this type only gives the nominal diameter
  /// charts their own mappings.
  /// </summary>
  public class NennweitenverteilungTemplateSelector : TemplateSelector
  {
  }
}
