/*
 * Holds one room book (Raumbuch) and its room requirements repository as an editable studio
 * document, and carries the import, export and print operations the commands call. The constructor
 * registers an edit command as the default command, then seeds a fresh room book, so the document
 * starts with content. Raumbuch and AnforderungsRepository raise change notifications only when
 * the value actually changes, so callers force a refresh by assigning null first. Printing builds
 * a print service from the document's state plus the injected layout and variable providers.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Services;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Printing.Contracts;
using Talrovel.Raumbuch.Infrastructure.Persistence;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Reporting;
using Talrovel.Raumbuch.Reporting.ReportModel;
using Talrovel.Raumbuch.UI.ImportExport.Csv;
using Talrovel.Raumbuch.UI.ralmeria;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Commands.DocumentHandling;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Raumbuch.DocumentHandling
{
    using Raumbuch = global::Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch;

    public class RaumbuchDocument : Document
    {
        /// <summary>
        /// Matches the ".raumbuch" extension used by the provider and both filters.
        /// </summary>
        public static readonly string[] RaumbuchDocumentFileExtensions = {".raumbuch"};

        private readonly IConfigurationDataRepository _configurationDataRepository;
        private readonly IProjectServices _projectServices;
        /// <summary>
        /// The variable provider factory is invoked once per print; the layout factory is passed on
        /// to the print service uninvoked.
        /// </summary>
        private readonly Func<ISeitenLayoutOptionen> _seitenLayoutOptionenFunc;
        private readonly Func <Talrovel.Printing.Contracts.Variables.IVariableEnvironmentProvider> _variableEnvironmentProviderFunc;
        private RaumanforderungsRepository _anforderungsRepository;
        private Raumbuch _raumbuch;
        private readonly RalmeriaSettings _ralmeriaSettings;

        public RaumbuchDocument(string fileName, ICommandInterpreter commandInterpreter, Func<ISeitenLayoutOptionen> seitenLayoutOptionenFunc,
            Func<Talrovel.Printing.Contracts.Variables.IVariableEnvironmentProvider> variableEnvironmentProviderFunc,
            IConfigurationDataRepository configurationDataRepository, IProjectServices projectServices,
            Derivat derivat) : base( fileName )
        {
            _ralmeriaSettings = new RalmeriaSettings();
            _seitenLayoutOptionenFunc = seitenLayoutOptionenFunc;
            _variableEnvironmentProviderFunc = variableEnvironmentProviderFunc;
            _configurationDataRepository = configurationDataRepository;
            _projectServices = projectServices;

            // Resolved through the interpreter so the command gets its dependencies injected; it
            // is then bound to this document and made the default command.
            var command = commandInterpreter.ResolveCommand<EditDocumentCommand>();
            command.DocumentToEdit = this;
            command.ID = "00";
            _commands.Add( command );
            DefaultCommand = command;

            // Runs after all fields are assigned because it sets properties that raise
            // notifications and then clears the Modified flag.
            CreateNewRaumbuch();
        }

        public RaumanforderungsRepository AnforderungsRepository
        {
            get { return _anforderungsRepository; }
            set
            {
                // Assigning the same value again raises no notification; the import paths rely on
                // this by assigning null before the new value.
                if( Equals( value, _anforderungsRepository ) ) return;
                _anforderungsRepository = value;
                OnPropertyChanged( "AnforderungsRepository" );
            }
        }

        public RalmeriaConfiguration RalmeriaConfiguration
        {
            get { return _ralmeriaSettings.RalmeriaConfiguration; }
        }

        public Raumbuch Raumbuch
        {
            get { return _raumbuch; }
            set
            {
                if( Equals( value, _raumbuch ) ) return;
                _raumbuch = value;
                OnPropertyChanged( "Raumbuch" );
            }
        }

        /// <summary>
        /// Throws InvalidOperationException when no room book is loaded; the result comes straight
        /// from the CSV exporter.
        /// </summary>
        internal bool ExportRaumbuch()
        {
            if( Raumbuch == null )
                throw new InvalidOperationException();

            return CsvExporter.ExportRaumbuch( Raumbuch );
        }

        internal bool ImportRaumbuch()
        {
            if( Raumbuch == null )
                throw new InvalidOperationException();

            var raumbuch = CsvImporter.TryImportRaumbuch( Raumbuch );
            if( raumbuch != null )
            {
                // Assigning null first guarantees two notifications, so listeners rebuild even if
                // the imported object compares equal to the current one; the document is then
                // marked modified because the imported data is not yet saved.
                Raumbuch = null;
                Raumbuch = raumbuch;
                Modified = true;
                return true;
            }

            return false;
        }

        internal void PrintRaumbuch()
        {
            if( Raumbuch == null || AnforderungsRepository == null )
                throw new InvalidOperationException();

            var printService = new RaumbuchPrintService(
                Raumbuch,
                AnforderungsRepository,
                RalmeriaConfiguration,
                _ralmeriaSettings.TryGetRalmeriaArticleUrl,
                _seitenLayoutOptionenFunc,
                _variableEnvironmentProviderFunc(),
                () => ShowHeaderAndFooterEditorDialog());

            var reportModel = (RaumbuchReportModel)printService.ReportModel;

            var layoutFileName = reportModel.GetRaumbuchReportLayoutFilename();
            // Holding Shift together with left Alt and left Ctrl opens the report designer on the
            // layout file instead of printing; any other key state prints directly.
            if( Keyboard.IsKeyDown( Key.LeftShift ) || Keyboard.IsKeyDown( Key.RightShift ) )
            {
                if( Keyboard.IsKeyDown( Key.LeftAlt ) && Keyboard.IsKeyDown( Key.LeftCtrl ) )
                {
                    printService.DesignReport( reportModel, layoutFileName );
                    return;
                }
            }

            printService.PrintReport( reportModel, layoutFileName );
        }

        private void CreateNewRaumbuch()
        {
            var raumbuch = new Raumbuch( "4711" );
            // A building with default storeys is created only when the new room book contains no
            // buildings.
            if (!raumbuch.Gebäude.Any())
                raumbuch.ErstelleGebäude( 1, "" ).ErstelleDefaultGeschosse();

            Raumbuch = raumbuch;
            AnforderungsRepository = new RaumanforderungsRepository();
            // Set last so a freshly created document counts as unmodified.
            Modified = false;
        }

        private bool ShowHeaderAndFooterEditorDialog()
        {
            // The cast throws InvalidCastException unless the injected repository is the concrete
            // ConfigurationDataRepository; the cover sheet is read from the active project through
            // a lambda, when the editor calls it.
            var result = ApplicationDataEditor.Show((ConfigurationDataRepository)_configurationDataRepository,
                () => _projectServices.ActiveProject.ProjektDeckblatt, "", "Seitenlayout",
                FileName);
            // Configuration is saved only when the editor reports acceptance, and that outcome is
            // returned to the print service.
            if (result)
            {
                _configurationDataRepository.Save();
                return true;
            }
            return false;
        }
    }
}
