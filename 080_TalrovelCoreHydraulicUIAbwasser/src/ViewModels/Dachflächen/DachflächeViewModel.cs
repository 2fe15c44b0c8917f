/*
 * Presents one roof area for editing: the name, area (drawn or fixed) and runoff coefficient of
 * its base EntwässerungsflächeViewModel, plus normal and emergency retention heights and maximum
 * permissible retention height. It also shows the normal and emergency rainwater flow computed by
 * the rainwater options; every change of area or coefficient announces them again.
 */
#nullable enable

using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen
{
  public class DachflächeViewModel : EntwässerungsflächeViewModel<Dachfläche>
  {
    private static readonly Länge[] _verfügbareStauhöhen = new[]
    {
      Länge.FromMilliMeter(35),
      Länge.FromMilliMeter(45),
      Länge.FromMilliMeter(55),
      Länge.FromMilliMeter(65),
      Länge.FromMilliMeter(75)
    };

    public Dachfläche Dachfläche => Entwässerungsfläche;

    public Länge[] VerfügbareStauhöhen => _verfügbareStauhöhen;

    public Länge SelectedStauhöheNormal
    {
      get => VerfügbareStauhöhen.FirstOrDefault(sh => sh == Dachfläche.StauhöheNormal);
      set
      {
        if (Dachfläche.StauhöheNormal != value)
        {
          Dachfläche.StauhöheNormal = value;
          OnPropertyChanged(nameof(SelectedStauhöheNormal));
        }
      }
    }

    public Länge SelectedStauhöheNotentwässerung
    {
      get => VerfügbareStauhöhen.FirstOrDefault(sh => sh == Dachfläche.StauhöheNotentwässerung);
      set
      {
        if (Dachfläche.StauhöheNotentwässerung != value)
        {
          Dachfläche.StauhöheNotentwässerung = value;
          OnPropertyChanged(nameof(SelectedStauhöheNotentwässerung));
        }
      }
    }

    public Länge MaximalZulässigeStauhöhe
    {
      get => Dachfläche.MaximalZulässigeStauhöhe;
      set
      {
        if (Dachfläche.MaximalZulässigeStauhöhe != value)
        {
          Dachfläche.MaximalZulässigeStauhöhe = value;
          OnPropertyChanged(nameof(MaximalZulässigeStauhöhe));
        }
      }
    }

    /// <summary>
    /// With no area there is no flow. Otherwise the options compute it from the area and the
    /// coefficient id, which may be null.
    /// </summary>
    public Volumenstrom? RegenwasserAbflussNormal =>
      Dachfläche.Fläche.HasValue
        ? RegenwasserOptions.TryBerechneDachSollAbfluss(Dachfläche.Fläche.Value, SelectedAbflussbeiwert?.SpitzenabflussbeiwertId)
        : null;
    /// <summary>
    /// The emergency flow also takes the options' emergency drainage protection flag.
    /// </summary>
    public Volumenstrom? RegenwasserAbflussNotentwässerung =>
      Dachfläche.Fläche.HasValue
        ? RegenwasserOptions.TryBerechneNotentwässerungsSollAbfluss(Dachfläche.Fläche.Value, SelectedAbflussbeiwert?.SpitzenabflussbeiwertId, RegenwasserOptions.IstNotentwässerungsSchutz)
        : null;

    public DachflächeViewModel(Dachfläche dachfläche,
      Func<DachflächeViewModel, string, bool>? onDachflächePropertyChanged,
      Action<Dachfläche, string> raiseDachflächeRenamedEvent,
      RegenwasserOptionen regenwasserOptions)
      : base(dachfläche,
        onDachflächePropertyChanged == null ? null : (vm, propertyName) => onDachflächePropertyChanged((DachflächeViewModel)vm, propertyName!),
        (fläche, alterName) => raiseDachflächeRenamedEvent((Dachfläche)fläche, alterName),
        regenwasserOptions)
    {
    }

    protected override void OnAbflussChanged()
    {
      OnPropertyChanged(nameof(RegenwasserAbflussNormal));
      OnPropertyChanged(nameof(RegenwasserAbflussNotentwässerung));
    }
  }
}
