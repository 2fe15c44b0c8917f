/*
 * Declares a template selector that adds no members, so all template selection comes from the
 * inherited TemplateSelector.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WPF.TemplateSelectors;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien
{
  public class KennlinienTemplateSelector : TemplateSelector
  {
    public KennlinienTemplateSelector()
    {
      
    }
  }
}
