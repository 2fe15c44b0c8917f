/*
 * Backs a second WPF user control that, like its sibling, takes all of its content from its XAML
 * markup.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Controls.FließwegDatenblatt
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaktionslogik für FreispiegelUndVacFließwegDatenblattControl.xaml
    /// </summary>
    public partial class FreispiegelUndVacFließwegDatenblattControl : UserControl
    {
        public FreispiegelUndVacFließwegDatenblattControl()
        {
            // Must stay the constructor's first step so that the XAML-defined children exist
            // before any later code touches them.
            this.InitializeComponent();
        }
    }
}
