/*
 * Builds an options dialog around the injected panels and takes each panel through its lifecycle:
 * LoadModel on opening, SaveModel then MigrateModel on OK, CancelModel on cancel and Dispose at
 * the end. The same panel array backs the dialog's view models, its tree items and every loop, so
 * each call reaches the same instances. On OK the status provider is fetched fresh from its
 * factory, and the base dialog is only closed once the options are written and announced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Events;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    /// <summary>
    /// The options dialog of a trade: a tree of panels ordered by their priority. LoadModel fills
    /// every panel from the document's options; OK saves and migrates every panel, marks the
    /// options as configured and announces the change; cancel drops the edits.
    /// </summary>
    public abstract class HydraulikOptionenEditorViewModel : TreeViewDialogViewModel, IDisposable
    {
        private readonly IOptionsChangedHandler _optionsChangedHandler;
        private readonly Func<IOptionenStatusProvider> _optionenStatusProviderFactory;

        protected HydraulikOptionenEditorViewModel(IOptionsChangedHandler optionsChangedHandler,
            IEnumerable<IHydraulikOptionenEditorPanelViewModel> panelViewModels,
            Func<IOptionenStatusProvider> optionenStatusProviderFactory, string header, ImageSource image)
        {
            _optionsChangedHandler = optionsChangedHandler;
            _optionenStatusProviderFactory = optionenStatusProviderFactory;
            Header = header;
            Image = image;
            // Materialized once, so later enumerations never re-run the injected sequence or
            // create other instances.
            PanelViewModels = panelViewModels.ToArray();
            ViewModels = PanelViewModels;
            // Priorities such as "B_Validierung.01" sort by their text.
            TreeItems = PanelViewModels.OrderBy(p => p.Priority, StringComparer.Ordinal)
                                       .Select(p => new TreeViewEditorPanelViewModel(p.Category, p.LocalizedName, p.ContentHeader, p.Priority, p, p.IstOptionalesPanel))
                                       .ToArray();
            // Null when no panels were given.
            SelectedTreeItem = TreeItems.FirstOrDefault();
            // The option to show optional panels exists only when at least one panel is optional.
            SindOptionalePanelsEinblendbar = PanelViewModels.Any(p => p.IstOptionalesPanel);
        }

        public IHydraulikOptionenEditorPanelViewModel[] PanelViewModels { get; }

        public void LoadModel()
        {
            foreach (var panelViewModel in PanelViewModels)
            {
                panelViewModel.LoadModel();
            }
        }

        protected override void Ok()
        {
            // Every panel saves before any panel migrates, so each MigrateModel runs after all
            // edits are back in the stored options.
            foreach (var panelViewModel in PanelViewModels)
            {
                panelViewModel.SaveModel();
            }
            foreach (var panelViewModel in PanelViewModels)
            {
                panelViewModel.MigrateModel();
            }
            // The factory is called at OK time, so the provider current then is the one marked as
            // configured.
            _optionenStatusProviderFactory().OptionenSindKonfiguriert = true;
            // Two events follow: a general component/section change, then an options change with
            // an empty list.
            _optionsChangedHandler.BauteilOderTeilstreckenPropertyChangedHandler(new BauteilOderTeilstreckenPropertyChangedEvent());
            _optionsChangedHandler.HydraulikOptionenChangedHandler(new HydraulikOptionenChangedEvent(new List<string>()));
            // Closing comes last, after the options are saved, migrated and announced.
            base.Ok();
        }

        protected override void Cancel()
        {
            // When CanCancel refuses, no panel is told and the dialog stays open.
            if (!CanCancel())
                return;
            foreach (var panelViewModel in PanelViewModels)
            {
                panelViewModel.CancelModel();
            }
            base.Cancel();
        }

        public void Dispose()
        {
            // Panels that do not implement IDisposable are skipped.
            foreach (var panelViewModel in PanelViewModels.OfType<IDisposable>())
            {
                panelViewModel.Dispose();
            }
        }
    }
}
