/*
 * Draws a diagram of temperature over pipe length for the sections of one flow path, either onto a
 * new white bitmap or onto a Graphics the caller supplies. PaintThermLine takes the main flow
 * path's sections that have inliner sections. It sizes the length and temperature ranges over
 * every flow path of the same boiler, then sets the scaling fields. After that it draws the target
 * band, the grid, the axis titles, the temperature curve and the section end markers. All drawing
 * goes through GetPos, so the range and factor fields must be set before it is called; each
 * PaintThermLine call overwrites them.
 */
using Talrovel.Core.Simulation.Network;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using System.Collections.Generic;
using System.Drawing;
using System;
using System.Drawing.Drawing2D;


namespace Talrovel.Core.Simulation.DiagrammCreators
{
  /// <summary>
  /// Erstellt den Temperaturverlauf des Netzwerkes bezogen auf die Länge des 
  /// <see cref="Section">Abschnitts</see>
  /// </summary>
  public class DcsInlinerPictureCreator
  {
    private readonly Flowpath _flowpath;
    private Rectangle _diagrammArea;
    private double _factorL;     // Skalierungsfaktor in Y-Richtung
    private double _factorT;     // Skalierungsfaktor in X-Richtung
    private double _maxL;     // Maximale Länge des Leitungsnetzes für die Skalierung
    private double _maxT;     // Maximale Temperatur für die Skalierung
    private double _minT;      // Mindestemperatur für die Skalierung
    /// <summary>
    /// Holds the diagram area's width and height in pixels and is used only to compute the two
    /// factors.
    /// </summary>
    private SizeF _scale;    // Skalierungsfaktoren in X- und Y-Richtung

    /// <summary>
    /// Erstellt den Flußweg, auf den sich der Inliner bezieht
    /// </summary>
    /// <param name="flowpath">Fluß, der dargestellt wird.</param>
    public DcsInlinerPictureCreator(Flowpath flowpath)
    {
      _flowpath = flowpath;
    }

    /// <summary>
    /// Erstellt eine Grafik mit dem Inliner und gibt diese zurück
    /// </summary>
    /// <param name="size">Größe der Grafik</param>
    public Bitmap CreateInlinerBitmap(Size size)
    {
      // The returned bitmap belongs to the caller; only the Graphics is released here.
      var picture = new Bitmap(size.Width, size.Height);
      var g = Graphics.FromImage(picture);
      g.FillRectangle(Brushes.White, new Rectangle(0, 0, size.Width, size.Height));
      PaintThermLine(g, size);
      g.Dispose();

      return picture;
    }


