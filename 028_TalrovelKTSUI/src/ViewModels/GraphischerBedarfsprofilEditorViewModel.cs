/*
 * Turns the withdrawals of one demand profile into chart series: one point per minute, optionally
 * reshaped into steps and condensed into hourly means. Setting Bedarfsprofil runs
 * CreateDiagrammData, which fills OriginalReiheFix. That setter builds the condensed series and
 * rescales the y axis from 0 to the largest minute value. AsBalken must be set before the profile,
 * because the step shape and the hourly series are only made when it is true at the moment
 * OriginalReiheFix is assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.KTS.Extensions;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.Kts.OxyPlot;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels
{
  public class GraphischerBedarfsprofilEditorViewModel : TalrovelDialogViewModel
  {
    #region Fields

    private BedarfsprofilViewModel _bedarfsprofilViewModel;
    private List<DiagramDataPoint> _originalReiheFix;
    private List<DiagramDataPoint> _verdichteteReiheFix;
    private double _yMax;

    #endregion Fields

    #region Properties

    public bool AsBalken { get; set; }

    public BedarfsprofilViewModel Bedarfsprofil
    {
      get { return _bedarfsprofilViewModel; }
      set
      {
        if (!ReferenceEquals(_bedarfsprofilViewModel, value))
        {
          _bedarfsprofilViewModel = value;
          // Runs only when a different object is assigned, so assigning the same view model again
          // does not rebuild the series.
          CreateDiagrammData();
        }
      }
    }

    public ChartAxisProperties ChartAxisProperties { get; set; }

    public List<DiagramDataPoint> OriginalReiheFix
    {
      get { return _originalReiheFix; }
      set
      {
        if (AsBalken)
        {
          _originalReiheFix = new List<DiagramDataPoint>();
          DiagramDataPoint previousDiagramDataPoint = null;
          foreach (var diagramDataPoint in value)
          {
            if (previousDiagramDataPoint != null)
            {
              if (Math.Abs(previousDiagramDataPoint.YValue - diagramDataPoint.YValue) > 0.000001)
              {

                // Where the value changes, a point at the new time with the old value is inserted
                // first: (0:00, 2) and (0:01, 5) become (0:00, 2), (0:01, 2), (0:01, 5), which
                // draws a vertical edge.
                _originalReiheFix.Add(new DiagramDataPoint(diagramDataPoint.Time, previousDiagramDataPoint.YValue));
              }
            }
            _originalReiheFix.Add(diagramDataPoint);

            previousDiagramDataPoint = diagramDataPoint;
          }
        }
        else
        {
          _originalReiheFix = value;
        }
        CreateVerdichteteReiheVariabel();
      }
    }

    public List<DiagramDataPoint>VerdichteteReiheFix
    {
      get { return _verdichteteReiheFix; }
      set
      {
        _verdichteteReiheFix = value;
        OnPropertyChanged("VerdichteteReiheFix");
      }
    }
    /// <summary>
    /// Holds copies of the hourly points, so changes to them leave VerdichteteReiheFix unchanged;
    /// while AsBalken is false it stays the empty list set in the constructor.
    /// </summary>
    public List<DiagramDataPoint> VerdichteteReiheVariabel { get; set; }

    #endregion Properties

    #region Methods

    public GraphischerBedarfsprofilEditorViewModel()
    {
      ChartAxisProperties = new ChartAxisProperties();
      // Assigning an empty list runs the setter once; with no points, nothing is condensed or
      // scaled.
      OriginalReiheFix = new List<DiagramDataPoint>();
      VerdichteteReiheVariabel = new List<DiagramDataPoint>();
    }

    internal void CreateDiagrammData()
    {
      if (_bedarfsprofilViewModel != null)
      {
        OriginalReiheFix =
          ConvertLeistungToDiagramDataPoints(
            _bedarfsprofilViewModel.Bedarfsprofil.GetEntnahmenAsLeistungsArray());
        CreateVerdichteteReiheVariabel();
      }
    }

    private List<DiagramDataPoint> ConvertLeistungToDiagramDataPoints(IEnumerable<Leistung> leistungen)
    {
      var orginalfix = new List<DiagramDataPoint>();
      var time = new DateTime(2013, 1, 1);
      foreach (var leistung in leistungen)
      {
        var value = new DiagramDataPoint(time, leistung.InKW);
        orginalfix.Add(value);
        // Consecutive values are one minute apart from a fixed start time, so 1440 values span one
        // day and every 60 values span one hour.
        time = time + new TimeSpan(0, 1, 0); //Erhöhung der Zeitangaben für die Minutenverteilung
      }
      return orginalfix;
    }

    private void CreateVerdichteteReihe()
    {
      if (!AsBalken)
      {
        return;
      }

      VerdichteteReiheFix = new List<DiagramDataPoint>();
      double wert = 0;
      var reihe = OriginalReiheFix.Where((p, k) => k + 1 == OriginalReiheFix.Count || !Equals(OriginalReiheFix[k + 1].Time, p.Time)).ToList();
      for (int i = 0; i < reihe.Count; i++)
      {
        // Every 60 minute values form a block: their sum is divided by 60 and stored as one point,
        // and entries after the last full block produce no point.
        wert += reihe[i].YValue;
        if ((i + 1) % 60 == 0)
        {
          // The point takes the time of index i - 29, the middle of the block just closed, so at
          // i = 59 it is placed at the time of index 30.
          var dp = new DiagramDataPoint(reihe[i - 29].Time, wert / 60.0);
          VerdichteteReiheFix.Add(dp);
          wert = 0;
        }
      }
    }

    private void CreateVerdichteteReiheVariabel()
    {
      if (AsBalken)
      {
        CreateVerdichteteReihe();
        VerdichteteReiheVariabel = new List<DiagramDataPoint>();
        foreach (var dataPoint in VerdichteteReiheFix)
        {
          var newDataPoint = new DiagramDataPoint(dataPoint.Time, dataPoint.YValue);
          VerdichteteReiheVariabel.Add(newDataPoint);
        }
      }

      // Scaling is skipped for an empty series because Max throws on an empty sequence.
      if (OriginalReiheFix.Count > 0)
      {

        _yMax = OriginalReiheFix.Max(y => y.YValue);
        ScaleYAxis();
      }
    }

    private void ScaleYAxis()
    {
      ChartAxisProperties.BerechneSkalierung(0, _yMax);
    }

    #endregion Methods
  }
}
