/*
 * Lays the sections of a circulation one after another along the developed flow path and works
 * out the pressure curve: it starts at the pump pressure difference and falls by the loss of each
 * section. For every section end it keeps the losses of each cause summed from the start, which
 * the control shows at the trackball position. The system curve of the upper diagram is the
 * parabola through the origin and the circulation flow with the total loss. A click on the curve
 * picks the section under it; the selected section is marked as an area under the curve.
 */
namespace Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve.ViewModels;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Shared.UI.Common;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

public class CirculationPressureLossCurveViewModel : INotifyPropertyChanged
{
    private const int SystemCurvePoints = 20;

    private readonly PressureLossSection[] _sections;
    private readonly Action<PressureLossSection> _setSelectedSection;
    private ChartPalette? _chartPalette;

    public CirculationPressureLossCurveViewModel(
        IEnumerable<PressureLossSection> sections,
        DruckVerlust pumpendruckDifferenz,
        Länge gesamtLeitungsLänge,
        Druck maximalerRuheDruck,
        Volumenstrom zirkulationsVolumenstrom,
        Action<PressureLossSection> setSelectedSection,
        Func<double> getDiagramWidth,
        Mode mode)
    {
        _sections = sections.ToArray();
        PumpendruckDifferenz = pumpendruckDifferenz;
        GesamtLeitungsLänge = gesamtLeitungsLänge;
        MaximalerRuheDruck = maximalerRuheDruck;
        ZirkulationsVolumenstrom = zirkulationsVolumenstrom;
        _setSelectedSection = setSelectedSection;
        Mode = mode;
        Refresh();
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public DruckVerlust PumpendruckDifferenz { get; }

    public Länge GesamtLeitungsLänge { get; }

    public Druck MaximalerRuheDruck { get; }

    public Volumenstrom ZirkulationsVolumenstrom { get; }

    public Mode Mode { get; }

    public ChartPalette? ChartPalette
    {
        get => _chartPalette;
        set
        {
            _chartPalette = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// The pressure along the flow path in hPa, one point at the start and one at each section end.
    /// </summary>
    public List<ScatterDataPoint> Druckverlauf { get; private set; } = new();

    /// <summary>
    /// The system curve: the total loss of the sections over the flow, up to twice the circulation flow.
    /// </summary>
    public List<ScatterDataPoint> Anlagenkennlinie { get; private set; } = new();

    public List<DruckverlustZuordung> AbsoluteDruckverlusteAnPosition { get; private set; } = new();

    public PressureLossSection? SelectedSection { get; private set; }

    /// <summary>
    /// The stretch of the pressure curve over the selected section; empty without a selection.
    /// </summary>
    public List<ScatterDataPoint> SelectedTeilstreckenArea { get; private set; } = new();

    /// <summary>
    /// The section whose stretch of the flow path holds x, or null when x lies outside all of them.
    /// </summary>
    public PressureLossSection? TryGetTeilstreckeFromXvalue(double x)
    {
        double start = 0;
        foreach (var section in _sections)
        {
            var end = start + section.Length.GetGlobalValueInM();
            if (x >= start && x <= end && end > start)
            {
                return section;
            }
            start = end;
        }
        return null;
    }

    /// <summary>
    /// Hands the section to the owner, which sets it as its selection and so calls OnSelectedTeilstreckeChanged.
    /// </summary>
    public void SetSelectedTeilstrecke(PressureLossSection section)
    {
        _setSelectedSection(section);
    }

    public void OnSelectedTeilstreckeChanged(PressureLossSection? section)
    {
        SelectedSection = section;
        var index = section == null ? -1 : Array.IndexOf(_sections, section);
        SelectedTeilstreckenArea = index < 0 ? new List<ScatterDataPoint>() : Druckverlauf.Skip(index).Take(2).ToList();
        OnPropertyChanged(nameof(SelectedSection));
        OnPropertyChanged(nameof(SelectedTeilstreckenArea));
    }

    /// <summary>
    /// Lets the view read all values again after the operating case has changed.
    /// </summary>
    public void RefreshMode()
    {
        Refresh();
        OnPropertyChanged(string.Empty);
    }

    private void Refresh()
    {
        var causes = new (DruckverlustArt Art, Func<PressureLossSection, DruckVerlust> Verlust)[]
        {
            (DruckverlustArt.Apparat, s => s.DruckVerlustAusApparaten),
            (DruckverlustArt.Rohrreibung, s => s.DruckverlustAusRohrreibung ?? DruckVerlust.Zero),
            (DruckverlustArt.Einzelwiderstand, s => s.DruckVerlustAusEinzelwiderständenMitZetaWert),
            (DruckverlustArt.Reguliereinrichtungen, s => s.DruckVerlustAusReguliereinrichtungen),
            (DruckverlustArt.Strömungsteiler, s => s.DruckVerlustAusStrömungsteilern),
            (DruckverlustArt.Rückflussverhinderer, s => s.DruckVerlustAusRückflussverhinderern)
        };

        var summen = causes.Select(_ => DruckVerlust.Zero).ToArray();
        double position = 0;
        var druck = PumpendruckDifferenz;
        Druckverlauf = new List<ScatterDataPoint> { new() { XValue = position, YValue = druck.GetGlobalValueInHPa() } };
        AbsoluteDruckverlusteAnPosition = causes.Select(c => new DruckverlustZuordung { DruckverlustArt = c.Art, Position = position, DruckVerlust = 0 }).ToList();

        foreach (var section in _sections)
        {
            position += section.Length.GetGlobalValueInM();
            for (var i = 0; i < causes.Length; i++)
            {
                var verlust = causes[i].Verlust(section);
                summen[i] += verlust;
                druck -= verlust;
                AbsoluteDruckverlusteAnPosition.Add(new DruckverlustZuordung { DruckverlustArt = causes[i].Art, Position = position, DruckVerlust = summen[i].GetGlobalValueInHPa() });
            }
            Druckverlauf.Add(new ScatterDataPoint { XValue = position, YValue = druck.GetGlobalValueInHPa() });
        }

        var gesamtVerlust = summen.Aggregate(DruckVerlust.Zero, (summe, verlust) => summe + verlust);
        var flow = ZirkulationsVolumenstrom.GetGlobalValueInLh();
        Anlagenkennlinie = Enumerable.Range(0, SystemCurvePoints + 1)
                                     .Select(i => 2.0 * flow * i / SystemCurvePoints)
                                     .Select(v => new ScatterDataPoint
                                     {
                                         XValue = v,
                                         YValue = flow > 0 ? (gesamtVerlust * Math.Pow(v / flow, 2)).GetGlobalValueInHPa() : 0
                                     })
                                     .ToList();
        OnSelectedTeilstreckeChanged(SelectedSection);
    }

    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
