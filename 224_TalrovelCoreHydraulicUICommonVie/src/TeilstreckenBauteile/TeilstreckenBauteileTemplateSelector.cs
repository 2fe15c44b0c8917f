/*
 * Declares an empty template selector, so all selection behaviour comes from its TemplateSelector
 * base.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenBauteile
{
    public class TeilstreckenBauteileTemplateSelector : TemplateSelector
    {
    }
}
