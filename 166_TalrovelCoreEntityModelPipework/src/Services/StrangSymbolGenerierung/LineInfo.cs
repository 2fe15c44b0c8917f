namespace Talrovel.Core.EntityModel.Pipework.Services.StrangSymbolGenerierung
{
    /// <summary>
    /// Information über die vertikale Linie
    /// </summary>
    public class LineInfo
    {
        public LineInfo(VerticalLine verticalLine, string layer)
        {
            this.VerticalLine = verticalLine;
            Layer = layer;
        }

        /// <summary>
        /// Vertikale Line
        /// </summary>
        public VerticalLine VerticalLine { get; }

        /// <summary>
        /// Layer
        /// </summary>
        public string Layer { get; }
    }
}
