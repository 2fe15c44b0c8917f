/*
 * Options panel for measuring lengths whose content sits at the top with a padding of 5 units on
 * every side.
 */
using System.Windows;

namespace Talrovel.Studio.Hydraulic.Cad.Controls;

public partial class MeasureLengthOptionsControl
{
    public MeasureLengthOptionsControl()
    {
        InitializeComponent();

        this.VerticalContentAlignment = VerticalAlignment.Top;
        this.Padding = new Thickness(5, 5, 5, 5);
    }
}
