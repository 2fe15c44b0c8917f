using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Properties;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable
{
    /// <summary>
    /// Speichert die Parameter einer Nutzungsart. Nutzungsart ist DIN oder nach Bedarfspunkte.
    /// </summary>
    [Serializable]
    public abstract class NutzungsartOptionen : INutzungsart
    {
        /// <summary>
        /// Berechnet den Spitzenvolumenstrom daraus
        /// </summary>
        /// <param name="summenVolumenstrom">Summenvolumenstrom(Dauerdruchfluss davor)</param>
        /// <returns>Spitzenvolumenstrom danach</returns>
        public abstract Volumenstrom BerechneSpitzenVolumenstrom(Volumenstrom summenVolumenstrom);

        /// <summary>
        /// Die Formel, die für die Berechnung des Spitzenvolumenstroms benutzt wird, als String dargestellt
        /// </summary>
        /// <returns>Formel als String</returns>
        public abstract string GetFormelString();

        protected NutzungsartOptionen(string nutzungsartId, bool isStandardNutzungsart, string name, string description)
        {
            NutzungsartId = nutzungsartId;
            IsStandardNutzungsart = isStandardNutzungsart;

            // For a standard type the name always comes from resources and is null if the id is
            // not a known enum name; otherwise an empty name falls back to the id.
            Name = isStandardNutzungsart ? TryGetNameWennStandardNutzungsart(nutzungsartId) : (string.IsNullOrEmpty(name) ? nutzungsartId : name);

            // Name must be set before this call, because a missing description falls back to Name.
            Description = GetDescription();

            string GetDescription()
            {
                // Krankenhaus hat eine leere Beschreibung in der Datenbank
                if (isStandardNutzungsart && nutzungsartId == StandardNutzungsart.Krankenhaus.ToString())
                    return Resources.StandardNutzungsart_Beschreibung_Krankenhaus;

                return !string.IsNullOrEmpty(description) ? description : Name;
            }
        }

        public static string TryGetNameWennStandardNutzungsart(string nutzungsartId)
        {
            // Ausnahme CH - Name muss für PerformanceTest Json-Modell Kompatibilitätprüfung genauso bleiben...
            if (nutzungsartId == "Wohnungsbauten (W3)")
                return Resources.StandardNutzungsart_CH_Wohnungsbauten_W3;

            // Enum.TryParse also accepts numeric strings and comma-separated names, so such ids
            // count as standard too; a numeric id outside the defined values reaches the default
            // branch and throws.
            var standardNutzungsart = Enum.TryParse<StandardNutzungsart>(nutzungsartId, out var isStandardNutzungsart);

            return standardNutzungsart ? GetNameVonStandardNutzungsart(isStandardNutzungsart) : null;
        }

        private static string GetNameVonStandardNutzungsart(StandardNutzungsart nutzungsart)
        {
            // Every StandardNutzungsart value needs a case here; a value added to the enum without
            // a case throws NotImplementedException when a name is requested.
            switch (nutzungsart)
            {
                case StandardNutzungsart.Hotel:
                    return Resources.StandardNutzungsart_Hotel;
                case StandardNutzungsart.Krankenhaus:
                    return Resources.StandardNutzungsart_Krankenhaus;
                case StandardNutzungsart.Pflegeheim:
                    return Resources.StandardNutzungsart_Pflegeheim;
                case StandardNutzungsart.Schule:
                    return Resources.StandardNutzungsart_Schule;
                case StandardNutzungsart.Verwaltungsgebäude:
                    return Resources.StandardNutzungsart_Verwaltungsgebäude;
                case StandardNutzungsart.Wohngebäude:
                    return Resources.StandardNutzungsart_Wohngebäude;
                case StandardNutzungsart.BetreutesWohnen:
                    return Resources.StandardNutzungsart_Betreutes_Wohnen;
                case StandardNutzungsart.Seniorenheim:
                    return Resources.StandardNutzungsart_Seniorenheim;
                case StandardNutzungsart.Linear100Prozent:
                    return Resources.StandardNutzungsart_Linear_100_Prozent;
                case StandardNutzungsart.Gaststätten:
                    return Resources.StandardNutzungsart_Gaststätten;
                case StandardNutzungsart.Gewerbliche_Betriebe:
                    return Resources.StandardNutzungsart_Gewerbliche_Betriebe;
                case StandardNutzungsart.Kaserne:
                    return Resources.StandardNutzungsart_Kaserne;
                default:
                    throw new NotImplementedException($"{nameof(GetNameVonStandardNutzungsart)}: Die Nutzungsart '{nutzungsart}' wird hier noch nicht unterstützt.");
            }
        }

        /// <summary>
        /// Interne Id der Nutzungsart
        /// </summary>
        public string NutzungsartId { get; }

        /// <summary>
        /// Gibt an, ob die Nutzungsart als Standardnutzungsart angelegt ist.
        /// </summary>
        public bool IsStandardNutzungsart { get; }

        /// <summary>
        /// Name der Nutzungsart (aktuell nur in Deutsch verfügbar)
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Description für die Nutzungsart
        /// </summary>
        public string Description { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
