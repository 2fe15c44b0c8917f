/*
 * Builds a new DataTemplate for each item at runtime: the text from the derived class is placed
 * inside a TextBlock in XAML markup, which XamlReader then parses. An item that is not a
 * volume-flow row reaches GetInputString as null. In the shown subclasses that gives null text,
 * which the concatenation turns into an empty TextBlock.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;


namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.VolumeFlows
{
    public abstract class VolumenstromTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var volumeStromAufteilungsGrund = item as VolumenstromAufteilungHelper;

            var input = GetInputString(volumeStromAufteilungsGrund);

            var templateString = @"<DataTemplate
                xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'
                xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml'
                xmlns:wpfConverters='http://wpf-util.example/util/wpf'>
                    <TextBlock HorizontalAlignment='Left' Margin='0,0,0,2'>
                            " + input + @"
                        </TextBlock>
                </DataTemplate>";

            using (var o = new MemoryStream(Encoding.UTF8.GetBytes(templateString)))
            {
                // `as` gives null if the parsed root is not a DataTemplate. The stream is disposed
                // once Load returns.
                return XamlReader.Load(o) as DataTemplate;
            }
        }

        protected abstract string GetInputString(VolumenstromAufteilungHelper volumenstromAufteilung);
    }
}
