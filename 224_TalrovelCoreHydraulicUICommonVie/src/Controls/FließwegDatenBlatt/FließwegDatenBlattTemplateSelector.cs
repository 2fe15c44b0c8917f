using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Controls.FließwegDatenBlatt;

/// <summary>
///     Template selector for FließwegDatenBlatt
/// </summary>
public class FließwegDatenBlattTemplateSelector : TemplateSelector
{
}
