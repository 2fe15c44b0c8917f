using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;

/// <summary>
///   Selektiert die Templates entsprechend der gewählten <see cref="ITemperaturVerlaufViewModel" />.
/// </summary>
public class TemperaturVerlaufTemplateSelector : TemplateSelector
{
}
