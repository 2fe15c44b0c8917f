using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using MessageBox = Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;


namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels;

public class RbzConfigurationManagerViewModel : INotifyPropertyChanged
{
    private readonly GewerkId _gewerkId;
    private readonly Func<RbzConfigurationData, bool> _editRbzConfigurationFunc;
    private readonly Func<RbzSelection> _getRbzSelection;
    private readonly RbzConfigurationRepository _rbzConfigurationRepository;
    private RbzConfigurationData _selectedConfiguration;
    private IEnumerable<RbzConfigurationData> _availableConfigurations;

    public IDrawingFunctions DrawingFunctions { get; set; }

    public ICommand AddRoomCommand { get; }
    public ICommand CreatePlanRoomsFromSelectionCommand { get; }
    public ICommand UpdateAllRoomsCommand { get; }
    public ICommand UpdateSelectedRoomsCommand { get; }
    public ICommand CleanAllRoomsCommand { get; }
    public ICommand CleanSelectedRoomsCommand { get; }
    public ICommand LabelRoomsCommand { get; }

    public ICommand DuplicateCommand { get; }
    public ICommand RenameCommand { get; }
    public ICommand DeleteCommand { get; }
    public ICommand EditCommand { get; }

    public ICommand ImportFromGlobalDirectoryCommand { get; }
    public ICommand ResetToStandardConfigurationsCommand { get; }
    public ICommand ExportToGlobalDirectoryCommand { get; }

    public IEnumerable<RbzConfigurationData> AvailableConfigurations
    {
        get => _availableConfigurations;
        set
        {
            _availableConfigurations = value;
            OnPropertyChanged();
        }
    }

