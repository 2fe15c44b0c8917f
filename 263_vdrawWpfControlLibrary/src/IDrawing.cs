using System.IO;

namespace vdrawWpfControlLibrary
{
    /// <summary>
    /// A drawing handed to vdrawControl.Drawing: its data and the format the data is in.
    /// </summary>
    public interface IDrawing
    {
        Stream ModelData { get; }
        vdrawControl.DrawingStreamTypeEnum DrawingType { get; }
    }
}
