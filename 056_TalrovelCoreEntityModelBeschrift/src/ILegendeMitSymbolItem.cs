namespace Talrovel.Core.EntityModel.Beschriftung.Legende.Legende
{
    /// <summary>
    /// A legend row that draws a symbol (a bullet or a block) in the symbol column.
    /// </summary>
    public interface ILegendeMitSymbolItem
    {
    }
}
