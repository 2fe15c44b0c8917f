/*
 * Declares a bare WPF control with no members of its own, whose whole appearance comes from a
 * default style.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Isometric.Ui
{
    // Diese benutzerdefinierte Steuerung kann in XAML verwendet werden.
    // Fügen Sie diese XmlNamespace-Anweisung Ihrer XAML-Datei hinzu, um die benutzerdefinierte Steuerung zu verwenden.
    //
    //     xmlns:mySamples="clr-namespace:Talrovel.Core.Isometric.Ui"
    //
    //
    // Sie müssen es in der Dokumentstruktur geben.
    //
    //     <mySamples:CustomControl1/>
    //
    public class CustomControl1 : Control
    { 
        static CustomControl1()
        {
            // Overriding the default style key makes WPF look up this type's own theme style
            // instead of the base Control style, so without a matching style the control has no
            // template to show.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
