namespace Talrovel.Core.Hydraulic.Shared.UI.Common;

/// <summary>
/// The pressure loss of one cause, summed from the start of the flow path up to Position.
/// </summary>
public class DruckverlustZuordung
{
  public string Name { get; set; }

  public double DruckVerlust { get; set; }

  public double Position { get; set; }

  public DruckverlustArt DruckverlustArt { get; set; }
}
