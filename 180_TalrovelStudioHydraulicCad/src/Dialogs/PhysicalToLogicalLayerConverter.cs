/*
 * Two-way WPF converter between a CAD layer id string and its LogicalLayer, using the shared
 * LogicalLayers lookup.
 */
using System;
using System.Windows.Data;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  /// <summary>
  /// Konvertiert einen Namen eines LogicalLayers oder den eines Layers
  /// </summary>
  public class PhysicalToLogicalLayerConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Any non-string value reaches the lookup as null, through the as-cast.
      return  LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(value as string);
    }
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // Back-conversion returns the layer's CadLayerID, or null if the value is not a
      // LogicalLayer.
      return (value as LogicalLayer)?.CadLayerID;
    }

  }
}
