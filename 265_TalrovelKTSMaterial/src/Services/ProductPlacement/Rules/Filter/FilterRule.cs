/*
 * Abstract base for a named filter rule; each subclass decides through IsRequired whether the
 * filter is required.
 */
namespace Talrovel.KTS.Material.Services.ProductPlacement.Rules.Filter
{
    public abstract class FilterRule
    {

        #region Eigenschaften

        public string Name { get; set; }

        #endregion
        #region Methoden

        public abstract bool IsRequired();

        #endregion
    }
}
