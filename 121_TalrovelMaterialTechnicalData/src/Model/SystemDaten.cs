/*
 * Provides the abstract base for every system grouping. It supplies the name that the sheet models
 * collect into Bezeichnungen.
 */
namespace Talrovel.Material.TechnicalData.Model
{
    public abstract class SystemDaten
    {
        public string Bezeichnung { get; set; }
    }
}
