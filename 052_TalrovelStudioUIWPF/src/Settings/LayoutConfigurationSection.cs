/*
 * Configuration section for interface settings: the last project and active document, the docking
 * layout, scaling, named layouts, window positions and several user-editable options. At startup,
 * Configure restores or resets the docking arrangement, and TryOpenLastProject reopens the project
 * recorded earlier. UpdateConfiguration copies the current project, document and docking layout
 * into the section. The user-editable attributes mark which options appear in the settings editor,
 * labelled either from a string dictionary or with fixed German texts.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.UI.WPF.Views;

namespace Talrovel.Studio.UI.WPF.Settings
{
    [UserEditableConfigurationSection("Benutzeroberfläche")]
    internal class UIConfigurationSection : ExtendedConfigurationSection
    {
        /// <summary>
        /// Resolves the repository and fetches the section on every access, so callers get whatever
        /// instance the repository returns at that moment.
        /// </summary>
        public static UIConfigurationSection DefaultSection
        {
            get
            {
                return 
                Engine.Resolver.ServiceLocator.Resolve<IConfigurationDataRepository>().GetObject<UIConfigurationSection>();
            }
        }

        [ConfigurationProperty("activedocument")]
        public string ActiveDocument
        {
            get { return (string)this["activedocument"]; }
            set { this["activedocument"] = value; }
        }

        [ConfigurationProperty("dockinglayout")]
        public string DockingLayout
        {
            get { return (string)this["dockinglayout"]; }
            set { this["dockinglayout"] = value; }
        }

        [ConfigurationProperty("lastproject")]
        public string LastProject
        {
            get { return (string)this["lastproject"]; }
            set { this["lastproject"] = value; }
        }

        [ConfigurationProperty("applicationscaling")]
        public double ApplicationScaling
        {
            get { return (double)this["applicationscaling"]; }
            set { this["applicationscaling"] = value; }
        }

        [ConfigurationProperty("Layouts", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(LayoutConfigurationCollection), AddItemName = "addElement", ClearItemsName = "clearElement", RemoveItemName = "removeElement")]
        public LayoutConfigurationCollection Layouts
        {
            get { return this["Layouts"] as LayoutConfigurationCollection; }
        }

        /// <summary>
        /// Off by default, so the last project is reopened only after the user enables this option.
        /// </summary>
        [ConfigurationProperty("openlastproject", DefaultValue = false)]
        [UserEditableConfigurationProperty,
                Engine.Services.Configuration.LocalizedDisplayName("pack://application:,,,/Talrovel.Studio.UI.WPF;component/StringDictionary.xaml", "OpenLastProject"),
                Engine.Services.Configuration.LocalizedDescription("pack://application:,,,/Talrovel.Studio.UI.WPF;component/StringDictionary.xaml", "OpenLastProjectDescription")]
        public bool OpenLastProject
        {
            get { return (bool)this["openlastproject"]; }
            set { this["openlastproject"] = value; }
        }

        [ConfigurationProperty("openlastdocuments", DefaultValue = true)]
        [UserEditableConfigurationProperty,
                Engine.Services.Configuration.LocalizedDisplayName("pack://application:,,,/Talrovel.Studio.UI.WPF;component/StringDictionary.xaml", "OpenLastDocuments"),
                Engine.Services.Configuration.LocalizedDescription("pack://application:,,,/Talrovel.Studio.UI.WPF;component/StringDictionary.xaml", "OpenLastDocumentsDescription")]
        public bool OpenLastDocuments
        {
            get { return (bool)this["openlastdocuments"]; }
            set { this["openlastdocuments"] = value; }
        }

        [ConfigurationProperty("AllowDocumentFloating", DefaultValue = true)]
        [UserEditableConfigurationProperty]
        [DisplayName("Dokumente abdockbar")]
        [Description("Gibt an, ob die Dokumentfenster abgedockt werden können.")]
        public bool AllowDocumentFloating
        {
            get { return (bool)this["AllowDocumentFloating"]; }
            set { this["AllowDocumentFloating"] = value; }
        }

        [ConfigurationProperty("AllowToolViewsFloating", DefaultValue = true)]
        [UserEditableConfigurationProperty]
        [DisplayName("Werkzeugfenster abdockbar")]
        [Description("Gibt an, ob die Werkzeugfenster abgedockt werden können.")]
        public bool AllowToolViewsFloating
        {
            get { return (bool)this["AllowToolViewsFloating"]; }
            set { this["AllowToolViewsFloating"] = value; }
        }

        /// <summary>
        /// When this is false, Configure ignores any stored docking layout and always calls
        /// ResetLayout.
        /// </summary>
        [ConfigurationProperty("saveviewlayout", DefaultValue = true)]
        [UserEditableConfigurationProperty]
        [DisplayName("Fensteranordnung speichern")]
        [Description("Gibt an, ob die Position und der Dockstatus der einzelnen fenster gespeichert wird.")]
        public bool SaveViewLayout
        {
            get { return (bool)this["saveviewlayout"]; }
            set { this["saveviewlayout"] = value; }
        }

        /// <summary>
        /// Window positions keyed by window ID, used by ConfigureLocation and StoreLocation.
        /// </summary>
        [ConfigurationProperty("WindowsLocations", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(WindowLocationConfigurationCollection),
            AddItemName = "addElement", ClearItemsName = "clearElement", RemoveItemName = "removeElement")]
        public WindowLocationConfigurationCollection WindowsLocations
        {
            get { return this["WindowsLocations"] as WindowLocationConfigurationCollection; }
        }


        /// <summary>
        /// A stored layout is applied only when saving layouts is enabled and a layout was
        /// recorded. Otherwise ResetLayout is called, which also happens on the first start, when
        /// DockingLayout is still empty.
        /// </summary>
        public void Configure(Services.Docking.IDockingManager dockingManager)
        {
            // Dokumentlayout abfragen
            if (SaveViewLayout && !string.IsNullOrEmpty(this.DockingLayout))
            {
                dockingManager.LoadLayout(this.DockingLayout);
            }
            else
            {
                dockingManager.ResetLayout();
            }
        }


        /// <summary>
        /// Returns null without opening anything when the option is off, the recorded file no
        /// longer exists, the Ctrl key is held or a project is already active. File.Exists also
        /// returns false for an empty or null LastProject.
        /// </summary>
        public Project TryOpenLastProject()
        {
            if (OpenLastProject && File.Exists(LastProject))
            {
                // Halten einer CtrlTaste, um keine Projekte im StartUp zu öffnen
                if ((System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control))
                {
                    // The test matches only Ctrl pressed alone; Ctrl combined with Shift or Alt
                    // does not suppress opening.
                    return null;
                }

                if (StudioEngine.Projects.ActiveProject == null)
                {
                    try
                    {
                        // A failure while opening is reported in a message box, and the method
                        // still returns null, so startup carries on without a project.
                        return StudioEngine.Projects.OpenProject(LastProject);
                    }
                    catch (Exception ex)
                    {
                        StudioDialogs.ShowMessageBox("Fehler: " + ex.Message, "Hinweis",
                            Talrovel.Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxButton.OK,
                            Talrovel.Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxImage.Error,
                            Talrovel.Ui.Wpf.Dialogs.MessageBox.TalrovelMessageBoxResult.OK);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the active project's file name and active document into the section. With no
        /// project open, LastProject is cleared while ActiveDocument keeps its previous value.
        /// </summary>
        public void UpdateConfiguration(Services.Docking.IDockingManager dockingManager)
        {
            var project = StudioEngine.Projects.ActiveProject;
            if (project != null)
            {
                LastProject = project.FileName;

                // An active project without an active document stores an empty string.
                ActiveDocument = project.ActiveDocument != null
                    ? project.ActiveDocument.FileName
                    : string.Empty;
            }
            else
            {
                LastProject = string.Empty;
            }

            // The docking layout is not captured in full screen mode or without a docking manager,
            // so the last arrangement saved outside full screen is kept.
            if (!MainWindow.Instance.FullScreenMode)
            {
                if (dockingManager != null)
                {
                    DockingLayout = dockingManager.SaveLayout();
                }
            }
        }
    }
}
