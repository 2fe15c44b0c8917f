/*
 * Wraps one UiSection and exposes its quantities as plain numbers in display units (hPa, mm, m,
 * W/mK, litres, l/s, m/s, °C) through extension methods on the section's values. Each property
 * reads the wrapped section on every get and caches nothing, so the properties always reflect the
 * section's current state. Images for the medium and ring type also come from extension methods on
 * the section.
 */
using System.Windows.Media;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Lorrivan.Simulation.Contract.Simulation;
using Talrovel.Lorrivan.Simulation.Ui.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class SectionViewModel
{
    /// <summary>
    /// The section is stored as given and not checked for null, so a null section makes the first
    /// property read throw.
    /// </summary>
    public SectionViewModel(UiSection section)
    {
        Section = section;
    }

    public double AusgangsDruck => Section.OutputPressure.GetGlobalValueInHPa();

    public double? Da => Section.PipeOuterDiameter.GetGlobalValueInMm();

    public double? Di => Section.PipeInnerDiameter.GetGlobalValueInMm();

    /// <summary>
    /// Reads the same PipeNominalWidth as Nennweite, but exposed as int?.
    /// </summary>
    public int? Dn => Section.PipeNominalWidth;

    public double DruckmindererAusgangsDruck => Section.DruckmindererAusgangsDruck.GetGlobalValueInHPa();

    public double DruckverlustApparate => Section.DruckverlustApparate.GetGlobalValueInHPa();

    public double DruckverlustDruckmindererDea => Section.DruckverlustDruckmindererDea.GetGlobalValueInHPa();

    public double DruckverlustGesamt => Section.DruckverlustGesamt.GetGlobalValueInHPa();

    public double DruckverlustLxR => Section.DruckverlustLxR.GetGlobalValueInHPa();

    public double DruckverlustZ => Section.DruckverlustZ.GetGlobalValueInHPa();

    public double EingangsDruck => Section.InputPressure.GetGlobalValueInHPa();

    public string Id => Section.Id;

    public string RingId => Section.RingId;

    public double? InsulationWidth => Section.InsulationWidth.GetGlobalValueInMm();

    public bool IstTurbulent => Section.IsTurbulent;

    public double? K => Section.PipeRoughness.GetGlobalValueInMm();

    public double? Lambda => Section.PipeThermalConductivity.GetGlobalValueInWmK();

    public double? LambdaInsulation => Section.InsulationThermalConductivity.GetGlobalValueInWmK();

    public double? Length => Section.Length.GetGlobalValueInM();

    public ImageSource Medium => Section.GetImage();

    public ImageSource SectionRingType => Section.GetRingTypeImage();

    public int Nennweite => Section.PipeNominalWidth;

    public double? Reynolds => Section.ReynoldsNumber;

    public double S => Section.PipeWallThickness.GetGlobalValueInMm();

    public UiSection Section { get; }

    public double? VEntnahme => Section.FlushVolume.GetGlobalValueInLtr();

    public double? Umgebungstemperatur => Section.AmbientTemperature.GetGlobalValueInGradC();

    /// <summary>
    /// The flow speed is not stored on the section: the flush volume flow is turned into a speed
    /// using the cross-section of the inner pipe diameter, then read in m/s.
    /// </summary>
    public double? V => Section.FlushVolumeFlow.GetStrömungsGeschwindigkeit(Section.PipeInnerDiameter.Querschnitt)
        .GetGlobalValueInMs();

    public double? Volumen => Section.SectionVolume.GetGlobalValueInLtr();

    public double? Volumenstrom => Section.FlushVolumeFlow.GetGlobalValueInLs();

    public double Wasseraustausch => Section.Wasseraustausch;

    public double? Wasserwechselrate => Section.Wasserwechselrate;

    public int? AusgetauschtInSequenz => Section.AusgetauschtInSequenz;

    /// <summary>
    /// Exposes the section's ActualFlushingStepResultNumber under this name.
    /// </summary>
    public int? SelectedFlushingStepResultNumber => Section.ActualFlushingStepResultNumber;

    public double? MediumTemperature => Section.MediumTemperature.GetGlobalValueInGradC();
}
