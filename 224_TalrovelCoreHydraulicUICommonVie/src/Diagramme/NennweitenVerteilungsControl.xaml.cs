using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Diagramme
{
  /// <summary>
  /// Shows a nominal diameter distribution view model: per medium one bar per nominal diameter, as
  /// high as the pipe length, with the water content as tooltip.
  /// </summary>
  public partial class NennweitenVerteilungsControl : UserControl
  {
    public NennweitenVerteilungsControl()
    {
      InitializeComponent();
    }
  }
}
