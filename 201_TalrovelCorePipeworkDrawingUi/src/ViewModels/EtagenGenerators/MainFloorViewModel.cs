/*
 * Holds the floor list that the floor wizard edits, plus the defaults it is built from, and turns
 * them back into schema options or XRef arrangement data. The schema constructor copies floors
 * from EtagenSchnittSchemaOptionen. The XRef constructors either rebuild floors from existing XRef
 * items when updating or generate a default list. After that, changing the lowest or highest floor
 * number regenerates the whole list, and changing a default height or thickness is pushed into
 * every floor that has a value. Every floor is subscribed to FloorViewModel_PropertyChanged, so
 * any floor edit re-raises the ReferenzEtage notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;
using Microsoft.Win32;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators
{
    /// <summary>
    /// Part of the main wizard ViewModel to generate the floors.
    /// </summary>
    public class MainFloorViewModel : ValidatableViewModel
    {
        #region Private Methods

        /// <summary>
        /// Shows a single-file dialog for DWG or DXF. The FileOk handler keeps the dialog open for
        /// any other extension, so only an accepted path is assigned. On cancel or close, the floor
        /// keeps its previous drawing.
        /// </summary>
        internal void EditDrawingAction(FloorViewModel floor)
        {
            var openFileDialog = new OpenFileDialog
            {
                Multiselect = false,
                DefaultExt = ".DWG",
                Filter = "DWG-Dateien (*.dwg)|*.dwg|DXF-Dateien (*.dxf)|*.dxf",
                AddExtension = false,
                RestoreDirectory = true,
            };
            // The check runs before the dialog closes. Because AddExtension is false, a typed name
            // without an extension fails it.
            openFileDialog.FileOk += OpenFileDialog_FileOk;

            bool? dialogResult = openFileDialog.ShowDialog();

            if (dialogResult == true) // otherwise: cancel or X
            {
                floor.FilenameDrawing = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// A floor without a drawing is exported with a null file name, and FloorDrawingsWizardPage
        /// does not count it as assigned.
        /// </summary>
        internal void DeleteDrawingAction(FloorViewModel floor)
        {
            floor.FilenameDrawing = null;
        }

        /// <summary>
        /// Compares case-insensitively, so "Plan.dwg" and "PLAN.DXF" pass but "plan.dwgx" does not.
        /// A null name or a name without an extension yields no match and returns false.
        /// </summary>
        public static bool IsDrawingFileExtensionOk(string? fileName)
        {
            return Path.GetExtension(fileName)?.ToUpperInvariant() == ".DWG" || Path.GetExtension(fileName)?.ToUpperInvariant() == ".DXF";
        }

        /// <summary>
        /// Setting Cancel keeps the dialog open so the user must choose a DWG or DXF file.
        /// </summary>
        private void OpenFileDialog_FileOk(object? sender, CancelEventArgs e)
        {
            if (!IsDrawingFileExtensionOk((sender as OpenFileDialog)?.FileName))
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region private Fields and Constants

        /// <summary>
        /// The floor whose height above ground is given by _referenzEtageHöheÜberErdboden. It is
        /// matched by reference against the entries of Floors.
        /// </summary>
        private FloorViewModel? _referenzEtage;
        private double _referenzEtageHöheÜberErdboden;
        /// <summary>
        /// Only the schema constructor overwrites these two. The XRef constructors keep -1 and 3,
        /// so a generated list then runs from floor 3 down to floor -1.
        /// </summary>
        private int _untersteEtagenNummer = -1;
        private int _obersteEtagenNummer = 3;
        private double _etagenHöhe = DefaultEtagenHöhe;
        private double _deckenStärke = DefaultDeckenStärke;
        private double _fußbodenaufbau = DefaultFußbodenaufbauStärke;
        private double _etagenBreite = DefaultEtagenBreite;
        private InsertOrientation _insertOrientation = InsertOrientation.Horizontally;
        private bool _insertAsBlock = true;

        /// <summary>
        /// Lengths are in meters, since Initialize fills the floors from the XRef items' InMeter
        /// values.
        /// </summary>
        private const double DefaultDeckenStärke = 0.2;
        private const double DefaultEtagenHöhe = 2.8;
        private const double DefaultFußbodenaufbauStärke = 0.1;
        private const double DefaultEtagenBreite = 20.0;

        /// <summary>
        /// Suffixes used by GetDefaultFloorName to name basement, ground and upper floors.
        /// </summary>
        private const string Ug = "UG";
        private const string Eg = "EG";
        private const string Og = "OG";

        /// <summary>
        /// True only for the schema constructor. In GeneriereEtagenListe it leaves some roof and
        /// ground values null, which excludes them from the bulk setters.
        /// </summary>
        public bool IsSchema { get; }

        /// <summary>
        /// Read by GeneriereEtagenListe to add a roof entry above the highest floor and a ground
        /// entry below the lowest. Changing it does not regenerate the list.
        /// </summary>
        public bool DachUndErdreichErzeugen { get; set; } = true;

        #endregion

        /// <summary>
        /// Writes the options straight into the backing fields, which skips the setters' clamping
        /// and list regeneration. It then adds one floor per option floor, in the given order. If
        /// no floor number matches ReferenzEtagenNummer, ReferenzEtage stays null and the reference
        /// height stays 0.
        /// </summary>
        public MainFloorViewModel(EtagenSchnittSchemaOptionen etagenSchnittSchemaOptionen)
        {
            Floors = new System.Collections.ObjectModel.ObservableCollection<FloorViewModel>();

            DachUndErdreichErzeugen = etagenSchnittSchemaOptionen.DachUndErdreichErzeugen;
            _untersteEtagenNummer = etagenSchnittSchemaOptionen.UntersteEtagenNummer;
            _obersteEtagenNummer = etagenSchnittSchemaOptionen.ObersteEtagenNummer;
            _etagenHöhe = etagenSchnittSchemaOptionen.DefaultGeschossHöhe;
            _deckenStärke = etagenSchnittSchemaOptionen.DefaultDeckenStärke;
            _fußbodenaufbau = etagenSchnittSchemaOptionen.DefaultFußbodenaufbau;
            _etagenBreite = etagenSchnittSchemaOptionen.DefaultEtagenBreite;

            IsSchema = true;

            foreach (var floor in etagenSchnittSchemaOptionen.EtagenSchnittFloors)
            {
                var maVm = new FloorViewModel()
                {
                    EtagenNr = floor.Nr,
                    Bezeichnung = floor.Bezeichnung,
                    GeschossHöhe = floor.GeschossHöhe,
                    Deckenstärke = floor.Deckenstärke,
                    Fußbodenaufbau = floor.Fußbodenaufbau,
                };

                // If several floors share the reference number, the last one wins.
                if (floor.Nr == etagenSchnittSchemaOptionen.ReferenzEtagenNummer)
                {
                    ReferenzEtage = maVm;
                    ReferenzEtageHöheÜberErdboden = etagenSchnittSchemaOptionen.ReferenzEtagenHöhe;
                }

                // Without this subscription, edits to this floor would not re-raise the
                // ReferenzEtage notification.
                maVm.PropertyChanged += FloorViewModel_PropertyChanged;

                Floors.Add(maVm);
            }
        }

        #region Konstructors

        public MainFloorViewModel(XRefWizardArrangementData xRefWizardArrangementData)
            : this(xRefWizardArrangementData, isSchema: false, xRefWizardArrangementData.IsUpdating, xRefWizardArrangementData.XRefWizardOptions)
        {
        }

        /// <summary>
        /// The reference floor and height are reset before Initialize, which may set them from the
        /// arrangement data. The commands must exist before the view binds to them.
        /// </summary>
        protected MainFloorViewModel(XRefArrangementData xRefArrangementData, bool isSchema, bool isUpdating, XRefWizardOptions xRefWizardOptions)
        {
            Floors = new System.Collections.ObjectModel.ObservableCollection<FloorViewModel>();

            IsSchema = isSchema;
            IsUpdating = isUpdating;

            ReferenzEtage = null;
            ReferenzEtageHöheÜberErdboden = 0.0;

            EditDrawingCommand = new DelegateCommand<FloorViewModel>(EditDrawingAction);
            DeleteDrawingCommand = new DelegateCommand<FloorViewModel>(DeleteDrawingAction);

            Initialize(xRefArrangementData, isUpdating, xRefWizardOptions);
        }

        #endregion

        #region Public methods


        public bool IsUpdating { get; }

        /// <summary>
        /// Builds a fresh options object from the current state, writing floors in list order. The
        /// reference number and height are copied only when ReferenzEtage is one of the listed
        /// floors. Otherwise they keep the values a new EtagenSchnittSchemaOptionen starts with.
        /// </summary>
        public EtagenSchnittSchemaOptionen GetModifiedEtagenSchnittSchemaOptionen()
        {
            var options = new EtagenSchnittSchemaOptionen();

            options.DachUndErdreichErzeugen = DachUndErdreichErzeugen;

            options.UntersteEtagenNummer = UntersteEtagenNummer;
            options.ObersteEtagenNummer = ObersteEtagenNummer;
            options.DefaultGeschossHöhe = EtagenHöhe;
            options.DefaultDeckenStärke = DeckenStärke;
            options.DefaultFußbodenaufbau = Fußbodenaufbau;
            options.DefaultEtagenBreite = EtagenBreite;

            options.EtagenSchnittFloors = new List<EtagenSchnittFloor>();
            foreach (var floorVm in Floors)
            {
                if (floorVm == ReferenzEtage)
                {
                    options.ReferenzEtagenNummer = ReferenzEtage.EtagenNr;
                    options.ReferenzEtagenHöhe = ReferenzEtageHöheÜberErdboden;
                }

                var floor = new EtagenSchnittFloor(floorVm.EtagenNr, floorVm.Bezeichnung, floorVm.GeschossHöhe, floorVm.Deckenstärke, floorVm.Fußbodenaufbau);

                options.EtagenSchnittFloors.Add(floor);
            }

            return options;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// When updating, each ordered XRef item becomes one floor that carries its file path,
        /// handle and update type. A reference floor is picked only when BezugsGeschossnummer has a
        /// value and matches a floor number. When not updating, the default list is generated. The
        /// reference height and the insert options are applied after the list is built.
        /// </summary>
        private void Initialize(XRefArrangementData xRefArrangementData, bool isUpdating, XRefWizardOptions xRefWizardOptions)
        {
            if (isUpdating)
            {
                foreach (var xRefItem in xRefArrangementData.OrderedXRefItems)
                {
                    var floorVm = new FloorViewModel()
                    {
                        Bezeichnung = xRefItem.Bezeichnung,
                        Deckenstärke = xRefItem.DeckenstärkeInMeter,
                        EtagenNr = xRefItem.EtagenNr,
                        FilenameDrawing = xRefItem.XRefFilePath,
                        XRefHandle = xRefItem.XRefHandle,
                        Fußbodenaufbau = xRefItem.FußbodenAufbauInMeter,
                        GeschossHöhe = xRefItem.GeschossHöheInMeter,
                        UpdateType = xRefItem.UpdateType,
                    };

                    // Floors added here are subscribed to FloorViewModel_PropertyChanged,
                    // like those created by GeneriereEtagenListe.
                    floorVm.PropertyChanged += FloorViewModel_PropertyChanged;
                    Floors.Add(floorVm);


                    if (xRefArrangementData.BezugsGeschossnummer.HasValue)
                    {
                        // If there is no BezugsGeschoss defined, we should take "null" as BezugsGeschoss! 
                        // (Without this change, there is always any BezugsGeschoss available: the first from the list, but this should be "null"!)
                        if (xRefItem.EtagenNr == xRefArrangementData.BezugsGeschossnummer.Value)
                        {
                            ReferenzEtage = floorVm;
                        }
                    }
                }
            }
            else
            {
                // Uses the current field defaults. ReferenzEtage ends up as floor 0 when that
                // floor is in range.
                GeneriereEtagenListe();
            }

            if (xRefArrangementData != null)
            {
                if (xRefArrangementData.BezugsHoeheFussbodenOberkante.HasValue)
                {
                    ReferenzEtageHöheÜberErdboden = xRefArrangementData.BezugsHoeheFussbodenOberkante.Value;
                }
            }

            // Goes through the setters, so bound views are notified of the insert mode and
            // orientation.
            if (xRefWizardOptions != null)
            {
                InsertAsBlock = xRefWizardOptions.InsertAsBlock;
                InsertOrientation = xRefWizardOptions.InsertOrientation;
                InsUnit = xRefWizardOptions.InsUnit;
            }
        }

        #endregion

        #region Properties with PropertyChanged

        /// <summary>
        /// "Bezugshöhe über Erdboden"
        /// </summary>
        public double ReferenzEtageHöheÜberErdboden
        {
            get
            {
                return _referenzEtageHöheÜberErdboden;
            }

            // Exact double comparison, so only a real change raises the notification.
            set
            {
                if (value != _referenzEtageHöheÜberErdboden)
                {
                    _referenzEtageHöheÜberErdboden = value;
                    OnPropertyChanged(nameof(ReferenzEtageHöheÜberErdboden));
                }
            }
        }

        /// <summary>
        /// Generated lists run from top to bottom: roof, highest floor down to lowest, then ground.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<FloorViewModel> Floors { get; set; }

        public FloorViewModel? ReferenzEtage
        {
            get
            {
                return _referenzEtage;
            }

            // Reference comparison, so assigning the same floor again raises nothing.
            // FloorViewModel_PropertyChanged relies on this.
            set
            {
                if (value != _referenzEtage)
                {
                    _referenzEtage = value;
                    OnPropertyChanged(nameof(ReferenzEtage));
                }
            }
        }

        /// <summary>
        /// "Unterste Etage"
        /// </summary>
        public int UntersteEtagenNummer
        {
            get
            {
                return _untersteEtagenNummer;
            }

            // Clamps to the highest number so the lowest never exceeds it through this setter. For
            // example, with the highest at 3, setting 5 stores 3.
            set
            {
                if (value > ObersteEtagenNummer)
                {
                    value = ObersteEtagenNummer;
                }

                if (value != _untersteEtagenNummer)
                {
                    _untersteEtagenNummer = value;
                    OnPropertyChanged(nameof(UntersteEtagenNummer));

                    // Regenerating discards every floor, including assigned drawings and per-floor
                    // edits, and resets the reference floor.
                    GeneriereEtagenListe();
                }
            }
        }

        /// <summary>
        /// "Oberste Etage"
        /// </summary>
        public int ObersteEtagenNummer
        {
            get
            {
                return _obersteEtagenNummer;
            }

            // Clamps to the lowest number. For example, with the lowest at -1, setting -4 stores
            // -1.
            set
            {
                if (value < UntersteEtagenNummer)
                {
                    value = UntersteEtagenNummer;
                }

                if (value != _obersteEtagenNummer)
                {
                    _obersteEtagenNummer = value;
                    OnPropertyChanged(nameof(ObersteEtagenNummer));

                    GeneriereEtagenListe();
                }
            }
        }

        public double EtagenHöhe
        {
            get
            {
                return _etagenHöhe;
            }

            // The new height is copied into every floor whose GeschossHöhe has a value. Floors
            // holding null, such as the schema roof, stay untouched.
            set
            {
                if (value != _etagenHöhe)
                {
                    _etagenHöhe = value;
                    OnPropertyChanged(nameof(EtagenHöhe));
                    SetzeEtagenHöhe(_etagenHöhe);
                }
            }
        }

        /// <summary>
        /// "Deckenstärke:"
        /// </summary>
        public double DeckenStärke
        {
            get
            {
                return _deckenStärke;
            }

            // Copied into every floor that has a Deckenstärke value.
            set
            {
                if (value != _deckenStärke)
                {
                    _deckenStärke = value;
                    OnPropertyChanged(nameof(DeckenStärke));
                    SetzeDeckenStärke(_deckenStärke);
                }
            }
        }

        /// <summary>
        /// "Fußbodenaufbau:"
        /// </summary>
        public double Fußbodenaufbau
        {
            get
            {
                return _fußbodenaufbau;
            }

            // Copied into every floor that has a Fußbodenaufbau value.
            set
            {
                if (value != _fußbodenaufbau)
                {
                    _fußbodenaufbau = value;
                    OnPropertyChanged(nameof(Fußbodenaufbau));
                    SetzeFußbodenaufbau(_fußbodenaufbau);
                }
            }
        }


        /// <summary>
        /// Not pushed into floors and not exported by the shown methods. It only takes part in
        /// validation and in the schema options defaults.
        /// </summary>
        public double EtagenBreite
        {
            get
            {
                return _etagenBreite;
            }

            set
            {
                if (value != _etagenBreite)
                {
                    _etagenBreite = value;
                    OnPropertyChanged(nameof(EtagenBreite));
                }
            }
        }

        /// <summary>
        /// Gets the error messages for the property with the given name.
        /// </summary>
        public override string this[string columnName]
        {
            // Returns a range message for the listed properties and defers to the base class for
            // any other name or an in-range value. For example, an EtagenHöhe of 120 yields
            // "Eingabebereich: 0..99.". The lowest floor is limited to -9..9, but the highest may
            // go up to 99.
            get
            {
                switch (columnName)
                {
                    case nameof(EtagenBreite):
                        {
                            if (EtagenBreite < 0.0 ||
                                EtagenBreite > 999)
                            {
                                return "Eingabebereich: 0..999.";
                            }
                            break;
                        }

                    case nameof(Fußbodenaufbau):
                        {
                            if (Fußbodenaufbau < 0.0 ||
                                Fußbodenaufbau > 9)
                            {
                                return "Eingabebereich: 0..9.";
                            }
                            break;
                        }

                    case nameof(DeckenStärke):
                        {
                            if (DeckenStärke < 0.0 ||
                                DeckenStärke > 9)
                            {
                                return "Eingabebereich: 0..9.";
                            }
                            break;
                        }

                    case nameof(EtagenHöhe):
                        {
                            if (EtagenHöhe < 0.0 ||
                                EtagenHöhe > 99)
                            {
                                return "Eingabebereich: 0..99.";
                            }
                            break;
                        }

                    case nameof(ObersteEtagenNummer):
                        {
                            if (ObersteEtagenNummer < -9 ||
                                ObersteEtagenNummer > 99)
                            {
                                return "Eingabebereich: -9..99.";
                            }
                            break;
                        }

                    case nameof(UntersteEtagenNummer):
                        {
                            if (UntersteEtagenNummer < -9 ||
                                UntersteEtagenNummer > 9)
                            {
                                return "Eingabebereich: -9..9";
                            }
                            break;
                        }

                    case nameof(ReferenzEtageHöheÜberErdboden):
                        {
                            if (ReferenzEtageHöheÜberErdboden < -99.0 ||
                                ReferenzEtageHöheÜberErdboden > 99)
                            {
                                return "Eingabebereich: -99..99.";
                            }
                            break;
                        }
                }
                return base[columnName];
            }
        }

        public InsertOrientation InsertOrientation
        {
            get
            {
                return _insertOrientation;
            }

            set
            {
                if (value != _insertOrientation)
                {
                    _insertOrientation = value;
                    OnPropertyChanged(nameof(InsertOrientation));
                }
            }
        }

        /// <summary>
        /// Passed to every exported XRef item and to the wizard options for new insertions.
        /// </summary>
        public InsUnit InsUnit { get; set; }

        /// <summary>
        /// Only exported, with the other options, when not updating.
        /// </summary>
        public double? UserScaleValue { get; set; }

        public bool InsertAsBlock
        {
            get
            {
                return _insertAsBlock;
            }

            set
            {
                if (value != _insertAsBlock)
                {
                    _insertAsBlock = value;
                    OnPropertyChanged(nameof(InsertAsBlock));
                }
            }
        }

        #endregion

        #region Etagen

        /// <summary>
        /// Names a floor by the sign of its number, for example -2 gives "2. UG", 0 gives "EG" and
        /// 3 gives "3. OG". Math.Sign returns only -1, 0 or 1, so the default branch is not
        /// reached.
        /// </summary>
        private string GetDefaultFloorName(int number)
        {
            switch (Math.Sign(number))
            {
                case -1: return string.Format(format: "{0:D0}. " + Ug, -number); // UG
                case 0: return Eg; // Erdgeschoss
                case 1: return string.Format(format: "{0:D0}. " + Og, number); // OG
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Rebuilds Floors from top to bottom. With the defaults -1..3 and roof and ground enabled,
        /// it yields Dach (4), 3. OG, 2. OG, 1. OG, EG, 1. UG and Erdreich (-2), which is seven
        /// entries. ReferenzEtage is null unless the range includes floor 0.
        /// </summary>
        internal void GeneriereEtagenListe()
        {
            ReferenzEtage = null;

            foreach (var floor in Floors)
            {
                // Old floors are unsubscribed before clearing, so discarded floors stop re-raising
                // ReferenzEtage.
                floor.PropertyChanged -= FloorViewModel_PropertyChanged;
            }

            Floors.Clear();

            // While any error text is reported, the list stays empty, which makes
            // FloorGeneratorWizardPage invalid until the input is corrected.
            if (this.Error != "")
            {
                return;
            }

            if (DachUndErdreichErzeugen)
            {
                // In schema mode, height and ceiling thickness are null, so the bulk setters skip
                // them. Otherwise the roof gets a fixed height of 3.0 instead of EtagenHöhe.
                var dachFloor = new FloorViewModel()
                {
                    EtagenNr = ObersteEtagenNummer + 1,
                    Bezeichnung = "Dach",
                    GeschossHöhe = IsSchema ? null : 3.0,
                    Deckenstärke = IsSchema ? null : DeckenStärke,
                    Fußbodenaufbau = 0.0,
                    UpdateType = UpdateType.Create,
                };

                dachFloor.PropertyChanged += FloorViewModel_PropertyChanged;
                Floors.Add(dachFloor);
            }

            for (int i = ObersteEtagenNummer; i >= UntersteEtagenNummer; i--)
            {
                var newFloor = new FloorViewModel()
                {
                    EtagenNr = i,
                    Bezeichnung = GetDefaultFloorName(i),
                    GeschossHöhe = EtagenHöhe,
                    Deckenstärke = DeckenStärke,
                    Fußbodenaufbau = Fußbodenaufbau,
                    UpdateType = UpdateType.Create,
                };

                newFloor.PropertyChanged += FloorViewModel_PropertyChanged;

                Floors.Add(newFloor);

                if (i == 0)
                {
                    ReferenzEtage = newFloor;
                }
            }

            {
                // create the entry below the lowest floor
                if (DachUndErdreichErzeugen)
                {
                    // In schema mode, height and floor build-up are null, so the bulk setters skip
                    // them. Otherwise the ground entry gets a fixed height of 2.0.
                    var erdreichFloor = new FloorViewModel()
                    {
                        EtagenNr = UntersteEtagenNummer - 1,
                        Bezeichnung = "Erdreich",
                        GeschossHöhe = IsSchema ? null : 2.0,
                        Deckenstärke = DeckenStärke,
                        Fußbodenaufbau = IsSchema ? null : 0.0,
                        UpdateType = UpdateType.Create,
                    };

                    erdreichFloor.PropertyChanged += FloorViewModel_PropertyChanged;
                    Floors.Add(erdreichFloor);
                }
            }
        }

        /// <summary>
        /// A null value marks a floor for which the height does not apply, so only floors with a
        /// value are overwritten.
        /// </summary>
        private void SetzeEtagenHöhe(double etagenHöhe)
        {
            foreach (var fl in Floors)
            {
                if (fl.GeschossHöhe.HasValue)
                {
                    fl.GeschossHöhe = etagenHöhe;
                }
            }
        }

        private void SetzeDeckenStärke(double deckenStärke)
        {
            foreach (var fl in Floors)
            {
                if (fl.Deckenstärke.HasValue)
                {
                    fl.Deckenstärke = deckenStärke;
                }
            }
        }

        private void SetzeFußbodenaufbau(double fußbodenAufbau)
        {
            foreach (var fl in Floors)
            {
                if (fl.Fußbodenaufbau.HasValue)
                {
                    fl.Fußbodenaufbau = fußbodenAufbau;
                }
            }
        }

        #endregion

        #region Commands
        /// <summary>
        /// Both commands take the target FloorViewModel as their parameter.
        /// </summary>
        public ICommand EditDrawingCommand { get; }

        public ICommand DeleteDrawingCommand { get; }

        #endregion

        #region Property Changed

        /// <summary>
        /// Setting the field to null and back raises two ReferenzEtage notifications for listeners
        /// that re-evaluate validity. When no reference floor is set, both assignments are equal to
        /// the current value, so nothing is raised.
        /// </summary>
        private void FloorViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // trigger INotifyPropertyChanged for IsValid
            var hilfsEtage = _referenzEtage;
            ReferenzEtage = null;
            ReferenzEtage = hilfsEtage;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Floors and IsUpdating are always exported. The reference floor number, reference height
        /// and insert options are filled only for a new insertion. A missing reference floor gives
        /// a null BezugsGeschossnummer.
        /// </summary>
        public XRefWizardArrangementData CreateXrefArrangementData()
        {
            var orderedXRefItems = CreateOrderedXRefItems();

            var data = new XRefWizardArrangementData
            {
                OrderedXRefItems = orderedXRefItems,
                IsUpdating = IsUpdating,
            };

            // only needed when an xref is newly inserted
            if (!IsUpdating)
            {
                data.BezugsGeschossnummer = ReferenzEtage?.EtagenNr;
                data.BezugsHoeheFussbodenOberkante = ReferenzEtageHöheÜberErdboden;
                data.XRefWizardOptions = new XRefWizardOptions
                {
                    InsertOrientation = InsertOrientation,
                    InsUnit = InsUnit,
                    InsertAsBlock = InsertAsBlock,
                    UserScaleValue = UserScaleValue,
                };
            }

            return data;
        }

        /// <summary>
        /// Creates one item per floor in list order. Null heights or thicknesses become 0.0 through
        /// GetValueOrDefault, and every item shares the view model's InsUnit.
        /// </summary>
        private List<XRefEntityInfo> CreateOrderedXRefItems()
        {
            List<XRefEntityInfo> items = new List<XRefEntityInfo>();

            foreach (var floorVm in Floors)
            {
                var xRefItem = new XRefEntityInfo(floorVm.EtagenNr, floorVm.Bezeichnung, floorVm.GeschossHöhe.GetValueOrDefault(),
                    floorVm.Deckenstärke.GetValueOrDefault(), floorVm.Fußbodenaufbau.GetValueOrDefault(), floorVm.FilenameDrawing,
                    floorVm.XRefHandle, InsUnit, floorVm.UpdateType);

                items.Add(xRefItem);
            }

            return items;
        }
        #endregion
    }
}
