/*
 * Derives reference-building quantities from a reference size: a circulation flow in l/h from a
 * linear factor and base value, and a specific demand from a formula string. Parsed formulas are
 * cached in a static dictionary keyed by the formula text, so each distinct text is parsed once
 * and shared by every building type that uses it.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Contracts.Options.Model.BedarfsProfile;
using Talrovel.KTS.Extensions.Utility;

namespace Talrovel.KTS.Extensions
{
    public static class ReferenzGebäudeTypExtensions
    {
        private static readonly Dictionary<string, ISpezifischeBedarfsErmittlung> SpezifischeBedarfsErmittlungen
            = new Dictionary<string, ISpezifischeBedarfsErmittlung>();

        public static Volumenstrom GetDefaultZirkulationsvolumenstrom(this ReferenzGebäudeTyp referenzGebäudeTyp, double bezugsGroesse)
        {
            // Example: factor 2, base value 100 and reference size 50 give 200 l/h.
            return Volumenstrom.FromLtrProH(
                referenzGebäudeTyp.ZirkulationFaktor * bezugsGroesse + referenzGebäudeTyp.ZirkulationGrundwert);
        }

        public static double? TryCalcSpezifischerBedarf(this ReferenzGebäudeTyp referenzGebäudeTyp,
            double bezugsGroesse)
        {
            // Throws rather than returning null when the formula cannot be parsed, because
            // creation throws in that case.
            return GetOrCreateFunc(
                    referenzGebäudeTyp.SpezifischerBedarfFunktion,
                    referenzGebäudeTyp.Name
                    )
                .GetSpezifischenBedarfInLtrProBezugMalTag(bezugsGroesse);
        }

        private static ISpezifischeBedarfsErmittlung CreateSpezifischeBedarfsErmittlungFunc(string spezifischerBedarfFunktion, string gebäudeTypName)
        {
            var bedarfsFunktion = SpezifischeBedarfFunktionParser.TryParse(spezifischerBedarfFunktion);
            if(null == bedarfsFunktion) {
                throw new Exception($"Der spezifische Bedarf für den Gebäudetyp '{gebäudeTypName}' konnte nicht bestimmt werden. Funktion: '{spezifischerBedarfFunktion}'");
            }
            return bedarfsFunktion;
        }

        private static ISpezifischeBedarfsErmittlung GetOrCreateFunc(string spezifischerBedarfFunktion, string gebäudeTypName)
        {
            // The building type name appears only in the error message and is not part of the key.
            // Failed parses are not stored, so every later call retries the parse and throws
            // again.
            if (!SpezifischeBedarfsErmittlungen.TryGetValue(spezifischerBedarfFunktion, out var ermittlung))
            {
                ermittlung = CreateSpezifischeBedarfsErmittlungFunc(spezifischerBedarfFunktion, gebäudeTypName);
                SpezifischeBedarfsErmittlungen.Add(spezifischerBedarfFunktion, ermittlung);
            }

            return ermittlung;
        }
    }
}
