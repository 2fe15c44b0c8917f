using Talrovel.Core.Hydraulic.Abwasser.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;


namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    /// <summary>
    /// Utility-Klasse für Abflussbeiwert-Methoden
    /// </summary>
    public static class AbflussbeiwertUtils
    {
        /// <summary>
        /// Filled on first access from the defaults and then reused for all later lookups.
        /// </summary>
        private static Dictionary<string, StandardAbflussbeiwert> _standardAbflussBeiwerteDictionary = null;
        private static Dictionary<string, StandardAbflussbeiwert> StandardAbflussBeiwerteDictionary
        {
            get
            {
                if (_standardAbflussBeiwerteDictionary == null)
                {
                    // ToDictionary throws ArgumentException on a duplicate Id, so every default Id
                    // must be unique.
                    _standardAbflussBeiwerteDictionary = AbwasserOptionenDefaults.DefaultAbflussbeiwerte.ToDictionary(abo => abo.Id, abo => abo);
                }

                return _standardAbflussBeiwerteDictionary;
            }

        }


        /// <summary>
        /// Finden von Abflussbeiwert-Details
        /// </summary>
        /// <param name="abflussBeiwertId">Id des gesuchten Abflussbeiwerts</param>
        /// <param name="customBeiwerte">Liste der benutzerdefinierten Abflussbeiwerte</param>
        /// <param name="details">gefundene Abflussbeiwert-Details</param>
        /// <returns>true, wenn Abflussbeiwert gefunden wurde</returns>
        public static bool TryGet(
            string abflussBeiwertId,
            IEnumerable<CustomAbflussbeiwert> customBeiwerte,
            out AbflussbeiwertDetails details)
        {
            // details stays null whenever the method returns false, including for a null or empty
            // id.
            details = null;
            if (string.IsNullOrEmpty(abflussBeiwertId))
                return false;

            StandardAbflussbeiwert standard;

            // Standard entries are checked before user-defined ones. A custom entry that reuses a
            // default Id is therefore never returned by this method.
            if (StandardAbflussBeiwerteDictionary.TryGetValue(abflussBeiwertId, out standard))
            {
                details = CreateDetails(standard);
                return true;
            }

            // If several custom entries share the id, only the first one is used. customBeiwerte
            // is enumerated only when the id is not a standard one.
            var custom = customBeiwerte.FirstOrDefault(cb => cb.Id == abflussBeiwertId);

            if (custom == null)
            {
                return false;
            }

            details = CreateDetails(custom);
            return true;
        }

        /// <summary>
        /// Erzeugt die Details eines Standard-Abflussbeiwerts
        /// </summary>
        /// <param name="standard">Standard-Abflussbeiwert</param>
        /// <returns>Details des Abflussbeiwerts</returns>
        private static AbflussbeiwertDetails CreateDetails(StandardAbflussbeiwert standard)
        {
            // Throws ArgumentException if the default's main group id is not listed in
            // AbflussbeiwertHauptGruppen.
            return new AbflussbeiwertDetails(
                standard.Id,
                standard.DisplayName,
                standard.SpitzenAbflussbeiwertCs,
                standard.MittlererAbflussbeiwertCm,
                standard.IstFreiflächenWert,
                standard.HauptGruppenId,
                true,
                GetAbflussbeiwertHauptGruppe(standard.HauptGruppenId).Name);
        }

        /// <summary>
        /// Erstellt die Details eines benutzerdefinierten Abflussbeiwerts
        /// </summary>
        /// <param name="custom">benutzerdefinierter Abflussbeiwert</param>
        /// <returns>Details des Abflussbeiwerts</returns>
        private static AbflussbeiwertDetails CreateDetails(CustomAbflussbeiwert custom)
        {
            // Custom entries carry no separate display name, so the Id is passed as the name. The
            // peak value comes from the Abflussbeiwert property.
            return new AbflussbeiwertDetails(
                custom.Id,
                custom.Id,
                custom.Abflussbeiwert,
                custom.MittlererAbflussbeiwertCm,
                custom.IstFreiflächenWert,
                custom.HauptGruppenId,
                false,
                GetAbflussbeiwertHauptGruppe(custom.HauptGruppenId).Name);
        }

        /// <summary>
        /// Gibt die Haupt-Abflussbeiwert-Gruppe mit <paramref name="id"/> zurück.
        /// Wirft eine <see cref="ArgumentException"/>, wenn es keine Gruppe mit dieser Id gibt.
        /// </summary>
        /// <param name="id">Eindeutige Id einer Haupt-Abflussbeiwert-Gruppe</param>
        /// <returns>Eine Haupt-Abflussbeiwert-Gruppe</returns>
        public static AbflussbeiwertHauptGruppe GetAbflussbeiwertHauptGruppe(int id)
        {
            // This is a linear search over the small fixed group table. An unknown id falls
            // through to the exception below.
            var gruppe = AbflussbeiwertHauptGruppen.FirstOrDefault(g => g.Id == id);
            if (gruppe != null)
                return gruppe;

            throw new ArgumentException($"Unbekannte Abflussbeiwert-Hauptgruppen-ID: '{id}'");
        }

        /// <summary>
        /// Ids 1 to 3 must cover every HauptGruppenId used by defaults and custom entries.
        /// Otherwise the lookup throws and breaks both TryGet and the full listing.
        /// </summary>
        public static AbflussbeiwertHauptGruppe[] AbflussbeiwertHauptGruppen =
        {
            new AbflussbeiwertHauptGruppe(1, Resources.AbflussbeiwertHauptGruppe_Wasserundurchlässige_Flächen),
            new AbflussbeiwertHauptGruppe(2, Resources.AbflussbeiwertHauptGruppe_Teildurchlässige_Flächen),
            new AbflussbeiwertHauptGruppe(3, Resources.AbflussbeiwertHauptGruppe_Parkanlagen)
        };

        /// <summary>
        /// Gibt alle verfügbaren Abflussbeiwerte als <see cref="AbflussbeiwertDetails"/> zurück.
        /// </summary>
        /// <param name="customBeiwerte">Benutzerdefinierte Abflussbeiwerte</param>
        /// <returns>Array mit <see cref="AbflussbeiwertDetails"/></returns>
        /// <exception cref="ArgumentException">Wenn Haupt-Abflussbeiwert-Gruppe nicht vorhanden ist.</exception>
        public static AbflussbeiwertDetails[] GetAlleAbflussbeiwertDetails(IEnumerable<CustomAbflussbeiwert> customBeiwerte)
        {
            // The result lists defaults first, in their original order, followed by custom entries
            // in input order. Entries with the same Id are not merged. The first entry with an
            // unknown group aborts the whole call.
            List<AbflussbeiwertDetails> beiwerte =
                AbwasserOptionenDefaults.DefaultAbflussbeiwerte
                    .Select(CreateDetails)
                    .ToList();

            beiwerte.AddRange(customBeiwerte.Select(CreateDetails));

            return beiwerte.ToArray();
        }
    }
}
