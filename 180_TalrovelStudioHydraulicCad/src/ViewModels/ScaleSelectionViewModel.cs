using Talrovel.Ui.Wpf.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Talrovel.Studio.Hydraulic.Cad.ViewModels
{
  /// <summary>
  /// Represents a selectable scale item.
  /// </summary>
  public class ScaleItem : IDataErrorInfo
  {
    private ScaleSelectionViewModel _scaler;
    private double _Length;

    /// <summary>
    /// Represents a scale item.
    /// <param name="parent">scaler object</param>
    /// <param name="scale">scale value</param>
    /// <param name="text">description text</param>
    /// </summary>
    public ScaleItem(ScaleSelectionViewModel parent, double scale, string text)
    {
      _scaler = parent;
      Scale = scale;
      Text = text;
    }

    /// <summary>
    /// Gets or sets if the scale item is checked or not.
    /// </summary>
    public bool IsChecked
    {
      // Checked state comes only from the parent's selection, so setting false never clears it.
      get { return _scaler.SelectedItem == this; }
      set { if (value) _scaler.SelectedItem = this; }
    }

    /// <summary>
    /// Gets or sets the scale value.
    /// </summary>
    public double Scale { get; set; }
    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    public string Text { get; set; }
    /// <summary>
    /// Gets or sets the length.
    /// </summary>
    public double Length
    {
      get { return _Length; }
      set
      {
        _Length = value;
        // The scale follows every length entry as distance over length; CadDistance must be set
        // first, and a length of zero gives an infinite scale.
        Scale = CadDistance / value;
      }
    }
    /// <summary>
    /// Gets or sets the current cad distance value.
    /// </summary>
    public double CadDistance { get; set; }

    #region IDataErrorInfo implementation
    /// <summary>
    /// Returns an empty string.
    /// </summary>
    public string Error
    {
      get { return string.Empty; }
    }

    /// <summary>
    /// Returns error message for the given property.
    /// </summary>
    /// <param name="columnName">Propert name.</param>
    /// <returns>Error message as string.</returns>
    public string this[string columnName]
    {
      get
      {
        if (columnName == "Length")
        {
          string error = null;
          // Only negative lengths are reported; zero passes here and is caught by the OK check
          // instead.
          if (Length < 0)
            error = "Es sind ausschließlich positive Zahlen zulässig.";
          return error;
        }
        return null;
      }
    }
    #endregion
  }

  /// <summary>
  /// Represents a view model for scale selection.
  /// </summary>
  public class ScaleSelectionViewModel : TalrovelDialogViewModel
  {
    private ScaleItem _manualScaleItem;

    /// <summary>
    /// Adds cad distance in Drawing units.
    /// </summary>
    /// <param name="cadDistance"></param>
    public void SetCadDistance(double cadDistance)
    {
      AvailableItems = new ObservableCollection<ScaleItem>();
      // The order of magnitude is rounded, so a distance of 350 gives log10 ≈ 2.54 and a magnitude
      // of 3; zero or negative distances make Log10 non-finite and the cast gives an undefined
      // int.
      int cadSizeOrderOfMagnitude = (int)Math.Round(Math.Log10(cadDistance));
      for (int i = 10; i > 0; i--)
      {
        // Candidate scales run over ten powers of ten, from 10^(i+m)/10^6 downward; with m = 3, i
        // = 10 gives 10^7 and the loop ends at 10^-2.
        double scale = Math.Pow(10, i + cadSizeOrderOfMagnitude) / 1000000;
        double length = cadDistance / scale;
        // Only candidates whose measured length is at least 0.01 are offered, so the largest
        // scales drop out for small distances.
        if (length >= 10e-3)
          AvailableItems.Add(new ScaleItem(this, scale, string.Format("Gemessene Länge = {0:0.00} m", length)));
      }
      // Assigning ManualScaleItem also selects it, so the line after must run afterwards to make
      // the first offered scale the default.
      ManualScaleItem = new ScaleItem(this, 0, "manuelle Eingabe")
      {
        CadDistance = cadDistance
      };
      // Throws when no candidate passed the length filter, since the list is then empty.
      SelectedItem = AvailableItems[0];
    }
    
    /// <summary>
    /// Gets or sets available items for selection.
    /// </summary>
    public ObservableCollection<ScaleItem> AvailableItems { get; set; }

    /// <summary>
    /// Gets or sets selected item.
    /// </summary>
    public ScaleItem SelectedItem { get; set; }
    
    /// <summary>
    /// Gets or sets manual scale item.
    /// </summary>
    public ScaleItem ManualScaleItem
    {
      get { return _manualScaleItem; }
      set
      {
        _manualScaleItem = value;
        SelectedItem = value;
        OnPropertyChanged("ManualScaleItem");
      }
    }

    /// <summary>
    /// Gets or sets number of errors counted from manual scale item.
    /// </summary>
    public int NumberOfErrors { get; set; }
    protected override bool CanOk()
    {
      // OK is blocked only while manual entry is selected with errors or a length within 0.001 of
      // zero.
      return !ManualScaleItem.IsChecked || NumberOfErrors == 0 && Math.Abs(ManualScaleItem.Length) > 0.001;
    }
  }
}
