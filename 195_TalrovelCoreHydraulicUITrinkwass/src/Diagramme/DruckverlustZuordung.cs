/*
 * Holds one pressure-loss entry for a diagram: its name, loss value, position and kind.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;

public class DruckverlustZuordung
{
  #region Properties

  public string Name { get; set; }

  public double DruckVerlust { get; set; }

  public double Position { get; set; }

  public DruckverlustArt DruckverlustArt { get; set; }

  /// <summary>
  /// WPF brush used to colour this entry's slice.
  /// </summary>
  public System.Windows.Media.Brush SliceColor { get; set; }

  #endregion
}
