/*
 * Backs a WPF user control whose content is defined entirely in its XAML markup, adding no
 * behavior of its own.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Controls.FließwegDatenblatt
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaktionslogik für DruckEntwässerungFließwegDatenblattControl.xaml
    /// </summary>
    public partial class DruckEntwässerungFließwegDatenblattControl : UserControl
    {
        public DruckEntwässerungFließwegDatenblattControl()
        {
            // Builds the element tree from the XAML; named elements stay null until this call has
            // run.
            this.InitializeComponent();
        }
    }
}
