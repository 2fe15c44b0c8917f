/*
 * Plain data for a valve entry: display and value text, image and tooltip. The subclasses add an
 * optional configuration value.
 */
using System.Windows.Media;
using Talrovel.Core.Rbz.Configuration;


namespace Talrovel.Core.Pipework.Drawing.Ui;

public class Ventil
{
    public string DisplayText { get; set; }
    public string ValueText { get; set; }
    public ImageSource Image { get; set; }
    public string ToolTip { get; set; }
}

public class RegulierVentil : Ventil
{
    public ZirkArmatur? ZirkulationArmatur { get; set; }
}

public class AbsperrVentil : Ventil
{
    public Absperrung? Absperrung { get; set; }
}
