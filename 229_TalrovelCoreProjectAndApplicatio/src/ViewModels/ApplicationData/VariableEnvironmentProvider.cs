/*
 * Builds a fresh VariableEnvironment of named string values each time it is asked, combining
 * project cover data from a getter with the application version, active document path and project
 * path fixed at construction. Document values are derived from the file path, with listed
 * extensions stripped from the name even when several are stacked. Contact data of four roles are
 * added by reflecting over the string properties of Kontaktdaten. When the getter returns null, a
 * default cover with placeholder values is used instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Core.ProjectAndApplicationData.UI.Properties;

namespace Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData
{
    public class VariableEnvironmentProvider : IVariableEnvironmentProvider
    {
        /// <summary>
        /// Invoked on every GetVariableEnvironment call, so later changes to the project cover
        /// appear in environments built afterwards.
        /// </summary>
        private readonly Func<ProjektDeckblatt> _projektDeckblattGetter;
        private readonly string _applicationVersion;
        private readonly string _activeDocumentFileName;
        private readonly string _projectFileName;

        public VariableEnvironmentProvider(Func<ProjektDeckblatt> projektDeckblattGetter, string applicationVersion, 
            string activeDocumentFileName, string projectFileName)
        {
            _projektDeckblattGetter = projektDeckblattGetter;
            _applicationVersion = applicationVersion;
            _activeDocumentFileName = activeDocumentFileName;
            _projectFileName = projectFileName;
        }

        /// <summary>
        /// A new default instance is built on each access, with a resource-defined project name and
        /// a sample Bauherr name.
        /// </summary>
        private ProjektDeckblatt DefaultDeckblatt => new ProjektDeckblatt
        {
            ProjektBezeichnung = Resources.VariableEnvironmentProvider_ProjektBezeichnung,
            Bauherr =
            {
                Name = "Max Mustermann"
            }
        };

        /// <summary>
        /// Not cached: each read recomputes all values, including the current time and date.
        /// </summary>
        public VariableEnvironment CurrentEnvironment => GetVariableEnvironment();

        public VariableEnvironment GetVariableEnvironment()
        {
            var deckblatt = _projektDeckblattGetter.Invoke() ?? DefaultDeckblatt;
            var folderPath = string.Empty;
            var name = string.Empty;
            var filename = _activeDocumentFileName ?? string.Empty;
            if (!string.IsNullOrEmpty(filename))
            {
                folderPath = Path.GetDirectoryName(filename);
                name = Path.GetFileNameWithoutExtension(filename);
                var extensions = new[] {".dwg", ".bak", ".dencalc"};
                bool repeat;
                // Repeats full passes until no listed extension ends the name. Example: for
                // plan.dwg.bak.dencalc the name starts as plan.dwg.bak; the first pass strips
                // .bak, the second strips .dwg, and the third finds nothing, leaving plan.
                do
                {
                    repeat = false;
                    foreach (var ex in extensions)
                    {
                        if (name.EndsWith(ex, StringComparison.InvariantCultureIgnoreCase))
                        {
                            name = Path.GetFileNameWithoutExtension(name);
                            repeat = true;
                        }
                    }
                } while (repeat);
            }
            // An empty or null document name leaves DateiName, Verzeichnis and Name as empty
            // strings.
            var environment = new Dictionary<string, string>
            {
                {"Projekt.Allgemein.Nummer", deckblatt.ProjektNummer },
                {"Projekt.Allgemein.Name", deckblatt.ProjektBezeichnung },
                {"Projekt.Allgemein.PLZ", deckblatt.Liegenschaft.Postleitzahl },
                {"Projekt.Allgemein.Ort", deckblatt.Liegenschaft.Ort },
                { "System.Zeit", DateTime.Now.ToShortTimeString() },
                { "System.Datum", DateTime.Today.ToShortDateString() },
                { "System.StudioVersion", _applicationVersion },
                { "Dokument.DateiName", filename },
                { "Dokument.Verzeichnis", folderPath },
                { "Dokument.Name", name },
                { "Layout.SeiteAktuell", "Page\\$()" },
                { "Layout.SeiteGesamt", "TotalPages\\$()" }
            };

            // Projekt.Verzeichnis is only added when a project file name was given; otherwise the
            // key is absent from the environment.
            if (!string.IsNullOrEmpty(_projectFileName))
            {
                var projectFolderPath = Path.GetDirectoryName(_projectFileName);
                environment["Projekt.Verzeichnis"] = projectFolderPath;
            }

            AddKontaktDaten(environment, "Projekt.Bauherr", deckblatt.Bauherr);
            AddKontaktDaten(environment, "Projekt.BauAmt", deckblatt.BauAmt);
            AddKontaktDaten(environment, "Projekt.Architekt", deckblatt.Architekt);
            AddKontaktDaten(environment, "Projekt.Planer", deckblatt.Planer);

            return new VariableEnvironment(environment);
        }

        private static void AddKontaktDaten(Dictionary<string, string> environment,
            string kategorie, Kontaktdaten kontaktdaten)
        {
            // Adds one entry per public Kontaktdaten property whose value is a non-null string,
            // keyed as category, dot and property name, for example Projekt.Bauherr.Name; null and
            // non-string values are skipped. Dictionary.Add throws if a key already exists.
            foreach (var p in typeof(Kontaktdaten).GetProperties())
            {
                var v = p.GetValue(kontaktdaten) as string;
                if (v != null)
                {
                    environment.Add(kategorie + "." + p.Name, v);
                }
            }
        }
    }
}
