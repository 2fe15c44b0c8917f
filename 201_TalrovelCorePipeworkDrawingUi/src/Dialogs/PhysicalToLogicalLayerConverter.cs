/*
 * Two-way converter between CAD layer id strings and the LogicalLayer objects held by the shared
 * LogicalLayers instance.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs
{
    public class PhysicalToLogicalLayerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string values reach the lookup as null through the as-cast.
            return LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a LogicalLayer converts back to null.
            return (value as LogicalLayer)?.CadLayerID;
        }
    }
}
