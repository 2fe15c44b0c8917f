using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Common.WPF.TemplateSelectors
{
    /// <summary>
    /// Chooses the control that shows a view model by the view model's type. Each selector type
    /// holds its own map, which the UI modules fill at start-up through MapTypeToControlUsingSelector.
    /// </summary>
    public class TemplateSelector : DataTemplateSelector
    {
        private static readonly Dictionary<Type, Dictionary<Type, DataTemplate>> Mappings = new Dictionary<Type, Dictionary<Type, DataTemplate>>();

        public static void MapTypeToControlUsingSelector<TSelector, TControl>(Type viewModelType)
            where TSelector : TemplateSelector
            where TControl : FrameworkElement
        {
            if (!Mappings.TryGetValue(typeof(TSelector), out var map))
            {
                map = new Dictionary<Type, DataTemplate>();
                Mappings[typeof(TSelector)] = map;
            }
            map[viewModelType] = new DataTemplate(viewModelType) { VisualTree = new FrameworkElementFactory(typeof(TControl)) };
        }

        /// <summary>
        /// Takes the template of the item's type or of its nearest base type that is mapped.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item != null && Mappings.TryGetValue(GetType(), out var map))
            {
                for (var type = item.GetType(); type != null; type = type.BaseType)
                {
                    if (map.TryGetValue(type, out var template))
                        return template;
                }
            }
            return base.SelectTemplate(item, container);
        }
    }
}
