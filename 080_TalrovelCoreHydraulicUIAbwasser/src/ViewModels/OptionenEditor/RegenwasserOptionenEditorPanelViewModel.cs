/*
 * Edits the rainwater options of the hydraulic options dialog: two maximum permissible backwater
 * heights, the runoff coefficient lists for roof and open areas, and the rain intensities, which
 * come either from a lookup table or from GeoInfoService for the project position. LoadModel works
 * on a clone of the runoff coefficient collection, fills empty rain intensities, stores the
 * project location and then builds one AbflussbeiwertManagerViewModel each for roof and open
 * areas. SaveModel maps the clone back onto the original collection. Switching to Kostra, changing
 * the safety surcharge while Kostra is on, and the update command all refetch intensities through
 * UpdateKostraRegenspendenInfosAsync, which replaces Model.RegenspendenInfos. The stored project
 * location feeds the button text, the confirmation message and the button visibility, so LoadModel
 * has to run before these are used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Services.GeoInfo;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.ViewModels;
using CommonResources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;

/// <summary>
/// ViewModel für den Optionen-Editor-Panel für die Regenwasseroptionen.
/// </summary>
public class RegenwasserOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<RegenwasserOptionenViewModel>,
                                                       IAbwasserOptionenPanelViewModel
{
    #region Fields

    /// <summary>
    /// Shown as a dialog by the two manager view models when a runoff coefficient is edited.
    /// </summary>
    private readonly IDialogViewer<AbflussbeiwertEditorViewModel> _abflussbeiwertDialogViewer;
    private readonly GetAlleBauteileFunc _getAlleBauteileFunc;
    /// <summary>
    /// Bridges the backwater height in Model and its display text, with SetMaximalZulässigeStauhöhe
    /// as the write path.
    /// </summary>
    private readonly LängeMmGlobalizer _gMaximalZulässigeStauhöhe;
    private readonly LängeMmGlobalizer _gMaximalZulässigeStauhöheAufFreiflächen;
    /// <summary>
    /// The caller's collection. The panel edits a clone built in LoadModel, and only SaveModel
    /// writes back into this one.
    /// </summary>
    private readonly ICollection<AbflussbeiwertViewModel> _originalAbflussbeiwertRepository;
    /// <summary>
    /// Called through GetRegenspendenPositionsInfo, which blocks until the returned task has a
    /// result.
    /// </summary>
    private readonly RegenspendenPositionsInfoGetter _regenspendenPositionsInfoGetter;

    /// <summary>
    /// Replaced on every UpdateControls call; the property setter moves the change handler to the
    /// new instance.
    /// </summary>
    private AbflussbeiwertManagerViewModel? _dachflächenBeiwerteViewModel;
    private AbflussbeiwertManagerViewModel? _freiflächenBeiwerteViewModel;
    /// <summary>
    /// Project location captured in LoadModel. It is compared with the model coordinate to decide
    /// whether the update button is shown, and it appears in the button text and the Kostra
    /// confirmation message.
    /// </summary>
    private string _geoCoordinateProjekt;
    private string _kostraCheckBoxZusatzInfo;
    private string _regenspendeOrtProjekt;
    private string _regenspendePlzProjekt;
    private string? _updateRegenspendenButtonText;

    #endregion
    #region Constructors

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="RegenwasserOptionenEditorPanelViewModel"/> Klasse.
    /// </summary>
    /// <param name="serviceRuleRepository">Zugriff auf das Regelwerk.</param>
    /// <param name="defaultHydraulicOptionen">Die Standardwerte der hydraulischen Optionen.</param>
    /// <param name="originalAbflussbeiwertRepository">Die ursprünglichen Abflussbeiwerte.</param>
    /// <param name="abflussbeiwertDialogViewer">Objekt zum Anzeigen des AbflussbeiwertEditor als Dialogfenster.</param>
    /// <param name="regenspendenPositionsInfoGetter">Delegat, der die Regenspenden-Positionsinformationen liefert.</param>
    /// <param name="getAlleBauteileFunc">Delegat, der alle Bauteile liefert.</param>
    public RegenwasserOptionenEditorPanelViewModel(IDocumentDataRepository serviceRuleRepository,
                                                   DefaultHydraulicOptionen defaultHydraulicOptionen,
                                                   ICollection<AbflussbeiwertViewModel> originalAbflussbeiwertRepository,
                                                   IDialogViewer<AbflussbeiwertEditorViewModel> abflussbeiwertDialogViewer,
                                                   RegenspendenPositionsInfoGetter regenspendenPositionsInfoGetter,
                                                   GetAlleBauteileFunc? getAlleBauteileFunc)
        : base("D_Berechnen.10",
               CommonResources.OptionenViewModel_Berechnung,
               Resources.OptionenViewModel_Regenwasseroptionen,
               serviceRuleRepository,
               defaultHydraulicOptionen)
    {
        _originalAbflussbeiwertRepository = originalAbflussbeiwertRepository;
        _abflussbeiwertDialogViewer = abflussbeiwertDialogViewer;
        _regenspendenPositionsInfoGetter = regenspendenPositionsInfoGetter;
        _getAlleBauteileFunc = getAlleBauteileFunc;

        // The command starts the rain intensity update without awaiting it, so the command returns
        // before the fetch completes.
        UpdateRegenspendenCommand = new DelegateCommand(UpdateRegenspendenAsync);

        // Both globalizers read straight from Model, so a reset or reload of Model shows up in the
        // text properties without re-creating them.
        _gMaximalZulässigeStauhöhe = new LängeMmGlobalizer(() => Model.MaximalZulässigeStauhöhe, SetMaximalZulässigeStauhöhe);
        _gMaximalZulässigeStauhöheAufFreiflächen = new LängeMmGlobalizer(() => Model.MaximalZulässigeStauhöheAufFreiflächen,
                                                                         SetMaximalZulässigeStauhöheAufFreiflächen);
    }

    #endregion
    #region Properties

    /// <summary>
    /// Command zum Aktualisieren der Regenspenden.
    /// </summary>
    public ICommand UpdateRegenspendenCommand { get; set; }

    /// <summary>
    /// Gibt das ViewModel zum Verwalten der Abflussbeiwerte der Dachflächen zurück oder legt dieses fest.
    /// </summary>
    public AbflussbeiwertManagerViewModel? DachflächenBeiwerteViewModel
    {
        get => _dachflächenBeiwerteViewModel;
        set
        {
            // Unhooks the old manager first, so a replaced instance can no longer set IsModified
            // or change the default coefficient id.
            if (_dachflächenBeiwerteViewModel is not null)
            {
                _dachflächenBeiwerteViewModel.PropertyChanged -= DachflächenBeiwerteViewModel_PropertyChanged;
            }

            _dachflächenBeiwerteViewModel = value;
            OnPropertyChanged();

            // Subscribes after the change notification, so handlers bound to this property see the
            // new instance before it can report changes.
            _dachflächenBeiwerteViewModel!.PropertyChanged += DachflächenBeiwerteViewModel_PropertyChanged;
        }
    }

    /// <summary>
    /// Gibt das ViewModel zum Verwalten der Abflussbeiwerte der Freiflächen zurück oder legt dieses fest.
    /// </summary>
    public AbflussbeiwertManagerViewModel? FreiflächenBeiwerteViewModel
    {
        get => _freiflächenBeiwerteViewModel;
        set
        {
            // Same handover as for the roof manager: the old instance is unhooked before the new
            // one is stored.
            if (_freiflächenBeiwerteViewModel is not null)
            {
                _freiflächenBeiwerteViewModel.PropertyChanged -= FreiflächenBeiwerteViewModel_PropertyChanged;
            }

            _freiflächenBeiwerteViewModel = value;
            OnPropertyChanged();

            // From here on, a selection in the new manager is written to
            // Model.DefaultFreiflächenAbflussbeiwertId.
            _freiflächenBeiwerteViewModel!.PropertyChanged += FreiflächenBeiwerteViewModel_PropertyChanged;
        }
    }

    /// <summary>
    /// Gibt die Abflusswerte zurück oder legt diese fest.
    /// </summary>
    public ObservableCollection<AbflussbeiwertViewModel> AbflussbeiwertRepository { get; set; }

    /// <summary>
    /// Gibt die Kostra-Zusatzinformation zurück oder legt diese fest.
    /// </summary>
    public string KostraCheckBoxZusatzInfo
    {
        get => _kostraCheckBoxZusatzInfo;
        set
        {
            _kostraCheckBoxZusatzInfo = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gibt an ob bei Berechnungen der Zuschlag zum Notentwässerungsschutz (KostraDWD) 
    /// berücksichtigt werden soll.
    /// </summary>
    public bool IstNotentwässerungsSchutz
    {
        get => Model.IstNotentwässerungsSchutz;
        set
        {
            Model.IstNotentwässerungsSchutz = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gibt an ob bei Berechnungen die Erhöhung der Regenspende um 20 Prozent (KostraDWD) berücksichtigt werden soll. 
    /// </summary>
    public bool IstSicherheitsZuschlag
    {
        get => Model.IstSicherheitsZuschlag;
        set
        {
            // Only a real change counts, so binding the same value again triggers no refetch.
            if (Model.IstSicherheitsZuschlag != value)
            {
                Model.IstSicherheitsZuschlag = value;
                OnPropertyChanged();

                // Regenspenden aktualisieren, falls Kostra-Daten verwendet werden.
                if (IstKostra)
                {
                    // Not awaited: the setter returns at once while the new intensities are
                    // requested with the changed surcharge flag.
                    UpdateRegenspendenAsync();
                }
            }
        }
    }

    /// <inheritdoc/>
    public override string this[string columnName]
    {
        get
        {
            // Both heights share the inclusive range 0 to 250 mm; for example 300 mm returns the
            // range message, while 250 mm passes and falls through to the base validation.
            Länge minZulStauhöhe = Länge.Zero;
            Länge maxZulStauhöhe = Länge.FromMilliMeter(250);

            switch (columnName)
            {
                case nameof(MaximalZulässigeStauhöheString):
                    // Checks the stored Länge, not the text, so this rule only sees values that
                    // have already reached Model.
                    if (Model.MaximalZulässigeStauhöhe < minZulStauhöhe
                     || Model.MaximalZulässigeStauhöhe > maxZulStauhöhe)
                    {
                        return string.Format(Resources.RegenwasserOptEditorPanelVM_MaxStauhöhe,
                                             LängeMmGlobalizer.Global.GetDisplayString(minZulStauhöhe),
                                             LängeMmGlobalizer.Global.GetDisplayString(maxZulStauhöhe));
                    }

                    break;

                case nameof(MaximalZulässigeStauhöheAufFreiflächenString):
                    if (Model.MaximalZulässigeStauhöheAufFreiflächen < minZulStauhöhe
                     || Model.MaximalZulässigeStauhöheAufFreiflächen > maxZulStauhöhe)
                    {
                        return string.Format(Resources.RegenwasserOptEditorPanelVM_MaxStauhöhe,
                                             LängeMmGlobalizer.Global.GetDisplayString(minZulStauhöhe),
                                             LängeMmGlobalizer.Global.GetDisplayString(maxZulStauhöhe));
                    }

                    break;
            }

            // Other columns, and heights within range, are left to the base class, which handles
            // the remaining rules such as the Required attributes.
            return base[columnName];
        }
    }

    /// <summary>
    /// Gibt true zurück wenn der Button zum Übernehmen der Regenwasser-Positionsinfos bzw.
    /// Kostra-Infos sichtbar ist. Ansonsten false.
    /// </summary>
    public bool IstUpdateRegenspendenButtonVisible { get; set; }

    /// <summary>
    /// Gibt den Button-Text zurück oder legt diesen fest.
    /// </summary>
    public string? UpdateRegenspendenButtonText
    {
        get => _updateRegenspendenButtonText;
        set
        {
            // Skips the notification when the text is unchanged, since LoadModel sets it on every
            // load.
            if (value == _updateRegenspendenButtonText)
            {
                return;
            }

            _updateRegenspendenButtonText = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gibt die Regenspende Ort zurück oder legt diese fest.
    /// </summary>
    public string RegenspendeOrt
    {
        get => Model.RegenspendeOrt;
        set
        {
            Model.RegenspendeOrt = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gibt die Regenspende PLZ zurück oder legt diese fest.
    /// </summary>
    public string RegenSpendePlz
    {
        get => Model.RegenSpendePlz;
        set
        {
            Model.RegenSpendePlz = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gibt die Geo-Koordinaten als String zurück oder legt diese fest.
    /// </summary>
    public string GeoCoordinateString
    {
        get => Model.GeoCoordinateString;
        set
        {
            Model.GeoCoordinateString = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Gibt an ob Regenspende aus Spalte "QR" auf Blatt "D_Berechnen.10 bzw. aus dem Kostra-DWD ermittelt wird. 
    /// </summary>
    public bool IstKostra
    {
        get => Model.IstKostra;
        set
        {
            // Only the switch from lookup table to Kostra asks for confirmation; switching off, or
            // setting true again, goes straight to storing the value.
            if (!Model.IstKostra && value)
            {
                // Datenquelle von Lookup-tabelle auf Kostra-DWD umstellen.
                string infoMessage = IstSicherheitsZuschlag
                                         ? Resources.RegenwasserOptEditorPanelVM_ÜbernahmeInfo1 +
                                           $"{_regenspendePlzProjekt} {_regenspendeOrtProjekt} ({_geoCoordinateProjekt})" +
                                           $"\n\n{Resources.RegenwasserOptEditorPanelVM_ÜbernahmeInfo2}"
                                         : $"{Resources.RegenwasserOptEditorPanelVM_ÜbernahmeInfo3}" +
                                           $"{_regenspendePlzProjekt} {_regenspendeOrtProjekt} ({_geoCoordinateProjekt})" +
                                           $"\n\n{Resources.RegenwasserOptEditorPanelVM_ÜbernahmeInfo4}";
                // The default answer is No, so dismissing the dialog keeps the lookup table.
                TalrovelMessageBoxResult result = new MessageBox().Show(infoMessage,
                                                                       Resources.RegenwasserOptEditorPanelVM_RegenspendenAktualisieren,
                                                                       TalrovelMessageBoxButton.YesNo,
                                                                       TalrovelMessageBoxImage.Question,
                                                                       TalrovelMessageBoxResult.No,
                                                                       null);
                // Any answer other than Yes leaves Model.IstKostra unchanged and raises no
                // notification.
                if (result != TalrovelMessageBoxResult.Yes)
                {
                    return;
                }

                // Started before Model.IstKostra is set and not awaited; when the position is
                // known, its last step rebuilds the Kostra info text and button visibility.
                UpdateRegenspendenAsync();
            }
            Model.IstKostra = value;
            OnPropertyChanged();

            // Switching off shows the user-defined text and hides the update button; the fetched
            // intensities stay in the model.
            if (!value)
            {
                UpadteKostraCheckBoxZusatzInfo();
            }
        }
    }

    /// <summary>
    /// Gibt die maximal zulässige_Stauhöhe als string zurück oder legt diese fest.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources),
              ErrorMessageResourceName = nameof(Resources.RegenwasserOptEditorPanelVM_MaxZulStauhöhe_Required))]
    public string MaximalZulässigeStauhöheString
    {
        // The finest precision (four decimals more than the unit's) keeps the stored value when it is shown and parsed again.
        get => _gMaximalZulässigeStauhöhe.GetStringValue(Model.MaximalZulässigeStauhöhe, Precision.Plus4);
        // Hands the text to the globalizer built with SetMaximalZulässigeStauhöhe as its write
        // delegate.
        set => _gMaximalZulässigeStauhöhe.StringValue = value;
    }

    /// <summary>
    /// Gibt die maximal zulässige_Stauhöhe von Freiflächen als string zurück oder legt diese fest.
    /// </summary>
    [Required(ErrorMessageResourceType = typeof(Resources),
              ErrorMessageResourceName = nameof(Resources.RegenwasserOptEditorPanelVM_MaxZulStauhöhe_Required))]
    public string MaximalZulässigeStauhöheAufFreiflächenString
    {
        // Same precision as the roof height, so both fields keep their stored value when shown and
        // parsed again.
        get => _gMaximalZulässigeStauhöheAufFreiflächen.GetStringValue(Model.MaximalZulässigeStauhöheAufFreiflächen, Precision.Plus4);
        // Written through SetMaximalZulässigeStauhöheAufFreiflächen, which was passed to this
        // globalizer in the constructor.
        set => _gMaximalZulässigeStauhöheAufFreiflächen.StringValue = value;
    }

    /// <inheritdoc/>
    public override OptionsDialogPanel OptionsDialogPanel => OptionsDialogPanel.AbwasserRegenwasserOptionenPanel;

    #endregion
    #region Methods

    /// <inheritdoc/>
    public override async void LoadModel()
    {
        // Repository klonen damit Abflussbeiwert im ViewManager nicht verändert werden kann.
        ObservableCollection<AbflussbeiwertViewModel> clonedAbflussbeiwerte = new();

        // Each coefficient is cloned under its own id, so SaveModel can match clone and original,
        // and Cancel leaves the original untouched.
        foreach (AbflussbeiwertViewModel ab in _originalAbflussbeiwertRepository)
        {
            clonedAbflussbeiwerte.Add(ab.Clone(ab.AbflussbeiwertId));
        }
        // Has to be set before UpdateControls, because both manager view models are built on this
        // cloned collection.
        AbflussbeiwertRepository = clonedAbflussbeiwerte;

        base.LoadModel();

        // Wenn keine Regenspenden vorhanden sind diese aus mittels berechneten Positionsinfos updaten.
        RegenspendenPositionsInfo posInfo = GetRegenspendenPositionsInfo();
        // All is also true for an empty collection, so a model without rain events still triggers
        // a fetch; entries that are zero or negative count as missing.
        if (Model.RegenspendenInfos.All(i => i.RegenspendeHelper <= Talrovel.Common.Domaintypes.Geometrie.Regenspende.Zero))
        {
            // ReSharper disable once PossibleNullReferenceException
            await UpdateKostraRegenspendenInfosAsync(posInfo.GeoPosition, IstSicherheitsZuschlag);
        }

        // Positionsinfos des Projektes merken.
        _geoCoordinateProjekt = posInfo.GeoPosition.ToString();
        // These three fields are set after the optional fetch, so they describe the position this
        // load was based on.
        _regenspendeOrtProjekt = posInfo.Ort;
        _regenspendePlzProjekt = posInfo.PostleitZahl;

        // Buttons-Texte ändern.
        UpdateRegenspendenButtonText =
            string.Format(Resources.RegenwasserOptEditorPanelVM_RegenspProjektdatenÜbernehmen,
                          _regenspendePlzProjekt,
                          _regenspendeOrtProjekt,
                          _geoCoordinateProjekt);

        // Infos anzeigen je nach dem ob die Regenspenden aus Kostra (KostraDWD) oder Lookup-Tabelle übernommen werden sollen.
        if (Model.IstKostra)
        {
            // Im ersten Durchlauf noch nichts in den View-Model-Properties vorhanden, daher Infos aus
            // Positionsinfos einmalig übernehmen.
            if (string.IsNullOrEmpty(Model.GeoCoordinateString))
            {
                // Goes through the properties so that the bindings are notified and the model is
                // filled from the project position only on the first Kostra run.
                GeoCoordinateString = _geoCoordinateProjekt;
                RegenspendeOrt = _regenspendeOrtProjekt;
                RegenSpendePlz = _regenspendePlzProjekt;
            }

            // Compares the stored coordinate with the project one; for example a model saved for
            // another location shows the button, one matching the project hides it.
            UpadteKostraCheckBoxZusatzInfo();
        }
        else
        {
            // Einstellungen aus Positionsinfos für Regenspenden nutzen.
            IstUpdateRegenspendenButtonVisible = false;
        }

        // Rebuilds the manager view models so they pick up the cloned repository and the default
        // ids now in Model.
        UpdateControls();
    }

    /// <inheritdoc/>
    public override void SaveModel()
    {
        // Copies the edited clone into the original collection before the base class saves the
        // rest of the options.
        Mapper!.Map(AbflussbeiwertRepository, _originalAbflussbeiwertRepository);
        base.SaveModel();
    }

    /// <inheritdoc/>
    public override async void ResetModel(bool resetToCodeDefaults)
    {
        // The base reset runs first, so the defaults below and the refetch work on the reset
        // model.
        base.ResetModel(resetToCodeDefaults);

        // Only a reset to code defaults touches the coefficient list; a plain reset keeps
        // user-added coefficients.
        if (resetToCodeDefaults)
        {
            // Abflussbeiwerte auf Default-Werte zurücksetzen (zunächst nur manuell hinzugefügte Beiwerte löschen).
            foreach (AbflussbeiwertViewModel ab in AbflussbeiwertRepository.Where(ab => !ab.IstStandardAbflussbeiwert).ToArray())
            {
                // Iterates over a copy made by ToArray, because removing from the collection while
                // enumerating it directly would throw.
                AbflussbeiwertRepository.Remove(ab);
            }

            // These ids select the default coefficients in the managers rebuilt by UpdateControls
            // below.
            Model.DefaultDachflächenAbflussbeiwertId = "Schrägdach: Metall, Glas, Schiefer, Faserzement";
            Model.DefaultFreiflächenAbflussbeiwertId = "Verkehrsfl.: Betonflächen";
        }

        RegenspendenPositionsInfo posInfo = GetRegenspendenPositionsInfo();
        // Awaited so that the controls below are rebuilt only after the new intensities are in the
        // model.
        await UpdateKostraRegenspendenInfosAsync(posInfo.GeoPosition, IstSicherheitsZuschlag);

        UpdateControls();
    }

    /// <summary>
    /// Forwards changes from the roof manager: its modified flag marks this panel as modified, and
    /// its selection becomes the model's default roof coefficient id.
    /// </summary>
    private void DachflächenBeiwerteViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(IsModified):
                IsModified = true;

                break;

            case nameof(DachflächenBeiwerteViewModel.SelectedAbflussbeiwert):
                // A cleared selection stores null as the default id.
                Model.DefaultDachflächenAbflussbeiwertId = DachflächenBeiwerteViewModel.SelectedAbflussbeiwert?.AbflussbeiwertId;

                break;
        }
    }

    /// <summary>
    /// Same forwarding as for roof areas, writing into the open-area default id.
    /// </summary>
    private void FreiflächenBeiwerteViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(IsModified):
                IsModified = true;

                break;

            case nameof(FreiflächenBeiwerteViewModel.SelectedAbflussbeiwert):
                Model.DefaultFreiflächenAbflussbeiwertId = FreiflächenBeiwerteViewModel.SelectedAbflussbeiwert?.AbflussbeiwertId;

                break;
        }
    }

    /// <summary>
    /// Aktualisiert den Koordinaten Text mit neu übernommenen Informationen.
    /// </summary>
    private void UpadteKostraCheckBoxZusatzInfo()
    {
        // Reads the current model values, so it must run after PLZ, place and coordinate have been
        // written.
        if (IstKostra)
        {
            // The button offers taking over the project position only when the stored coordinate
            // differs from it.
            IstUpdateRegenspendenButtonVisible = _geoCoordinateProjekt != GeoCoordinateString;

            KostraCheckBoxZusatzInfo =
                string.Format(Resources.RegenwasserOptEditorPanelCtrl_RegenspendenAusKostra, RegenSpendePlz, RegenspendeOrt,
                              GeoCoordinateString);
        }
        else
        {
            IstUpdateRegenspendenButtonVisible = false;
            KostraCheckBoxZusatzInfo = Resources.RegenwasserOptEditorPanelCtrl_Benutzerdefiniert;
        }
    }

    /// <summary>
    /// Two manager instances share the same cloned repository; the boolean chooses between roof and
    /// open-area lists, each with its own default id from Model.
    /// </summary>
    private void RefreshBeiwerteViewModels()
    {
        DachflächenBeiwerteViewModel = new AbflussbeiwertManagerViewModel(_abflussbeiwertDialogViewer,
                                                                          _getAlleBauteileFunc,
                                                                          false,
                                                                          AbflussbeiwertRepository,
                                                                          Model.DefaultDachflächenAbflussbeiwertId);

        FreiflächenBeiwerteViewModel = new AbflussbeiwertManagerViewModel(_abflussbeiwertDialogViewer,
                                                                          _getAlleBauteileFunc,
                                                                          true,
                                                                          AbflussbeiwertRepository,
                                                                          Model.DefaultFreiflächenAbflussbeiwertId);
    }

    /// <summary>
    /// The single point where the manager view models are rebuilt after load and reset.
    /// </summary>
    private void UpdateControls()
    {
        RefreshBeiwerteViewModels();
    }

    /// <summary>
    /// Fetches the current position again, so a postcode changed since LoadModel is taken into
    /// account.
    /// </summary>
    private async void UpdateRegenspendenAsync()
    {
        // Neueste Positionsinfo holen
        RegenspendenPositionsInfo posInfo = GetRegenspendenPositionsInfo();

        GeoCoordinate? position = posInfo.GeoPosition;

        // Without a position, the model intensities stay as they are and only the info text points
        // to the missing postcode.
        if (position is null)
        {
            // Wenn Koordinate noch nicht ermittelt wurde (weil keine PLZ eingegeben wurde), keine Aktion.
            KostraCheckBoxZusatzInfo = Resources.RegenwasserOptEditorPanelVM_PlzFehlt;

            return;
        }

        // Failures are reported inside the fetch by a message box, so the location fields below
        // are written in either case.
        await UpdateKostraRegenspendenInfosAsync(position, IstSicherheitsZuschlag);

        // Daten an GUI binden.
        GeoCoordinateString = position.ToString();
        RegenSpendePlz = posInfo.PostleitZahl;
        RegenspendeOrt = posInfo.Ort;

        // The info text and button visibility are refreshed last, after coordinate, PLZ and place
        // have been written.
        Dispatcher.CurrentDispatcher.Invoke(UpadteKostraCheckBoxZusatzInfo);
    }

    private RegenspendenPositionsInfo GetRegenspendenPositionsInfo()
    {
        // Waits synchronously on the getter's task, so callers get the position info before
        // continuing.
        return _regenspendenPositionsInfoGetter().Result;
    }

    /// <summary>
    /// Aktualisiert die Regenspendeinfos aus den Kostra-Regenspenden.
    /// </summary>
    /// <param name="geoPosition">Geo-Koordinaten des Projektes, für die die Regenspendeninfos gelten sollen.</param>
    /// <param name="mitSicherheitsZuschlag">
    /// Gibt an ob die Regenspenden mit einem Sicherheitszuschlag als Minimum berechnet
    /// werden.
    /// </param>
    private async Task UpdateKostraRegenspendenInfosAsync(GeoCoordinate geoPosition,
                                                          bool mitSicherheitsZuschlag)
    {
        // Both start as null; afterwards a null result with an exception and a null result without
        // one lead to different messages.
        double[]? regenspenden = null;
        Exception? exception = null;

        try
        {
            // One rain event per existing info, holding duration and return period, in the same
            // order as Model.RegenspendenInfos.
            GeoRegenereignis[] geoRegenereignisse = Model.RegenspendenInfos
                                                         .Select(ri => new GeoRegenereignis(ri.RegendauerInMinuten,
                                                                                            ri.Jährlichkeit))
                                                         .ToArray();
            regenspenden =
                await GeoInfoService.Singleton.TryGetNearestRegenspendeFromGeoPositionAsync(geoPosition,
                                                                                            geoRegenereignisse,
                                                                                            mitSicherheitsZuschlag,
                                                                                            3000);
        }
        catch (Exception ex)
        {
            exception = ex;
        }

        // A failed fetch leaves Model.RegenspendenInfos and IstFestgelegteRegenspende unchanged.
        if (regenspenden is null)
        {
            if (exception is not null)
            {
                // Appends the exception text, so the user sees why the request failed.
                new MessageBox().Show(Resources.RegenwasserOptEditorPanelVM_RegenspendenNichtErmittelt + exception.Message,
                                      Resources.RegenwasserOptEditorPanelVM_Fehler,
                                      TalrovelMessageBoxButton.OK,
                                      TalrovelMessageBoxImage.Error,
                                      TalrovelMessageBoxResult.OK);
            }
            else
            {
                // Without an exception, a second resource text stands in for the missing exception
                // message.
                new MessageBox().Show(Resources.RegenwasserOptEditorPanelVM_RegenspendenNichtErmittelt +
                                      Resources.RegenwasserOptEditorPanelVM_InternetVbdgPrüfen,
                                      Resources.RegenwasserOptEditorPanelVM_Fehler,
                                      TalrovelMessageBoxButton.OK,
                                      TalrovelMessageBoxImage.Error,
                                      TalrovelMessageBoxResult.OK);
            }

            return;
        }

        // ...und entsprechende Informationen in das Model für die Regenspenden eintragen.
        List<RegenspendenInfoViewModel> updatedRegenspendenInfos = [];
        int index = 0;

        // Values are matched to infos by position, so the returned array must hold one intensity
        // per info, in the same order.
        foreach (RegenspendenInfoViewModel ri in Model.RegenspendenInfos)
        {
            updatedRegenspendenInfos.Add(new RegenspendenInfoViewModel(ri.RegendauerInMinuten,
                                                                       ri.Jährlichkeit,
                                                                       regenspenden[index]));
            index++;
        }

        // Assigns new objects instead of editing the old ones, so Model sees a replaced
        // collection.
        Model.RegenspendenInfos = updatedRegenspendenInfos.ToArray();

        // Evt. Regenspenden <= 0 auf Zero setzen (beim UserControl eine Converter definieren für Watermarkanzeige)
        foreach (RegenspendenInfoViewModel ri in Model.RegenspendenInfos)
        {
            // Only strictly negative values are clamped; zero stays, and LoadModel treats zero as
            // missing on the next load.
            if (ri.RegenspendeHelper < Talrovel.Common.Domaintypes.Geometrie.Regenspende.Zero)
            {
                ri.SetRegenspende(Talrovel.Common.Domaintypes.Geometrie.Regenspende.Zero);
            }
        }

        // Marks the intensities as fetched rather than fixed once the new values are in the model.
        Model.IstFestgelegteRegenspende = false;
    }

    private void SetMaximalZulässigeStauhöhe(Länge value)
    {
        // An equal value raises no notification, so re-parsing the same text does not trigger
        // validation again.
        if (Model.MaximalZulässigeStauhöhe == value)
        {
            return;
        }

        Model.MaximalZulässigeStauhöhe = value;
        // Notifies the text property, because the view binds to it and the indexer validates under
        // that name.
        OnPropertyChanged(nameof(MaximalZulässigeStauhöheString));
    }

    private void SetMaximalZulässigeStauhöheAufFreiflächen(Länge value)
    {
        if (Model.MaximalZulässigeStauhöheAufFreiflächen == value)
        {
            return;
        }

        // Same rule as for the roof height: only a changed value is stored and announced through
        // the bound text property.
        Model.MaximalZulässigeStauhöheAufFreiflächen = value;
        OnPropertyChanged(nameof(MaximalZulässigeStauhöheAufFreiflächenString));
    }

    #endregion
}
