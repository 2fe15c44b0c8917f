/*
 * Turns a Telerik grid group into header text for grouping by Jährlichkeit. The group's key and
 * item count are fed into a localized format string from the resources. The converter works one
 * way only, so it suits only bindings that never write back.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Properties;
using Telerik.Windows.Data;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Converter
{
    internal class JährlichkeitGroupHeaderTextConverter : IValueConverter
    {
        #region Implementation of IValueConverter

        /// <inheritdoc />
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The bound value is expected to be an IGroup; the group's Key and ItemCount drive the
            // header text.
            var groupElement = value as IGroup;

            // Key fills the format string's first placeholder and ItemCount its second; with key
            // 10 and 4 items, 10 goes into {0} and 4 into {1}.
            return string.Format(Resources.RegenwasserOptEditorPanelCtrl_JährlichkeitGroupHeaderTex, groupElement.Key, groupElement.ItemCount);
        }

        /// <inheritdoc />
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Header text cannot be turned back into a group, so writing back through this binding
            // throws.
            throw new NotSupportedException();
        }
        #endregion
    }
}
