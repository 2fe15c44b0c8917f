/*
 * Lets the user link a room-book file to the active drawing and keeps a tool view showing that
 * file's buildings, floors and rooms. When ActiveDocument changes, the path stored as a custom
 * value in the drawing is resolved against the calculation document's folder and loaded into
 * RbzToolView, while a flag stops the setter from writing it back. When the user sets or clears
 * SelectedRaumbuch, the path is stored relative to that folder, the drawing is marked modified and
 * the view is reloaded. A FileSystemWatcher on the selected file sends its change events to the UI
 * dispatcher, which reloads the model.
 */
using Talrovel.Core.Drawing.Toolviews.RBZ;
using Talrovel.Core.Pipework.Drawing.Ui.Contracts;
using Talrovel.Dpni.BricsCad.ViewModels;
using Talrovel.Raumbuch.Infrastructure.Persistence;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Dpni.BricsCad.Views.ToolPanels;

/// <summary>
/// Interaktionslogik für RaumbuchSelectionControl.xaml
/// </summary>
public partial class RaumbuchSelectionControl : UserControl, INotifyPropertyChanged
{
    #region Dependency properties

    /// <summary>
    /// Every change runs OnActiveDocumentPropertyChanged, which reloads the selection from the new
    /// drawing; the default is null, so nothing is loaded until a document is set.
    /// </summary>
    public static readonly DependencyProperty ActiveDocumentProperty = DependencyProperty.Register(
        "ActiveDocument", typeof(DocumentViewModel), typeof(RaumbuchSelectionControl), new PropertyMetadata(null, OnActiveDocumentPropertyChanged));

    /// <summary>
    /// Has no change callback, so setting the view alone loads nothing; it is filled on the next
    /// document or selection change.
    /// </summary>
    public static readonly DependencyProperty RbzToolViewProperty = DependencyProperty.Register(
        "RbzToolView", typeof(RbzToolView), typeof(RaumbuchSelectionControl), new PropertyMetadata(null));

    #endregion

    #region Commands

    public DelegateCommand RemoveRaumbuchReferenzCommand { get; }

    #endregion

    #region Fields

    /// <summary>
    /// Captured at construction so watcher events, which arrive on thread-pool threads, can be sent
    /// back to the thread that created the control.
    /// </summary>
    private readonly Dispatcher _uiDispatcher;

    /// <summary>
    /// Absolute path of the linked file, or null when none is linked.
    /// </summary>
    private string _selectedRaumbuch;
    private FileSystemWatcher _activeRaumbuchWatcher;
    /// <summary>
    /// True while the selection is being loaded from the document, so the SelectedRaumbuch setter
    /// neither writes the path back into the drawing nor reloads the view itself.
    /// </summary>
    private bool _ignoreChangeOfSelectedRaumbuch;

    #endregion

    #region Constructors

    public RaumbuchSelectionControl()
    {
        // CurrentDispatcher belongs to the calling thread, so the control must be created on the
        // UI thread.
        _uiDispatcher = Dispatcher.CurrentDispatcher;
        // Availability follows SelectedRaumbuch; its setter raises CanExecuteChanged on every
        // change.
        RemoveRaumbuchReferenzCommand = new DelegateCommand(OnRemoveRaumbuchReferenz, CanRemoveRaumbuchReferenz);
        InitializeComponent();
    }

    #endregion

    #region Event handler

    private void OnRemoveRaumbuchReferenz()
    {
        if (SelectedRaumbuch == null)
        {
            return;
        }

        var result = MessageBox.Show(
            $"Referenz auf Raumbuch '{RaumbuchDateiName}' entfernen?",
            "Raumbuch",
            MessageBoxButton.YesNo,
            MessageBoxImage.Question,
            MessageBoxResult.Yes);

        if (result != MessageBoxResult.Yes)
        {
            return;
        }

        // Goes through the setter, which passes null to AddCustomValue, marks the drawing
        // modified, clears the view and drops the watcher.
        SelectedRaumbuch = null;
    }

    private bool CanRemoveRaumbuchReferenz()
    {
        return !string.IsNullOrWhiteSpace(SelectedRaumbuch);
    }

