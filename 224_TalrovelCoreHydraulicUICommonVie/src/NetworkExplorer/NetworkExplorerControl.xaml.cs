using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer
{
  /// <summary>
  /// The network explorer's view: the result, section model and selection the trade UI binds to it,
  /// and the drawing's component selection. The explorer's lists (073's NetworkExplorerViewModel)
  /// are not built yet, so its content stays empty.
  /// </summary>
  public partial class NetworkExplorerControl : UserControl
  {
    public static readonly DependencyProperty AuslegungsErgebnisProperty = DependencyProperty.Register(
      nameof(AuslegungsErgebnis), typeof(IAuslegungsErgebnis), typeof(NetworkExplorerControl), new PropertyMetadata(null));

    public static readonly DependencyProperty TeilstreckenModellProperty = DependencyProperty.Register(
      nameof(TeilstreckenModell), typeof(TeilstreckenModell), typeof(NetworkExplorerControl), new PropertyMetadata(null));

    public static readonly DependencyProperty SelectedBauteileProperty = DependencyProperty.Register(
      nameof(SelectedBauteile), typeof(IEnumerable<IRohrnetzBauteil>), typeof(NetworkExplorerControl), new PropertyMetadata(null));

    public static readonly DependencyProperty SelectedTeilstreckenProperty = DependencyProperty.Register(
      nameof(SelectedTeilstrecken), typeof(IEnumerable<Teilstrecke>), typeof(NetworkExplorerControl), new PropertyMetadata(null));

    public NetworkExplorerControl()
    {
      InitializeComponent();
    }

    public Func<IComponentSelectionService> ComponentSelectionServiceFactory { get; set; }

    public IAuslegungsErgebnis AuslegungsErgebnis
    {
      get => (IAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty);
      set => SetValue(AuslegungsErgebnisProperty, value);
    }

    public TeilstreckenModell TeilstreckenModell
    {
      get => (TeilstreckenModell)GetValue(TeilstreckenModellProperty);
      set => SetValue(TeilstreckenModellProperty, value);
    }

    public IEnumerable<IRohrnetzBauteil> SelectedBauteile
    {
      get => (IEnumerable<IRohrnetzBauteil>)GetValue(SelectedBauteileProperty);
      set => SetValue(SelectedBauteileProperty, value);
    }

    public IEnumerable<Teilstrecke> SelectedTeilstrecken
    {
      get => (IEnumerable<Teilstrecke>)GetValue(SelectedTeilstreckenProperty);
      set => SetValue(SelectedTeilstreckenProperty, value);
    }
  }
}
