using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Diagramme
{
  /// <summary>
  /// Holds the trade's nominal diameter chart for the bound result; the trade's dependencies select
  /// its chart view model through <see cref="NennweitenVerteilungViewModelFactory"/>, which is
  /// computed anew whenever the result changes.
  /// </summary>
  public partial class NennweitenVerteilungsContainerControl : UserControl
  {
    public static readonly DependencyProperty AuslegungsErgebnisProperty = DependencyProperty.Register(
      nameof(AuslegungsErgebnis), typeof(IAuslegungsErgebnis), typeof(NennweitenVerteilungsContainerControl),
      new PropertyMetadata(null, (d, e) => ((NennweitenVerteilungsContainerControl)d).UpdateChart()));

    private INennweitenverteilungViewModel _viewModel;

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

    private void UpdateChart()
    {
      _viewModel ??= NennweitenVerteilungViewModelFactory.TryCreate(NennweitenVerteilungDependencies);
      if (_viewModel == null)
        return;
      _viewModel.Update(AuslegungsErgebnis);
      ChartContent.Content = _viewModel;
    }
  }
}
