/*
 * Value converter that resolves either a CAD layer id string or a LogicalLayer to that layer's
 * CadColor.MediaColor, looking ids up in the shared LogicalLayers instance.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Layermodel.CadModel;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs
{

    public class LayerToMediaColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }



            // Only non-empty strings are looked up as ids; if the lookup yields null, the result
            // is null.
            if (value is string layerId && !string.IsNullOrEmpty(layerId))
            {
                var layer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(layerId);



                return layer?.CadColor.MediaColor;
            }
            else
            {
                // Every other value, including an empty string, goes through the as-cast, so
                // anything that is not a LogicalLayer gives null.
                var layer = value as LogicalLayer;
                return layer?.CadColor.MediaColor;
            }
            
        }

        /// <summary>
        /// One-way only: ConvertBack returns null for any input.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
