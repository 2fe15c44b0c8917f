/*
 * The panel part of the plug-in: Initialize hands this instance to the commands. The main panel is
 * made on the first ShowTalrovelPanel and shows the view model of the active drawing, one per
 * drawing; the view model loads the drawing's calculation archive (the drawing's name with
 * ".dencalc", as the Studio's DPNI names it) and saves it when the drawing is saved. Terminate
 * closes them all.
 */
using System.Collections.Generic;
using System.Linq;
using Bricscad.ApplicationServices;
using Talrovel.Dpni.BricsCad.ViewModels;
using Talrovel.Dpni.BricsCad.Views.ToolPanels;

namespace Talrovel.Dpni.BricsCad
{
    public partial class TalrovelBricsCadExtension
    {
        private readonly Dictionary<Document, DocumentViewModel> _documentViewModels = new Dictionary<Document, DocumentViewModel>();

        private const string ArchiveExtension = ".dencalc";

        private TalrovelMainPanel _talrovelMainPanel;

        public void ShowTalrovelPanel()
        {
            var document = Application.DocumentManager.MdiActiveDocument;
            if (document == null)
                return;

            if (!_documentViewModels.TryGetValue(document, out var documentViewModel))
            {
                documentViewModel = new DocumentViewModel(document, _installationInfo, LicenseModes, AllowMultipleThermalGenerators);
                _documentViewModels.Add(document, documentViewModel);

                documentViewModel.LoadDpniDocument(document.Name + ArchiveExtension);
                documentViewModel.InitDrawingFunctions();
                documentViewModel.RegisterEditors();
                documentViewModel.OnFinishLoadingDocument();
                var viewModel = documentViewModel;
                document.Database.BeginSave += (_, e) => viewModel.SaveDpniDocument(e.FileName + ArchiveExtension);
            }

            if (_talrovelMainPanel == null)
                _talrovelMainPanel = new TalrovelMainPanel();

            if (_talrovelMainPanel.DocumentViewModel != documentViewModel)
                _talrovelMainPanel.DocumentViewModel = documentViewModel;

            _talrovelMainPanel.Show();
        }

        partial void OnInitialize()
        {
            DpniCommands.TalrovelBricsCadExtension = this;
        }

        partial void OnTerminate()
        {
            // The panel closes the view model it shows; the others are closed here.
            _talrovelMainPanel?.OnCloseDocument();
            foreach (var documentViewModel in _documentViewModels.Values.Where(d => d != _talrovelMainPanel?.DocumentViewModel))
                documentViewModel.OnCloseDocument();
            _documentViewModels.Clear();

            if (DpniCommands.TalrovelBricsCadExtension == this)
                DpniCommands.TalrovelBricsCadExtension = null;
        }
    }
}
