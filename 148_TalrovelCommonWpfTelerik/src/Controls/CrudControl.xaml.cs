/*
 * Backs a drop-down of up to ten action buttons, each tied to three dependency properties: a
 * command, an enabled flag and a caption. The XAML binds every button's Command, IsEnabled and
 * Content to these properties by element name, and declares every button collapsed. A
 * property-changed callback on each command property is the only thing that shows or hides a
 * button: a non-null command makes it visible, and null collapses it again. All buttons share one
 * click handler that closes the drop-down, so choosing any action dismisses the list.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
// ReSharper disable CommentTypo

namespace Talrovel.Common.WpfTelerik.Controls
{
    /// <summary>
    /// Interaktionslogik für CrudControl.xaml
    /// </summary>
    public partial class CrudControl : UserControl
    {
        #region Dependency Properties
        /// <summary>
        /// Defaults to null, which keeps the New button collapsed; every later change, including a
        /// change back to null, runs NewCommandPropertyChangedCallback.
        /// </summary>
        public static readonly DependencyProperty NewCommandProperty =
            DependencyProperty.Register(nameof(NewCommand),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    NewCommandPropertyChangedCallback
                ));

        /// <summary>
        /// Defaults to true, so a visible button is enabled unless the host supplies false. With a
        /// command bound, the button is clickable only when both this flag and the command's
        /// CanExecute allow it.
        /// </summary>
        public static readonly DependencyProperty IsNewCommandEnabledProperty =
            DependencyProperty.Register(nameof(IsNewCommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// The default caption is read from the assembly's resources, so it follows the resource
        /// culture unless the host sets its own text.
        /// </summary>
        public static readonly DependencyProperty NewButtonTitleProperty =
            DependencyProperty.Register(nameof(NewButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    Properties.Resources.CrudControl_Neu
                ));

        /// <summary>
        /// A second create action, independent of the first; its button sits directly below New in
        /// the drop-down.
        /// </summary>
        public static readonly DependencyProperty New2CommandProperty =
            DependencyProperty.Register(nameof(New2Command),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    New2CommandPropertyChangedCallback
                ));

        /// <summary>
        /// Same default-true rule as the other enabled flags; it affects only the New2 button.
        /// </summary>
        public static readonly DependencyProperty IsNew2CommandEnabledProperty =
            DependencyProperty.Register(nameof(IsNew2CommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// Unlike the resource-based captions, this default is a fixed literal, so it does not
        /// change with the resource culture.
        /// </summary>
        public static readonly DependencyProperty New2ButtonTitleProperty =
            DependencyProperty.Register(nameof(New2ButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    "Neu2"
                ));

        /// <summary>
        /// A third create action; null keeps its button collapsed, and any non-null command shows
        /// it below New2.
        /// </summary>
        public static readonly DependencyProperty New3CommandProperty =
            DependencyProperty.Register(nameof(New3Command),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    New3CommandPropertyChangedCallback
                ));

        /// <summary>
        /// Defaults to true, like every enabled flag here.
        /// </summary>
        public static readonly DependencyProperty IsNew3CommandEnabledProperty =
            DependencyProperty.Register(nameof(IsNew3CommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// A fixed literal default, like New2; it is not taken from resources.
        /// </summary>
        public static readonly DependencyProperty New3ButtonTitleProperty =
            DependencyProperty.Register(nameof(New3ButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    "Neu3"
                ));

        /// <summary>
        /// Setting any command here shows the Duplicate button, which appears right after the three
        /// create buttons.
        /// </summary>
        public static readonly DependencyProperty DuplicateCommandProperty =
            DependencyProperty.Register(nameof(DuplicateCommand),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    DuplicateCommandPropertyChangedCallback
                ));

        /// <summary>
        /// Enabled by default; only the Duplicate button reads it.
        /// </summary>
        public static readonly DependencyProperty IsDuplicateCommandEnabledProperty =
            DependencyProperty.Register(nameof(IsDuplicateCommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// The default caption comes from resources.
        /// </summary>
        public static readonly DependencyProperty DuplicateButtonTitleProperty =
            DependencyProperty.Register(nameof(DuplicateButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    Properties.Resources.CrudControl_Duplizieren
                ));

        /// <summary>
        /// Null hides the Delete button. In the drop-down, Delete is listed after Rename, although
        /// Rename is registered below it.
        /// </summary>
        public static readonly DependencyProperty DeleteCommandProperty =
            DependencyProperty.Register(nameof(DeleteCommand),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    DeleteCommandPropertyChangedCallback
                ));

        /// <summary>
        /// Defaults to true; a host can bind it to selection state to grey out Delete without
        /// hiding it.
        /// </summary>
        public static readonly DependencyProperty IsDeleteCommandEnabledProperty =
            DependencyProperty.Register(nameof(IsDeleteCommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// The default caption is a resource string.
        /// </summary>
        public static readonly DependencyProperty DeleteButtonTitleProperty =
            DependencyProperty.Register(nameof(DeleteButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    Properties.Resources.CrudControl_Löschen
                ));

        /// <summary>
        /// Controls the Rename button, which the XAML places between Duplicate and Delete.
        /// </summary>
        public static readonly DependencyProperty RenameCommandProperty =
            DependencyProperty.Register(nameof(RenameCommand),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    RenameCommandPropertyChangedCallback
                ));

        /// <summary>
        /// Default true; it combines with the command's CanExecute as described for New.
        /// </summary>
        public static readonly DependencyProperty IsRenameCommandEnabledProperty =
            DependencyProperty.Register(nameof(IsRenameCommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// The default caption is a resource string.
        /// </summary>
        public static readonly DependencyProperty RenameButtonTitleProperty =
            DependencyProperty.Register(nameof(RenameButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    Properties.Resources.CrudControl_Umbenennen
                ));

        /// <summary>
        /// A non-null command shows the Edit button, listed after Delete.
        /// </summary>
        public static readonly DependencyProperty EditCommandProperty =
            DependencyProperty.Register(nameof(EditCommand),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    EditCommandPropertyChangedCallback
                ));

        /// <summary>
        /// Enabled by default.
        /// </summary>
        public static readonly DependencyProperty IsEditCommandEnabledProperty =
            DependencyProperty.Register(nameof(IsEditCommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// The default caption comes from resources.
        /// </summary>
        public static readonly DependencyProperty EditButtonTitleProperty =
            DependencyProperty.Register(nameof(EditButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    Properties.Resources.CrudControl_Bearbeiten
                ));

        /// <summary>
        /// Drives the Import button. In the drop-down, Import comes after Export, not before it.
        /// </summary>
        public static readonly DependencyProperty ImportCommandProperty =
            DependencyProperty.Register(nameof(ImportCommand),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    ImportCommandPropertyChangedCallback
                ));

        /// <summary>
        /// Enabled by default.
        /// </summary>
        public static readonly DependencyProperty IsImportCommandEnabledProperty =
            DependencyProperty.Register(nameof(IsImportCommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// The default caption is a resource string.
        /// </summary>
        public static readonly DependencyProperty ImportButtonTitleProperty =
            DependencyProperty.Register(nameof(ImportButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    Properties.Resources.CrudControl_Importieren
                ));

        /// <summary>
        /// A second import action, shown last in the drop-down once a command is set.
        /// </summary>
        public static readonly DependencyProperty Import2CommandProperty =
            DependencyProperty.Register(nameof(Import2Command),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    Import2CommandPropertyChangedCallback
                ));

        /// <summary>
        /// Enabled by default.
        /// </summary>
        public static readonly DependencyProperty IsImport2CommandEnabledProperty =
            DependencyProperty.Register(nameof(IsImport2CommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// A fixed literal default, not a resource string, like the other numbered extra actions.
        /// </summary>
        public static readonly DependencyProperty Import2ButtonTitleProperty =
            DependencyProperty.Register(nameof(Import2ButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    "Importieren2"
                ));

        /// <summary>
        /// Drives the Export button, which the XAML lists before the two import buttons.
        /// </summary>
        public static readonly DependencyProperty ExportCommandProperty =
            DependencyProperty.Register(nameof(ExportCommand),
                typeof(ICommand), typeof(CrudControl),
                new PropertyMetadata(
                    null,
                    ExportCommandPropertyChangedCallback
                ));

        /// <summary>
        /// Enabled by default.
        /// </summary>
        public static readonly DependencyProperty IsExportCommandEnabledProperty =
            DependencyProperty.Register(nameof(IsExportCommandEnabled),
                typeof(bool), typeof(CrudControl),
                new PropertyMetadata(
                    true
                ));

        /// <summary>
        /// The default caption comes from resources.
        /// </summary>
        public static readonly DependencyProperty ExportButtonTitleProperty =
            DependencyProperty.Register(nameof(ExportButtonTitle),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    Properties.Resources.CrudControl_Exportieren
                ));

        /// <summary>
        /// Caption of the drop-down button itself, bound as its Content; the default is a resource
        /// string.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title),
                typeof(string), typeof(CrudControl),
                new PropertyMetadata(
                    Properties.Resources.CrudControl_Optionen
                ));

        #endregion

        #region Properties

        /// <summary>
        /// Default dependency property values never trigger the change callbacks, so every button
        /// stays collapsed, as declared in the XAML, until a command is assigned.
        /// </summary>
        public CrudControl()
        {
            // Creates the named buttons that the static callbacks use, so those callbacks can only
            // work once this has run.
            InitializeComponent();
        }

        /// <summary>
        /// The change callback is attached to NewCommandProperty, so button visibility reacts to
        /// values set on that dependency property, such as bindings from the XAML or a host, and
        /// this accessor writes to it; the same holds for every command accessor below.
        /// </summary>
        public ICommand NewCommand { get { return (ICommand)GetValue(NewCommandProperty); } set { SetValue(NewCommandProperty, value); } }

        /// <summary>
        /// The button's IsEnabled binding reads IsNewCommandEnabledProperty.
        /// </summary>
        public bool IsNewCommandEnabled { get { return (bool)GetValue(IsNewCommandEnabledProperty); } set { SetValue(IsNewCommandEnabledProperty, value); } }

        /// <summary>
        /// The cast is unchecked because the property is registered only on CrudControl. NewValue
        /// non-null gives Visible and null gives Collapsed, so CanExecute never affects visibility,
        /// only whether the button can be clicked.
        /// </summary>
        private static void NewCommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).newButton.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// The button's Content binding reads NewButtonTitleProperty.
        /// </summary>
        public string NewButtonTitle { get { return (string)GetValue(NewButtonTitleProperty); } set { SetValue(NewButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the second create button.
        /// </summary>
        public ICommand New2Command { get { return (ICommand)GetValue(New2CommandProperty); } set { SetValue(New2CommandProperty, value); } }

        public bool IsNew2CommandEnabled { get { return (bool)GetValue(IsNew2CommandEnabledProperty); } set { SetValue(IsNew2CommandEnabledProperty, value); } }

        /// <summary>
        /// Same rule as the New callback, applied to new2Button.
        /// </summary>
        private static void New2CommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).new2Button.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for the second create button.
        /// </summary>
        public string New2ButtonTitle { get { return (string)GetValue(New2ButtonTitleProperty); } set { SetValue(New2ButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the third create button.
        /// </summary>
        public ICommand New3Command { get { return (ICommand)GetValue(New3CommandProperty); } set { SetValue(New3CommandProperty, value); } }

        public bool IsNew3CommandEnabled { get { return (bool)GetValue(IsNew3CommandEnabledProperty); } set { SetValue(IsNew3CommandEnabledProperty, value); } }

        /// <summary>
        /// Toggles new3Button: visible for any non-null command, collapsed for null.
        /// </summary>
        private static void New3CommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).new3Button.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for the third create button.
        /// </summary>
        public string New3ButtonTitle { get { return (string)GetValue(New3ButtonTitleProperty); } set { SetValue(New3ButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the Duplicate button.
        /// </summary>
        public ICommand DuplicateCommand { get { return (ICommand)GetValue(DuplicateCommandProperty); } set { SetValue(DuplicateCommandProperty, value); } }

        public bool IsDuplicateCommandEnabled { get { return (bool)GetValue(IsDuplicateCommandEnabledProperty); } set { SetValue(IsDuplicateCommandEnabledProperty, value); } }

        /// <summary>
        /// Toggles duplicateButton based on whether the new command is null.
        /// </summary>
        private static void DuplicateCommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).duplicateButton.Visibility =
                dependencyPropertyChangedEventArgs.NewValue != null ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for Duplicate.
        /// </summary>
        public string DuplicateButtonTitle { get { return (string)GetValue(DuplicateButtonTitleProperty); } set { SetValue(DuplicateButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the Delete button.
        /// </summary>
        public ICommand DeleteCommand { get { return (ICommand)GetValue(DeleteCommandProperty); } set { SetValue(DeleteCommandProperty, value); } }

        public bool IsDeleteCommandEnabled { get { return (bool)GetValue(IsDeleteCommandEnabledProperty); } set { SetValue(IsDeleteCommandEnabledProperty, value); } }

        /// <summary>
        /// Toggles deleteButton; clearing the command removes Delete from the list entirely instead
        /// of disabling it.
        /// </summary>
        private static void DeleteCommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).deleteButton.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for Delete.
        /// </summary>
        public string DeleteButtonTitle { get { return (string)GetValue(DeleteButtonTitleProperty); } set { SetValue(DeleteButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the Rename button.
        /// </summary>
        public ICommand RenameCommand { get { return (ICommand)GetValue(RenameCommandProperty); } set { SetValue(RenameCommandProperty, value); } }

        public bool IsRenameCommandEnabled { get { return (bool)GetValue(IsRenameCommandEnabledProperty); } set { SetValue(IsRenameCommandEnabledProperty, value); } }

        /// <summary>
        /// Toggles renameButton by whether the command is null.
        /// </summary>
        private static void RenameCommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).renameButton.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for Rename.
        /// </summary>
        public string RenameButtonTitle { get { return (string)GetValue(RenameButtonTitleProperty); } set { SetValue(RenameButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the Edit button.
        /// </summary>
        public ICommand EditCommand { get { return (ICommand)GetValue(EditCommandProperty); } set { SetValue(EditCommandProperty, value); } }

        public bool IsEditCommandEnabled { get { return (bool)GetValue(IsEditCommandEnabledProperty); } set { SetValue(IsEditCommandEnabledProperty, value); } }

        /// <summary>
        /// Toggles editButton by whether the command is null.
        /// </summary>
        private static void EditCommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).editButton.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for Edit.
        /// </summary>
        public string EditButtonTitle { get { return (string)GetValue(EditButtonTitleProperty); } set { SetValue(EditButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the Import button.
        /// </summary>
        public ICommand ImportCommand { get { return (ICommand)GetValue(ImportCommandProperty); } set { SetValue(ImportCommandProperty, value); } }

        public bool IsImportCommandEnabled { get { return (bool)GetValue(IsImportCommandEnabledProperty); } set { SetValue(IsImportCommandEnabledProperty, value); } }

        /// <summary>
        /// Toggles importButton by whether the command is null.
        /// </summary>
        private static void ImportCommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).importButton.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for Import.
        /// </summary>
        public string ImportButtonTitle { get { return (string)GetValue(ImportButtonTitleProperty); } set { SetValue(ImportButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the second import button.
        /// </summary>
        public ICommand Import2Command { get { return (ICommand)GetValue(Import2CommandProperty); } set { SetValue(Import2CommandProperty, value); } }

        public bool IsImport2CommandEnabled { get { return (bool)GetValue(IsImport2CommandEnabledProperty); } set { SetValue(IsImport2CommandEnabledProperty, value); } }

        /// <summary>
        /// Toggles import2Button by whether the command is null.
        /// </summary>
        private static void Import2CommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).import2Button.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for the second import button.
        /// </summary>
        public string Import2ButtonTitle { get { return (string)GetValue(Import2ButtonTitleProperty); } set { SetValue(Import2ButtonTitleProperty, value); } }

        /// <summary>
        /// Assigning a command here shows the Export button.
        /// </summary>
        public ICommand ExportCommand { get { return (ICommand)GetValue(ExportCommandProperty); } set { SetValue(ExportCommandProperty, value); } }

        public bool IsExportCommandEnabled { get { return (bool)GetValue(IsExportCommandEnabledProperty); } set { SetValue(IsExportCommandEnabledProperty, value); } }

        /// <summary>
        /// Toggles exportButton by whether the command is null.
        /// </summary>
        private static void ExportCommandPropertyChangedCallback(
            DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            ((CrudControl)dependencyObject).exportButton.Visibility = dependencyPropertyChangedEventArgs.NewValue != null
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        /// <summary>
        /// Caption accessor for Export.
        /// </summary>
        public string ExportButtonTitle { get { return (string)GetValue(ExportButtonTitleProperty); } set { SetValue(ExportButtonTitleProperty, value); } }

        /// <summary>
        /// Drop-down caption accessor; the XAML binding reads TitleProperty.
        /// </summary>
        public string Title { get { return (string)GetValue(TitleProperty); } set { SetValue(TitleProperty, value); } }

        #endregion

        /// <summary>
        /// Wired to the Click event of all ten buttons, so the same closing behaviour applies to
        /// every action.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Closes the drop-down after any button click, whether or not that button has a
            // command bound.
            DropDownButton.IsOpen = false;
        }
    }
}
