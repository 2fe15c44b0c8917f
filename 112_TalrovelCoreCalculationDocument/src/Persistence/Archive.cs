/*
 * Packs the per-trade state of each DpniCalculationBase into one archive file and restores it
 * again. Save and Load walk these objects and write or read options, inputs, results, material
 * configuration, network, component parameters, simulation and heating-surface data under a
 * per-trade folder. The shared project data store is handled only after all trades. Load shows
 * progress and checks for cancellation between steps, and turns most read failures into a message
 * box followed by AbortDocumentOpenException. The _resetMaterialConfiguration flag is cleared at
 * the start of each Load and shared by all trades of that call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.ComponentParameter.Persistence;
using Talrovel.Api.Hydraulic;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Persistence;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Installation;
using Talrovel.Common.PinkPersistence.Archiv;
using Talrovel.Common.PinkPersistence.Exceptions;
using Talrovel.Common.Utilities;
using Talrovel.Core.Calculation.Document.Properties;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Heating;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.ProjectDataStore;
using Talrovel.Studio.Engine.DocumentModel.Exceptions;

namespace Talrovel.Core.Calculation.Document.Persistence
{
    public class Archive
    {
        #region Constants

        private const string CalculationInputsFileName = "CalculationInputs.xml";
        private const string CalculationResultFileName = "CalculationResult.xml";
        private const string ErgebnisFileName = "Ergebnis.xml";
        private const string HeatingSurfacesFileName = "HeatingSurfaces.xml";
        private const string MaterialConfigurationFileName = "MaterialConfiguration.conf";
        private const string OptionsFileName = "Options.opt";
        private const string ParameterFileName = "ComponentParamater.xml";
        private const string PartslistFileName = "partslist.partsXml";
        private const string SimulationParameterXml = @"Simulation\Parameter.xml";
        private const string SimulationXml = @"Simulation\Simulation.xml";
        private const string UpwFileName = "Network.upw";

        #endregion // Constants

        #region Private fields

        /// <summary>
        /// Optional list of supported derivatives. When it is null, the derivative check in
        /// LoadMaterialConfiguration is skipped and only the assortment check remains.
        /// </summary>
        private readonly IEnumerable<MaterialConfiguration> _availableMaterialConfigurations;
        /// <summary>
        /// Set once the user agrees to drop an unsupported material configuration, so later trades
        /// in the same Load reset theirs without asking again.
        /// </summary>
        private bool _resetMaterialConfiguration;
        #endregion // Private fields

        #region Public events

        /// <summary>
        /// Raised at the end of Load with the archive's working directory, after the project data
        /// store has been read from it.
        /// </summary>
        public event EventHandler<string> LoadFromArchive;
        /// <summary>
        /// Raised during Save with the working directory before the archive file is written, so
        /// handlers can still add or change files that end up in the archive.
        /// </summary>
        public event EventHandler<string> SaveToArchive;

        #endregion // Public events

        #region Constructors

        public Archive(IEnumerable<MaterialConfiguration> availableMaterialConfigurations = null)
        {
            _availableMaterialConfigurations = availableMaterialConfigurations;
        }

        #endregion // Constructors

        #region Public methods

        /// <summary>
        /// Es wird aus dem Archiv <paramref name="archiveFilename"/> der ProjektDeckblatt-Datensatz in einem temporären Verzeichnis geladen.
        /// </summary>
        /// <param name="archiveFilename">Name des Archiv-Files</param>
        public static Common.ProjectData.Model.ProjektDeckblatt TryLoadProjektDeckblatt(string archiveFilename)
        {
            if (!File.Exists(archiveFilename))
            {
                return null;
            }

            using (var archiv = PinkArchiv.Open(archiveFilename))
            {
                // The directory of a provided path is the archive's working directory, where the
                // project data store files lie; the name temp.dat is used only to obtain that
                // directory.
                var tmpDir = Path.GetDirectoryName(archiv.ProvidePath("temp.dat"));

                var tmpProjectDataStore = new DpniProjectDataStore();
                tmpProjectDataStore.Load(tmpDir);

                // An empty callback is passed, as the manager is used here only to read the cover
                // sheet from the temporary store.
                var projektDeckblattManager = new DpniProjektDeckblattManager(tmpProjectDataStore,
                                                                              () =>
                                                                              {
                                                                              });
                if (projektDeckblattManager.IsProjectDataAvailable)
                {
                    return projektDeckblattManager.GetProjektDeckblatt();
                }
            }

            // Also reached when the archive holds no project data.
            return null;
        }

        public void Load(IEnumerable<IDpni> dpnis, 
                         string archiveFilename,
                         IProjectDataStorePersistence projectDataStorePersistence)
        {
            // A missing archive leaves the calculation objects and the data store unchanged and
            // raises no event.
            if (!File.Exists(archiveFilename))
            {
                return;
            }

            // Without a main window a silent visualizer is used. progressIndicator is then null,
            // so no progress text is set and ThrowExceptionIfCancelled does nothing, which makes
            // the load non-cancellable.
            var progressVisualizer = Application.Current?.MainWindow == null
                                         ? (IProgressVisualizer)new SilentProgressVisualizer()
                                         : new ExceptionalProgressIndicator();
            var progressIndicator = progressVisualizer as ExceptionalProgressIndicator;

            try
            {
                var filename = Path.GetFileNameWithoutExtension(archiveFilename);
                using (progressVisualizer.Show(string.Format(Resources.Archive_Opening_Document, filename)))
                using (var archiv = PinkArchiv.Open(archiveFilename))
                {
                    // Reset on each call, so an earlier answer to the material configuration
                    // prompt never carries over to another document.
                    _resetMaterialConfiguration = false;

                    foreach (var dpni in dpnis.OfType<DpniCalculationBase>())
                    {
                        dpni.SetDocumentFilename(archiveFilename);

                        if (progressIndicator != null)
                        {
                            string description;
                            // Each of the three supported trade ids selects its own progress text.
                            // Any other id throws ArgumentOutOfRangeException out of Load, but
                            // only while a visible progress indicator exists.
                            switch (dpni.OldGewerkId)
                            {
                                case "TW":
                                    description = Resources.Archive_Load_Trinkwasserergebnisse;
                                    break;
                                case "HZ":
                                    description = Resources.Archive_Load_Heizungsergebnisse;
                                    break;
                                case "AW":
                                    description = Resources.Archive_Load_Abwasserergebnisse;
                                    break;
                                default:
                                    throw new ArgumentOutOfRangeException("Nicht unterstützter Gewerkskenner: '" + dpni.OldGewerkId + "'");
                            }

                            // Running empty actions at Background priority lets the dispatcher
                            // first process pending higher-priority work such as rendering, so the
                            // new description shows before the long load that follows.
                            Application.Current?.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() => { }));
                            progressIndicator.Description = description;
                            Application.Current?.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() => { }));
                            Application.Current?.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Background, new Action(() => { }));
                        }

                        // Trades load in the order of dpnis. A cancel or abort exception ends the
                        // loop and skips the project data store and the LoadFromArchive event.
                        LoadDpniDataFromArchive(archiv, dpni, progressVisualizer);
                    }

                    // ProjectDataStore darf als letztes geladen werden, da evtl. Datensätze bei Persistenzen wieder überschrieben werden (z.B ManuelleStückliste).
                    var projectDataStoreDir = Path.GetDirectoryName(archiv.ProvidePath("temp.dat"));
                    projectDataStorePersistence.Load(projectDataStoreDir);

                    LoadFromArchive?.Invoke(this, projectDataStoreDir);
                }
            }
            finally
            {
                // Only the exceptional indicator is disposed here; the scope returned by Show is
                // closed by its using block.
                progressIndicator?.Dispose();
            }
        }

        public void Save(IEnumerable<IDpni> dpnis, 
                         string archiveFilename, 
                         IProjectDataStorePersistence projectDataStorePersistence)
        {
            // One serializer instance is reused for all trades. Every file goes into a freshly
            // created archive, which replaces the target file as a whole at the end.
            var serializer = new CalculationResultSerializer();
            using (var archiv = PinkArchiv.Create())
            {
                foreach (var dpni in dpnis.OfType<DpniCalculationBase>())
                {
                    dpni.SaveOptions(archiv.ProvidePath(GetDpniGewerkFilename(dpni, OptionsFileName)));
                    dpni.SaveCalculationInputs(archiv.ProvidePath(GetDpniGewerkFilename(dpni, CalculationInputsFileName)));
                    dpni.SaveCalculationResult(archiv.ProvidePath(GetDpniGewerkFilename(dpni, ErgebnisFileName)));
                    dpni.SaveMaterialConfiguration(archiv.ProvidePath(GetDpniGewerkFilename(dpni, MaterialConfigurationFileName)));
                    dpni.SetDocumentFilename(archiveFilename);

                    var calculationResult = dpni.GetCalculationResult();
                    // A trade without a result writes no CalculationResult.xml, while Ergebnis.xml
                    // is still written by SaveCalculationResult above.
                    if (calculationResult != null)
                    {
                        serializer.Serialize(calculationResult, archiv.ProvidePath(GetDpniGewerkFilename(dpni, CalculationResultFileName)));
                    }

                    UpwXmlSerializer.SaveUpw(archiv.ProvidePath(GetDpniGewerkFilename(dpni, UpwFileName)), dpni.Network);


                    // Component parameters are written only when a list exists; Load likewise
                    // reads them only if the file is present.
                    if(dpni.ParameterList != null)
                        new ComponentParameterSerializer().Save(dpni.ParameterList, archiv.ProvidePath(GetDpniGewerkFilename(dpni, ParameterFileName)));

                    // Simulation data is stored at fixed paths without the trade prefix.
                    if (dpni is ISimulation simGewerk)
                    {
                        simGewerk.SaveParameter(archiv.ProvidePath(SimulationParameterXml));
                        simGewerk.Save(archiv.ProvidePath(SimulationXml));
                    }

                    if (dpni is DpniHeating heating)
                    {
                        heating.HeatingSurfaces.Save(archiv.ProvidePath(GetDpniGewerkFilename(dpni, HeatingSurfacesFileName)));
                    }

                    if (dpni is DpniCalculationBase dpniCalc)
                    {
                        var stueckliste = dpniCalc.GetFertigeStückliste();
                        // Only a finished parts list is written; without one no parts list file is
                        // created for the trade.
                        if (stueckliste != null)
                        {
                            var serializerSL = new XmlStücklistenRepository();
                            serializerSL.Save(stueckliste, archiv.ProvidePath(GetDpniGewerkFilename(dpni, PartslistFileName)));
                        }
                    }

                }

                // ProjectDataStore darf als letztes gespeichert werden, da evtl. noch Datensätze durch das Gewerk (z.B) Stücklisten geändert/hinzukommen oder überschrieben werden.
                var tmpDir = Path.GetDirectoryName(archiv.ProvidePath("temp.dat"));
                projectDataStorePersistence.Save(tmpDir);

                SaveToArchive?.Invoke(this, tmpDir);

                // Written only after all trades, the data store and the event handlers have filled
                // the working directory; overwrite replaces an existing file of the same name.
                archiv.Save(archiveFilename, overwrite: true);
            }
        }

        #endregion // Public methods

        #region Private methods

        /// <summary>
        /// Puts a file under the trade's prefix folder, so a prefix X and Options.opt give
        /// X\Options.opt, and trades keep separate files inside one archive.
        /// </summary>
        private string GetDpniGewerkFilename(IDpni dpni, string filename)
        {
            return Path.Combine(dpni.GewerkPrefix, filename);
        }

        /// <summary>
        /// Restores one trade in a fixed order: network, material configuration, component
        /// parameters, options, calculation inputs, results, simulation, then trade-specific steps.
        /// Cancellation is checked after the material configuration, the inputs and the results,
        /// and again at the end.
        /// </summary>
        private void LoadDpniDataFromArchive(PinkArchiv archiv,
                                             DpniCalculationBase dpni,
                                             IProgressVisualizer progressVisualizer)
        {
            var optionsFilename = archiv.ProvidePath(GetDpniGewerkFilename(dpni, OptionsFileName));
            
            // Without an options file the trade counts as absent from the archive, and nothing of
            // it is loaded.
            if (!File.Exists(optionsFilename))
            {
                return;
            }

            var optionsDoc = new System.Xml.XmlDocument();
            // No external DTDs or entities are fetched while the options file is parsed.
            optionsDoc.XmlResolver = null;
            optionsDoc.Load(optionsFilename);

            // Only the HerstellerId attribute of the root element is read here, as the
            // manufacturer fallback for the material configuration. A missing root, a missing
            // attribute or an empty value falls back to a fixed id.
            var defaultManufacturer = optionsDoc.DocumentElement?.Attributes["HerstellerId"]?.Value;

            if(string.IsNullOrEmpty(defaultManufacturer))
                defaultManufacturer = "telviro";

            var upwFilename = archiv.ProvidePath(GetDpniGewerkFilename(dpni, UpwFileName));

            // A missing network file is skipped, and the trade keeps its current network.
            if (File.Exists(upwFilename))
            {
                try
                {
                    var upwDocument = UpwXmlSerializer.LoadUpw(upwFilename);
                    dpni.SetNetwork(upwDocument, false);
                }
                catch (Exception e)
                {
                    MessageBox.Show(
                        string.Format(Resources.Archive_Load_,upwFilename) + e.Message,
                        Resources.Archive_Load_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Modifiers are read after the message box closes. Holding exactly Ctrl+Shift
                    // continues loading despite the error; any other state, including
                    // Ctrl+Shift+Alt, aborts opening. The parameter, options and simulation steps
                    // below follow the same rule.
                    if (Keyboard.Modifiers != (ModifierKeys.Control | ModifierKeys.Shift))
                    {
                        throw new AbortDocumentOpenException(e);
                    }
                }

            }
            
            // Failures here are not caught. An unsupported derivative or assortment answered with
            // No aborts opening whatever modifier keys are held.
            LoadMaterialConfiguration(archiv.ProvidePath(GetDpniGewerkFilename(dpni, MaterialConfigurationFileName)),
                                      dpni,
                                      defaultManufacturer);

            ThrowExceptionIfCancelled(progressVisualizer);

            var parameterFilename = archiv.ProvidePath(GetDpniGewerkFilename(dpni, ParameterFileName));
            if (File.Exists(parameterFilename))
            {
                try
                {
                    var parameter =
                        new ComponentParameterSerializer().Load(parameterFilename);

                    dpni.SetParameter(parameter);
                }
                catch (Exception e)
                {
                    MessageBox.Show(
                        string.Format(Resources.Archive_Load_, parameterFilename) + e.Message,
                        Resources.Archive_Load_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    if (Keyboard.Modifiers != (ModifierKeys.Control | ModifierKeys.Shift))
                    {
                        throw new AbortDocumentOpenException(e);
                    }
                }
            }

            // Hydraulische Optionen
            try
            {
                // Only CannotLoadNewVersionException is handled; other errors from reading the
                // options propagate out of Load.
                dpni.LoadOptions(optionsFilename);
            }
            catch (CannotLoadNewVersionException e)
            {
                MessageBox.Show(
                    Resources.Archive_Load_Dokument_von_neuer_Programmversion,
                    Resources.Archive_Load_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                if (Keyboard.Modifiers != (ModifierKeys.Control | ModifierKeys.Shift))
                {
                    throw new AbortDocumentOpenException(e);
                }
            }


            // Berechnungseingabedaten
            dpni.LoadCalculationInputs(archiv.ProvidePath(GetDpniGewerkFilename(dpni, CalculationInputsFileName)));

            ThrowExceptionIfCancelled(progressVisualizer);

            dpni.LoadCalculationResult(archiv.ProvidePath(GetDpniGewerkFilename(dpni, ErgebnisFileName)));
            ThrowExceptionIfCancelled(progressVisualizer);


            #region Lorrivan
            // Simulation load errors show the full exception text rather than just its message.
            if (dpni is ISimulation simgewerk)
            {
                try
                {
                    simgewerk.Load(archiv.ProvidePath(SimulationXml));
                    simgewerk.LoadParameter(archiv.ProvidePath(SimulationParameterXml));
                }
                catch (Exception exc)
                {
                    MessageBox.Show(Resources.Archive_Load_Fehler_beim_Laden_der_Simulation + exc, Resources.Archive_Load_Fehler, MessageBoxButton.OK, MessageBoxImage.Error);
                    if (Keyboard.Modifiers != (ModifierKeys.Control | ModifierKeys.Shift))
                    {
                        throw new AbortDocumentOpenException(exc);
                    }
                }
                
            }
            #endregion

            if (dpni is DpniPotableWater dpniPotableWater)
            {
                // Runs after the simulation block, so any simulation data loaded above is already
                // in place.
                dpniPotableWater.InitSimulationAfterLoad();
            }

            if (dpni is DpniHeating dpniHeating)
            {
                dpniHeating.HeatingSurfaces.Load(archiv.ProvidePath(GetDpniGewerkFilename(dpni, HeatingSurfacesFileName)));
            }

            ThrowExceptionIfCancelled(progressVisualizer);
        }

        /// <summary>
        /// Loads the trade's material configuration, with the product's default derivative and the
        /// given manufacturer as fallbacks. It is checked first against the supported derivatives
        /// and then against the product's assortment. A failed check either resets the
        /// configuration to null after Yes, or throws AbortDocumentOpenException after No, which is
        /// also the default button.
        /// </summary>
        private void LoadMaterialConfiguration(string filename, DpniCalculationBase dpni, string defaultManufacturer)
        {
            var materialConfiguration =
                MaterialConfigurationPersistence.LoadMaterialConfiguration(filename,
                                                                           dpni.DpniProductData.DefaultDerivat,
                                                                           defaultManufacturer);

            if (_availableMaterialConfigurations != null)
            {
                // Grouping by the derivative itself yields the distinct supported derivatives;
                // membership then uses the derivative type's equality.
                if (!_availableMaterialConfigurations.Select(mc => mc.Derivat).GroupBy(d => d).Select(g => g.Key)
                                                   .Contains(materialConfiguration.Derivat))
                {
                    // Once the flag is set, the short-circuit skips the prompt, so later trades in
                    // the same Load are reset without a question.
                    if (_resetMaterialConfiguration ||
                        MessageBox.Show(string.Format(Resources.LoadMaterialConfiguration_UnsupportedDerivat, materialConfiguration.Derivat), 
                                        Resources.Message_Caption_Achtung, 
                                        MessageBoxButton.YesNo, 
                                        MessageBoxImage.Warning, 
                                        MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        _resetMaterialConfiguration = true;
                        dpni.SetMaterialConfiguration(null);
                        return;
                    }

                    throw new AbortDocumentOpenException(null);
                }
            }

            // Compares the product's assortment id, cast to string, with the configuration's
            // assortment. A configuration stored for assortment A while the product has B
            // therefore prompts the user. This check also runs when no derivative list was given.
            if ((string)dpni.DpniProductData.AssortmentId != materialConfiguration.Derivat.Sortiment)
            {
                if (_resetMaterialConfiguration ||
                    MessageBox.Show(string.Format(Resources.LoadMaterialConfiguration_UnsupportedAssortment, materialConfiguration.Derivat.Sortiment),
                                    Resources.Message_Caption_Achtung, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    _resetMaterialConfiguration = true;
                    dpni.SetMaterialConfiguration(null);
                    return;
                }

                throw new AbortDocumentOpenException(null);
            }

            // Reached only when both checks pass.
            dpni.SetMaterialConfiguration(materialConfiguration);
        }

        /// <summary>
        /// The silent visualizer offers no cancellation, so only an ExceptionalProgressIndicator
        /// can throw here.
        /// </summary>
        private void ThrowExceptionIfCancelled(IProgressVisualizer progressIndicator)
        {
            if (progressIndicator is ExceptionalProgressIndicator exProgressIndicator)
            {
                exProgressIndicator.ThrowExceptionIfCancelled();
            }
        }

        #endregion // Private methods
    }
}
