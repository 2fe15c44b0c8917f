/*
 * Opens the configuration editor dialog over the visual configuration tree held by the
 * configuration repository, optionally narrowed to one section, and publishes a settings change
 * afterwards. Editor controls for individual configuration sections are looked up in the Unity
 * container by the section's type name, and the dialog receives that lookup as a callback.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Printing.Contracts;
using Talrovel.Core.ProjectAndApplicationData.UI.Views.ApplicationData;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Services;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.UI.WPF.Dialogs
{
    internal class ConfigurationEditor : IConfigurationEditor
    {
        private readonly IConfigurationDataRepository _configurationDataRepository;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUnityContainer _unityContainer;
        private readonly IVariableEnvironmentProvider _variableEnvironmentProvider;

        public ConfigurationEditor(
            IConfigurationDataRepository configurationDataRepository,
            IUnityContainer unityContainer,
            IEventAggregator eventAggregator,
            IVariableEnvironmentProvider variableEnvironmentProvider)
        {
            _configurationDataRepository = configurationDataRepository;
            _unityContainer = unityContainer;
            _eventAggregator = eventAggregator;
            _variableEnvironmentProvider = variableEnvironmentProvider;
        }

        public void Show(string section)
        {
            // The cast requires the injected repository to be the concrete
            // ConfigurationDataRepository; any other implementation throws InvalidCastException
            // here.
            IEnumerable<VisualConfigurationTreeNode> treeNodes = ((ConfigurationDataRepository)_configurationDataRepository).Data.VisualConfigurationTreeNode.Childs;
            // A null or empty section keeps all top-level children; otherwise section "A" keeps
            // only the children whose Name is "A".
            if (!string.IsNullOrEmpty(section))
            {
                treeNodes = treeNodes.Where(tn => tn.Name == section);
            }

            var configurationEditorDialog = new ConfigurationEditorDialog(
                treeNodes,
                TryGetEditorControl,
                _variableEnvironmentProvider);

            configurationEditorDialog.Show(section);

            // Published after the dialog's Show returns, with "ConfigurationEditor", this class's
            // name, as the payload.
            _eventAggregator.GetEvent<SettingsChangedEvent>().Publish(GetType().Name);
        }

        private System.Windows.Controls.UserControl TryGetEditorControl(ExtendedConfigurationSection section)
        {
            var control = _unityContainer.Resolve<System.Windows.Controls.UserControl>(section.GetType().FullName);
            // An instance of exactly UserControl, not a subclass, is treated as having no
            // dedicated editor and becomes null; a registered subclass is returned as is.
            return typeof(System.Windows.Controls.UserControl) == control.GetType() ? null : control;
        }
    }
}
