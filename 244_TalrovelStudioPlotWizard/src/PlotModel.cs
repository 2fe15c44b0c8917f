using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

using Talrovel.Core.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.PlotWizard.Calculators;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.PlotWizard
{
  /// <summary>
  /// The model shared by all pages of the plot wizard: which area of the drawing is plotted, at
  /// which scale, on which paper and in which orientation, and what the title block shows.
  /// Model areas are in metres, as the CAD API gives them, paper areas in millimetres: at 1:n one
  /// metre of the model takes 1000 / n millimetres of paper.
  /// </summary>
  public class PlotModel : ValidatableViewModel
  {
    public enum PlotWindowSelectionTypes { Automatic, Manual }

    /// <summary>Portrait is 0: the plot strategy swaps the endless paper's sides for it.</summary>
    public enum PlotOrientations { Portrait, Landscape }

    public enum PlotTargets { None, Model, Layout }

    public enum PlotActions { None, PlottedAsPdf }

    /// <summary>The fixed scales are named S1_n for 1:n.</summary>
    public enum PlotScales { S1_Auto, S1_User, S1_1, S1_2, S1_5, S1_10, S1_20, S1_50, S1_100, S1_200, S1_500, S1_1000 }

    /// <summary>The paper formats (ISO 216, A series) as short and long side in millimetres, smallest first.</summary>
    private static readonly Dictionary<string, Size> PaperFormatsInMm = new Dictionary<string, Size>
    {
      { "A4", new Size(210, 297) },
      { "A3", new Size(297, 420) },
      { "A2", new Size(420, 594) },
      { "A1", new Size(594, 841) },
      { "A0", new Size(841, 1189) }
    };

    private PlotOrientations _plotOrientation = PlotOrientations.Landscape;
    private string _selectedPaper = "A3";

    public PlotModel(ICadDocument cadDocument)
    {
      CadDocument = cadDocument;
      DrawingFileName = Path.GetFileName(cadDocument.FileName);
      SplittingCalculator = new SplittingCalculator();
      SetPaperPrintableArea();
    }

    public ICadDocument CadDocument { get; }

    public SplittingCalculator SplittingCalculator { get; }

    public PlotWindowSelectionTypes PlotWindowSelectionType { get; set; }

    /// <summary>The area picked by the user (metres); used with a manual selection.</summary>
    public Rect ManualSelectedArea { get; set; } = Rect.Empty;

    /// <summary>Handle of the rectangle that marks the selected area in the drawing, if one is drawn.</summary>
    public CadHandle SelectedAreaHandle { get; set; }

    /// <summary>
    /// The area to plot in metres: the drawing's extents when chosen automatically, else
    /// the area picked by the user.
    /// </summary>
    public Rect SelectedArea
    {
      get
      {
        if (PlotWindowSelectionType == PlotWindowSelectionTypes.Manual)
          return ManualSelectedArea;

        var extents = CadDocument.GetDrawingExtends();
        if (extents == null || extents.IsEmpty())
          return Rect.Empty;
        return new Rect(new Point(extents.BottomLeft.X, extents.BottomLeft.Y), new Point(extents.TopRight.X, extents.TopRight.Y));
      }
    }

    public PlotScales PlotScale { get; set; } = PlotScales.S1_100;

    public double UserDefinedPlotScale { get; set; } = 100;

    /// <summary>The n of the scale 1:n; for S1_Auto it is set by CalculatePaperNeededAreaInMm.</summary>
    public double PlotScaleFactor
    {
      get
      {
        switch (PlotScale)
        {
          case PlotScales.S1_Auto:
            return AutoPlotScaleFactor;
          case PlotScales.S1_User:
            return UserDefinedPlotScale;
          default:
            return int.Parse(PlotScale.ToString().Substring("S1_".Length));
        }
      }
    }

    private double AutoPlotScaleFactor { get; set; } = 100;

    public string DrawingScaleLabel
    {
      get
      {
        switch (PlotScale)
        {
          case PlotScales.S1_Auto:
            return "Angepasst";
          case PlotScales.S1_User:
            return "Benutzerdefiniert";
          default:
            return "1:" + PlotScaleFactor;
        }
      }
    }

    public PlotOrientations PlotOrientation
    {
      get { return _plotOrientation; }
      set
      {
        _plotOrientation = value;
        SetPaperPrintableArea();
        OnPropertyChanged();
      }
    }

    public bool PlotBorder { get; set; } = true;

    public bool PlotHead { get; set; } = true;

    public bool PlotKey { get; set; }

    /// <summary>Whether the installation may run over frame, title block and legend (chosen in the preview).</summary>
    public bool PlotOverlapping { get; set; }

    public bool PrintAsPdf { get; set; }

    public bool EndlessPaper { get; set; }

    public string SelectedPrinter { get; set; }

    /// <summary>The paper format's name, as the printer selects it.</summary>
    public string SelectedPaper
    {
      get { return _selectedPaper; }
      set
      {
        _selectedPaper = value;
        SetPaperPrintableArea();
        OnPropertyChanged();
      }
    }

    public PlotTargets PlotToTarget { get; set; } = PlotTargets.Model;

    public PlotActions PlotAction { get; set; }

    /// <summary>The printable area of the selected paper in the plot orientation, in millimetres.</summary>
    public Rect PaperPrintableAreaInMM { get; private set; }

    /// <summary>The selected area on paper at the plot scale, in millimetres.</summary>
    public Rect PaperNeededAreaInMm { get; private set; }

    public Rect PaperNeededAreaInInch
    {
      get { return new Rect(PaperNeededAreaInMm.X / 25.4, PaperNeededAreaInMm.Y / 25.4, PaperNeededAreaInMm.Width / 25.4, PaperNeededAreaInMm.Height / 25.4); }
    }

    /// <summary>
    /// True when the needed area fills the paper's height before its width, so the frame is as
    /// high as the paper.
    /// </summary>
    public bool BorderHightIsPaperHeight
    {
      get
      {
        return PaperNeededAreaInMm.Height / PaperPrintableAreaInMM.Height >= PaperNeededAreaInMm.Width / PaperPrintableAreaInMM.Width;
      }
    }

    /// <summary>
    /// The orientation follows the selected area: landscape when it is at least as wide as high.
    /// </summary>
    public void CalculateAutoPlotOrientation()
    {
      var area = SelectedArea;
      if (area.IsEmpty)
        return;
      PlotOrientation = area.Width >= area.Height ? PlotOrientations.Landscape : PlotOrientations.Portrait;
    }

    /// <summary>
    /// Scales the selected area onto paper. With the automatic scale the factor is first chosen so
    /// that the area just fills the printable area of the selected paper.
    /// </summary>
    public void CalculatePaperNeededAreaInMm()
    {
      var area = SelectedArea;
      if (area.IsEmpty)
      {
        PaperNeededAreaInMm = Rect.Empty;
        return;
      }

      if (PlotScale == PlotScales.S1_Auto)
      {
        AutoPlotScaleFactor = 1000 * Math.Max(area.Width / PaperPrintableAreaInMM.Width, area.Height / PaperPrintableAreaInMM.Height);
      }

      double mmPerMetre = 1000 / PlotScaleFactor;
      PaperNeededAreaInMm = new Rect(area.X * mmPerMetre, area.Y * mmPerMetre, area.Width * mmPerMetre, area.Height * mmPerMetre);
    }

    /// <summary>
    /// Chooses the smallest paper on which the needed area fits (the largest if none does), unless
    /// the plot is split onto PDF pages, runs on endless paper or is scaled to the chosen paper;
    /// then works out the sheets the needed area takes.
    /// </summary>
    public void RecalculatePaperSettings()
    {
      if (!PrintAsPdf && !EndlessPaper && PlotScale != PlotScales.S1_Auto && !PaperNeededAreaInMm.IsEmpty)
      {
        SelectedPaper = PaperFormatsInMm.Keys.FirstOrDefault(paper => Fits(OrientedPaperSize(paper))) ?? PaperFormatsInMm.Keys.Last();
      }

      SplittingCalculator.RectAvailable = PaperPrintableAreaInMM;
      SplittingCalculator.RectNeeded = PaperNeededAreaInMm.IsEmpty ? new Rect() : PaperNeededAreaInMm;
      SplittingCalculator.CalculateSplittings();
    }

    /// <summary>
    /// A PDF takes any number of pages; endless paper only needs the height to fit, its length
    /// grows with the plot; else the needed area must fit on the paper.
    /// </summary>
    public bool IsPrintingPossible()
    {
      if (PaperNeededAreaInMm.IsEmpty)
        return false;
      if (PrintAsPdf)
        return true;
      if (EndlessPaper)
        return PaperNeededAreaInMm.Height <= PaperPrintableAreaInMM.Height;
      return Fits(PaperPrintableAreaInMM.Size);
    }

    /// <summary>
    /// Removes the rectangle that marks the selected area from the drawing.
    /// </summary>
    public void EraseSelectedAreaHandle()
    {
      if (SelectedAreaHandle == null)
        return;
      CadDocument.CadObjects.Erase(SelectedAreaHandle);
      SelectedAreaHandle = null;
    }

    private bool Fits(Size paper)
    {
      return PaperNeededAreaInMm.Width <= paper.Width && PaperNeededAreaInMm.Height <= paper.Height;
    }

    private Size OrientedPaperSize(string paper)
    {
      var size = PaperFormatsInMm[paper];
      return PlotOrientation == PlotOrientations.Landscape ? new Size(size.Height, size.Width) : size;
    }

    private void SetPaperPrintableArea()
    {
      if (_selectedPaper == null || !PaperFormatsInMm.ContainsKey(_selectedPaper))
        return;
      var size = OrientedPaperSize(_selectedPaper);
      PaperPrintableAreaInMM = new Rect(0, 0, size.Width, size.Height);
    }

    #region Schriftfeld

    public string DrawingFileName { get; set; }
    public string DrawingNumber { get; set; }
    public string DrawingDescription { get; set; }
    public string DrawingPage { get; set; }

    public string Projekt_Bezeichnung { get; set; }
    public string Projekt_ProjektNummer { get; set; }
    public string Projekt_Erstellungsdatum { get; set; }
    public string Projekt_Planungsphase { get; set; }
    public string Projekt_GeplanteFertigstellung { get; set; }
    public string Projekt_Beschreibung1 { get; set; }
    public string Projekt_Beschreibung2 { get; set; }
    public string Projekt_Beschreibung3 { get; set; }

    public string Liegenschaft_Bezeichnung { get; set; }
    public string Liegenschaft_Strasse { get; set; }
    public string Liegenschaft_Ort { get; set; }
    public string Liegenschaft_Land { get; set; }

    public string Bauherr_UnternehmenZeile1 { get; set; }
    public string Bauherr_UnternehmenZeile2 { get; set; }
    public string Bauherr_Sachbearbeiter { get; set; }
    public string Bauherr_Strasse { get; set; }
    public string Bauherr_Ort { get; set; }
    public string Bauherr_Land { get; set; }
    public string Bauherr_EMail { get; set; }

    public string Bauamt_UnternehmenZeile1 { get; set; }
    public string Bauamt_UnternehmenZeile2 { get; set; }
    public string Bauamt_Sachbearbeiter { get; set; }
    public string Bauamt_Strasse { get; set; }
    public string Bauamt_Ort { get; set; }
    public string Bauamt_Land { get; set; }
    public string Bauamt_EMail { get; set; }

    public string Architekt_UnternehmenZeile1 { get; set; }
    public string Architekt_UnternehmenZeile2 { get; set; }
    public string Architekt_Sachbearbeiter { get; set; }
    public string Architekt_Strasse { get; set; }
    public string Architekt_Ort { get; set; }
    public string Architekt_Land { get; set; }
    public string Architekt_EMail { get; set; }

    public string Planer_UnternehmenZeile1 { get; set; }
    public string Planer_UnternehmenZeile2 { get; set; }
    public string Planer_Sachbearbeiter { get; set; }
    public string Planer_Strasse { get; set; }
    public string Planer_Ort { get; set; }
    public string Planer_Land { get; set; }
    public string Planer_EMail { get; set; }

    public string Bemerkungen_Bezeichner1 { get; set; }
    public string Bemerkungen_Wert1 { get; set; }
    public string Bemerkungen_Bezeichner2 { get; set; }
    public string Bemerkungen_Wert2 { get; set; }
    public string Bemerkungen_Bezeichner3 { get; set; }
    public string Bemerkungen_Wert3 { get; set; }
    public string Bemerkungen_Bezeichner4 { get; set; }
    public string Bemerkungen_Wert4 { get; set; }

    #endregion
  }
}
