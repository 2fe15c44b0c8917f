/*
 * Builds a chart that compares three standard simultaneity rules and highlights the rule passed
 * in. The constructor first computes all three series into Kennlinien, each from the rule the
 * repository returns for it. Only then does it set the selection, because SetSelectedSeriesToRed
 * does nothing while Kennlinien is null. Each series plots the factor a rule returns for 1 to 54
 * equal loads. Selecting a rule restores the series highlighted before through a stored closure,
 * then turns the matching series red and appends a marker to its name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Utilities;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
  public class GleichzeitigkeitenChartViewModel : TalrovelDialogViewModel
  {
    /// <summary>
    /// Starts null, and the setter ignores a value equal to the current one, so passing null to the
    /// constructor highlights nothing.
    /// </summary>
    private GleichzeitigkeitsBerechnungsRegel _selectedGleichzeitigkeit;
    private string _selektiertTitel;
    /// <summary>
    /// Restores the colour and name of the series highlighted last. It is null until the first
    /// highlight, which is why the call to it is null-conditional.
    /// </summary>
    private Action _resetSelectedSeries;

    public GleichzeitigkeitenChartViewModel(GleichzeitigkeitsBerechnungsRegel selectedGleichzeitigkeit)
    {
      XAxisProperties = new ChartAxisProperties();
      CalculateGleichzeitigkeitenSeries();
      SelectedGleichzeitigkeit = selectedGleichzeitigkeit;
    }

    public ChartAxisProperties XAxisProperties { get; }

    public GleichzeitigkeitsBerechnungsRegel SelectedGleichzeitigkeit
    {
      get { return _selectedGleichzeitigkeit; }
      set
      {
        if (_selectedGleichzeitigkeit == value) return;
        _selectedGleichzeitigkeit = value;
        SetSelectedSeriesToRed();
        OnPropertyChanged(nameof(SelectedGleichzeitigkeit));
      }
    }
    public ObservableCollection<Kennlinie> Kennlinien { get; set; }
    public string SelektiertTitel
    {
      get { return _selektiertTitel; }
      set
      {
        _selektiertTitel = value;
        OnPropertyChanged(nameof(SelektiertTitel));
      }
    }

    /// <summary>
    /// Each series Id is the enum member's name, and the same string fetches the rule from the
    /// repository. SetSelectedSeriesToRed later matches the selected rule's Id against it.
    /// </summary>
    private void CalculateGleichzeitigkeitenSeries()
    {
      Kennlinien = new ObservableCollection<Kennlinie>();
      Kennlinien.Add(new Kennlinie()
      {
        WertePaare =BerechneKennlinie(GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel(StandardGleichzeitigkeiten.Vdi2072.ToString())),
        Color = new SolidColorBrush(Colors.DarkOrange),
        Id = StandardGleichzeitigkeiten.Vdi2072.ToString(),
        DisplayName = StandardGleichzeitigkeiten.Vdi2072.GetDescription()
      });
      Kennlinien.Add(new Kennlinie()
      {
        WertePaare = BerechneKennlinie(GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel(StandardGleichzeitigkeiten.TuDresden.ToString())),
        Color = new SolidColorBrush(Colors.ForestGreen),
        Id = StandardGleichzeitigkeiten.TuDresden.ToString(),
        DisplayName = StandardGleichzeitigkeiten.TuDresden.GetDescription()
      });
      Kennlinien.Add(new Kennlinie()
      {
        WertePaare = BerechneKennlinie(GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel(StandardGleichzeitigkeiten.Din4708.ToString())),
        Color = new SolidColorBrush(Colors.CornflowerBlue),
        Id = StandardGleichzeitigkeiten.Din4708.ToString(),
        DisplayName = StandardGleichzeitigkeiten.Din4708.GetDescription()
      });
    }

    private List<WertePaar> BerechneKennlinie(IGleichzeitigkeitsBerechnungsRegel gleichzeitigkeit)
    {
      List<WertePaar> points = new List<WertePaar>();
      // i runs from 1 to 54, giving 54 points whose x is the number of loads. For i = 3 the rule
      // receives three loads of 30000 W each, and its factor becomes the y of point (3, factor).
      for (int i = 1; i < 55; i++)
      {
        IEnumerable<Leistung> outdoorveryworstCaseLeistungen = Enumerable.Repeat(Leistung.FromWatt(30000), i); ;
        double gleichzeitigkeitsFaktor = gleichzeitigkeit.BerechneGleichzeitigkeitsFaktor(outdoorveryworstCaseLeistungen);
        points.Add(new WertePaar(i, gleichzeitigkeitsFaktor));
      }

      return points;
    }

    private void SetSelectedSeriesToRed()
    {
      if (Kennlinien == null) return;
      _resetSelectedSeries?.Invoke();

      // Single throws when no series, or more than one, carries the selected rule's Id, so the
      // selected rule must be one of the three series built in CalculateGleichzeitigkeitenSeries.
      Kennlinie selectedKennlinie = Kennlinien.Where(kennlinie => kennlinie.Id == SelectedGleichzeitigkeit.Id).Single();
      // The previous selection gets its original colour and name back before the new one is marked.
      var originalColor = selectedKennlinie.Color;
      var originalName = selectedKennlinie.DisplayName;
      // The closure captures this series object together with its values from before the
      // recolouring, so the next selection can restore exactly these.
      _resetSelectedSeries = () => { selectedKennlinie.Color = originalColor; selectedKennlinie.DisplayName = originalName; };
      selectedKennlinie.Color= new SolidColorBrush(Colors.Red);
      // The marker is appended to the rule's DisplayName, not to the series' own name; the reset
      // closure brings the series' own name back.
      selectedKennlinie.DisplayName = SelectedGleichzeitigkeit.DisplayName + Resources.GleichzeitigkeitenChartVM_selektiert;
    }
  }
}
