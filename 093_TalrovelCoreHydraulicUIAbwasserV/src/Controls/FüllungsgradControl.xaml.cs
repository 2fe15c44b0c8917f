/*
 * Draws the fill state of the bound pipe section as a circle whose lower part is filled up to the
 * fill ratio, with horizontal lines and labels at the minimum and maximum ratios. Setting
 * Teilstrecke, or changing IstErgebnisUpToDate, reads the results of the Abwasser operating case
 * and the section options, then writes the three ratio properties and the medium color and
 * rebuilds the geometry. Any ratio change and any size change also rebuild the geometry, which
 * moves the named Canvas children directly and exposes new Geometry instances for binding. The
 * geometry and brush have private setters, so every change is announced by raising PropertyChanged
 * with an empty name, which tells bindings that all properties may have changed.
 * AbwasserTeilstreckenOptionsFactory has to be assigned before a section with a pipe is set.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Talrovel.Common;
using Talrovel.Api.Upw.Ui.CadView;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Annotations;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Controls;

/// <summary>
/// Repräsentiert ein eine <see cref="Teilstrecke"/> bezogenes Control zum Wiedergeben des Zustandes des Füllungsgrades.
/// </summary>
public partial class FüllungsgradControl : System.ComponentModel.INotifyPropertyChanged
{
    /// <summary>
    /// Erstellt eine neue <see cref="FüllungsgradControl"/>.
    /// </summary>
    public FüllungsgradControl()
    {
        InitializeComponent();

        // Setting the color here already runs OnMediumColorChanged, so FillBrush exists before any
        // section is assigned.
        MediumColor = new Color {R = 0x7F, G = 0x60, B = 0x3F, A = 0xFF};
        // These defaults also run OnRatioChanged, but RecalculateGeometry returns at once while
        // Teilstrecke is still null.
        MinimumRatio = 0.3;
        MaximumRatio = 0.5;
    }

    /// <summary>
    /// Liefert die <see cref="Func{T}"/>, welche die <see cref="AbwasserTeilstreckenOptionen"/> liefert.
    /// </summary>
    public Func<AbwasserTeilstreckenOptionen> AbwasserTeilstreckenOptionsFactory { get; set; } = null!;

    #region TeilstreckeProperty

    /// <summary>
    /// Liefert oder setzt die <see cref="Teilstrecke"/>.
    /// </summary>
    public Teilstrecke Teilstrecke
    {
        get => (Teilstrecke)GetValue(TeilstreckeProperty);
        set => SetValue(TeilstreckeProperty, value);
    }

    /// <summary>
    /// Liefert die <see cref="DependencyProperty"/> für die <see cref="Teilstrecke"/>.
    /// </summary>
    public static readonly DependencyProperty TeilstreckeProperty =
        DependencyProperty.Register(
            nameof(Teilstrecke),
            typeof(Teilstrecke),
            typeof(FüllungsgradControl),
            new PropertyMetadata(OnTeilstreckeChanged));

    /// <summary>
    /// Static callback for TeilstreckeProperty that forwards to the instance method of the changed
    /// control.
    /// </summary>
    private static void OnTeilstreckeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((FüllungsgradControl)d).OnTeilstreckeChanged();
    }

    /// <summary>
    /// Fills the ratio and color properties from the current section; it also runs when
    /// IstErgebnisUpToDate changes, so changed results are read again.
    /// </summary>
    private void OnTeilstreckeChanged()
    {
        // The same three conditions as in IsActive: only a wastewater section with a pipe that is
        // not vacuum wastewater gets real values.
        if (Teilstrecke is AbwasserTeilstrecke abwasserTeilstrecke &&
            abwasserTeilstrecke.Rohr is not null &&
            abwasserTeilstrecke.Medium != Medium.Vakuum)
        {
            // Results are always read for the Abwasser operating case.
            var ergebnis = abwasserTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Abwasser).GetAbwasserDaten();

            // The factory defaults to null, so calling it before it is assigned throws a
            // NullReferenceException.
            var teilstreckeOptionen = AbwasserTeilstreckenOptionsFactory();

            MinimumRatio = teilstreckeOptionen.MinimalerFüllungsgrad.Value;
            // A missing effective fill level is drawn as an empty pipe (ratio 0), while IsActive
            // reports false for the same section.
            var füllungsGrad = ergebnis.TryGetEffektiverFüllungsGrad(abwasserTeilstrecke.Rohr) ?? Verhältnis.Zero;
            Ratio = füllungsGrad.Value;
            var sollFüllungsGrad = abwasserTeilstrecke.SollFüllungsGrad(füllungsGrad, teilstreckeOptionen);
            var maxFül = abwasserTeilstrecke.TryGetAbwasserTeilstreckeOptions(teilstreckeOptionen)?.Füllungsgrad;
            // The maximum line prefers the target fill level, then the fill level from the section
            // options, then 1.0; for example, with no target and options giving 0.7, the line sits
            // at 70%.
            MaximumRatio = (sollFüllungsGrad ?? maxFül ?? Verhältnis.Eins).Value;
            MediumColor = GetColor(abwasserTeilstrecke.Medium);
        }
        else
        {
            // Placeholder values for sections without usable results, kept in ascending order so
            // the fill lies between the two lines.
            MinimumRatio = 0.1;
            Ratio = 0.2;
            MaximumRatio = 0.3;
        }

        // Each ratio setter above already rebuilt the geometry; this call also covers the case
        // where no ratio actually changed, because a dependency property raises no callback when
        // set to its current value.
        RecalculateGeometry();
        // An empty name refreshes every binding, including IsActive, IsInactive,
        // MustLinesBeVisible and the percent texts, which have no notification of their own.
        OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Maps each medium to its selection color; any medium not listed here falls back to light
    /// gray.
    /// </summary>
    private static Color GetColor(Medium medium)
    {
        if (medium == Medium.Schmutzwasser) return SelectionColors.SchmutzWasserColor;
        if (medium == Medium.Regenwasser) return SelectionColors.RegenwasserColor;
        if (medium == Medium.DruckentwässerungAbwasser) return SelectionColors.RegenwasserDruckentwässerungsColor;
        if (medium == Medium.Fett) return SelectionColors.FettLeitungsColor;
        if (medium == Medium.Vakuum) return SelectionColors.VakuumColor;
        if (medium == Medium.Mischwasser) return SelectionColors.MischwasserColor;
        if (medium == Medium.NotEntwässerung) return SelectionColors.NotEntleerungsColor;
        if (medium == Medium.DruckentwässerungMischwasser) return SelectionColors.NotEntleerungsDruckentwässerungsColor;

        return Colors.LightGray;
    }

    /// <summary>
    /// Liefert einen <see cref="bool"/>, welcher angibt, ob die <see cref="FüllungsgradControl"/> wirksam ist.
    /// </summary>
    public bool IsActive
    {
        // Computed again on each read from the current section; bindings learn of a change only
        // through the full notification in OnTeilstreckeChanged.
        get
        {
            var abwasserTeilstrecke = Teilstrecke as AbwasserTeilstrecke;

            if (abwasserTeilstrecke is null ||
                abwasserTeilstrecke.Rohr is null ||
                abwasserTeilstrecke.Medium == Medium.Vakuum)
            {
                return false;
            }

            var ergebnis = abwasserTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Abwasser).GetAbwasserDaten();

            // Active only when the result holds an effective fill level for this pipe, so sections
            // that show a 0% fill are reported as inactive.
            return ergebnis.TryGetEffektiverFüllungsGrad(abwasserTeilstrecke.Rohr).HasValue;
        }
    }

    /// <summary>
    /// Liefert einen <see cref="bool"/>, welcher angibt, ob die <see cref="FüllungsgradControl"/> unwirksam ist.
    /// </summary>
    public bool IsInactive => !IsActive;

    #endregion



    #region RatioProperty

    /// <summary>
    /// Shared by Ratio, MinimumRatio and MaximumRatio, because all three determine positions in the
    /// drawing.
    /// </summary>
    private static void OnRatioChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((FüllungsgradControl)d).RecalculateGeometry();
    }

    private static void OnMediumColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var FüllungsgradControl = (FüllungsgradControl)d;

        // A new brush is created on every color change; FillBrush has no notification of its own,
        // so the full notification below makes bindings pick it up.
        FüllungsgradControl.FillBrush = new SolidColorBrush(FüllungsgradControl.MediumColor);

        FüllungsgradControl.OnPropertyChanged(string.Empty);
    }

    #region Properties

    /// <summary>
    /// Liefert einen <see cref="bool"/>, welcher angibt, ob die Linien sichtbar sein müssen (nur bei bei Abwasserkanälen der Fall).
    /// </summary>
    public bool MustLinesBeVisible => Teilstrecke is not DruckentwässerungsTeilstrecke;

    /// <summary>
    /// Liefert die Pinselfarbe, welche dem <see cref="MediumColor"/> entspricht.
    /// </summary>
    public Brush FillBrush
    {
        get; private set;
    }

    /// <summary>
    /// Liefert den Radius des Kreises.
    /// </summary>
    private double Radius => Math.Min(Canvas.ActualWidth, Canvas.ActualHeight) * 0.5;

    /// <summary>
    /// Liefert den Mittelpunkt des Kreises.
    /// </summary>
    private Point CircleCenter => new(ActualWidth * 0.5, ActualHeight * 0.5);

    /// <summary>
    /// Liefert aktuellen <see cref="Ratio"/> als Text.
    /// </summary>
    public string PercentText => $"{100 * Ratio:F0}%";

    /// <summary>
    /// Liefert den Text für den minimalen Füllungsgrad.
    /// </summary>
    public string MinPercentText => $" ({100 * MinimumRatio:F0}%)";

    /// <summary>
    /// Liefert den Text für den maximalen Füllungsgrad.
    /// </summary>
    public string MaxPercentText => $" ({100 * MaximumRatio:F0}%)";

    #region MinimumRatioProperty

    /// <summary>
    /// Liefert oder setzt das <see cref="MinimumRatio"/>.
    /// </summary>
    public double MinimumRatio
    {
        get => (double)GetValue(MinimumRatioProperty);
        set => SetValue(MinimumRatioProperty, value);
    }

    /// <summary>
    /// Liefert die <see cref="DependencyProperty"/> für <see cref="MinimumRatio"/>.
    /// </summary>
    public static readonly DependencyProperty MinimumRatioProperty =
        DependencyProperty.Register(
            nameof(MinimumRatio),
            typeof(double),
            typeof(FüllungsgradControl),
            new PropertyMetadata(OnRatioChanged));

    #endregion

    #region RatioProperty

    /// <summary>
    /// Liefert oder setzt den aktuelle <see cref="Ratio"/>.
    /// </summary>
    public double Ratio
    {
        get => (double)GetValue(RatioProperty);
        set
        {
            // Only calls through this wrapper announce PercentText; the minimum and maximum texts
            // rely on the full notification.
            SetValue(RatioProperty, value);
            OnPropertyChanged(nameof(PercentText));
        }
    }

    /// <summary>
    /// Liefert die <see cref="DependencyProperty"/> für <see cref="Ratio"/>.
    /// </summary>
    public static readonly DependencyProperty RatioProperty =
        DependencyProperty.Register(
            nameof(Ratio),
            typeof(double),
            typeof(FüllungsgradControl),
            new PropertyMetadata(OnRatioChanged));

    #endregion

    #region MaximumRatioProperty

    /// <summary>
    /// Liefert oder setzt den aktuellen <see cref="MaximumRatio"/>.
    /// </summary>
    public double MaximumRatio
    {
        get => (double)GetValue(MaximumRatioProperty);
        set => SetValue(MaximumRatioProperty, value);
    }

    /// <summary>
    /// Liefert die <see cref="DependencyProperty"/> für <see cref="MaximumRatio"/>.
    /// </summary>
    public static readonly DependencyProperty MaximumRatioProperty =
        DependencyProperty.Register(
            nameof(MaximumRatio),
            typeof(double),
            typeof(FüllungsgradControl),
            new PropertyMetadata(OnRatioChanged));

    #endregion

    #region MediumColorProperty

    /// <summary>
    /// Liefert oder setzt das aktuell ausgewählte <see cref="MediumColor"/>.
    /// </summary>
    public Color MediumColor
    {
        get => (Color)GetValue(MediumColorProperty);
        set => SetValue(MediumColorProperty, value);
    }

    /// <summary>
    /// Liefert die <see cref="DependencyProperty"/> für <see cref="MediumColor"/>.
    /// </summary>
    public static readonly DependencyProperty MediumColorProperty =
        DependencyProperty.Register(
            nameof(MediumColor),
            typeof(Color),
            typeof(FüllungsgradControl),
            new PropertyMetadata(OnMediumColorChanged));
    #endregion

    #endregion

    #endregion

    #region PropertyChanged

    /// <summary>
    /// Event bei Änderung einer Property.
    /// </summary>
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Behandlung einer Property-Änderung.
    /// </summary>
    /// <param name="propertyName">Der Name der geänderten Property.</param>
    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string? propertyName = null)
    {
        // With an empty name, WPF bindings read all properties of this object again.
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// All positions derive from ActualWidth, ActualHeight and the canvas size, so a resize has to
    /// rebuild them.
    /// </summary>
    private void FüllungsgradControl_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        RecalculateGeometry();
    }

    #endregion

    #region IstErgebnisUpToDate

    #region IstErgebnisUpToDateProperty

    /// <summary>
    /// A change of the flag in either direction reads the results again and rebuilds the drawing;
    /// the default is true.
    /// </summary>
    private static void OnIstErgebnisUpToDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((FüllungsgradControl)d).OnTeilstreckeChanged();
    }

    /// <summary>
    /// Liefert oder setzt das <see cref="IstErgebnisUpToDate"/>.
    /// </summary>
    public bool IstErgebnisUpToDate
    {
        get => (bool)GetValue(IstErgebnisUpToDateProperty);
        set => SetValue(IstErgebnisUpToDateProperty, value);
    }

    /// <summary>
    /// Liefert die <see cref="DependencyProperty"/> für das <see cref="IstErgebnisUpToDate"/>.
    /// </summary>
    public static readonly DependencyProperty IstErgebnisUpToDateProperty =
        DependencyProperty.Register(
            nameof(IstErgebnisUpToDate),
            typeof(bool),
            typeof(FüllungsgradControl),
            new PropertyMetadata(true, OnIstErgebnisUpToDateChanged));

    #endregion

    #endregion

    #region Geometry

    private void RecalculateGeometry()
    {
        // Without a pipe, or for vacuum wastewater, the previous geometry and line positions stay
        // as they are.
        if (Teilstrecke?.Rohr is null ||
            Teilstrecke.Medium == Medium.Vakuum)
        {
            return;
        }

        // The circle is centered on the control, and its radius is half the smaller side of the
        // canvas.
        CircleGeometry = new EllipseGeometry(CircleCenter, Radius, Radius);

        // Excluding a rectangle from the top edge down to the fill height leaves only the part of
        // the circle below the fill level; at Ratio 1 the rectangle ends at the top of the circle
        // and the whole circle remains.
        CircleSegmentGeometry = new CombinedGeometry(
            GeometryCombineMode.Exclude,
            CircleGeometry,
            new RectangleGeometry(new Rect(0, 0, ActualWidth, GetY(Ratio))));

        // Both ends share one y, so the line is horizontal and spans the full width.
        MinimumLine.Y1 = MinimumLine.Y2 = GetY(MinimumRatio);
        MinimumLine.X1 = 0;
        MinimumLine.X2 = ActualWidth;
        // The top margin places the minimum label just below its line.
        MinimumText.Margin = new Thickness(0, MinimumLine.Y1, 0, 0);

        MaximumLine.Y1 = MaximumLine.Y2 = GetY(MaximumRatio);
        MaximumLine.X1 = 0;
        MaximumLine.X2 = ActualWidth;

        // Canvas.Bottom is measured from the lower edge, so the distance is the canvas height
        // minus the line's y, which places the maximum label above its line.
        var maxY = Canvas.ActualHeight - MaximumLine.Y1;

        MaximumText.SetValue(System.Windows.Controls.Canvas.BottomProperty, maxY);

        // Forces a layout pass so the moved lines and labels are arranged at once.
        Canvas.UpdateLayout();
        // CircleGeometry and CircleSegmentGeometry are new instances with private setters; this
        // notification makes bindings use them.
        OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Maps a ratio from 0 (bottom of the circle) to 1 (top of the circle) to a y coordinate.
    /// </summary>
    private double GetY(double h)
    {
        // The first term is the vertical gap above the circle when the control is taller than it
        // is wide. For example, width 100, height 140 and a canvas of the same size give radius 50
        // and gap 20, so ratio 0.3 maps to 20 + 100 × 0.7 = 90, ratio 1 maps to 20, and ratio 0
        // maps to 120.
        return (Math.Max(0.0, ActualHeight - ActualWidth) * 0.5) + (Radius * 2 * (1.0 - h));
    }

    /// <summary>
    /// Das entsprechende <see cref="Geometry"/> für die Kreiskante.
    /// </summary>
    public Geometry CircleSegmentGeometry
    {
        get; private set;
    }

    /// <summary>
    /// Die entsprechende <see cref="Geometry"/> für den Kreis.
    /// </summary>
    public Geometry CircleGeometry
    {
        get; private set;
    }

    #endregion
}
