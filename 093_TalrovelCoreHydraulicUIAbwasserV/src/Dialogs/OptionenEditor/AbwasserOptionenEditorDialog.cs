/*
 * Shows the wastewater options dialog. Each call builds a shared options editor window from the
 * stored view-model factory and the requested panel, then merges this assembly's
 * AbwasserResources.xaml into the window's resources. It passes the window's refresh requests on
 * through this class's own event and returns the modal result.
 */
using System;
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Erzeugt, zeigt und schließt den „Optionen bearbeiten“-Dialog
    /// </summary>
    public class AbwasserOptionenEditorDialog : IOptionenEditorDialog
    {
        #region Felder

        /// <summary>
        /// Handed unchanged to every new window; this class never invokes it itself.
        /// </summary>
        private readonly Func<AbwasserOptionenEditorViewModel> _viewModelFactory;

        #endregion

        #region Konstruktoren und Initialisierung

        /// <summary>
        /// Konstruktor. Erzeugt einen neuen „Optionen bearbeiten“-Dialog
        /// </summary>
        /// <param name="viewModelFactory">ViewModel-Fabrik</param>
        public AbwasserOptionenEditorDialog(Func<AbwasserOptionenEditorViewModel> viewModelFactory)
        {
            _viewModelFactory = viewModelFactory;
        }

        #endregion

        /// <summary>
        /// Zeigt den Dialog für die Optionen bearbeiten an
        /// </summary>
        /// <param name="optionsDialogPanel">„Reiter“ des Dialogs, der gezeigt werden soll</param>
        public bool? ShowDialog(OptionsDialogPanel optionsDialogPanel)
        {
            // A fresh window is built per call, so no state carries over between calls.
            var dialog = new OptionenEditorDialog(_viewModelFactory, optionsDialogPanel);

            // zusätzliche Ressourcen einlesen und dem Dialog zufügen
            var resources =
                new ResourceDictionary
                {
                    Source = new Uri($"pack://application:,,,/{GetType().Assembly.FullName};component/AbwasserResources.xaml")
                };
            // Merging keeps the window's own resources and adds the wastewater ones before the
            // window is shown.
            dialog.Resources.MergedDictionaries.Add(resources);

            // Attaches the handlers subscribed to this class's event at this moment; handlers
            // added later do not reach this window.
            dialog.RefreshPropertyGrid += RefreshPropertyGrid;

            // Blocks until the window closes, then returns its true, false or null result.
            return dialog.ShowDialog();
        }

        public event EventHandler RefreshPropertyGrid;
    }
}
