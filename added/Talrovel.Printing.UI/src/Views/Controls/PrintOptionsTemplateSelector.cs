using Talrovel.Common.WPF.TemplateSelectors;

namespace Talrovel.Printing.UI.Views.Controls
{
    /// <summary>
    /// Wählt das Steuerelement des Optionen-Editors eines Reports; die Report-Module tragen ihre
    /// Editoren mit TemplateSelector.MapTypeToControlUsingSelector ein.
    /// </summary>
    public class PrintOptionsTemplateSelector : TemplateSelector
    {
    }
}
