namespace Talrovel.Common.Data
{
    /// <summary>
    /// Supplies default values for component properties by key; null where there is none.
    /// </summary>
    public interface IDefaultValueProvider
    {
        object GetDefaultValue(string key);
    }
}
