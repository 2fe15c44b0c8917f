/*
 * Builds a bold, wrapping line of text in code after the XAML loads and adds it to MainGrid. It
 * joins three localized resource strings with the subscript letters s and m between them.
 */
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Heizung.Views.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.Dialoge.Wizards.Options
{
    public partial class BerechnungsVorgabenWizardPage
    {
        public BerechnungsVorgabenWizardPage()
        {
            // Must run first so that MainGrid exists when the text block is added to it.
            InitializeComponent();

            var textBlock = new System.Windows.Controls.TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                FontWeight = FontWeights.Bold,
                Margin = new Thickness(5, 0, 0, 0),
                VerticalAlignment = System.Windows.VerticalAlignment.Center
            };

            textBlock.Inlines.Add(new System.Windows.Documents.Run(Properties.Resources.BerechnungsVorgabenWizardPage_BitteDefinierenSie));
            // The subscript size is 0.9 times the block's font size as read at this point, so
            // changing textBlock.FontSize later does not rescale the subscripts.
            textBlock.Inlines.Add(new System.Windows.Documents.Run("s") { BaselineAlignment = BaselineAlignment.Subscript, FontSize = textBlock.FontSize * 0.9 });
            textBlock.Inlines.Add(new System.Windows.Documents.Run(Properties.Resources.BerechnungsVorgabenWizardPage_MaxDruckgefälle_));
            textBlock.Inlines.Add(new System.Windows.Documents.Run("m") { BaselineAlignment = BaselineAlignment.Subscript, FontSize = textBlock.FontSize * 0.9 });
            textBlock.Inlines.Add(new System.Windows.Documents.Run(Properties.Resources.BerechnungsVorgabenWizardPage_JeNetzabschnitt));

            MainGrid.Children.Add(textBlock);
        }
    }
}