    public RbzConfigurationData SelectedConfiguration
    {
        get => _selectedConfiguration;
        set
        {
            _selectedConfiguration = value;
            if (_rbzConfigurationRepository.TryGetSelectedConfiguration(_gewerkId) != value)
            {
                _rbzConfigurationRepository.SetSelectedConfiguration(_gewerkId, value);
            }
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsConfigurationSelected));
        }
    }

    public bool IsConfigurationSelected => SelectedConfiguration != null;

    public RbzConfigurationManagerViewModel(RbzConfigurationRepository rbzConfigurationRepository, GewerkId gewerkId, Func<RbzConfigurationData, bool> editRbzConfigurationFunc, Func<RbzSelection> getRbzSelection)
    {
        _rbzConfigurationRepository = rbzConfigurationRepository;
        _gewerkId = gewerkId;
        _editRbzConfigurationFunc = editRbzConfigurationFunc;
        _getRbzSelection = getRbzSelection;
        AddRoomCommand = new DelegateCommand(OnAddRoom);
        CreatePlanRoomsFromSelectionCommand = new DelegateCommand(OnCreatePlanRoomsFromSelectionCommand);
        UpdateSelectedRoomsCommand = new DelegateCommand(OnUpdateSelectedRooms);
        UpdateAllRoomsCommand = new DelegateCommand(OnUpdateAllRooms);
        CleanSelectedRoomsCommand = new DelegateCommand(OnCleanSelectedRooms);
        CleanAllRoomsCommand = new DelegateCommand(OnCleanAllRooms);
        LabelRoomsCommand = new DelegateCommand(OnLabelRooms);
        DuplicateCommand = new DelegateCommand(OnDuplicateConfiguration);
        RenameCommand = new DelegateCommand(OnRenameConfiguration);
        DeleteCommand = new DelegateCommand(OnDeleteConfiguration);
        EditCommand = new DelegateCommand(OnEditConfiguration);
        ExportToGlobalDirectoryCommand = new DelegateCommand(OnExportConfigurationToGlobalDirectory);
        ImportFromGlobalDirectoryCommand = new DelegateCommand(OnImportFromGlobalDirectory);
        ResetToStandardConfigurationsCommand = new DelegateCommand(OnResetToStandardConfigurations);
        UpdateAvailableConfigurations();
    }

    private void UpdateAvailableConfigurations(string nameOfConfigurationToSelect = null)
    {
        var oldSelectedConfigurationName = SelectedConfiguration?.ConfigurationName;
        var availableConfigurations = _rbzConfigurationRepository.GetAvailableConfigurations(_gewerkId).ToArray();
        AvailableConfigurations = availableConfigurations;
        RbzConfigurationData selectedConfiguration = null;
        if (string.IsNullOrWhiteSpace(nameOfConfigurationToSelect))
        {
            nameOfConfigurationToSelect = oldSelectedConfigurationName;
        }

        if (!string.IsNullOrWhiteSpace(nameOfConfigurationToSelect))
        {
            selectedConfiguration = AvailableConfigurations.FirstOrDefault(c => c.ConfigurationName == nameOfConfigurationToSelect);
        }

        selectedConfiguration ??= _rbzConfigurationRepository.TryGetSelectedConfiguration(_gewerkId) ?? AvailableConfigurations.FirstOrDefault();

        SelectedConfiguration = selectedConfiguration;
    }

    private void OnAddRoom()
    {
        if (DrawingFunctions.IstSchemaZeichnung())
        {
            DrawingFunctions.AddRoom();
        }
        else
        {
            DrawingFunctions.AddPlanRoom();
        }
    }

    private void OnCreatePlanRoomsFromSelectionCommand()
    {
        DrawingFunctions.CreatePlanRoomsFromSelection();
    }

    private void OnUpdateSelectedRooms()
    {
        var selectedRooms = _getRbzSelection().SelectedRooms;
        DrawingFunctions.UpdateRooms(selectedRooms);
    }

    private void OnUpdateAllRooms()
    {
        DrawingFunctions.UpdateRooms(null);
    }

    private void OnCleanSelectedRooms()
    {
        var selectedRooms = _getRbzSelection().SelectedRooms;
        DrawingFunctions.CleanRooms(selectedRooms);
    }

    private void OnCleanAllRooms()
    {
        DrawingFunctions.CleanRooms(null);
    }

    private void OnLabelRooms()
    {
        DrawingFunctions.LabelRooms();
    }

    public Visibility VisibleInDebugModeOnly
    {
#if DEBUG
        get => Visibility.Visible;
#else
            get => Visibility.Collapsed;
#endif
    }

    private void OnDuplicateConfiguration()
    {
        var bisherigerName = SelectedConfiguration.ConfigurationName;
        var inputBoxDialog = new InputBoxFassade(() => new InputBoxDialog());
        var neuerName = inputBoxDialog.GetFileName("Kopie erzeugen", null, bisherigerName + " (Kopie)", null);
        if (!string.IsNullOrWhiteSpace(neuerName))
        {
            if (AvailableConfigurations.Any(c => c.ConfigurationName == neuerName))
            {
                new MessageBox().Show("Es gibt bereits eine Konfiguration mit diesen Namen", "Raumbasiertes Zeichnen", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.Yes, null);
                return;
            }

            _rbzConfigurationRepository.DuplicateConfiguration(
                bisherigerName,
                neuerName, _gewerkId);

            UpdateAvailableConfigurations(neuerName);
        }
    }

    private void OnRenameConfiguration()
    {
        var bisherigerName = SelectedConfiguration.ConfigurationName;
        var inputBoxDialog = new InputBoxFassade(() => new InputBoxDialog());
        var neuerName = inputBoxDialog.GetFileName("Konfiguration umbenennen", null, bisherigerName, null);
        if (!string.IsNullOrWhiteSpace(neuerName) && neuerName != bisherigerName)
        {
            if (AvailableConfigurations.Any(c => c.ConfigurationName == neuerName))
            {
                new MessageBox().Show("Es gibt bereits eine Konfiguration mit diesen Namen", "Raumbasiertes Zeichnen", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Warning, TalrovelMessageBoxResult.Yes, null);
                return;
            }

            _rbzConfigurationRepository.RenameConfiguration(
                bisherigerName,
                neuerName, _gewerkId);

            UpdateAvailableConfigurations(neuerName);
        }
    }

    private void OnDeleteConfiguration()
    {
        var configurationName = SelectedConfiguration.ConfigurationName;
        var messageBoxResult = new MessageBox().Show(
            $"Konfiguration '{configurationName}' löschen?",
            "Raumbasiertes Zeichnen",
            TalrovelMessageBoxButton.OKCancel,
            TalrovelMessageBoxImage.Question,
            TalrovelMessageBoxResult.Yes, null);
        if (messageBoxResult == TalrovelMessageBoxResult.Yes)
        {
            _rbzConfigurationRepository.DeleteConfiguration(configurationName, _gewerkId);
            UpdateAvailableConfigurations();
        }
    }

    private void OnEditConfiguration()
    {
        if (_rbzConfigurationRepository.EditConfiguration(SelectedConfiguration, _editRbzConfigurationFunc))
        {
            UpdateAvailableConfigurations();
        }
    }

    private void OnExportConfigurationToGlobalDirectory()
    {
        var bestätigung = new MessageBox().Show(
            "Sind Sie sicher, dass Sie alle Konfigurationen für raumbasiertes Zeichnen in dieser Zeichnung für dieses Gewerk zur Verwendung in anderen Zeichnungen exportieren möchten?",
            "Zeichnungsübergreifend exportieren",
            TalrovelMessageBoxButton.OKCancel,
            TalrovelMessageBoxImage.Question,
            TalrovelMessageBoxResult.Yes, null);
        if (bestätigung == TalrovelMessageBoxResult.Yes)
        {
            _rbzConfigurationRepository.ExportToGlobalDirectory(_gewerkId);
        }
    }

    private void OnImportFromGlobalDirectory()
    {
        var bestätigung = new MessageBox().Show(
            "Sind Sie sicher, dass Sie dieser Zeichnung die zeichnungsübergreifend gespeicherten Konfigurationen für raumbasiertes Zeichnen für dieses Gewerk hinzufügen möchten?",
            "Zeichnungsübergreifend importieren",
            TalrovelMessageBoxButton.OKCancel,
            TalrovelMessageBoxImage.Question,
            TalrovelMessageBoxResult.Yes, null);
        if (bestätigung == TalrovelMessageBoxResult.Yes)
        {
            _rbzConfigurationRepository.ImportFromGlobalDirectory(_gewerkId);
            UpdateAvailableConfigurations();
        }
    }

    private void OnResetToStandardConfigurations()
    {
        var bestätigung = new MessageBox().Show(
            "Sind Sie sicher, dass Sie alle Konfigurationen für raumbasiertes Zeichnen für dieses Gewerk in dieser Zeichnung löschen und den Auslieferungszustand wiederherstellen möchten?",
            "Auf Auslieferungszustand zurücksetzen",
            TalrovelMessageBoxButton.OKCancel,
            TalrovelMessageBoxImage.Question,
            TalrovelMessageBoxResult.Yes, null);
        if (bestätigung == TalrovelMessageBoxResult.Yes)
        {
            _rbzConfigurationRepository.ResetToStandardConfigurations(_gewerkId);
            UpdateAvailableConfigurations();
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
