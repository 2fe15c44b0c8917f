/*
 * Wraps one exported ProductData with its Revit-side data for display. It derives a two-line name,
 * a quantity formatted by unit type, and unit names from RevitProductData.UnitType. UpdateDetails
 * stores the images without raising a change event, so Refresh must run before a bound view shows
 * them.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Talrovel.ralmeria.Export.Contracts;
using Talrovel.Revit.Ralmeria.Models;
using Talrovel.Revit.Ralmeria.Properties;
using System.Windows.Media;

namespace Talrovel.Revit.Ralmeria.ViewModels
{
  public class ProductDataViewModel: INotifyPropertyChanged
  {
    public ProductData ProductData { get; }

    public RevitProductData RevitProductData { get; }

    public string DisplayName => ShortText;

    public string ToolTip => ProductData.ProductLink.ToString();

    public ImageSource ManufacturerImage { get; private set; }

    public ImageSource ProductImage { get; private set; }

    /// <summary>
    /// Splits the product text across two lines for display.
    /// </summary>
    public string ShortText
    {
      get
      {
        var shortText1 = ProductData.ShortText1 ?? "";
        var shortText2 = ProductData.ShortText2 ?? "";
        // If there is no second text, the first text is broken before its first apostrophe. For
        // "Pipe 'DN50'", idx is 5, giving "Pipe" + "\n" + "'DN50'". The character just before the
        // apostrophe is dropped. An apostrophe at position 0 is not split.
        if( string.IsNullOrEmpty(shortText2))
        {
          var idx = shortText1.IndexOf('\'');
          if (idx > 0)
          {
            return shortText1.Substring(0, idx-1) + "\n" + shortText1.Substring(idx);
          }
        }
        return shortText1 + "\n" + shortText2;
      }
    }

    public string Quantity
    {
      get
      {
        // Meter quantities keep three decimals, so 2.5 shows as "2.500". Other units are rounded
        // to whole numbers, so 3 shows as "3".
        if (RevitProductData.UnitType == RalmeriaUnitType.Meter)
          return ProductData.ProductLink.Count.ToString("F3");
        
        return ProductData.ProductLink.Count.ToString("F0");
      }
    }

    public string QuantityTooltip
    {
      get
      {
        if (RevitProductData.UnitType == RalmeriaUnitType.Meter)
          return ProductData.ProductLink.Count.ToString("F3") + " " + LongUnitName;

        return ProductData.ProductLink.Count.ToString("F0") + " " + LongUnitName;
      }
    }

    public string ShortUnitName => RevitProductData.UnitType.GetShortUnitName();

    public string LongUnitName => RevitProductData.UnitType.GetLongUnitName();

    public ProductDataViewModel(ProductData productData, RevitProductData revitProductData)
    {
      ProductData = productData;
      RevitProductData = revitProductData;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public void Refresh()
    {
      // An empty property name tells WPF bindings that every property changed, so all bound values
      // are read again.
      OnPropertyChanged(string.Empty);
    }

    internal void UpdateDetails(ManufacturerAndProductImage details)
    {
      // This raises no notification of its own.
      ProductImage = details.ProductImage;
      ManufacturerImage = details.ManufacturerImage;
    }

    public override string ToString()
    {
      return ProductData.ToString();
    }
  }
}
