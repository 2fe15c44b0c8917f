/*
 * Lists the kinds of valve assembly, each with a fixed value from 1 to 22. Each member has an
 * EnumDescription attribute that names a resource key and TechnicalDataResourceLoader as the
 * loader type, so the display text comes from the resources and not from the member name. No
 * member has the value 0, so default(PwValveAssemblyType) and an unset field hold a value outside
 * the named set.
 */
using Talrovel.Material.TechnicalData.Properties;
using Talrovel.Common.Utilities.Attributes;

using Talrovel.Material.TechnicalData.Tooling;

namespace Talrovel.Material.TechnicalData.TrinkwasserArmaturen
{
    public enum PwValveAssemblyType
    {
        /// <summary>
        /// Because of nameof, each key must exist as a member of Resources, so a renamed or removed
        /// resource entry stops the build instead of failing at lookup.
        /// </summary>
        [EnumDescription(nameof(Resources.PwValveAssemblyType_FixedFlowResistor), typeof(TechnicalDataResourceLoader))]
        FixedFlowResistor = 1,
        /// <summary>
        /// The resource key and the member name differ here (ManualThrottleValve against
        /// StaticManualRegulatingValve), so renaming one leaves the other unchanged. The same split
        /// appears further down, for example ConsumerDevice against ServiceFitting, PipeSeparator
        /// against PipeDisconnector and OverflowValve against AutomaticBypassValve.
        /// </summary>
        [EnumDescription(nameof(Resources.PwValveAssemblyType_ManualThrottleValve), typeof(TechnicalDataResourceLoader))]
        StaticManualRegulatingValve = 2,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_AutomaticThrottleValve), typeof(TechnicalDataResourceLoader))]
        AutomaticRegulatingValve = 3,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_ConsumerDevice), typeof(TechnicalDataResourceLoader))]
        ServiceFitting = 4,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_IntrinsicallySafeConsumerDevice), typeof(TechnicalDataResourceLoader))]
        ServiceFittingIntrinsicallySafe = 5,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_BackflowPreventer), typeof(TechnicalDataResourceLoader))]
        BackflowPreventer = 6,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_PipeSeparator), typeof(TechnicalDataResourceLoader))]
        PipeDisconnector = 7,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_PressureReducer), typeof(TechnicalDataResourceLoader))]
        PressureReducer = 8,
        /// <summary>
        /// The keys use singular names (MeteringDevice, MeasuringDevice) while the members are
        /// plural, so search for both forms when tracing a label.
        /// </summary>
        [EnumDescription(nameof(Resources.PwValveAssemblyType_MeteringDevice), typeof(TechnicalDataResourceLoader))]
        MeteringDevices = 9,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_MeasuringDevice), typeof(TechnicalDataResourceLoader))]
        MeasuringDevices = 10,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_OverflowValve), typeof(TechnicalDataResourceLoader))]
        AutomaticBypassValve = 11,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_SafetyValve), typeof(TechnicalDataResourceLoader))]
        SafetyValve = 12,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_CircularPipelineDevice), typeof(TechnicalDataResourceLoader))]
        LoopValveAssemblies = 13,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_ControlValveWithDrive), typeof(TechnicalDataResourceLoader))]
        ControlValveAssembliesWithDrive = 14,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_WaterTreatmentSoftening), typeof(TechnicalDataResourceLoader))]
        WaterTreatmentSoftening = 15,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_WaterTreatmentAlternativeLimescaleProtection), typeof(TechnicalDataResourceLoader))]
        WaterTreatmentAlternativeScaleProtection = 16,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_WaterTreatmentDosage), typeof(TechnicalDataResourceLoader))]
        WaterTreatmentMetering = 17,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_WaterTreatmentDesalination), typeof(TechnicalDataResourceLoader))]
        WaterTreatmentDesalination = 18,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_WaterTreatmentDesinfection), typeof(TechnicalDataResourceLoader))]
        WaterTreatmentDesinfection = 19,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_WaterTreatmentFiltration), typeof(TechnicalDataResourceLoader))]
        WaterTreatmentFiltration = 20,
        [EnumDescription(nameof(Resources.PwValveAssemblyType_WaterTreatmentOzonePlant), typeof(TechnicalDataResourceLoader))]
        WaterTreatmentOzonePlant = 21,
        /// <summary>
        /// The values are explicit, so inserting or reordering members does not shift existing
        /// numbers; a new kind needs its own unused value.
        /// </summary>
        [EnumDescription(nameof(Resources.PwValveAssemblyType_ElectronicControlValve), typeof(TechnicalDataResourceLoader))]
        ElectronicRegulatingValve = 22
    }
}
