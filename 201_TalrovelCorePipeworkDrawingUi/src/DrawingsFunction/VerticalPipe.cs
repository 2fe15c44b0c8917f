/*
 * Data holder for a vertical pipe: its plan position as a nested X/Y pair, an array of CAD
 * handles, a SignedInterval and its layer.
 */
using Talrovel.Core.CadApi;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
  public class VerticalPipe
  {
    public VerticalPipe.Position2d Position { get; }
    public CadHandle[] Handles { get; }
    public SignedInterval SignedInterval { get; }
    public string Layer { get; }
    /// <summary>
    /// This is the only settable property, so StrangHandles can be assigned after construction; the
    /// constructor leaves it null.
    /// </summary>
    public CadHandle[] StrangHandles { get; set; }

    public VerticalPipe(VerticalPipe.Position2d position,
                        CadHandle[] handles,
                        SignedInterval signedInterval,
                        string layer)
    {
      this.Position = position;
      this.Handles = handles;
      this.SignedInterval = signedInterval;
      this.Layer = layer;
    }

    public class Position2d
    {
      public double X { get; }
      public double Y { get; }

      public Position2d(double x, double y)
      {
        this.X = x;
        this.Y = y;
      }
    }
  }
}
