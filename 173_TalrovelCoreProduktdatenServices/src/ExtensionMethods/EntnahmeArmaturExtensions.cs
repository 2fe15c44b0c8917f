/*
 * Works out the design flow rate and minimum flow pressure for a tap. The manufacturer's flow for
 * the given medium is the base. When standard values are requested, the table entry for the
 * consumer variant wins only if its flow is higher. GetHerstellerVolumenstrom picks the
 * manufacturer value and GetEntnahmeArmaturAuslegungsDaten makes the comparison.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Produktdaten.Services.ExtensionMethods
{
    public static class EntnahmeArmaturExtensions
    {

        public static VolumenstromUndFließdruck GetEntnahmeArmaturAuslegungsDaten(this IEntnahmeArmatur entnahmeArmatur,
            Medium medium, bool normVolumenströmeVerwenden, INormVolumenstromRepository normVolumenstromRepository, string verbraucherVariante)
        {
            Volumenstrom? herstellerVolumenstrom = GetHerstellerVolumenstrom(entnahmeArmatur, medium);
            // An empty value, for example from a medium the switch does not list, raises
            // MissingDataException before the standard table is read.
            if (!herstellerVolumenstrom.HasValue)
            { throw new MissingDataException(entnahmeArmatur.Beschreibung, "GetHerstellerVolumenstrom"); }
            VolumenstromUndFließdruck auslegungsDaten;

            if (normVolumenströmeVerwenden)
            {
                auslegungsDaten = normVolumenstromRepository.TryGetVolumenstromUndFließdruck(verbraucherVariante);
                // The table entry is used only when it exists and its flow is strictly greater.
                // For example, a table flow of 0.15 against a manufacturer flow of 0.10 returns
                // the table entry, while equal values fall through to the manufacturer flow with
                // MindestFliessdruck.
                if (auslegungsDaten != null && auslegungsDaten.BerechnungsDurchfluss > herstellerVolumenstrom.Value)
                {
                    return auslegungsDaten;
                }
            }

            // The repository's documented tuple names the third argument istFliessdruckAktiv, and
            // it is set to false for manufacturer data.
            auslegungsDaten = new VolumenstromUndFließdruck(herstellerVolumenstrom.Value,
                entnahmeArmatur.MindestFliessdruck, false);

            return auslegungsDaten;

        }

        private static Volumenstrom? GetHerstellerVolumenstrom(IEntnahmeArmatur entnahmeArmatur, Medium medium)
        {
            Volumenstrom? herstellerVolumenstrom = null;
            // A medium without a case leaves the result null, which the caller reports as missing
            // data.
            switch (medium)
            {
                case Medium.Unspecified:
                    // Uses PwcVolumenstrom if it is above zero, otherwise PwhVolumenstrom, even
                    // when that is zero as well.
                    herstellerVolumenstrom = entnahmeArmatur.PwcVolumenstrom > Volumenstrom.Zero
                        ? entnahmeArmatur.PwcVolumenstrom
                        : entnahmeArmatur.PwhVolumenstrom;
                    break;
                case Medium.CondensedWater:
                case Medium.Frischwasser:
                case Medium.KalkverarbeitendesRohwasser:
                case Medium.Wasser:
                    herstellerVolumenstrom = entnahmeArmatur.PwcVolumenstrom;
                    break;
                case Medium.Warmwasser:
                    herstellerVolumenstrom = entnahmeArmatur.PwhVolumenstrom;
                    break;
            }
            
            return herstellerVolumenstrom;
        }

    }
}
