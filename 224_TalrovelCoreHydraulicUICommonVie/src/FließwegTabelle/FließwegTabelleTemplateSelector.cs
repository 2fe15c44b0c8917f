/*
 * Declares a template selector that adds no members to its TemplateSelector base, so all its
 * behaviour comes from that base.
 */
using System.Windows;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.FließwegTabelle
{
    public class FließwegTabelleTemplateSelector : Talrovel.Common.WPF.TemplateSelectors.TemplateSelector
    {
        #region Construction and Destruction

        public FließwegTabelleTemplateSelector()
        {
        }

        #endregion
    }
}
