/*
 * Lets the user bind a key combination to a command of the active toolbar set. A command is picked
 * in a command browser dialog, keys pressed in KeyBox become a KeyGesture, and Hinzufügen adds the
 * pair to the set's shortcut list. Each change of the gesture or the command runs a check that
 * rejects a key already in use, or a command that already has a shortcut. The check shows its
 * reason in ErrorText, which falls back to a usage hint when empty, and the insert command reuses
 * the check as its CanExecute. When the hosting window closes, every registered control refreshes
 * its bindings.
 */
using Talrovel.Common.WPF.ToolBars.Model;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;
using Talrovel.Ui.Wpf.Commands;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Common.WPF.ToolBars.Views.Controls
{
    /// <summary>Interaktionslogik für ShortCutEditorControl.xaml</summary>
    [SuppressMessage("Maintainability",
                     "CA1506:Avoid \'using\\\' directives that reference a large number of types",
                     Justification = "I don't see a problem here."
                    )]
    public partial class ShortCutEditorControl: UserControl, INotifyPropertyChanged
    {
        private const string Hint =
            "Zum anlegen einer neuen Tastenkombination wählen Sie bitte den Befehl aus, für den die " +
            "Tastenkombination gelten soll. Platzieren Sie den Cursor in das Eingabefeld und drücken " +
            "Sie die gewünschte Tastenkombination. Anschließend klicken Sie auf 'Hinzufügen'.";

        /// <summary>
        /// Turns the captured gesture into the text shown in KeyBox.
        /// </summary>
        private readonly KeyGestureConverter _converter = new();
        private ToolBarControl? _selectedControl;
        private string? _errorText;
        private KeyGesture? _keyGesture;

        public ShortCutEditorControl()
        {
            InitializeComponent();
            DeleteItemCommand = new DelegateCommand(DeleteItem, CanDeleteItem);
            InsertItemCommand = new DelegateCommand(InsertItem, CanInsertItem);
            SelectToolbarControlCommand = new DelegateCommand(SelectToolbarControl);
            OnPropertyChanged(string.Empty);
        }

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler? PropertyChanged;

        #endregion

        public ICommand DeleteItemCommand { get; private set; }

        public string ErrorText
        {
            // A null or empty error shows the hint instead, so clearing ErrorText brings the
            // instructions back.
            get => string.IsNullOrEmpty(_errorText) ? Hint : _errorText!;
            set
            {
                if(_errorText == value)
                {
                    return;
                }

                _errorText = value;
                OnPropertyChanged(nameof(ErrorText));
            }
        }

        public ICommand InsertItemCommand { get; private set; }

        public KeyGesture? KeyGesture
        {
            get => _keyGesture;
            set
            {
                // Each new gesture is echoed into KeyBox and checked again; the result of the
                // check is discarded here, and only its update of ErrorText counts. No
                // PropertyChanged is raised for KeyGesture.
                if(_keyGesture != value)
                {
                    _keyGesture = value;
                    KeyBox.Text = _converter.ConvertToString(KeyGesture);
                    _ = CheckCanInsertShortCut();
                }
            }
        }

        public ICommand SelectToolbarControlCommand { get; private set; }

        public ToolBarControl? SelectedControl
        {
            get => _selectedControl;
            set
            {
                if(_selectedControl == value)
                {
                    return;
                }

                _selectedControl = value;
                // Checking before the notice means ErrorText already holds the new verdict when
                // the displayed name updates.
                _ = CheckCanInsertShortCut();
                OnPropertyChanged(nameof(SelectedControl));
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(!DesignerProperties.GetIsInDesignMode(this))
            {
                // Hooks the closing of whichever window hosts this control; this is skipped in the
                // designer, where there is no real window.
                Window.GetWindow(this).Closing += OnClosing;
            }
        }

        private void OnClosing(object? sender, CancelEventArgs e)
        {
            foreach (ToolBarControl? control in ToolBarService.Instance.ToolBarControls.Values)
            {
                control.RefreshBindings();
            }
        }

        /// <summary>
        /// Returns false without a message when the gesture or the command is missing, leaving
        /// ErrorText as it was. The key conflict is tested first, so if Ctrl+S belongs to
        /// "Speichern" and the chosen command already has Ctrl+O, the message names Speichern.
        /// newShortcut is built only to get the formatted key text.
        /// </summary>
        private bool CheckCanInsertShortCut()
        {
            if(KeyGesture == null || SelectedControl == null)
            {
                return false;
            }

            ShortCut newShortcut = new(KeyGesture, SelectedControl.ID);
            ToolBarControl? control = ToolBarService.Instance.ActiveToolbarSet.ShortCuts.GetToolbarControl(KeyGesture);
            if(control != null)
            {
                ErrorText =
                    string.Format("Die Tastenkombination '{0}' wird schon von dem Befehl '{1}' verwendet!",
                                  newShortcut.KeyText,
                                  control.DisplayName
                                 );
                return false;
            }

            ShortCut? shortcut = ToolBarService.Instance.ActiveToolbarSet.ShortCuts.GetShortCut(SelectedControl.ID);
            if(shortcut != null)
            {
                ErrorText =
                    string.Format("Der Befehl '{0}' hat schon die Tastenkombination '{1}'!",
                                  SelectedControl.DisplayName,
                                  shortcut.KeyText
                                 );
                return false;
            }

            ErrorText = string.Empty;
            return true;
        }

        /// <summary>Löst das PropertyChanged Event aus.</summary>
        /// <param name="propertyName">Der Name der Eigenschaft.</param>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Commands

        private bool CanDeleteItem() => LvShortCuts.SelectedItem != null;

        private bool CanInsertItem() => CheckCanInsertShortCut();

        /// <summary>
        /// Passes null to Remove when the selected row is not a ShortCut.
        /// </summary>
        private void DeleteItem() => ToolBarService.Instance.ActiveToolbarSet.ShortCuts.Remove(LvShortCuts.SelectedItem as ShortCut);

        private void InsertItem()
        {
            // The non-null assertions rely on CanInsertItem, which only allows this when both the
            // gesture and the command are set.
            ToolBarService.Instance.ActiveToolbarSet.ShortCuts.Add(new ShortCut(KeyGesture!, SelectedControl!.ID));
            // Both resets run the check, which returns early without touching ErrorText; clearing
            // ErrorText afterwards removes the last message, so the hint shows again.
            KeyGesture = null;
            SelectedControl = null;
            KeyBox.Text = string.Empty;
            ErrorText = string.Empty;
        }

        private void keyBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //Key could be modifiers (alt,ctrl,shift,win) itself.
                Key key = e.Key;
                // While Alt is held, WPF reports Key.System and puts the real key in SystemKey, so
                // Alt+F4 arrives as System with F4.
                if(key == Key.System)
                {
                    key = e.SystemKey;
                }
                //if key is only a modifier(alt,ctrl,shift,win,esc) than don't create a key.
                if(key == Key.LeftCtrl || key == Key.RightCtrl || key == Key.LeftAlt || key == Key.RightAlt || key == Key.LeftShift || key == Key.RightShift || key == Key.Escape || key == Key.Tab || key == Key.Return)
                {
                    // A lone modifier, Escape, Tab or Return is left unhandled and keeps its
                    // normal effect on the text box and the window.
                    return;
                }
                // Marks the press as handled so the character never reaches the text box; the text
                // comes from the KeyGesture setter instead.
                e.Handled = true;
                try
                {
                    // KeyGesture throws NotSupportedException for combinations it does not allow,
                    // such as a plain letter without a modifier; such presses are dropped and the
                    // gesture stays unchanged.
                    KeyGesture keyGesture = new(key, Keyboard.Modifiers);
                    // Plain Backspace pressed twice clears the field: the first press stores
                    // Backspace as the gesture, and the second, seeing Backspace already stored,
                    // sets the gesture to null.
                    if(keyGesture.Key == Key.Back && keyGesture.Modifiers == ModifierKeys.None && KeyGesture != null && KeyGesture.Key == Key.Back && KeyGesture.Modifiers == ModifierKeys.None)
                    {
                        KeyGesture = null;
                    }
                    else
                    {
                        KeyGesture = keyGesture;
                    }
                    return;
                }
                catch(System.NotSupportedException)
                {
                    return;
                }
            }
            finally
            {
                // The finally block makes this run on every path, including the early returns.
                OnPreviewKeyDown(e);
            }
        }

        private void SelectToolbarControl()
        {
            ICommandBrowserWindow win = ToolBarService.Instance.ErzeugeCommandBrowserFenster(Window.GetWindow(this));
            _ = win.ShowDialog();
            // The dialog's selection replaces the command only when it returned one; otherwise the
            // previous choice stays.
            if(win.SelectedItem != null)
            {
                SelectedControl = win.SelectedItem;
            }
        }

        #endregion
    }
}
