/*
 * Abstract base for the view model of one flow-path row: a fixed sequence of Teilstrecken with a
 * running number, an id and a medium. The distinct components, the total pipe length and the room
 * info are each computed on first read and then cached. This is consistent because the constructor
 * copies Teilstrecken into an array that is never replaced. The room, storey and building texts
 * come from the room repository, using the OKS of a reference component, and fall back to "-" when
 * no room info is found. Only TeilstreckenViewModels can be reassigned, and only it raises
 * PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Common.WPF.Annotations;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.LayerColors;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle
{
  [DebuggerDisplay("{LaufendeNummer} ({FließwegId})")]
  public abstract class TeilstreckenFolgeViewModel : INotifyPropertyChanged, IFließwegErgebnisViewModel
  {
    protected readonly IRaumRepository RaumRepository;
    private IRohrnetzBauteil[] _bauteile;
    private IEnumerable<TeilstreckeErgebnisViewModel> _teilstreckenViewModels;
    private Länge? _leitungslänge;
    private bool _initedRaumInfo;
    private RaumInfo _raumInfo;

    protected TeilstreckenFolgeViewModel(IEnumerable<Teilstrecke> teilstrecken, string fließwegId, int laufendeNummer, Medium medium, IRaumRepository raumRepository)
    {
      RaumRepository = raumRepository;
      // ToArray takes a snapshot, so later changes to the caller's sequence cannot make the lazy
      // caches below stale.
      Teilstrecken = teilstrecken.ToArray();
      LaufendeNummer = laufendeNummer;
      FließwegId = fließwegId;
      Layer = medium;
    }

    public IEnumerable<Teilstrecke> Teilstrecken { get; }

    /// <summary>
    /// Distinct keeps each component once, so a component listed by two Teilstrecken appears a
    /// single time; the array is built on the first read only.
    /// </summary>
    public IEnumerable<IRohrnetzBauteil> Bauteile =>
      _bauteile ?? (_bauteile = Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().ToArray());

    public IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels
    {
      get
      {
        if (_teilstreckenViewModels == null)
        {
          // Until a value is assigned, bindings get an empty sequence rather than null.
          return Enumerable.Empty<TeilstreckeErgebnisViewModel>();
        }

        return _teilstreckenViewModels;
      }

      set
      {
        // This is a reference comparison, so assigning the same instance again raises no event.
        if (value != _teilstreckenViewModels)
        {

          _teilstreckenViewModels = value;
          OnPropertyChanged(nameof(TeilstreckenViewModels));
        }
      }
    }
    public int LaufendeNummer { get; }

    public string FließwegId { get; }

    public bool IsFließwegIdVisible => false;

    public double FließwegIdHeight => 0;

    public virtual Medium Layer { get; }

    public string LayerText => Layer.GetDescription();

    /// <summary>
    /// A new brush is created on every read when the medium has a color; otherwise the binding
    /// receives null.
    /// </summary>
    public object LayerColor => LayerMappingService.TryGetColorOfMedium(Layer) is { } color
      ? new System.Windows.Media.SolidColorBrush(color)
      : (object)null;

    public Länge Leitungslänge
    {
      get
      {
        if (!_leitungslänge.HasValue)
        {
          // Summed once on first access and reused afterwards.
          _leitungslänge = Teilstrecken.Sum(ts => ts.Länge);
        }

        return _leitungslänge.Value;
      }
    }

    /// <summary>
    /// Uses the first component of the first Teilstrecke that has a non-empty OKS, and returns null
    /// when there is no Teilstrecke or no such component; derived classes may choose another
    /// reference.
    /// </summary>
    protected virtual IRohrnetzBauteil GetOksReferenzBauteil()
    {
      var teilstrecke = Teilstrecken.FirstOrDefault();
      if (teilstrecke == null)
      {
        return null;
      }

      return teilstrecke.Bauteile.FirstOrDefault(b => !string.IsNullOrEmpty(b.OKS));
    }

    protected RaumInfo RaumInfo
    {
      get
      {
        // The separate flag also caches a null lookup result, so the repository is queried at most
        // once per instance.
        if (!_initedRaumInfo)
        {
          _initedRaumInfo = true;
          var bauteil = GetOksReferenzBauteil();
          // When no reference component exists, null is passed as the OKS.
          _raumInfo = RaumRepository.TryGetRaumInfo(bauteil?.OKS);
        }

        return _raumInfo;
      }
    }

    public string RaumName => (RaumInfo is not null) ? RaumInfo?.Raum.Name : "-";
    public string RaumNummer => (RaumInfo is not null) ? RaumInfo?.Raum.FormattedId : "-";
    public string GeschossName => (RaumInfo is not null) ? RaumInfo?.Geschoss.Name : "-";
    public string GeschossNummer => (RaumInfo is not null) ? RaumInfo?.Geschoss.FormattedId : "-";
    public string GebäudeNummer => (RaumInfo is not null) ? RaumInfo?.Gebäude.FormattedId : "-";
    public string GebäudeName => (RaumInfo is not null) ? RaumInfo?.Gebäude.Name : "-";

    public event PropertyChangedEventHandler PropertyChanged;

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
