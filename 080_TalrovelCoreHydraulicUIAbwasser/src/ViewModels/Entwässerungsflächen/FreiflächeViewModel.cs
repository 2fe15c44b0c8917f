/*
 * One open area (Freifläche) row of the open-area table: the common row values of
 * EntwässerungsflächeViewModel plus whether the area may flood without harm (the table's
 * IstSchadlosÜberflutbar column) and the last calculation's result for the area (retention volume
 * and flood height, handed in by FreiflächenControlViewModel.UpdateFreiflächenErgebnisse).
 */
#nullable enable

using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen
{
  public class FreiflächeViewModel : EntwässerungsflächeViewModel<Freifläche>
  {
    private FreiflächenErgebnis? _ergebnis;

    public FreiflächeViewModel(Freifläche freifläche,
      Func<EntwässerungsflächeViewModel<Freifläche>, string?, bool>? onFreiflächePropertyChanged,
      Action<Entwässerungsfläche, string> raiseFreiflächeRenamedEvent,
      RegenwasserOptionen regenwasserOptions,
      FreiflächenErgebnis? ergebnis)
      : base(freifläche, onFreiflächePropertyChanged, raiseFreiflächeRenamedEvent, regenwasserOptions)
    {
      _ergebnis = ergebnis;
    }

    public bool IstSchadlosÜberflutbar
    {
      get => Entwässerungsfläche.IstSchadlosÜberflutbar;
      set
      {
        if (Entwässerungsfläche.IstSchadlosÜberflutbar != value)
        {
          Entwässerungsfläche.IstSchadlosÜberflutbar = value;
          OnPropertyChanged(nameof(IstSchadlosÜberflutbar));
        }
      }
    }

    public Volumen? RückstauVolumen => _ergebnis?.RückstauVolumen;

    public Länge? Überflutungshöhe => _ergebnis?.Überflutungshöhe;

    public void UpdateErgebnis(FreiflächenErgebnis? ergebnis)
    {
      _ergebnis = ergebnis;
      OnPropertyChanged(nameof(RückstauVolumen));
      OnPropertyChanged(nameof(Überflutungshöhe));
    }
  }
}
