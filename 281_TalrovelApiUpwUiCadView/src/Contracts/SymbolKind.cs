namespace Talrovel.Api.Upw.Ui.Contracts
{
    /// <summary>
    /// The kind of drawing a symbol is defined for: schema symbols use the library's "schema" graphic, the others its
    /// "3D" graphic; TwoDim symbols are turned upright when they are placed.
    /// </summary>
    public enum SymbolKind
    {
        Schema,
        Isometric,
        TwoDim
    }
}
