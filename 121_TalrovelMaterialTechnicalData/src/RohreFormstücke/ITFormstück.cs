using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    /// <summary>
    /// Interface für T-Stücke bei Rohrleitungssystemen
    /// </summary>
    public interface ITformStück : IVerzweigungsStück, IFormstück, IFormstückZusatz
    {
        /// <summary>
        /// Gibt den Zetawert für jeweilige Verzweigungshdyraulik an
        /// </summary>
        /// <param name="anschlussSituation">Welche Verzweigungssituation</param>
        /// <returns>Den TZetawert für den Kurzzeichen / Produkt</returns>
        ZetaWert GetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen anschlussSituation);

        /// <summary>
        /// Gibt den Zetawert für jeweilige Verzweigungshdyraulik an
        /// </summary>
        /// <param name="anschlussSituation">Welche Verzweigungssituation</param>
        /// <returns>Den TZetawert für den Kurzzeichen / Produkt</returns>
        ZetaWert? TryGetZetaWertFürVerzweigungsBauteile(EinzelwiderstandsKurzzeichen anschlussSituation);

        /// <summary>
        /// Gibt die Einzelwiderstandkurzezeichen an
        /// </summary>
        EinzelwiderstandsKurzzeichen[] EinzelwiderstandsKurzzeichen { get; }
    }
}
