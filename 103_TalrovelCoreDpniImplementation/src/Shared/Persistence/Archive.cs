/*
 * Writes and reads a PinkArchiv bundle that holds each DPNI's options, calculation result and
 * network, the simulation parameters, the document data and the UI settings. Save fills the
 * archive entries and packs them into the target file. Load reads them back wherever they exist
 * and falls back to defaults otherwise.
 */
using System.Collections.Generic;
using System.IO;

using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Persistence;
using Talrovel.Core.Dpni.Implementation.Model;
using Talrovel.Core.PinkPersistence.Archiv;
using Talrovel.Core.Upw.Persistence;

namespace Talrovel.Core.Dpni.Implementation.Shared.Persistence
{
    public class Archive : IArchive
    {
        private const string SimulationParameterXml = @"Simulation\Parameter.xml";
        private const string SettingsPath = @"Settings";

        #region Implementation of IArchive

        /// <summary>
        /// All entries are provided before pinkArchiv.Save, because that final call writes the
        /// archive file from the collected entries.
        /// </summary>
        public void Save(IEnumerable<IDpni> dpnis, IDocumentData documentData, IUiSettings uiSettings, string archiveFilename)
        {
            using (var pinkArchiv = PinkArchiv.Create())
            {
                foreach (var dpni in dpnis)
                {
                    dpni.SaveOptions(pinkArchiv.ProvidePath(GetDpniGewerkFilename(dpni, "Options.xml")));
                    dpni.SaveCalculationResult(pinkArchiv.ProvidePath(GetDpniGewerkFilename(dpni, "Ergebnis.xml")));
                    UpwXmlSerializer.SaveUpw(pinkArchiv.ProvidePath(GetDpniGewerkFilename(dpni, "Network.upw")), dpni.Network);

                    // The parameter path has no trade prefix, so every DPNI that is also an
                    // ISimulation writes to the same entry.
                    var simulation = dpni as ISimulation;
                    if (simulation != null)
                    {
                        simulation.SaveParameter(pinkArchiv.ProvidePath(SimulationParameterXml));
                    }
                }

                DocumentPersistor.Save(pinkArchiv.ProvidePath("Document.xml"), documentData);
                UiSettings.Save(uiSettings, pinkArchiv.ProvidePath(Path.Combine(SettingsPath, "Ui.xml")));
                pinkArchiv.Save(archiveFilename, true);
            }
        }

        /// <summary>
        /// Gives each DPNI its own folder inside the archive, so entries with the same name from
        /// different trades stay apart; for example, prefix "A" and "Options.xml" give
        /// "A\Options.xml" on Windows.
        /// </summary>
        private string GetDpniGewerkFilename(IDpni dpni, string filename)
        {
            return Path.Combine(dpni.GewerkPrefix, filename);
        }

        public void Load(IEnumerable<IDpni> dpnis, out IDocumentData documentData, out IUiSettings uiSettings, string archiveFilename)
        {
            // A missing archive is not an error: both outputs get fresh defaults and no DPNI is
            // touched.
            if (!File.Exists(archiveFilename))
            {
                uiSettings = UiSettings.Default;
                documentData = new DocumentData();
                return;
            }

            using (var archiv = PinkArchiv.Open(archiveFilename))
            {
                foreach (var dpni in dpnis)
                {
                    var networkPath = archiv.ProvidePath(GetDpniGewerkFilename(dpni, "Network.upw"));
                    // The network is set only when its entry exists, while options and results are
                    // loaded from their paths whether or not those files exist.
                    if (File.Exists(networkPath))
                    {
                        var upw = UpwXmlSerializer.LoadUpw(networkPath);
                        dpni.SetNetwork(upw);
                    }

                    dpni.LoadOptions(archiv.ProvidePath(GetDpniGewerkFilename(dpni, "Options.xml")));
                    dpni.LoadCalculationResult(archiv.ProvidePath(GetDpniGewerkFilename(dpni, "Ergebnis.xml")));

                    var simulation = dpni as ISimulation;
                    if (simulation != null)
                    {
                        simulation.LoadParameter(archiv.ProvidePath(SimulationParameterXml));
                    }
                }

                var documentDataPath = archiv.ProvidePath("Document.xml");
                documentData = File.Exists(documentDataPath) ? DocumentPersistor.Load(documentDataPath) : new DocumentData();


                var uiSettingsPath = archiv.ProvidePath(Path.Combine(SettingsPath, "Ui.xml"));
                // Falls back to the default settings both when the entry is missing and when
                // deserializing it returns null.
                uiSettings = File.Exists(uiSettingsPath) ? UiSettings.Load(uiSettingsPath) ?? UiSettings.Default : UiSettings.Default;
            }
        }

        #endregion
    }
}
