/*
 * Declares a TemplateSelector subtype with no members, so all selection behaviour comes from the
 * base class.
 */
using System.Windows;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenTabelle
{
  public class TeilstreckenTabellenTemplateSelector : TemplateSelector
  {
  }
}
