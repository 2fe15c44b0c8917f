namespace Talrovel.Api.Upw.Ui.Contracts
{
    /// <summary>
    /// How a symbol is placed: Unknown symbols are not placed as blocks, Nodal symbols turn about one axis only,
    /// Standard and Vertical symbols are turned freely onto their connections.
    /// </summary>
    public enum UpwSymbolType
    {
        Unknown,
        Standard,
        Vertical,
        Nodal
    }
}
