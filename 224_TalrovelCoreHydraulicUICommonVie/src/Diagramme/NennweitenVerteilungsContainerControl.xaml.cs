using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Diagramme
{
  /// <summary>
  /// Holds the trade's nominal diameter chart for the bound result; the trade's dependencies select
  /// its chart. The chart view models (NennweitenverteilungViewModel and its factory) stand in no
  /// part, so no chart is shown yet.
  /// </summary>
  public partial class NennweitenVerteilungsContainerControl : UserControl
  {
    public static readonly DependencyProperty AuslegungsErgebnisProperty = DependencyProperty.Register(
      nameof(AuslegungsErgebnis), typeof(IAuslegungsErgebnis), typeof(NennweitenVerteilungsContainerControl), new PropertyMetadata(null));

    public NennweitenVerteilungsContainerControl()
    {
      InitializeComponent();
    }

    public INennweitenVerteilungDependencies NennweitenVerteilungDependencies { get; set; }

    public IAuslegungsErgebnis AuslegungsErgebnis
    {
      get => (IAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty);
      set => SetValue(AuslegungsErgebnisProperty, value);
    }
  }
}
