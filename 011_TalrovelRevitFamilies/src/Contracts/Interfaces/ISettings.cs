/*
 * The settings of the family generation: the chosen culture and configuration (data standard).
 */
using Talrovel.Revit.Families.Contracts.Configuration.DataStandards;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Contracts.Interfaces
{
    public interface ISettings
    {
        string CurrentCurlture { get; set; }

        string CurrentConfiguration { get; set; }

        /// <summary>
        /// The name of the parameter that identifies a generated family.
        /// </summary>
        string GenerationIdPropertyName { get; }

        /// <summary>
        /// The property set of the current data standard for the product, or null.
        /// </summary>
        propertyset GetPropertySet(TgaNummer tgaNummer);
    }
}
