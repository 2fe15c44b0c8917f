/*
 * Creates a docking palette holding one "Hello World!" label, with properties menu, auto-hide and
 * close buttons and a 250×150 minimum size; the fixed Guid identifies this palette set.
 */
using System;
using System.Windows.Media;
using Bricscad.Windows;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Dpni.BricsCad.Views.ToolPanels;

public class TestPanel : PaletteSet
{
    private readonly UIElement _control;

    public TestPanel() : base("Talrovel Docking Test Panel", new Guid("{C484E4CF-6F0E-4796-BCFA-C882D4308A4C}"))
    {
        Style = PaletteSetStyles.ShowPropertiesMenu
                | PaletteSetStyles.ShowAutoHideButton
                | PaletteSetStyles.ShowCloseButton;

        MinimumSize = new System.Drawing.Size(250, 150);

        _control = new Label() {Content = "Hello World!"};
        AddVisual("myLabel", _control);
    }
}
