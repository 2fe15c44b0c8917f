namespace Talrovel.Core.Rbz.LeitungsModelierung.Shared
{
    /// <summary>
    /// Symbol ids (block names) that the ceiling supply strategies place on their paths.
    /// </summary>
    public enum SymbolDefinition
    {
        TS_OBEN,
        STROEMUNGSTEILER
    }
}
