/*
 * Returns the crossing-point settings for a trade by reading, through reflection, the public
 * property named "Kreuzungspunkte" plus the trade's Id on the default extended CAD configuration
 * section, and throws when no such property exists.
 */
namespace Talrovel.Studio.Hydraulic.Cad.Services.RohrnetzOptimierung.Rules
{
  using Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.KreuzungsPunkte;
  using Talrovel.Core.Hydraulic.Services.GewerkModel;
  using Talrovel.Studio.CadApi.Configuration;
  using System;
  using System.Reflection;

    public class GewerkSpezifischeKreuzungspunkteEinstellung
    {
        public static Kreuzungspunkte GetEinstellungKreuzungspunkte(IGewerk gewerk)
        {
            // An Id of "X" looks up "KreuzungspunkteX"; the case-sensitive lookup sees public
            // properties only.
            PropertyInfo info = ExtendedCadConfigurationSection.Default.GetType().GetProperty("Kreuzungspunkte" + gewerk.Id);

            if (info == null)
            {
                throw new InvalidOperationException($"Für das Gewerk '{gewerk.Id}' gibt es keine Einstellung für Kreuzungspunkte.");
            }

            // A null property value comes back as null, and a value of another type makes the cast
            // throw.
            return (Kreuzungspunkte)info.GetValue(ExtendedCadConfigurationSection.Default);
        }
    }
}
