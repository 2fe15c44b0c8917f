namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung;

/// <summary>
/// Linie zur Abbildung von im Netzwerk integrierter Objekte.
/// </summary>
public class VerticalLine
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VerticalLine"/> class.
    /// </summary>
    /// <param name="x">X Komponente.</param>
    /// <param name="y">Y Komponente.</param>
    /// <param name="zstart">Z Komponente.</param>
    /// <param name="zend">Z Komponente.</param>
    /// <param name="pipeSegmentHandle">PipeSegmentHandle.</param>
    public VerticalLine(double x, double y, double zstart, double zend, string pipeSegmentHandle)
    {
        X = x;
        Y = y;
        // Zstart is not required to be below Zend; consumers compare both orders.
        Zstart = zstart;
        Zend = zend;
        PipeSegmentHandle = pipeSegmentHandle;
    }

    /// <summary>
    /// Gibt die X Komponente zurück.
    /// </summary>
    public double X { get; }

    /// <summary>
    /// Gibt die Y Komponente zurück.
    /// </summary>
    public double Y { get; }

    /// <summary>
    /// Gibt die Z Komponente zurück.
    /// </summary>
    public double Zstart { get; }

    /// <summary>
    /// Gibt die Z Komponente zurück.
    /// </summary>
    public double Zend { get; }

    /// <summary>
    /// Gibt den PipeSegmentHandle zurück.
    /// </summary>
    public string PipeSegmentHandle { get; }
}
