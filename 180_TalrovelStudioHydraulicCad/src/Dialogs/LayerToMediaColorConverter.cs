/*
 * WPF value converter that turns a CAD layer id string or a LogicalLayer into the media color of
 * that layer's CAD color. Null input, an unknown id or an unsupported type gives null.
 */
using System;
using System.Windows.Data;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Studio.Hydraulic.Cad.Dialogs
{
  /// <summary>
  /// Konvertiert einen Namen eines LogicalLayers oder den eines Layers in die jeweilige Layerfarbe
  /// </summary>
  public class LayerToMediaColorConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      if (value == null)
        return null;

      // A non-empty string is treated as a CAD layer id. An empty string falls through to the else
      // branch, where the as-cast gives null.
      if (value is string unparsed && !string.IsNullOrEmpty(unparsed))
      {
        var layer =  LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(unparsed);
        return layer?.CadColor.MediaColor;
      }
      else
      {
        var color = (value as LogicalLayer)?.CadColor.MediaColor;
        return color;
      }
    }

    /// <summary>
    /// One-way converter: converting back always yields null.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      return null;
    }
  }
}
