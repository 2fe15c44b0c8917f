/*
 * Turns a selected flow path into temperature-curve data: boiler supply and return temperatures,
 * per-section temperature profiles split into a supply list and a return list, and flow-splitter
 * markers. SetSelectedFlowpath rebuilds all of these on every path change and fills a
 * section-to-profile map. SelectedSection and SelectedTemperatureSection are kept in step through
 * that map in both directions. A guard flag stops the reverse lookup from writing SelectedSection
 * back while the profile is being set from it. Changes are announced through PropertyChanged,
 * mostly with an empty name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Shared.UI.Controls;
using Talrovel.Core.Hydraulic.Shared.UI.Controls.TemperatureCurve;
using Talrovel.Core.Simulation.Extensions;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI.Annotations;
using Mode = Talrovel.Core.Hydraulic.Shared.UI.Controls.Mode;

namespace Talrovel.Core.Simulation.UI.WpfControls;

/// <summary>
///     Interaction logic for TemperatureControl.xaml
/// </summary>
public partial class TemperatureControl : SimulationControl, INotifyPropertyChanged
{
    public static readonly DependencyProperty SelectedFlowpathProperty = DependencyProperty.Register(
        nameof(SelectedFlowpath), typeof(Flowpath), typeof(TemperatureControl), new FrameworkPropertyMetadata(default(Flowpath), SelectFlowpathCallback));

    /// <summary>
    /// Binds two-way by default, so a profile picked in the curve can flow back to the bound source
    /// as a section.
    /// </summary>
    public static readonly DependencyProperty SelectedSectionProperty = DependencyProperty.Register(
        nameof(SelectedSection), typeof(Section), typeof(TemperatureControl), new FrameworkPropertyMetadata(default(Section), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectSectionCallback));

    /// <summary>
    /// Set while this control itself assigns SelectedTemperatureSection. The setter then skips the
    /// reverse lookup and does not reassign SelectedSection, which would re-enter
    /// SelectSectionCallback.
    /// </summary>
    private bool _ignoreSelectedTemperatureSectionChanged;
    /// <summary>
    /// Rebuilt on every flow-path change. It stays null until the first change, and
    /// SetSelectedTemperatureSection treats null as no match.
    /// </summary>
    private System.Collections.Generic.Dictionary<Section, TemperatureSection> _sectionToTemperatureSection;
    private TemperatureSection _selectedTemperatureSection;

    public TemperatureControl()
    {
        InitializeComponent();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public System.Collections.Generic.List<FlowSplitterData> FlowSplitterEnumeration { get; private set; }

    public Temperatur RücklaufTemperatur { get; private set; }

    public System.Collections.Generic.List<TemperatureSection> RücklaufTemperatureSections { get; private set; }

    public Flowpath SelectedFlowpath
    {
        get => (Flowpath)GetValue(SelectedFlowpathProperty);
        set => SetValue(SelectedFlowpathProperty, value);
    }

    public Section SelectedSection
    {
        get => (Section)GetValue(SelectedSectionProperty);
        set => SetValue(SelectedSectionProperty, value);
    }

    public TemperatureSection SelectedTemperatureSection
    {
        get => _selectedTemperatureSection;
        set
        {
            // Compares by reference, so assigning the current instance again raises no change and
            // does no lookup.
            if (ReferenceEquals(value, _selectedTemperatureSection))
            {
                return;
            }

            _selectedTemperatureSection = value;

            if (!_ignoreSelectedTemperatureSectionChanged)
            {
                // Looks up the section by reference. Each profile is created for exactly one
                // section, so at most one key matches. A null profile finds no key and clears
                // SelectedSection.
                var section = _sectionToTemperatureSection
                    .Where(keyValuePair => ReferenceEquals(keyValuePair.Value, _selectedTemperatureSection))
                    .Select(t => t.Key)
                    .SingleOrDefault();
                SelectedSection = section;
            }

            OnPropertyChanged();
        }
    }

    public Temperatur VorlaufTemperatur { get; private set; }

    public System.Collections.Generic.List<TemperatureSection> VorlaufTemperatureSections { get; private set; }

    public Mode ZirkulationsMode { get; private set; }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private static void SelectFlowpathCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        (d as TemperatureControl)?.SetSelectedFlowpath();
    }

    private static void SelectSectionCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        (d as TemperatureControl)?.SetSelectedTemperatureSection();
    }

    private void AddStrömungsteilerData(System.Collections.Generic.List<FlowSplitterData> flowSplitterList, Section section, TemperatureSection temperatureSection)
    {
        // Only the first forced-flow branch of a section is used. A section without one adds no
        // marker.
        var splitter = section.ForceFlowBranches.FirstOrDefault();

        if (splitter == null)
        {
            return;
        }

        ImageSource imageSource = null;

        if (splitter.Image != null)
        {
            imageSource = splitter.Image.ConvertToBitmapImage();
        }

        Temperatur twv = splitter.Tww;
        flowSplitterList.Add(new FlowSplitterData(imageSource, temperatureSection, twv));
    }

    private void ResetSelectedTemperatureSection()
    {
        // Clears the profile selection without touching SelectedSection. The previous flag value
        // is restored afterwards, so a nested call keeps an outer guard intact.
        var initialFlag = _ignoreSelectedTemperatureSectionChanged;

        try
        {
            _ignoreSelectedTemperatureSectionChanged = true;
            SelectedTemperatureSection = null;
        }
        finally
        {
            _ignoreSelectedTemperatureSectionChanged = initialFlag;
        }
    }

    private void SetSelectedFlowpath()
    {
        // New instances are built on every call, including the early return, so no data from the
        // previous path remains.
        VorlaufTemperatureSections = new System.Collections.Generic.List<TemperatureSection>();
        RücklaufTemperatureSections = new System.Collections.Generic.List<TemperatureSection>();
        FlowSplitterEnumeration = new System.Collections.Generic.List<FlowSplitterData>();
        _sectionToTemperatureSection = new System.Collections.Generic.Dictionary<Section, TemperatureSection>();

        // && binds tighter than ||. The path is skipped when it or its boiler is null, or when its
        // core is neither simulated nor running.
        if (SelectedFlowpath == null || SelectedFlowpath.Boiler == null || !SelectedFlowpath.SimulationCore.IsSimulated && !SelectedFlowpath.SimulationCore.SimulationRunning)
        {
            ResetSelectedTemperatureSection();
            OnPropertyChanged(string.Empty);
            return;
        }

        // Output and output minus MaxTempDiff are ordered so that supply is the larger value. For
        // example, output 60 °C with a 10 K difference gives 60 and 50, and with −10 K gives 70
        // and 60.
        var vorlaufTemperatur = Math.Max(SelectedFlowpath.Boiler.OutputTemperature.InGradC, SelectedFlowpath.Boiler.OutputTemperature.InGradC - SelectedFlowpath.Boiler.MaxTempDiff.InKelvin);
        var rücklaufTemperatur = Math.Min(SelectedFlowpath.Boiler.OutputTemperature.InGradC, SelectedFlowpath.Boiler.OutputTemperature.InGradC - SelectedFlowpath.Boiler.MaxTempDiff.InKelvin);

        // A negative return is raised to 0. For example, 5 °C output with a 10 K difference gives
        // −5, which becomes 0.
        if (rücklaufTemperatur < 0)
        {
            rücklaufTemperatur = 0;
        }

        // Flush (disinfection) mode sets the return value to 70 °C, overriding the computed one and the clamp.
        if (SelectedFlowpath.Boiler.Mode == SimulationMode.Disinfect)
        {
            rücklaufTemperatur = 70;
        }

        VorlaufTemperatur = Temperatur.FromGradC(vorlaufTemperatur);
        RücklaufTemperatur = Temperatur.FromGradC(rücklaufTemperatur);

        ZirkulationsMode = SelectedFlowpath.Boiler.IsCooler ? Mode.Cooling : Mode.Heating;
        var vorlaufStrang = true;
        var foundZirkulation = false;
        var flowSplitterList = new System.Collections.Generic.List<FlowSplitterData>();

        // Sections are walked in path order, and the supply/return split depends on that order.
        foreach (var section in SelectedFlowpath.Sections)
        {
            var temperatures = new System.Collections.Generic.List<Temperatur>();

            // Temperatures are taken in the enumeration order of TempLine's entries, and the keys
            // are dropped.
            foreach (var keyValuePair in section.TempLine)
            {
                temperatures.Add(keyValuePair.Value);
            }

            var sec = new TemperatureSection(temperatures.ToArray(), section.IsInlinerSection, section.Length);

            // foundZirkulation becomes true at the first non-circulation section. Only a
            // circulation section after that point switches to the return list, and vorlaufStrang
            // is never reset. For example, normal, normal, circulation, normal puts the first two
            // sections in supply and the last two in return. Leading circulation sections stay in
            // supply.
            if (!section.IsZirkulationsleitung)
            {
                foundZirkulation = true;
            }

            if (foundZirkulation && section.IsZirkulationsleitung)
            {
                vorlaufStrang = false;
            }

            if (vorlaufStrang)
            {
                VorlaufTemperatureSections.Add(sec);
            }
            else
            {
                RücklaufTemperatureSections.Add(sec);
            }

            // Dictionary.Add throws ArgumentException if the path lists the same section twice.
            _sectionToTemperatureSection.Add(section, sec);
            AddStrömungsteilerData(flowSplitterList, section, sec);
        }

        FlowSplitterEnumeration = flowSplitterList;

        // An empty property name tells bindings that every property of this control has changed.
        OnPropertyChanged(string.Empty);
        // This runs after the map is rebuilt, so a SelectedSection kept from before is matched
        // against the new profiles. If this path lacks that section, the profile selection is
        // cleared.
        SetSelectedTemperatureSection();
    }

    private void SetSelectedTemperatureSection()
    {
        var initialFlag = _ignoreSelectedTemperatureSectionChanged;

        try
        {
            _ignoreSelectedTemperatureSectionChanged = true;

            // A null section, a missing map, or a section not on the current path all give a null
            // profile. Because the flag is set, SelectedSection itself stays unchanged.
            SelectedTemperatureSection = SelectedSection == null || _sectionToTemperatureSection == null
                ? null
                : _sectionToTemperatureSection.ContainsKey(SelectedSection)
                    ? _sectionToTemperatureSection[SelectedSection]
                    : null;
        }
        finally
        {
            _ignoreSelectedTemperatureSectionChanged = initialFlag;
        }
    }
}
