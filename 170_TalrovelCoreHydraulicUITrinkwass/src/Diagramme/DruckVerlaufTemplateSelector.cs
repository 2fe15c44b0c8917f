/*
 * Derives from TemplateSelector without adding any members, so all selection behaviour comes from
 * the base class.
 */
using System.Windows;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;

public class DruckVerlaufTemplateSelector : TemplateSelector
{

}
