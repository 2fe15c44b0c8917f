/*
 * Holds one chart series: its value pairs, brush, Id used for lookup and shown name, all as plain
 * properties without change notification.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
  public class Kennlinie
  {
    public List<WertePaar> WertePaare { get; set; }
    public Brush Color { get; set; }
    public string Id { get; set; }
    public string DisplayName { get; set; }
  }
}
