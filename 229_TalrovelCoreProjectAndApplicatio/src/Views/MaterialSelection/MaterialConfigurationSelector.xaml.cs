/*
 * Lets the user pick one material configuration for a gewerk in a modal dialog, or picks it
 * without a dialog when only one candidate exists. It also derives default configurations for
 * other gewerke from the choice. Execute builds view models through MaterialConfigurationUiHelper,
 * preselects an entry, shows the dialog and turns cancellation into exceptions.
 * GetDefaultConfigurations then fills the defaults output from the chosen entry.
 */
using Talrovel.Ui.Wpf.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Common.Installation;
using Talrovel.Common.UiServices;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.MaterialSelection;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.MaterialSelection
{
    public partial class MaterialConfigurationSelector : TalrovelDialog
    {
        /// <summary>
        /// Codes visited in this order by GetDefaultConfigurations; each can appear at most once as
        /// a key in its result.
        /// </summary>
        public static readonly string[] Gewerke = { "TW", "HZ", "AW", "HH" };

        /// <summary>
        /// Private, so instances come only from Execute, which sets both properties after
        /// construction.
        /// </summary>
        private MaterialConfigurationSelector()
        {
            InitializeComponent();
            // The selection handler casts DataContext to this type, so another view model would
            // break it.
            DataContext = new TalrovelDialogViewModel();
        }

        public MaterialConfigurationViewModel[] MaterialConfigurations { get; private set; }

        public MaterialConfigurationViewModel SelectedConfiguration { get; set; }

        /// <summary>
        /// Leaves a 150-unit margin; a 1920-wide work area gives 1770.
        /// </summary>
        public double MaxDialogWidth => SystemParameters.WorkArea.Width - 150;

        public double MaxDialogHeight => SystemParameters.WorkArea.Height - 150;

        public static MaterialConfiguration Execute(MaterialConfiguration currentConfiguration,
                                                    IEnumerable<MaterialConfiguration> configurations,
                                                    string materialPath,
                                                    string gewerkId,
                                                    bool showDialogEvenIfOnly1Configuration,
                                                    out IDictionary<string, MaterialConfiguration> defaultConfigurations)
        {
            MaterialConfigurationUiHelper helper = new MaterialConfigurationUiHelper(materialPath);
            // Materialised once because the array is filtered here and scanned again for defaults.
            MaterialConfiguration[] configurationArray = configurations as MaterialConfiguration[] ?? configurations.ToArray();
            MaterialConfigurationViewModel[] derivatVms = helper.GetDerivatViewModels(configurationArray, gewerkId).ToArray();

            // With zero candidates the dialog still opens, with no selection.
            if (!showDialogEvenIfOnly1Configuration && derivatVms.Length == 1)
            {
                defaultConfigurations = GetDefaultConfigurations(derivatVms.First(), configurationArray);
                return derivatVms.First().MaterialConfiguration;
            }

            MaterialConfigurationViewModel selected = null;
            if (currentConfiguration != null)
            {
                // Keeps the current configuration preselected when its Id is among the candidates;
                // otherwise falls back to the first, or null if none.
                selected = derivatVms.FirstOrDefault(mc => mc.Id == currentConfiguration.Id);
            }

            if (selected == null)
            {
                selected = derivatVms.FirstOrDefault();
            }

            MaterialConfigurationSelector dlg = new MaterialConfigurationSelector
            {
                MaterialConfigurations = derivatVms,
                SelectedConfiguration = selected
            };

            // ShowDialog returns a nullable bool; false or null ends in
            // OperationCanceledByUserException.
            if (dlg.ShowDialog() == true)
            {
                if (dlg.SelectedConfiguration == null)
                {
                    // Confirming without a selection raises a different exception type than
                    // closing the dialog.
                    throw new OperationCanceledException();
                }

                defaultConfigurations = GetDefaultConfigurations(dlg.SelectedConfiguration, configurationArray);

                return dlg.SelectedConfiguration.MaterialConfiguration;
            }

            throw new OperationCanceledByUserException();
        }

        private static IDictionary<string, MaterialConfiguration> GetDefaultConfigurations(MaterialConfigurationViewModel configuration, MaterialConfiguration[] availableConfigurations)
        {
            Dictionary<string, MaterialConfiguration> defaultCms = new Dictionary<string, MaterialConfiguration>();
            foreach (string gewerk in Gewerke)
            {
                string explicitOptionsId;
                Derivat derivat = configuration.ConfigurationInfo.Info.GetDefaultDerivatAndOptionId(gewerk, out explicitOptionsId);

                foreach (MaterialConfiguration cm in availableConfigurations)
                {
                    // A default counts only if an available configuration matches both derivat and
                    // options id.
                    if (cm.Derivat != derivat || cm.OptionsId != explicitOptionsId) continue;

                    // Stores a new configuration built from the default values, not the matching
                    // list entry.
                    defaultCms.Add(gewerk, new MaterialConfiguration(derivat, explicitOptionsId));
                    break;
                }
            }

            return defaultCms;
        }

        /// <summary>
        /// Choosing an item confirms the dialog as if OK had been pressed.
        /// </summary>
        private void MaterialConfigurationControl_OnMaterialConfigurationSelected(object sender, MaterialConfigurationSelectedEventArgs e)
        {
            ((TalrovelDialogViewModel)DataContext).OkCommand.Execute(null);
        }
    }
}
