/*
 * Works out how many available-size sheets are needed across and down to cover the needed size,
 * and the total tiled extent after rounding up to whole sheets. The two Rect setters cache their
 * widths and heights, so both must be set before CalculateSplittings is called. If the needed size
 * fits on one sheet, the count is 1 and the extent equals the available size.
 */
using System.Windows;

namespace Talrovel.Studio.PlotWizard.Calculators
{
  public class SplittingCalculator
  {
    private double _paperAvailableHeight;
    private double _paperAvailableWidth;
    private double _paperNeededHeight;
    private double _paperNeededWidth;
    private Rect _rectAvailable ;
    private Rect _rectNeeded;
    /// <summary>
    /// These outputs stay 0 until CalculateSplittings runs.
    /// </summary>
    public int CountHeight { get; private set; }
    public int CountWidth { get; private set; }
    public double MaxHeight { get; private set; }
    public double MaxWidth { get; private set; }

    public Rect RectAvailable
    {
      get { return _rectAvailable; }
      set
      {
        _rectAvailable = value;
        _paperAvailableWidth = _rectAvailable.Width;
        _paperAvailableHeight = _rectAvailable.Height;
      }
    }

    public Rect RectNeeded
    {
      get { return _rectNeeded; }
      set
      {
        _rectNeeded = value;
        _paperNeededWidth = _rectNeeded.Width;
        _paperNeededHeight = _rectNeeded.Height;
      }
    }

    /// <summary>
    /// If the needed width is 250 and the available width is 100, the rest is 50 and the count
    /// becomes 2, then 3, with MaxWidth 250 + 50 = 300. An exact 300 gives 3 sheets and MaxWidth
    /// 300. The available sizes must be positive.
    /// </summary>
    public void CalculateSplittings()
    {
      if (_paperNeededWidth > _paperAvailableWidth)
      {
        var widthRest = _paperNeededWidth % _paperAvailableWidth;
        CountWidth = (int) ((_paperNeededWidth - widthRest) / _paperAvailableWidth);
        if (widthRest > 0)
        {
          CountWidth += 1;
          MaxWidth = _paperNeededWidth + (_paperAvailableWidth - widthRest);
        }
        else
        {
          MaxWidth = _paperNeededWidth;
        }
      }
      else
      {
        MaxWidth = _paperAvailableWidth;
        CountWidth = 1;
      }

      // Height uses the same rounding as width, independently, so the grid can differ in each
      // direction.
      if (_paperNeededHeight > _paperAvailableHeight)
      {
        var heightRest = _paperNeededHeight % _paperAvailableHeight;
        CountHeight = (int) ((_paperNeededHeight - heightRest) / _paperAvailableHeight);
        if (heightRest > 0)
        {
          CountHeight += 1;
          MaxHeight = _paperNeededHeight + (_paperAvailableHeight - heightRest);
        }
        else
        {
          MaxHeight = _paperNeededHeight;
        }
      }
      else
      {
        MaxHeight = _paperAvailableHeight;
        CountHeight = 1;
      }
    }
  }
}
