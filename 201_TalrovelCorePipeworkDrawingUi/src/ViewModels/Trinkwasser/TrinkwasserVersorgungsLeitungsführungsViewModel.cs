/*
 * Backs a dialog page that edits a VersorgungsLeitungsführung: its Versorgungsanbindung and
 * Versorgungsrichtung, the PWC and PWH Leitungsführung, and the Absperr and Regulier valves for
 * each side. Assigning Model turns each side's stored pair of Leitungssystem and Zähler flag into
 * one UI choice through a mapping table. Setting that choice refills the matching valve lists from
 * a fixed set of shared entries and picks a default, after which the stored valves are reselected.
 * Ok maps the UI choices back to pairs and writes valves, connection and direction into the same
 * model object. The directions offered per connection are read once, by reflection, from
 * attributes on the Versorgungsrichtung enum members.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ.Trinkwasser;
using Talrovel.Common.Utilities;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.Configuration.ValueTypes;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;
using Talrovel.Common.UiServices.Services;
using System;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Trinkwasser
{
    [TreeViewEditorItem("Trinkwasser", "Versorgung", "Versorgungsspezifische RBZ-Trinkwasserkonfiguration bearbeiten", 200)]
    public class TrinkwasserVersorgungsLeitungsführungsViewModel : RbzOptionsViewModel
    {
        /// <summary>
        /// Maps each Versorgungsanbindung name, as returned by Enum.GetNames, to the
        /// Versorgungsrichtung values allowed for it. It is built once in the constructor and only
        /// read afterwards, always by the ToString of the current connection.
        /// </summary>
        private readonly Dictionary<string, List<Versorgungsrichtung>> _availableVersorgungsrichtungen;
        /// <summary>
        /// Current connection choice; changing it through the property makes bound views re-read
        /// AvailableVersorgungsrichtung, whose getter corrects _selectedVersorgungsrichtung.
        /// </summary>
        private Versorgungsanbindung _selectedVersorgungsanbindung;
        private Versorgungsrichtung _selectedVersorgungsrichtung;
        /// <summary>
        /// Rows linking each UI Leitungsführung to a stored pair of Leitungssystem and Zähler flag.
        /// They are read by pair when a model is loaded and by UI value when Ok writes back.
        /// </summary>
        private readonly List<LeitungsführungPwc> _mappingTableLeitungsführungPwc;
        private readonly List<LeitungsführungPwh> _mappingTableLeitungsführungPwh;

        /// <summary>
        /// Edited in place: Ok writes its results into this same object.
        /// </summary>
        private VersorgungsLeitungsführung _model;

        /// <summary>
        /// Once Model has been assigned, these three are never null, because their setters ignore
        /// null and the Model setter supplies fallback entries; Ok depends on this.
        /// </summary>
        private AbsperrVentil _selectedAbsperrVentilPwc;
        private AbsperrVentil _selectedAbsperrVentilPwh;
        private RegulierVentil _selectedRegulierVentilPwh;
        /// <summary>
        /// Setting these through their properties, not the fields, refills the valve lists of that
        /// side.
        /// </summary>
        private PwcLeitungsSystemUi _selectedPwcLeitungsführungUi;
        private PwhLeitungsSystemUi _selectedPwhLeitungsführungUi;

        /// <summary>
        /// Shared entries created once. The same instances are added to the PWC and the PWH lists
        /// on every refill, so the reference checks in the selection setters and the lookups in the
        /// Model setter compare against stable objects.
        /// </summary>
        private AbsperrVentil _ohne;
        private AbsperrVentil _absperrarmatur;
        private AbsperrVentil _absperrarmaturUp;
        private AbsperrVentil _vavAp;
        private AbsperrVentil _vavUp;
        private RegulierVentil _etatherm;
        private RegulierVentil _multitherm;
        private RegulierVentil _multifix;

        /// <summary>
        /// The directions, valve entries and mapping tables all exist before any Model assignment,
        /// and that assignment is what triggers the Fill methods that read them. No list is filled
        /// here, so the valve lists stay empty until Model is set.
        /// </summary>
        public TrinkwasserVersorgungsLeitungsführungsViewModel()
        {
            // Available Versorgungsrichtungen abhängig von angewähltem Typ der Versorgungsanbindung setzen
            _availableVersorgungsrichtungen = SetAvailableVersorgungsrichtungen();

            // Initialize lists
            AvailableAbsperrVentilePwc = new ObservableCollection<AbsperrVentil>();
            AvailableAbsperrVentilePwh = new ObservableCollection<AbsperrVentil>();
            AvailableRegulierVentilePwh = new ObservableCollection<RegulierVentil>();

            // Initialize mapping tables
            _mappingTableLeitungsführungPwh = InitializeMappingTablePwh();
            _mappingTableLeitungsführungPwc = InitializeMappingTablePwc();

            // Get Available items
            InitializeAvailableAbsperrOderRegulierventile();
        }

        /// <summary>
        /// Get available Versorgungsrichtungen
        /// </summary>
        public IEnumerable<Versorgungsrichtung> AvailableVersorgungsrichtung
        {
            get
            {
                // Getter with a side effect: if the current direction is not allowed for the
                // current connection, it is replaced by the first allowed one, or by the enum
                // default when that list is empty. Example: a connection change raises a change
                // for this property; the view re-reads it, and a direction valid only for the old
                // connection is swapped for the new list's first entry.
                SelectedVersorgungsrichtung = _availableVersorgungsrichtungen[SelectedVersorgungsanbindung.ToString()].Contains(_selectedVersorgungsrichtung)
                    ? _selectedVersorgungsrichtung
                    : _availableVersorgungsrichtungen[SelectedVersorgungsanbindung.ToString()].FirstOrDefault();

                return _availableVersorgungsrichtungen[SelectedVersorgungsanbindung.ToString()];
            }
        }

        /// <summary>
        /// Get or set selected Versorgungsrichtung
        /// </summary>
        public Versorgungsrichtung SelectedVersorgungsrichtung
        {
            get { return _selectedVersorgungsrichtung; }
            set
            {
                // Raises a change on every assignment, including the corrective one made from the
                // AvailableVersorgungsrichtung getter.
                _selectedVersorgungsrichtung = value;
                OnPropertyChanged("SelectedVersorgungsrichtung");
            }
        }

        private void InitializeAvailableAbsperrOderRegulierventile()
        {
            // Builds the eight shared entries. Only Ohne shows text; the others show an image and
            // leave the text empty. ValueText holds the enum name of the entry's Absperrung or
            // ZirkArmatur value.
            _ohne = new AbsperrVentil()
            {
                DisplayText = "Ohne",
                Absperrung = Absperrung.Ohne,
                ValueText = Absperrung.Ohne.ToString(),
                ToolTip = "Ohne"
            };
            _absperrarmatur = new AbsperrVentil()
            {
                DisplayText = string.Empty,
                Image = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/" + GetType().Assembly.FullName + ";component/Images/absperrarmatur.png", UriKind.RelativeOrAbsolute)),
                Absperrung = Absperrung.Absperrarmatur,
                ValueText = Absperrung.Absperrarmatur.ToString(),
                ToolTip = "Absperrarmatur"
            };
            _absperrarmaturUp = new AbsperrVentil()
            {
                DisplayText = string.Empty,
                Image = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/" + GetType().Assembly.FullName + ";component/Images/absperrarmatur_up.png", UriKind.RelativeOrAbsolute)),
                Absperrung = Absperrung.AbsperrarmaturUp,
                ValueText = Absperrung.AbsperrarmaturUp.ToString(),
                ToolTip = "Absperrarmatur UP"
            };
            _vavAp = new AbsperrVentil()
            {
                DisplayText = string.Empty,
                Image = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/" + GetType().Assembly.FullName + ";component/Images/vav.png", UriKind.RelativeOrAbsolute)),
                Absperrung = Absperrung.Vav,
                ValueText = Absperrung.Vav.ToString(),
                ToolTip = "VAV"
            };
            _vavUp = new AbsperrVentil()
            {
                DisplayText = string.Empty,
                Image = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/" + GetType().Assembly.FullName + ";component/Images/vav_up.png", UriKind.RelativeOrAbsolute)),
                Absperrung = Absperrung.VavUp,
                ValueText = Absperrung.VavUp.ToString(),
                ToolTip = "VAV UP"
            };
            // Regulier entries carry a ZirkArmatur value instead of an Absperrung value.
            _etatherm = new RegulierVentil()
            {
                DisplayText = string.Empty,
                Image = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/" + GetType().Assembly.FullName + ";component/Images/etatherm.png", UriKind.RelativeOrAbsolute)),
                ZirkulationArmatur = ZirkArmatur.ZirkulationArmaturEtatherm,
                ValueText = ZirkArmatur.ZirkulationArmaturEtatherm.ToString(),
                ToolTip = "Etatherm"
            };
            _multitherm = new RegulierVentil()
            {
                DisplayText = string.Empty,
                Image = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/" + GetType().Assembly.FullName + ";component/Images/multitherm.png", UriKind.RelativeOrAbsolute)),
                ZirkulationArmatur = ZirkArmatur.ZirkulationArmaturMultitherm,
                ValueText = ZirkArmatur.ZirkulationArmaturMultitherm.ToString(),
                ToolTip = "Multitherm"
            };
            _multifix = new RegulierVentil()
            {
                DisplayText = string.Empty,
                Image = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"pack://application:,,,/" + GetType().Assembly.FullName + ";component/Images/multifix.png", UriKind.RelativeOrAbsolute)),
                ZirkulationArmatur = ZirkArmatur.ZirkulationArmaturMultifix,
                ValueText = ZirkArmatur.ZirkulationArmaturMultifix.ToString(),
                ToolTip = "Multifix"
            };
        }

        /// <summary>
        /// Turns each side's stored pair into a UI choice. SingleOrDefault never sees two rows,
        /// because each pair appears at most once per table, and a pair with no row yields the
        /// enum's default value. Example: PWH with Zähler true and Zirkulation has no row.
        /// </summary>
        private void SetLeitungsSysteme()
        {
            var zählerPwc = Model.ArmaturKonfigPwc.Zähler;
            var leitungsSystemPwc = Model.ArmaturKonfigPwc.PwcLeitungsSystem;
            var leitungsführungPwc = _mappingTableLeitungsführungPwc
                                    .Where(item => item.Zähler == zählerPwc && item.LeitungsSystem == leitungsSystemPwc)
                                    .Select(item => item.LeitungsSystemUi)
                                    .SingleOrDefault();

            // Assigning through the property refills the PWC Absperr list and selects that list's
            // default entry.
            SelectedPwcLeitungsführungUi = leitungsführungPwc;

            var zählerPwh = Model.ArmaturKonfigPwh.Zähler;
            var leitungsSystemPwh = Model.ArmaturKonfigPwh.PwhLeitungsSystem;
            var leitungsführungPwh = _mappingTableLeitungsführungPwh
                                    .Where(item => item.Zähler == zählerPwh && item.LeitungsSystem == leitungsSystemPwh)
                                    .Select(item => item.LeitungsSystemUi)
                                    .SingleOrDefault();
            // Refills both the PWH Absperr list and the Regulier list and selects their defaults.
            SelectedPwhLeitungsführungUi = leitungsführungPwh;
        }

        public VersorgungsLeitungsführung Model
        {
            get { return _model; }
            set
            {
                // A null model is ignored, and the previous model and selections stay as they
                // were.
                if (value == null) return;

                _model = value;

                // Must run first, because the lookups below search the lists that this call
                // refills for the stored Leitungsführung.
                SetLeitungsSysteme();
                
                // Matching is by the Absperrung value. The result is null when the stored valve is
                // not offered for this Leitungsführung, for example Ohne under Lorrivan. The setter
                // ignores null, so the default chosen while the list was refilled stays in place.
                SelectedAbsperrVentilPwc = AvailableAbsperrVentilePwc
                    .Where(g => g.Absperrung == value.ArmaturKonfigPwc.Absperrung).SingleOrDefault();

                SelectedAbsperrVentilPwh = AvailableAbsperrVentilePwh
                    .Where(g => g.Absperrung == value.ArmaturKonfigPwh.Absperrung).SingleOrDefault();

                SelectedRegulierVentilPwh = AvailableRegulierVentilePwh
                    .Where(g => g.ZirkulationArmatur == value.ArmaturKonfigPwh.ZirkArmatur).SingleOrDefault();

                // The connection is set before the direction. Any correction that its change
                // notification triggers through the AvailableVersorgungsrichtung getter is then
                // overwritten by the stored direction on the next line.
                SelectedVersorgungsanbindung = Model.Versorgungsanbindung;
                SelectedVersorgungsrichtung = Model.Versorgungsrichtung;

                // When a list entry was found, the selection is one of the shared instances from
                // InitializeAvailableAbsperrOderRegulierventile, and the matching entry is
                // selected without changing that shared object. A null here means no valve has been chosen yet, so a
                // detached Absperrarmatur entry is used. That entry is not in the list and has no
                // image.
                if (SelectedAbsperrVentilPwc != null)
                    SelectedAbsperrVentilPwc = AvailableAbsperrVentilePwc.FirstOrDefault(g => g.Absperrung == Model.ArmaturKonfigPwc.Absperrung) ?? SelectedAbsperrVentilPwc;
                else SelectedAbsperrVentilPwc = new AbsperrVentil() { Absperrung = Absperrung.Absperrarmatur };

                if (SelectedAbsperrVentilPwh != null)
                    SelectedAbsperrVentilPwh = AvailableAbsperrVentilePwh.FirstOrDefault(g => g.Absperrung == Model.ArmaturKonfigPwh.Absperrung) ?? SelectedAbsperrVentilPwh;
                else SelectedAbsperrVentilPwh = new AbsperrVentil() { Absperrung = Absperrung.Absperrarmatur };

                // A found Regulier entry has its ZirkulationArmatur set to the stored value on
                // that selected instance itself. A null selection can remain when the PWH
                // Leitungsführung is not Zirkulation and no entry was chosen earlier; it gets a
                // detached Etatherm entry.
                if (SelectedRegulierVentilPwh != null)
                    SelectedRegulierVentilPwh.ZirkulationArmatur = Model.ArmaturKonfigPwh.ZirkArmatur;
                else SelectedRegulierVentilPwh = new RegulierVentil() { ZirkulationArmatur = ZirkArmatur.ZirkulationArmaturEtatherm };
            }
        }

        /// <summary>
        /// Offers every value EnumHelper returns, without filtering by the current Leitungsführung.
        /// </summary>
        public IEnumerable<Versorgungsanbindung> AvailableVersorgungsanbindung
        {
            get { return EnumHelper.GetValues<Versorgungsanbindung>(); }
        }

        public Versorgungsanbindung SelectedVersorgungsanbindung
        {
            get { return _selectedVersorgungsanbindung; }
            set
            {
                _selectedVersorgungsanbindung = value;
                // Raises the change for AvailableVersorgungsrichtung rather than for this
                // property. Bound views then re-read the allowed directions and, through that
                // getter, correct the selected direction.
                OnPropertyChanged("AvailableVersorgungsrichtung");
            }
        }

        public IEnumerable<PwcLeitungsSystemUi> AvailablePwcLeitungsführung
        {
            get { return EnumHelper.GetValues<PwcLeitungsSystemUi>(); }
        }

        public PwcLeitungsSystemUi SelectedPwcLeitungsführungUi
        {
            get { return _selectedPwcLeitungsführungUi; }
            set
            {
                _selectedPwcLeitungsführungUi = value;
                // Refills the list and reselects the default on every assignment, even when the
                // value is unchanged, so any valve chosen before is replaced by the new list's
                // default.
                FillListBoxAbsperrVentilePwc();
                OnPropertyChanged("SelectedPwcLeitungsführungUi");
            }
        }

        public IEnumerable<PwhLeitungsSystemUi> AvailablePwhLeitungsführung
        {
            get { return EnumHelper.GetValues<PwhLeitungsSystemUi>(); }
        }

        public PwhLeitungsSystemUi SelectedPwhLeitungsführungUi
        {
            get { return _selectedPwhLeitungsführungUi; }
            set
            {
                _selectedPwhLeitungsführungUi = value;
                // Both PWH lists are refilled and their defaults selected on every assignment.
                FillListBoxAbsperrVentilePwh();
                FillListBoxRegulierVentilePwh();
            }
        }

        public ObservableCollection<AbsperrVentil> AvailableAbsperrVentilePwc { get; set; }
        public AbsperrVentil SelectedAbsperrVentilPwc
        {
            get { return _selectedAbsperrVentilPwc; }
            set
            {
                // Null and the already selected instance are ignored. Clearing the bound list
                // therefore cannot empty the selection, and reassigning the same shared entry
                // raises no change.
                if (value == null || ReferenceEquals(value, _selectedAbsperrVentilPwc)) return;
                _selectedAbsperrVentilPwc = value;
                OnPropertyChanged("SelectedAbsperrVentilPwc");
            }
        }

        public ObservableCollection<AbsperrVentil> AvailableAbsperrVentilePwh { get; set; }
        public AbsperrVentil SelectedAbsperrVentilPwh
        {
            get { return _selectedAbsperrVentilPwh; }
            set
            {
                // Same rule as the PWC setter: null and the current instance are ignored.
                if (value == null || ReferenceEquals(value, _selectedAbsperrVentilPwh)) return;
                _selectedAbsperrVentilPwh = value;
                OnPropertyChanged("SelectedAbsperrVentilPwh");
            }
        }

        public ObservableCollection<RegulierVentil> AvailableRegulierVentilePwh { get; set; }

        public RegulierVentil SelectedRegulierVentilPwh
        {
            get { return _selectedRegulierVentilPwh; }
            set
            {
                // Same rule: null is ignored, so an emptied Regulier list keeps the previous
                // selection.
                if (value == null || ReferenceEquals(value, _selectedRegulierVentilPwh)) return;
                _selectedRegulierVentilPwh = value;
                OnPropertyChanged("SelectedRegulierVentilPwh");
            }
        }

        /// <summary>
        /// Übernahme der selektierten Einstellungen in das Model
        /// </summary>
        public override void Ok()
        {
            // Model must have been assigned before Ok, since every step below dereferences Model
            // and the selections that its setter fills.
            base.Ok();

            // Leitungsführung is written first, then the valves, then connection and direction.
            // Each step writes different model fields.
            SetLeitungsführungPwcToModel();
            SetLeitungsführungPwhToModel();

            SetAbsperrungPwcToModel();
            SetAbsperrungPwhToModel();

            Model.Versorgungsanbindung = SelectedVersorgungsanbindung;
            Model.Versorgungsrichtung = SelectedVersorgungsrichtung;
        }

        private void SetAbsperrungPwcToModel()
        {
            // Absperrung is nullable, and without a value the model keeps its stored Absperrung.
            // The shared entries and the fallback entries built in the Model setter all carry a
            // value.
            if (SelectedAbsperrVentilPwc.Absperrung.HasValue)
                Model.ArmaturKonfigPwc.Absperrung = SelectedAbsperrVentilPwc.Absperrung.Value;
        }

        private void SetAbsperrungPwhToModel()
        {
            if (SelectedAbsperrVentilPwh.Absperrung.HasValue)
                Model.ArmaturKonfigPwh.Absperrung = SelectedAbsperrVentilPwh.Absperrung.Value;

            // Written even when the PWH Leitungsführung is not Zirkulation. The Regulier list is
            // then empty, but the selection kept from before or the Etatherm fallback still
            // carries a value.
            if (SelectedRegulierVentilPwh.ZirkulationArmatur.HasValue)
                Model.ArmaturKonfigPwh.ZirkArmatur = SelectedRegulierVentilPwh.ZirkulationArmatur.Value;
        }

        private void SetLeitungsführungPwcToModel()
        {
            // Inverse of SetLeitungsSysteme, mapping the UI value to a pair. Single throws unless
            // exactly one row has the selected UI value. Example: RingGezählt gives Ring with
            // Zähler true.
            var pwcLeitungsSystem = _mappingTableLeitungsführungPwc
                .Where(a => a.LeitungsSystemUi == SelectedPwcLeitungsführungUi)
                .Select(a => new { a.LeitungsSystem, a.Zähler }).Single();

            Model.ArmaturKonfigPwc.Zähler = pwcLeitungsSystem.Zähler;
            Model.ArmaturKonfigPwc.PwcLeitungsSystem = pwcLeitungsSystem.LeitungsSystem;
        }
        private void SetLeitungsführungPwhToModel()
        {
            // Example: Lorrivan gives RingModulierendRegelnd with Zähler false; Gezählt gives
            // Direkt with Zähler true.
            var pwhLeitungsSystem = _mappingTableLeitungsführungPwh
                .Where(a => a.LeitungsSystemUi == SelectedPwhLeitungsführungUi)
                .Select(a => new { a.LeitungsSystem, a.Zähler }).Single();

            Model.ArmaturKonfigPwh.Zähler = pwhLeitungsSystem.Zähler;
            Model.ArmaturKonfigPwh.PwhLeitungsSystem = pwhLeitungsSystem.LeitungsSystem;
        }

        private List<LeitungsführungPwc> InitializeMappingTablePwc()
        {
            return new List<LeitungsführungPwc>()
            {
                new LeitungsführungPwc()
                     {
                      // Each UI value appears once, which Single in SetLeitungsführungPwcToModel
                      // needs. Each pair of LeitungsSystem and Zähler also appears once, which
                      // SingleOrDefault in SetLeitungsSysteme needs. Lorrivan has only an
                      // unmetered row, so a stored Lorrivan with Zähler true matches no row.
                      LeitungsSystemUi = PwcLeitungsSystemUi.Direkt, 
                      LeitungsSystem = PwcLeitungsSystem.Direkt, 
                      Zähler = false,
                     },
                new LeitungsführungPwc()
                     {
                      LeitungsSystemUi = PwcLeitungsSystemUi.Gezählt, 
                      LeitungsSystem = PwcLeitungsSystem.Direkt, 
                      Zähler = true,
                     },
                new LeitungsführungPwc()
                     {
                      LeitungsSystemUi = PwcLeitungsSystemUi.GezähltHygienisch, 
                      LeitungsSystem = PwcLeitungsSystem.Hygienisch, 
                      Zähler = true,
                     },
                new LeitungsführungPwc()
                     {
                      LeitungsSystemUi = PwcLeitungsSystemUi.Hygienisch, 
                      LeitungsSystem = PwcLeitungsSystem.Hygienisch, 
                      Zähler = false,
                     },
                new LeitungsführungPwc()
                     {
                      LeitungsSystemUi = PwcLeitungsSystemUi.Ring, 
                      LeitungsSystem = PwcLeitungsSystem.Ring, 
                      Zähler = false                 
                     },
                new LeitungsführungPwc()
                     {
                      LeitungsSystemUi = PwcLeitungsSystemUi.RingGezählt, 
                      LeitungsSystem = PwcLeitungsSystem.Ring, 
                      Zähler = true,
                     },
                new LeitungsführungPwc()
                     {
                      LeitungsSystemUi = PwcLeitungsSystemUi.Lorrivan, 
                      LeitungsSystem = PwcLeitungsSystem.Lorrivan, 
                      Zähler = false,
                     },
            };
        }

        /// <summary>
        /// Lorrivan in the UI is stored as RingModulierendRegelnd, not as a same-named value.
        /// </summary>
        private List<LeitungsführungPwh> InitializeMappingTablePwh()
        {
            return new List<LeitungsführungPwh>()
            {
                new LeitungsführungPwh()
                {
                 // Four rows, and only Direkt has a metered variant. A stored
                 // RingModulierendRegelnd or Zirkulation with Zähler true therefore matches no
                 // row.
                 LeitungsSystemUi = PwhLeitungsSystemUi.Direkt, 
                 LeitungsSystem = PwhLeitungsSystem.Direkt, 
                 Zähler = false,
                },
                new LeitungsführungPwh()
                {
                 LeitungsSystemUi = PwhLeitungsSystemUi.Gezählt,
                 LeitungsSystem = PwhLeitungsSystem.Direkt,                                   
                 Zähler = true,
                },
                new LeitungsführungPwh()
                {
                 LeitungsSystemUi = PwhLeitungsSystemUi.Lorrivan, 
                 LeitungsSystem = PwhLeitungsSystem.RingModulierendRegelnd,
                 Zähler = false,
                },
                new LeitungsführungPwh()
                {
                 LeitungsSystemUi = PwhLeitungsSystemUi.Zirkulation,
                 LeitungsSystem = PwhLeitungsSystem.Zirkulation,
                 Zähler = false,
                }
            };
        }

        private void FillListBoxAbsperrVentilePwc()
        {
            // Each call clears the list and then selects a default, discarding the previous
            // choice; the Model setter reselects the stored valve afterwards. A UI value not named
            // in the switch leaves the list empty and keeps the previous selection.
            AvailableAbsperrVentilePwc.Clear();

            switch (SelectedPwcLeitungsführungUi)
            {
                // These six share the full list of five entries, with Absperrarmatur as the
                // default.
                case PwcLeitungsSystemUi.Direkt:
                case PwcLeitungsSystemUi.Gezählt:
                case PwcLeitungsSystemUi.GezähltHygienisch:
                case PwcLeitungsSystemUi.Hygienisch:
                case PwcLeitungsSystemUi.Ring:
                case PwcLeitungsSystemUi.RingGezählt:
                    AvailableAbsperrVentilePwc.Add(_ohne);
                    AvailableAbsperrVentilePwc.Add(_absperrarmatur);
                    AvailableAbsperrVentilePwc.Add(_absperrarmaturUp);
                    AvailableAbsperrVentilePwc.Add(_vavAp);
                    AvailableAbsperrVentilePwc.Add(_vavUp);
                    SelectedAbsperrVentilPwc = _absperrarmatur;
                    break;
                // Lorrivan only offers the VAV variants.
                case PwcLeitungsSystemUi.Lorrivan:
                    AvailableAbsperrVentilePwc.Add(_vavAp);
                    AvailableAbsperrVentilePwc.Add(_vavUp);
                    // VavAp becomes the default because the default has to be one of the entries
                    // in this shorter list.
                    SelectedAbsperrVentilPwc = _vavAp;
                    break;
            }
        }

        private void FillListBoxAbsperrVentilePwh()
        {
            AvailableAbsperrVentilePwh.Clear();

            // Direkt, Gezählt and Zirkulation get the same five entries and the same default. They
            // differ only in the Regulier list filled separately.
            switch (SelectedPwhLeitungsführungUi)
            {
                case PwhLeitungsSystemUi.Direkt:
                case PwhLeitungsSystemUi.Gezählt:
                    AvailableAbsperrVentilePwh.Add(_ohne);
                    AvailableAbsperrVentilePwh.Add(_absperrarmatur);
                    AvailableAbsperrVentilePwh.Add(_absperrarmaturUp);
                    AvailableAbsperrVentilePwh.Add(_vavAp);
                    AvailableAbsperrVentilePwh.Add(_vavUp);
                    SelectedAbsperrVentilPwh = _absperrarmatur;
                    break;
                case PwhLeitungsSystemUi.Lorrivan:
                    AvailableAbsperrVentilePwh.Add(_vavAp);
                    AvailableAbsperrVentilePwh.Add(_vavUp);
                    SelectedAbsperrVentilPwh = _vavAp;
                    break;
                case PwhLeitungsSystemUi.Zirkulation:
                    AvailableAbsperrVentilePwh.Add(_ohne);
                    AvailableAbsperrVentilePwh.Add(_absperrarmatur);
                    AvailableAbsperrVentilePwh.Add(_absperrarmaturUp);
                    AvailableAbsperrVentilePwh.Add(_vavAp);
                    AvailableAbsperrVentilePwh.Add(_vavUp);
                    SelectedAbsperrVentilPwh = _absperrarmatur;
                    break;
            }
        }

        private void FillListBoxRegulierVentilePwh()
        {
            // Only Zirkulation offers Regulier entries, with Etatherm as the default. For any
            // other value the list stays empty, and the previous selection is kept because the
            // setter is not called.
            AvailableRegulierVentilePwh.Clear();

            if (SelectedPwhLeitungsführungUi == PwhLeitungsSystemUi.Zirkulation)
            {
                AvailableRegulierVentilePwh.Add(_etatherm);
                AvailableRegulierVentilePwh.Add(_multitherm);
                AvailableRegulierVentilePwh.Add(_multifix);
                SelectedRegulierVentilPwh = _etatherm;
            }
        }

        /// <summary>
        /// Reflects over the public members of the enum type, and only members carrying
        /// VersorgungsanbindungsTypAttribute contribute. Enum.Parse turns each member name back
        /// into its value. Example: a member with attributes for two connections is added to both
        /// lists, and a connection that no attribute names keeps an empty list.
        /// </summary>
        private static Dictionary<string, List<Versorgungsrichtung>> SetAvailableVersorgungsrichtungen()
        {
            var availableVersorgungsrichtungen = InitializeAvailableVersorgungsrichtungen();
            
            var versorgungsrichtungen = typeof(Versorgungsrichtung).GetMembers();
            foreach (var versorgungsrichtung in versorgungsrichtungen)
            {
                var typIAttributes = versorgungsrichtung.GetCustomAttributes(typeof(VersorgungsanbindungsTypAttribute));
                foreach (var typAttribute in typIAttributes)
                {
                    var anbindung = ((VersorgungsanbindungsTypAttribute)typAttribute).Versorgungsanbindung;

                    var vRichtung = (Versorgungsrichtung)Enum.Parse(typeof(Versorgungsrichtung), versorgungsrichtung.Name);
                    // The key always exists for a named connection, because
                    // InitializeAvailableVersorgungsrichtungen creates one empty list per name
                    // beforehand.
                    availableVersorgungsrichtungen[anbindung.ToString()].Add(vRichtung);
                }
            }
            return availableVersorgungsrichtungen;
        }

        private static Dictionary<string, List<Versorgungsrichtung>> InitializeAvailableVersorgungsrichtungen()
        {
            var availableVersorgungsrichtungen = new Dictionary<string, List<Versorgungsrichtung>>();
            // Every Versorgungsanbindung name gets a list up front, so the
            // AvailableVersorgungsrichtung getter finds a key even for a connection that no
            // direction names.
            var enumList = Enum.GetNames(typeof(Versorgungsanbindung));

            foreach (var item in enumList)
            {
                availableVersorgungsrichtungen.Add(item, new List<Versorgungsrichtung>());
            }
            return availableVersorgungsrichtungen;
        }
    }
}