    /// <summary>
    /// Paints a centered message and returns early when there is no boiler, when no simulation has
    /// run or is running, or when the flow path has no inliner sections.
    /// </summary>
    public void PaintThermLine(Graphics g, Size size)
    {
      if (_flowpath?.Boiler == null || (!_flowpath.SimulationCore.IsSimulated && !_flowpath.SimulationCore.SimulationRunning))
      {
        var f = new Font("Arial", 8.0F);
        var message = Properties.Resources.PictureCreator_NoData;
        SizeF size1 = g.MeasureString(message, f);
        g.DrawString(message, f, Brushes.Firebrick, size.Width / 2.0F - size1.Width / 2, size.Height / 2.0F - size1.Height / 2);
        f.Dispose();
        return;
      }

      var sections = new List<Section>();

      // The starting values sit outside normal temperatures, so the first section's input
      // temperature raises _maxT and its output temperature lowers _minT.
      _maxL = 0;
      _minT = 1000;
      _maxT = 0;

      {
        // Temperaturlinie des Abschnittes im Hauptast
        foreach (Section section in _flowpath.Sections)
          if (section.InlinerSections.Count > 0)
            sections.Add(section);
      }
      // ...und in allen Ästen suchen, die hydraulisch an den Abschnitt angebundenen sind
      foreach (Flowpath flowpath in _flowpath.Boiler.Flowpathes)
      {
        // Sums only sections that are not circulation lines, so _maxL ends up as the longest
        // forward run over all of the boiler's flow paths.
        double l = 0;
        foreach (Section section in flowpath.Sections)
          if (section.InlinerSections.Count > 0)
          {
            if (!section.IsZirkulationsleitung)
            {
              l += LängeMGlobalizer.Global.GetDoubleValue(section.Length);
            }

            var temp = TemperaturGlobalizer.Global.GetDoubleValue(section.Eingangstemperatur);
            if (temp > _maxT)
              _maxT = TemperaturGlobalizer.Global.GetDoubleValue(section.Eingangstemperatur);
            if (TemperaturGlobalizer.Global.GetDoubleValue(section.OutputTemperature) < _minT)
              _minT = TemperaturGlobalizer.Global.GetDoubleValue(section.OutputTemperature);
          }
        if (l > _maxL)
          _maxL = l;
      }
      // The ranges above take in every flow path, while only this flow path's own sections are
      // drawn.
      if (sections.Count == 0)
      {
        var f = new Font("Arial", 8.0F);
        var message = Properties.Resources.DCSInlinerPictureCreator_InlinerNotAvailable;
        SizeF size1 = g.MeasureString(message, f);
        g.DrawString(message, f, Brushes.Firebrick, size.Width / 2.0F - size1.Width / 2, size.Height / 2.0F - size1.Height / 2);
        f.Dispose();
        return;
      }
      // Rounds the bounds to even values with headroom at the top: 61.3 becomes (int)30.65*2+2 =
      // 62, and 53.7 becomes (int)26.85*2 = 52.
      _maxT = (int)(_maxT / 2.0) * 2.0 + 2.0;
      _minT = (int)(_minT / 2.0) * 2.0;
      // A negative MaxTempDiff shifts both bounds by one, so they become odd.
      if (_flowpath.Boiler.MaxTempDiff.InKelvin < 0.0)
      {
        _maxT += 1;
        _minT += 1;
      }

      _maxL = DiagramHelper.GetMaxValue4Value(_maxL);

      // Leaves 60 px on the left, 30 at the top, 20 on the right and 50 at the bottom for labels
      // and axis titles.
      _diagrammArea = new Rectangle(60, 30, size.Width - 80, size.Height - 80);
      _scale = new SizeF(_diagrammArea.Width, _diagrammArea.Height);

      // Berechnung der Skalierung (Länge = g.Height, Temp. = g.Width)
      _factorL = _scale.Height / _maxL;
      _factorT = _scale.Width / (_maxT - _minT);

      var textFont = new Font("Arial", 8.0F);
      var titleFont = new Font("Arial", 10.0F, FontStyle.Italic);

      //Überschrift
      var title = String.Format(Properties.Resources.DCSInlinerPictureCreator_Title, _flowpath.Id);
      SizeF titleSize = g.MeasureString(title, titleFont);
      g.DrawString(title, titleFont, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - titleSize.Width / 2, 6);

      // Vorlaufbereich Wärmeerzeuger bestimmen
      var clip = g.Clip;
      g.Clip = new Region(_diagrammArea);

      if (_flowpath.Boiler.Mode != Flushing.SimulationMode.Disinfect)
      {
        // Orders the band so uMin <= uMax for either sign of MaxTempDiff: with output 60 and a
        // difference of 5 the band is 55..60, and with -5 it is 60..65.
        var uMin = _flowpath.Boiler.MaxTempDiff.InKelvin >= 0.0 ? TemperaturGlobalizer.Global.GetDoubleValue(_flowpath.Boiler.OutputTemperature - _flowpath.Boiler.MaxTempDiff) : TemperaturGlobalizer.Global.GetDoubleValue(_flowpath.Boiler.OutputTemperature);
        var uMax = _flowpath.Boiler.MaxTempDiff.InKelvin >= 0.0 ? TemperaturGlobalizer.Global.GetDoubleValue(_flowpath.Boiler.OutputTemperature) : TemperaturGlobalizer.Global.GetDoubleValue(_flowpath.Boiler.OutputTemperature - _flowpath.Boiler.MaxTempDiff);
        // p1 is the top-left corner (full length, lower temperature) and p2 the bottom-right one,
        // so the rectangle's size comes out positive.
        var p1 = GetPos(_maxL, uMin);
        var p2 = GetPos(0, uMax);
        var boiles = new Rectangle(p1, new Size(p2.X - p1.X, p2.Y - p1.Y)); //uMin
        g.FillRectangle(Brushes.LightGreen, boiles);
      }
      else
      {
        // In disinfect mode the band covers the whole length, from 70 (or _minT if that is higher)
        // up to _maxT.
        var p1 = GetPos(_maxL, Math.Max(70, _minT));
        var p2 = GetPos(0, _maxT);
        var lower = new Rectangle(p1, new Size(p2.X - p1.X, p2.Y - p1.Y)); //uMin
        g.FillRectangle(Brushes.LightGreen, lower);
      }
      g.Clip = clip;

      // senkrechte Gitterlinien zeichnen
      double dt = DiagramHelper.GetGridSize4Value(_maxT - _minT);
      // Draws one vertical line per temperature step from _minT to _maxT, with its label 5 px
      // below the bottom edge.
      if (dt > 0)
      {
        double v = _minT;
        while (v <= _maxT)
        {
          g.DrawLine(Pens.Silver, GetPos(0, v), GetPos(_maxL, v));
          var labelText = $"{v:0}";
          SizeF size2 = g.MeasureString(labelText, textFont);
          var p = GetPos(0, v);
          g.DrawString(labelText, textFont, Brushes.Black, p.X - size2.Width / 2, p.Y + 5);
          v = v + dt;
        }
      }

      Matrix matrix = g.Transform;

      //X-Achse
      string axisTitle = String.Format(Properties.Resources.DCSInlinerPictureCreator_Temp, TemperaturGlobalizer.Global.Unit);
      titleSize = g.MeasureString(axisTitle, titleFont);
      g.DrawString(
        axisTitle, titleFont, Brushes.Black, _diagrammArea.X + _diagrammArea.Width / 2 - titleSize.Width / 2,
        _diagrammArea.Y + _diagrammArea.Height + 30);
      //Y-Achse
      string axisTitle2 = String.Format(Properties.Resources.DCSInlinerPictureCreator_Lenght, LängeMGlobalizer.Global.Unit);
      titleSize = g.MeasureString(axisTitle2, titleFont);
      // After a 270° rotation, a point (x, y) lands on the page at (y, -x) and text runs upward,
      // so the negated X centers the title on the area's vertical middle, 10 px from the left.
      g.RotateTransform(270);
      g.DrawString(axisTitle2, titleFont, Brushes.Black, -_diagrammArea.Y - _diagrammArea.Height / 2 - titleSize.Width / 2, 10);

      g.Transform = matrix;

      // waagerechte Gitterlinien zeichnen
      double dl = DiagramHelper.GetGridSize4Value(_maxL);
      // Draws one horizontal line per length step from 0 to _maxL, with its label right-aligned 5
      // px left of the frame.
      if (dl > 0)
      {
        double v = 0;
        while (v <= _maxL)
        {
          g.DrawLine(Pens.Silver, GetPos(v, _minT), GetPos(v, _maxT));
          var labelText = $"{v:0}";
          SizeF size2 = g.MeasureString(labelText, textFont);
          var p = GetPos(v, _minT);
          g.DrawString(labelText, textFont, Brushes.Black, p.X - 5 - size2.Width, p.Y - size2.Height / 2);
          v = v + dl;
        }
      }
      g.DrawRectangle(Pens.Black, _diagrammArea);

      g.Clip = new Region(_diagrammArea);
      // s is the running length where the current section starts, and before carries the last
      // point across sections, so the curve runs on unbroken; Point.Empty marks that there is no
      // point yet.
      double s = 0.0;
      Point before = Point.Empty;
      foreach (Section section in sections)
      {
        foreach (KeyValuePair<Länge, Temperatur> keyValuePair in section.TempLine)
        {
          // A circulation line counts its positions backwards from s, so that part of the curve
          // runs back down the length axis.
          Point pos = section.IsZirkulationsleitung
                        ? GetPos(s - LängeMGlobalizer.Global.GetDoubleValue(keyValuePair.Key), TemperaturGlobalizer.Global.GetDoubleValue(keyValuePair.Value))
                        : GetPos(s + LängeMGlobalizer.Global.GetDoubleValue(keyValuePair.Key), TemperaturGlobalizer.Global.GetDoubleValue(keyValuePair.Value));

          Pen p;

          // rot: Tww-Streiffen
          if (section.Layer == SectionLayer.Tww ||
              section.Layer == SectionLayer.Tww)
          {
            // Sections on the Tww layer are drawn red and all others purple; a pen is made and
            // disposed for each point.
            p = new Pen(Color.Red, 2.0f);
          }
          else
          {
            p = new Pen(Color.Purple, 2.0f);
          }

          if (before != Point.Empty)
            g.DrawLine(p, before, pos);

          before = pos;
          p.Dispose();
        }
        if (section.IsZirkulationsleitung)
          s -= LängeMGlobalizer.Global.GetDoubleValue(section.Length);
        else
          s += LängeMGlobalizer.Global.GetDoubleValue(section.Length);
      }
      // A second pass puts a 6 px marker at each section's end, advancing s first so the marker
      // lands at the section's end length.
      s = 0.0;
      var tMin = TemperaturGlobalizer.Global.GetDoubleValue(_flowpath.Boiler.OutputTemperature - _flowpath.Boiler.MaxTempDiff);
      foreach (Section section in sections)
      {
        if (section.IsZirkulationsleitung)
          s = s - LängeMGlobalizer.Global.GetDoubleValue(section.Length);
        else
          s = s + LängeMGlobalizer.Global.GetDoubleValue(section.Length);
        Point pos = GetPos(s, TemperaturGlobalizer.Global.GetDoubleValue(section.OutputTemperature));
        // With output 60 and a difference of 5, tMin is 55, so a section ending at 54 gets a
        // Firebrick marker unless the boiler is disinfecting.
        Pen pp = (TemperaturGlobalizer.Global.GetDoubleValue(section.OutputTemperature) < tMin) && (_flowpath.Boiler.Mode != Flushing.SimulationMode.Disinfect)
                   ? Pens.Firebrick
                   : Pens.Black;
        g.DrawRectangle(pp, pos.X - 3, pos.Y - 3, 6, 6);
      }
      textFont.Dispose();
      titleFont.Dispose();
    }

    /// <summary>
    /// Maps a length and a temperature to pixels: temperature runs to the right from _minT, and
    /// length runs upward from the bottom edge. For area (60,30,320,220), _minT 52, _factorT 32 and
    /// _factorL 2.2, GetPos(50, 57) gives x = 60+160 = 220 and y = 250-110 = 140. Only negative Y
    /// is clamped, to 0.
    /// </summary>
    private Point GetPos(double l, double t)
    {
      var x = _diagrammArea.X + (int)((t - _minT) * _factorT);
      var y = (_diagrammArea.Y + _diagrammArea.Height) - (int)(l * _factorL);
      if (y < 0)
        y = 0;
      return new Point(x, y);
    }
  }
}
