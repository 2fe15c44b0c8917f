/*
 * Turns the sections of the selected flowpath into PressureLossSection items for a pressure-curve
 * display, and keeps the selected Section and its matching item in step in both directions.
 * Setting SelectedFlowpath runs SetDataFromSimulation through its callback. That method rebuilds
 * the section-to-item dictionary, the item list and the summary values, then raises one change
 * notification. Setting SelectedSection looks up its item in that dictionary. Setting
 * SelectedPressureLossSection does the reverse lookup and writes SelectedSection back. Both
 * directions depend on the dictionary built by the most recent flowpath change.
 */
namespace Talrovel.Core.Simulation.UI.WpfControls
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows;

    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Shared.UI.Controls;
    using Talrovel.Core.Hydraulic.Shared.UI.Controls.PressureCurve;
    using Talrovel.Core.Material.Contracts;
    using Talrovel.Core.Material.Extensions;
    using Talrovel.Core.Simulation.Network;
    using Talrovel.Core.Simulation.Symbols;
    using Talrovel.Core.Simulation.UI.Annotations;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class CirculationPressureControl : INotifyPropertyChanged
    {
        /// <summary>
        /// Any change of this value discards and rebuilds all derived data, including the lookup
        /// dictionary used for selection.
        /// </summary>
        public static readonly DependencyProperty SelectedFlowpathProperty = DependencyProperty.Register(
            "SelectedFlowpath",
            typeof(Flowpath),
            typeof(CirculationPressureControl),
            new FrameworkPropertyMetadata(default(Flowpath), SelectFlowpathCallback));

        /// <summary>
        /// Binds two-way by default, so a section chosen by clicking an item in this control flows
        /// back to the bound source.
        /// </summary>
        public static readonly DependencyProperty SelectedSectionProperty = DependencyProperty.Register(
            "SelectedSection",
            typeof(Section),
            typeof(CirculationPressureControl),
            new FrameworkPropertyMetadata(default(Section), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectSectionCallback));

        /// <summary>
        /// Used only to fetch the component image shown beside each section's item.
        /// </summary>
        private readonly IMaterialRepository _materialRepository;

        /// <summary>
        /// Maps each section of the current flowpath to the item created for it, so selection can
        /// be translated either way; it is replaced as a whole on every flowpath change.
        /// </summary>
        private Dictionary<Section, PressureLossSection> _sectionToPressureLossSections;

        private PressureLossSection _selectedPressureLossSection;

        private Mode _zirkulationsMode;

        public CirculationPressureControl(IMaterialRepository materialRepository)
        {
            this._materialRepository = materialRepository;
            this.InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Länge GesamtLeitungsLänge { get; set; }

        public Druck MaximalerRuheDruck { get; set; }

        public DruckVerlust PumpendruckDifferenz { get; set; }

        public Flowpath SelectedFlowpath
        {
            get
            {
                return (Flowpath)this.GetValue(SelectedFlowpathProperty);
            }

            set
            {
                this.SetValue(SelectedFlowpathProperty, value);
            }
        }

        public PressureLossSection SelectedPressureLossSection
        {
            get
            {
                return this._selectedPressureLossSection;
            }

            set
            {
                // The guard ends the round trip: writing SelectedSection fires SetSelectedSection,
                // which assigns the same item back here and stops at this comparison.
                if (value != this._selectedPressureLossSection)
                {
                    this._selectedPressureLossSection = value;
                    // Items are created one per section, so at most one key matches; a null value
                    // matches no key and clears SelectedSection.
                    var section = this._sectionToPressureLossSections.Where(keyValuePair => keyValuePair.Value == this._selectedPressureLossSection).Select(t => t.Key).SingleOrDefault();
                    this.SelectedSection = section;
                    this.OnPropertyChanged();
                }
            }
        }

        public Section SelectedSection
        {
            get
            {
                return (Section)this.GetValue(SelectedSectionProperty);
            }

            set
            {
                this.SetValue(SelectedSectionProperty, value);
            }
        }

        public IEnumerable<PressureLossSection> TeilstreckenAlsPressureLossSections { get; set; }

        public Mode ZirkulationsMode
        {
            get
            {
                return this._zirkulationsMode;
            }

            private set
            {
                if (this._zirkulationsMode != value)
                {
                    this._zirkulationsMode = value;
                    this.OnPropertyChanged();
                }
            }
        }

        public Volumenstrom ZirkulationsVolumenstrom { get; set; }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static void SelectFlowpathCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as CirculationPressureControl)?.SetDataFromSimulation();
        }

        private static void SelectSectionCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as CirculationPressureControl)?.SetSelectedSection();
        }

        private void SetDataFromSimulation()
        {
            this._sectionToPressureLossSections = new Dictionary<Section, PressureLossSection>();
            // The control is reset when there is no flowpath, no boiler, or a simulation that has
            // neither finished nor is running. The dictionary was already emptied above, so any
            // later section selection resolves to null.
            if (this.SelectedFlowpath == null || this.SelectedFlowpath.Boiler == null || (!this.SelectedFlowpath.SimulationCore.IsSimulated && !this.SelectedFlowpath.SimulationCore.SimulationRunning))
            {
                this.ZirkulationsMode = default(Mode);
                this.TeilstreckenAlsPressureLossSections = new List<PressureLossSection>();
                this.PumpendruckDifferenz = DruckVerlust.Zero;
                this.GesamtLeitungsLänge = default(Länge);
                this.MaximalerRuheDruck = Druck.Zero;
                this.ZirkulationsVolumenstrom = default(Volumenstrom);
                // The summary properties are plain auto-properties that raise nothing themselves,
                // so this single notification is what updates their bindings.
                this.OnPropertyChanged(string.Empty);
                return;
            }

            // A cooler boiler gives Cooling mode; every other boiler gives Heating.
            this.ZirkulationsMode = this.SelectedFlowpath.Boiler.IsCooler ? Mode.Cooling : Mode.Heating;
            var pressureLossSections = new List<PressureLossSection>();

            foreach (var section in this.SelectedFlowpath.Sections)
            {
                // Circulation-line sections are drawn in the cooling direction. Valve losses add
                // the plain and thermostatic valve values. Backflow-preventer and flow-splitter
                // losses are fixed at zero.
                var pressureLossSection = new PressureLossSection
                                          {
                                              ComponentImage = null,
                                              Length = section.Length,
                                              Direction = section.IsZirkulationsleitung ? SectionDirection.Cooling : SectionDirection.Heating,
                                              DruckVerlustAusApparaten = section.PApp,
                                              DruckVerlustAusEinzelwiderständenMitZetaWert = section.Z,
                                              DruckVerlustAusReguliereinrichtungen = section.PValve + section.PThermValve,
                                              DruckVerlustAusRückflussverhinderern = DruckVerlust.Zero,
                                              DruckVerlustAusStrömungsteilern = DruckVerlust.Zero,
                                              DruckverlustAusRohrreibung = section.RxL,
                                              SectionId = section.Id
                                          };

                pressureLossSections.Add(pressureLossSection);

                // A thermostatic valve wins over a plain one. The cast gives both operands of ??
                // the common BaseValve type. The first apparatus is used only when the section has
                // no valve. With neither, the image stays null.
                var valve = section.ThermValves.FirstOrDefault() ?? (BaseValve)section.Valves.FirstOrDefault();
                if (valve != null)
                {
                    pressureLossSection.ComponentImage = this._materialRepository.TryGetImage(valve.DatanormLink.ToArticleLink()) ;
                    pressureLossSection.ImagePlacement = ImagePlacement.end;
                }
                else
                {
                    var device = section.Apparats.FirstOrDefault();
                    if (device != null)
                    {
                        pressureLossSection.ComponentImage = this._materialRepository.TryGetImage(device.DatanormLink.ToArticleLink());
                        pressureLossSection.ImagePlacement = ImagePlacement.end;
                    }
                }

                // Dictionary.Add throws on a repeated key, so the flowpath's sections must be
                // distinct objects.
                this._sectionToPressureLossSections.Add(section, pressureLossSection);
            }

            this.TeilstreckenAlsPressureLossSections = pressureLossSections;
            this.PumpendruckDifferenz = this.SelectedFlowpath.DeltaP;
            this.GesamtLeitungsLänge = this.SelectedFlowpath.Length;
            // The static pressure is set to zero here, just as in the reset branch.
            this.MaximalerRuheDruck = Druck.Zero;
            // The circulation flow rate is taken from the flowpath's simulation pump.
            this.ZirkulationsVolumenstrom = this.SelectedFlowpath.SimulationPump.V;
            this.OnPropertyChanged(string.Empty);
        }

        private void SetSelectedSection()
        {
            // Resolves to null when no section is selected, no data is built, or the section does
            // not belong to the current flowpath. The result then goes through the setter above
            // with its guard.
            this.SelectedPressureLossSection = this.SelectedSection != null && this._sectionToPressureLossSections != null ? (this._sectionToPressureLossSections.ContainsKey(this.SelectedSection) ? this._sectionToPressureLossSections[this.SelectedSection] : null) : null;
        }
    }
}