    private static void OnActiveDocumentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var control = (RaumbuchSelectionControl) d;
        control.UpdateSelectedRaumbuchFromDocument();
    }

    #endregion

    #region Gebäudemodell in Rbz Toolview laden

    private void UpdateSelectedRaumbuchFromDocument()
    {
        try
        {
            // Set before assigning, and reset in finally even when loading throws, because
            // exceptions from UpdateRbzToolview are not caught here.
            _ignoreChangeOfSelectedRaumbuch = true;
            SelectedRaumbuch = TryGetActiveRaumbuchDateiname(ActiveDocument);
            // Called explicitly because the setter skips reloading while the flag is set, and does
            // nothing at all when two documents link the same path.
            UpdateRbzToolview();
        }
        finally
        {
            _ignoreChangeOfSelectedRaumbuch = false;
        }
    }

    private const string RaumbuchFileNameKey = "Talrovel_Raumbuch_FileName";

    private string TryGetActiveRaumbuchDateiname(DocumentViewModel activeDocument)
    {
        // Any missing link in the chain, or invalid drawing info, means no room book is linked.
        if (activeDocument?.Editor?.Drawing?.DrawingInfo?.IsValid != true)
        {
            return null;
        }

        var raumbuchFileName = activeDocument.Editor.Drawing.GetCustomValue(RaumbuchFileNameKey);
        var actualFileName = GetAbsolutePath(raumbuchFileName, activeDocument.CalculationDocument?.DocumentFileName);

        if (string.IsNullOrWhiteSpace(actualFileName))
        {
            return null;
        }

        return actualFileName;
    }

    private void StoreActiveRaumbuchDateiname(string raumbuchDateiName, DocumentViewModel activeDocument)
    {
        if (_ignoreChangeOfSelectedRaumbuch || activeDocument?.Editor?.Drawing?.DrawingInfo?.IsValid != true)
        {
            return;
        }

        // Example: document C:\Proj\Plan.x and file C:\Proj\Rb\haus.rbz store "Rb\haus.rbz"; a
        // file outside that folder is stored absolute.
        var fileNameValue = GetRelativePath(raumbuchDateiName, activeDocument.CalculationDocument?.DocumentFileName);
        activeDocument.Editor.Drawing.AddCustomValue(RaumbuchFileNameKey, fileNameValue);
        BricsCad.BricsCadTools.DrawingModificationTools.SetToModified(activeDocument.BricsCadDocument);
    }

    private string GetRelativePath(string raumbuchDateiName, string documentFileName)
    {
        if (string.IsNullOrWhiteSpace(raumbuchDateiName))
        {
            return null;
        }

        var result = raumbuchDateiName;

        if (documentFileName != null)
        {
            var directory = Path.GetDirectoryName(documentFileName);

            // The boundary test stops a sibling folder from matching: directory C:\Proj and file
            // C:\Project\x.rbz pass StartsWith, but index 7 is 'e', so the path stays absolute;
            // EndsWith covers a root such as "C:\".
            if (directory != null && raumbuchDateiName.StartsWith(directory, StringComparison.CurrentCultureIgnoreCase)
                && (directory.EndsWith(@"\") || raumbuchDateiName.Length == directory.Length || raumbuchDateiName[directory.Length] == '\\'))
            {
                result = raumbuchDateiName.Substring(directory.Length);
                // Strips the separator left after a non-root directory:
                // "C:\Proj\Rb\haus.rbz".Substring(7) is "\Rb\haus.rbz", which becomes
                // "Rb\haus.rbz".
                if (result.StartsWith(@"\"))
                {
                    result = result.Substring(1);
                }
            }
        }

        return result;
    }

    private string GetAbsolutePath(string raumbuchDateiName, string documentFileName)
    {
        if (string.IsNullOrWhiteSpace(raumbuchDateiName))
        {
            return null;
        }

        var result = raumbuchDateiName;

        if (documentFileName != null)
        {
            var directory = Path.GetDirectoryName(documentFileName);

            if (directory != null)
            {
                // Path.Combine returns the second argument unchanged when it is rooted, so
                // absolute stored paths pass through; without a document name the stored value is
                // returned as stored.
                result = Path.Combine(directory, raumbuchDateiName);
            }
        }

        return result;
    }

    /// <summary>
    /// Without a view nothing happens, not even the watcher update; a missing file clears the view
    /// and stops watching, and load errors propagate to the caller.
    /// </summary>
    private void UpdateRbzToolview()
    {
        if (RbzToolView == null)
        {
            return;
        }

        RbzGebäudeModell gebäudeModell = null;

        if (!string.IsNullOrEmpty(SelectedRaumbuch) && File.Exists(SelectedRaumbuch))
        {
            gebäudeModell = LoadGebäudeModell(SelectedRaumbuch);
            // Creates a new watcher on every reload; the property setter disposes the previous
            // one.
            WatchActiveRaumbuch(SelectedRaumbuch);
        }
        else
        {
            WatchActiveRaumbuch(null);
        }

        RbzToolView.UpdateRbzGebäudeModell(gebäudeModell);
    }

    private FileSystemWatcher ActiveRaumbuchWatcher
    {
        get => _activeRaumbuchWatcher;
        set
        {
            // Reference equality; since WatchActiveRaumbuch always builds a new instance, only
            // null to null returns early here.
            if (ActiveRaumbuchWatcher == value)
            {
                return;
            }

            if (_activeRaumbuchWatcher != null)
            {
                // Unhooked and disabled before disposal so the old watcher raises no further
                // reloads.
                _activeRaumbuchWatcher.Changed -= OnActiveRaumbuchFileChanged;
                _activeRaumbuchWatcher.EnableRaisingEvents = false;
                _activeRaumbuchWatcher.Dispose();
            }

            _activeRaumbuchWatcher = value;

            if (_activeRaumbuchWatcher != null)
            {
                _activeRaumbuchWatcher.Changed += OnActiveRaumbuchFileChanged;
                _activeRaumbuchWatcher.EnableRaisingEvents = true;
            }
        }
    }

    private void WatchActiveRaumbuch(string fileName)
    {
        FileSystemWatcher watcher = null;

        if (fileName != null)
        {
            watcher = new FileSystemWatcher();
            watcher.Path = Path.GetDirectoryName(fileName);
            // Only write-time changes of this one file are reported; renames and deletions are
            // not.
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            watcher.Filter = Path.GetFileName(fileName);
        }

        ActiveRaumbuchWatcher = watcher;
    }

    private void OnActiveRaumbuchFileChanged(object sender, FileSystemEventArgs e)
    {
        // Each Changed event queues its own reload on the UI thread, so one save can trigger
        // several reloads.
        _uiDispatcher.InvokeAsync(TryUpdateRbzToolview);
    }

    private void TryUpdateRbzToolview()
    {
        try
        {
            // An IOException, for example while the file is still locked, leaves the previous
            // model shown; the next change retries.
            UpdateRbzToolview();
        }
        catch (IOException)
        {
            // Ignore IOException's, when the RBZ file is still used by another process.
            // Retry on the next change.
        }
    }

    private RbzGebäudeModell LoadGebäudeModell(string fileName)
    {
        var raumbuch = RbPersistor.Load(fileName).Raumbuch;
        return Convert(raumbuch, Path.GetFileNameWithoutExtension(fileName));
    }

    /// <summary>
    /// Copies the three-level hierarchy into tool-view types, ordering rooms, floors and buildings
    /// each by Id; OrderBy is stable, so equal Ids keep file order.
    /// </summary>
    private RbzGebäudeModell Convert(Raumbuch.Modell.GebäudeStruktur.Raumbuch raumbuch, string name)
    {
        var gebäudeList = new List<RbzGebäude>();

        foreach (var gebäude in raumbuch.Gebäude)
        {
            var geschossList = new List<RbzGeschoss>();

            foreach (var geschoss in gebäude.Geschosse)
            {
                var raumList = new List<RbzRaum>();

                foreach (var raum in geschoss.Räume)
                {
                    raumList.Add(new RbzRaum(
                        raum.Id.ToString(),
                        raum.Name,
                        raum.RaumNummerArchitekt));
                }

                geschossList.Add(new RbzGeschoss(geschoss.Id, geschoss.Name,
                    raumList.OrderBy(r => r.Id)));
            }

            gebäudeList.Add(new RbzGebäude(gebäude.Id, gebäude.Name, geschossList.OrderBy(g => g.Id)));
        }

        // The model is named after the file without extension, so C:\Proj\haus.rbz gives "haus".
        return new RbzGebäudeModell(name, gebäudeList.OrderBy(gb => gb.Id));
    }

    #endregion

    #region Properties



    /// <summary>
    /// Example: C:\Proj\haus.rbz is shown as "haus" in double quotes; null or empty gives the "none
    /// selected" text.
    /// </summary>
    public string RaumbuchDateiName => string.IsNullOrEmpty(SelectedRaumbuch)
        ? "Keins ausgewählt"
        : @"""" + Path.GetFileNameWithoutExtension(SelectedRaumbuch) + @"""";



    public string SelectedRaumbuch
    {
        get => _selectedRaumbuch;
        set
        {
            // Ordinal comparison; assigning the same path again skips storing and reloading.
            if (value == _selectedRaumbuch)
            {
                return;
            }

            _selectedRaumbuch = value;
            OnPropertyChanged();
            // RaumbuchDateiName is derived from this field, so bindings to it need their own
            // notification.
            OnPropertyChanged(nameof(RaumbuchDateiName));
            RemoveRaumbuchReferenzCommand.RaiseCanExecuteChanged();

            // Only user changes are written to the drawing and reload here; document loads handle
            // the view themselves.
            if (!_ignoreChangeOfSelectedRaumbuch)
            {
                StoreActiveRaumbuchDateiname(SelectedRaumbuch, ActiveDocument);
                UpdateRbzToolview();
            }
        }
    }

    /// <summary>
    /// The document currently active in BricsCad.
    /// </summary>
    public DocumentViewModel ActiveDocument
    {
        get => (DocumentViewModel) GetValue(ActiveDocumentProperty);
        set => SetValue(ActiveDocumentProperty, value);
    }

    /// <summary>
    /// The RBZ tool view showing the building model of the selected Raumbuch.
    /// </summary>
    public RbzToolView RbzToolView
    {
        get => (RbzToolView) GetValue(RbzToolViewProperty);
        set => SetValue(RbzToolViewProperty, value);
    }

    #endregion

    #region InpcDefaultImplementation

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns true and raises PropertyChanged only when the default equality comparer sees a
    /// different value.
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    #endregion
}
