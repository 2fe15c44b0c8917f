/*
 * Opens the configuration editor dialog over the child nodes of the repository's visual
 * configuration tree, optionally narrowed to one section, and returns the dialog's result.
 * Variables for the dialog come from a VariableEnvironmentProvider built from the project data
 * getter, the application version and the active document name. Every dialog gets the static user
 * control factory set through RegisterUserControlFactory.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.Views.ApplicationData;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Studio.Engine.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  public static class ApplicationDataEditor
  {
    /// <summary>
    /// The default factory yields null for every section until a real one is registered.
    /// </summary>
    private static Func<ExtendedConfigurationSection, UserControl> _userControlFactory = (Func<ExtendedConfigurationSection, UserControl>) (s => (UserControl) null);

    public static bool Show(
      ConfigurationDataRepository configurationDataRepository,
      Func<ProjektDeckblatt> getProjectData,
      string applicationVersion,
      string section,
      string activeDocumentFileName)
    {
      VariableEnvironmentProvider environmentProvider = new VariableEnvironmentProvider(getProjectData, applicationVersion, activeDocumentFileName, (string) null);
      IEnumerable<VisualConfigurationTreeNode> source = (IEnumerable<VisualConfigurationTreeNode>) configurationDataRepository.Data.VisualConfigurationTreeNode.Childs;
      // The names must match exactly. A null or empty section keeps all children, and a name that
      // matches nothing leaves none.
      if (!string.IsNullOrEmpty(section))
        source = source.Where<VisualConfigurationTreeNode>((Func<VisualConfigurationTreeNode, bool>) (tn => tn.Name == section));
      return new ConfigurationEditorDialog(source, ApplicationDataEditor._userControlFactory, (IVariableEnvironmentProvider) environmentProvider).Show(section);
    }

    public static void RegisterUserControlFactory(
      Func<ExtendedConfigurationSection, UserControl> userControlFactory)
    {
      // This replaces the shared factory for all later Show calls, so the last registration wins.
      ApplicationDataEditor._userControlFactory = userControlFactory;
    }
  }
}
