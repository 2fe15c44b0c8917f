/*
 * Turns a hydraulic calculation result into label data for a labeling engine. Given a CAD handle,
 * it finds the component, and for pipe segments also the section that holds it. It then reads the
 * requested properties by reflection or through registered dynamic properties and formats them
 * into label text. The lookup tables are built from the calculation result on first access and
 * kept for the provider's lifetime: handle to component, handle to section, section to previous
 * section, and the pipe handles that carry a section's label. The labeling parameters can suppress
 * pipe labels that lie off the first flowpath or that repeat the previous pipe section's
 * Nennweite.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Extensions;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Trade.Heating;
using Talrovel.Api.Hydraulic.Trade.PotableWater;
using Talrovel.Api.Hydraulic.Trade.WasteWater;
using Talrovel.Labeling.CalculationResultProvider.Properties;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Types;

namespace Talrovel.Labeling.CalculationResultProvider
{
    public class CalculationResultDataProvider : ILabelingDataProvider
    {
        #region Constants

        /// <summary>
        /// Text put into a label for a property name that no passed component has, either as a CLR
        /// property or as a dynamic property its predicate accepts.
        /// </summary>
        public const string PropertyNotFound = "???";
        /// <summary>
        /// Text put into a label when the property exists but every component that was checked
        /// returned null for it.
        /// </summary>
        public const string PropertyValueIsNull = "---";

        #endregion


        #region Static Members

        /// <summary>
        /// Default dynamic properties used by the static GetLabelingVariablesFromType. Each is
        /// built with a null getter and a null support predicate, so the constructor falls back to
        /// a predicate that accepts everything. They are offered for every type and are not copied
        /// into the instance's _dynamicProperties.
        /// </summary>
        public static readonly DynamicBeschriftungsProperty[]
            DynamicBeschriftungsProperties = new DynamicBeschriftungsProperty[]
            {
                new DynamicBeschriftungsProperty("Raumnummer", typeof(string), null, null,
                    Resources.CalculationResultDataProvider_DynamicBeschriftungsProperties_Raumnummer, ""),
                new DynamicBeschriftungsProperty("Raumname", typeof(string), null, null,
                    Resources.CalculationResultDataProvider_DynamicBeschriftungsProperties_Raumname, ""),
                new DynamicBeschriftungsProperty("Geschossnummer", typeof(string), null, null,
                    Resources.CalculationResultDataProvider_DynamicBeschriftungsProperties_Geschossnummer, ""),
                new DynamicBeschriftungsProperty("Geschossname", typeof(string), null, null,
                    Resources.CalculationResultDataProvider_DynamicBeschriftungsProperties_Geschossname, ""),
                new DynamicBeschriftungsProperty("Gebäudenummer", typeof(string), null, null,
                    Resources.CalculationResultDataProvider_DynamicBeschriftungsProperties_Gebäudenummer, ""),
                new DynamicBeschriftungsProperty("Gebäudename", typeof(string), null, null,
                    Resources.CalculationResultDataProvider_DynamicBeschriftungsProperties_Gebäudename, ""),
            };

        #endregion


        #region Members

        private readonly CalculationResult _calculationResult;
        private readonly HydraulicLabelingParams? _hydraulicLabelingParams;
        private readonly string[] _labelingTypes;

        /// <summary>
        /// Lazy caches that stay null until first read through their matching private properties;
        /// after that they are never rebuilt.
        /// </summary>
        private IDictionary<CadHandle, Component>? _componentsDictionary;
        private IDictionary<CadHandle, Section>? _handleToSectionDictionary;
        private IDictionary<Section, Section>? _preSections;
        private HashSet<string>? _sectionLabelPipes;
        private IDictionary<SectionId, Section>? _sectionsDictionary;

        /// <summary>
        /// Dynamic properties registered through AddDynamicPropert, keyed by property name. Both
        /// label text lookup and the variable lists of the instance methods use this dictionary.
        /// </summary>
        private readonly IDictionary<string, DynamicBeschriftungsProperty> _dynamicProperties =
            new Dictionary<string, DynamicBeschriftungsProperty>();

        /// <summary>
        /// Reflection cache keyed as "FullTypeName;PropertyName". A null PropertyInfo is stored as
        /// well, so a failed GetProperty call is not repeated for the same type and name.
        /// </summary>
        private readonly IDictionary<string, PropertyInfo> _typePropertyPropertyInfos =
            new Dictionary<string, PropertyInfo>();

        #endregion


        #region Constructors/Destructor

        public CalculationResultDataProvider(CalculationResult calculationResult, string[] labelingTypes,
            HydraulicLabelingParams? hydraulicLabelingParams = null)
        {
            _calculationResult = calculationResult;
            _labelingTypes = labelingTypes;
            // Without explicit parameters both filters are off, so every pipe segment that has a
            // section is labeled.
            _hydraulicLabelingParams = hydraulicLabelingParams ?? new HydraulicLabelingParams
            {
                NurDimensionsSprünge = false,
                NurUngünstigsterFließweg = false
            };
        }

        #endregion


        #region Properties

        /// <summary>
        /// False when the result is null or has no flowpaths.
        /// </summary>
        public bool CanLabelDrawing => _calculationResult != null && _calculationResult.Flowpaths.Any();

        private IDictionary<CadHandle, Component> ComponentsDictionary => _componentsDictionary ??=
            _calculationResult.GetComponentsDictionary();

        private IDictionary<CadHandle, Section> HandleToSectionDictionary =>
            _handleToSectionDictionary ??= CreateHandleToSectionDictionary();

        /// <summary>
        /// InitPreviousSections assigns the field before filling it, so the null-forgiving return
        /// below always gets a dictionary.
        /// </summary>
        private IDictionary<Section, Section> PreSections
        {
            get
            {
                if (_preSections == null)
                {
                    InitPreviousSections();
                }

                return _preSections!;
            }
        }

        /// <summary>
        /// Holds one pipe handle per section that contains pipes, chosen by InitSectionLabelPipes.
        /// </summary>
        private HashSet<string> SectionLabelPipes
        {
            get
            {
                if (_sectionLabelPipes == null)
                {
                    InitSectionLabelPipes();
                }

                return _sectionLabelPipes!;
            }
        }

        private IDictionary<SectionId, Section> SectionsDictionary => _sectionsDictionary ??=
            _calculationResult.GetSectionsDictionary();

        #endregion


        #region Methods

        /// <summary>
        /// Dictionary.Add throws if a property with the same PropertyName is already registered.
        /// </summary>
        public void AddDynamicPropert(DynamicBeschriftungsProperty dynamicBeschriftungsProperty)
        {
            _dynamicProperties.Add(dynamicBeschriftungsProperty.PropertyName, dynamicBeschriftungsProperty);
        }

        /// <summary>
        /// Returns an empty sequence for an unknown handle. For a pipe segment, the variables of
        /// its containing section's type come first and are then unioned with the segment type's
        /// own. Union drops entries that are equal under LabelingVariable's equality.
        /// </summary>
        public IEnumerable<LabelingVariable> GetAvailableBeschriftungsMerkmale(string id)
        {
            var type = GetType(id);

            if (type == null)
            {
                return Enumerable.Empty<LabelingVariable>();
            }

            var result = Enumerable.Empty<LabelingVariable>();

            if (typeof(PipeSegment).IsAssignableFrom(type))
            {
                // Linear scan that takes the first section whose handles include the id.
                var section = _calculationResult.Sections.FirstOrDefault(s => s.CadHandles.Contains(new CadHandle(id)));
                if (section != null)
                {
                    result = GetLabelingVariablesFromTypeInternal(section.GetType());
                }
            }

            result = result.Union(GetLabelingVariablesFromTypeInternal(type));
            return result;
        }

        /// <summary>
        /// Each property name is resolved by trying the components in array order until one yields
        /// a non-null value, so earlier components win. The texts are then inserted positionally,
        /// so {0} in formatString gets the first name's text. unknownProperties collects the names
        /// that no component has.
        /// </summary>
        public string GetBeschriftungsText(object[] components, string formatString, string[] propertyNames,
            out string[] unknownProperties)
        {
            unknownProperties = Array.Empty<string>();

            var textParts = new List<string>();
            foreach (var propertyName in propertyNames)
            {
                int index = 0;

                object? value = null;
                Type? type = null;
                string format = string.Empty;
                bool propertyFound = false;

                // If a component has the property but returns null, the loop goes on to the next
                // component while propertyFound stays true. When all of them return null, the
                // result is the "---" text, not "???".
                while (value == null && index < components.Length)
                {
                    var component = components[index++];
                    var property = component.GetType().FullName + ";" + propertyName;

                    if (!_typePropertyPropertyInfos.TryGetValue(property, out var prop))
                    {
                        prop = component.GetType().GetProperty(propertyName);
                        _typePropertyPropertyInfos.Add(property, prop);
                    }

                    // A CLR property takes precedence; the dynamic property of the same name is
                    // only consulted when the component's type has no such property.
                    if (prop != null)
                    {
                        propertyFound = true;
                        var atr = prop.GetCustomAttribute(typeof(ValueDescription)) as ValueDescription;
                        if (atr?.ValueFormat != null)
                        {
                            format = atr.ValueFormat;
                        }

                        value = prop.GetValue(component);
                        type = prop.PropertyType;
                        // Nullable<T> is unwrapped so that int? and double? values reach the int
                        // and double branches below.
                        var t = Nullable.GetUnderlyingType(prop.PropertyType);
                        if (t != null)
                        {
                            type = t;
                        }
                    }
                    else if (_dynamicProperties.TryGetValue(propertyName,
                                 out var dynamicBeschriftungsMerkmal))
                    {
                        // The registered predicate decides per component instance; if it rejects
                        // the component, the next component is tried.
                        if (dynamicBeschriftungsMerkmal.IsPropertySupportedByComponent(component))
                        {
                            propertyFound = true;
                            value = dynamicBeschriftungsMerkmal.PropertyGetter(component);
                            type = dynamicBeschriftungsMerkmal.PropertyType;
                            format = dynamicBeschriftungsMerkmal.Format;
                        }
                    }
                }

                if (!propertyFound)
                {
                    textParts.Add(PropertyNotFound);
                    // The array is rebuilt on each miss, so a name listed twice appears twice.
                    unknownProperties = unknownProperties.Concat(new[] {propertyName}).ToArray();
                }
                else if (value == null)
                {
                    textParts.Add(PropertyValueIsNull);
                }
                else if (type!.IsEnum)
                {
                    // Enums are shown by their member name through ToString.
                    var enumValue = value.ToString()!;
                    textParts.Add(enumValue);
                }
                else if (type == typeof(string))
                {
                    var stringValue = (string) value;
                    textParts.Add(stringValue);
                }
                else if (type == typeof(int))
                {
                    var intValue = (int) value;
                    textParts.Add(intValue.ToString());
                }
                else if (type == typeof(bool))
                {
                    var boolValue = (bool) value;
                    // Booleans are rendered as "ja" or "nein".
                    textParts.Add(boolValue ? "ja" : "nein");
                }
                else if (type == typeof(double))
                {
                    var doubleValue = (double) value;
                    string doubleValueString;
                    try
                    {
                        // With no format from the attribute or the dynamic property, "F2" is used
                        // in the current culture. For example, 12.345 becomes "12.35", or "12,35"
                        // under a comma-decimal culture. A format string that .NET rejects falls
                        // back to "F2" below.
                        doubleValueString = doubleValue.ToString(string.IsNullOrEmpty(format) ? "F2" : format,
                            CultureInfo.CurrentCulture);
                    }
                    catch (FormatException)
                    {
                        doubleValueString = doubleValue.ToString("F2", CultureInfo.CurrentCulture);
                    }

                    textParts.Add(doubleValueString);
                }
                else
                {
                    // wenn gar keinen Fall zutrifft als String ausgeben
                    textParts.Add(value.ToString()!);
                }
            }

            // string.Format throws FormatException if formatString references an index at or
            // beyond the number of property names.
            return string.Format(formatString, textParts.Cast<object>().ToArray());
        }

        /// <summary>
        /// propertyNames is a semicolon-separated list. The method returns null for an unknown
        /// handle or for a pipe label removed by a filter; forceLabeling bypasses both filters.
        /// </summary>
        public string? GetBeschriftungsText(string id, string propertyNames, string formatString, bool forceLabeling)
        {
            var componentByHandle = TryGetComponentByHandle(id);
            if (componentByHandle == null)
            {
                return null;
            }

            var propertyValue = string.Empty;

            if (componentByHandle is PipeSegment)
            {
                var handle4Section = new CadHandle(componentByHandle.BauteilHandle.ToString());
                // A pipe segment that belongs to no section skips the filters and is labeled from
                // its own properties alone.
                var section = HandleToSectionDictionary.TryGetValue(handle4Section, out var section1)? section1: null;
                if (section != null)
                {
                    // Only the first flowpath in the result is checked here; a section that is not
                    // on it gets no label.
                    if (_hydraulicLabelingParams!.NurUngünstigsterFließweg && 
                        !_calculationResult.Flowpaths.First().SectionIds.Contains(section.Id) && !forceLabeling)
                    {
                        return null;
                    }

                    if (_hydraulicLabelingParams.NurDimensionsSprünge && forceLabeling == false)
                    {
                        // The label is dropped when the nearest preceding section that holds a
                        // pipe segment has the same Nennweite. For example, DN20 after DN20 gives
                        // no label, while DN25 after DN20 is labeled. With no predecessor the
                        // label is kept.
                        var preSection = GetPreviousPipeSegmentSection(section);
                        if (preSection != null && preSection.Nennweite == section.Nennweite)
                        {
                            return null;
                        }
                    }

                    // The section comes before the segment, so a section property wins over a
                    // segment property of the same name.
                    propertyValue = GetBeschriftungsText(new object[] {section, componentByHandle}, formatString,
                        propertyNames.Split(';'), out _);
                }
            }

            // Also reached for components that are not pipes. It is reached as well when the
            // section text came out empty, for example with an empty formatString.
            if (string.IsNullOrEmpty(propertyValue))
            {
                propertyValue = GetBeschriftungsText(new object[] {componentByHandle}, formatString,
                    propertyNames.Split(';'), out _);
            }

            return propertyValue;
        }

        /// <summary>
        /// Walks the PreSections chain backwards until it reaches a section whose handles include
        /// at least one pipe segment component, and returns that section. Returns null when the
        /// chain ends. The recursion depth equals the number of consecutive predecessors without
        /// pipes.
        /// </summary>
        private Section? GetPreviousPipeSegmentSection(Section section)
        {
            if (!PreSections.TryGetValue(section, out var preSection))
            {
                return null;
            }

            // The loop acts as an "any" test: it returns on the first matching component.
            foreach (var component in preSection.CadHandles
                         .Select(handle => TryGetComponentByHandle(handle.Value)).Where(c =>
                             c != null && c is PipeSegment))
            {
                return preSection;
            }

            return GetPreviousPipeSegmentSection(preSection);
        }

        /// <summary>
        /// Only ids containing ".Teilstrecken." get options. For an id such as
        /// "A.Teilstrecken.B.C", typNamespace is "A.Teilstrecken.B", typeName is "C" and gewerk is
        /// "A". The four options cover the exact id, every type in that namespace, every type of
        /// gewerk "A" ending in ".C", and every section type of gewerk "A".
        /// </summary>
        public IEnumerable<BeschriftungsSettingSpeicherOption> GetBeschriftungsTypSpeicherOptionen(
            string beschriftungsTypId)
        {
            if (!IstTeilstreckenBeschriftungsTypId(beschriftungsTypId))
            {
                return Enumerable.Empty<BeschriftungsSettingSpeicherOption>();
            }

            var split = beschriftungsTypId.Split('.');
            var typNamespace = string.Join(".", split.Take(split.Length - 1));
            var typeName = split.Last();
            var gewerk = split.First();

            var allTypesFromTypeNamespace =
                _labelingTypes.Where(s => s.StartsWith(typNamespace + ".")).ToArray();
            var typesFromType = _labelingTypes.Where(s => s == beschriftungsTypId).ToArray();
            var allTypesFromTypeOhneNamespace = _labelingTypes
                .Where(s => s.StartsWith(gewerk + ".") && s.EndsWith("." + typeName)).ToArray();
            var allTypesFromGewerkTeilstrecken =
                _labelingTypes.Where(s => s.StartsWith(gewerk + ".Teilstrecken.")).ToArray();


            return new[]
            {
                new BeschriftungsSettingSpeicherOption(
                    string.Format(Resources.ForAllSectionsFromType, typNamespace,
                        typeName),
                    typesFromType),
                new BeschriftungsSettingSpeicherOption
                    (string.Format(Resources.ForAllSections, typNamespace), allTypesFromTypeNamespace),
                new BeschriftungsSettingSpeicherOption(
                    string.Format(Resources.ForAllSectionsFromTypeWithoutNamespace, typeName),
                    allTypesFromTypeOhneNamespace),
                new BeschriftungsSettingSpeicherOption(
                    string.Format(Resources.ForAllSectionsFromTrade, gewerk),
                    allTypesFromGewerkTeilstrecken),
            };
        }

        /// <summary>
        /// Components other than pipes always get an automatic label and unknown handles never do.
        /// A pipe segment only does if it is the label pipe chosen for its section.
        /// </summary>
        public bool HatAutoBeschriftung(string id)
        {
            var componentByHandle = TryGetComponentByHandle(id);
            if (componentByHandle == null)
            {
                return false;
            }

            if (!(componentByHandle is PipeSegment))
            {
                return true;
            }

            return SectionLabelPipes.Contains(id);
        }

        /// <summary>
        /// For a pipe segment, the name follows the pattern "&lt;gewerk&gt;.Teilstrecken.&lt;Medium
        /// with '_' replaced by '-'&gt;.&lt;Teilstreckentyp&gt;". This is the same shape that
        /// GetBeschriftungsTypSpeicherOptionen splits apart. GetGewerk throws for a section of any
        /// other kind.
        /// </summary>
        public string? TryGetBeschriftungsObjektTypName(string entityHandle)
        {
            var componentByHandle = TryGetComponentByHandle(entityHandle);
            if (componentByHandle != null)
            {
                if (componentByHandle is PipeSegment seg)
                {
                    var section = GetSection4Component(seg);
                    return
                        $"{GetGewerk(section!)}.Teilstrecken.{section!.Medium.ToString().Replace("_", "-")}.{section.Teilstreckentyp}";
                }

                return ComponentUtils.GetComponentFullName(componentByHandle.GetType());
            }

            return null;
        }

        /// <summary>
        /// A handle listed in several sections maps to the last of them in Sections order, because
        /// the indexer overwrites.
        /// </summary>
        private IDictionary<CadHandle, Section> CreateHandleToSectionDictionary()
        {
            var handleToSection = new Dictionary<CadHandle, Section>();
            foreach (var section in _calculationResult.Sections)
            {
                foreach (var handle in section.CadHandles)
                {
                    handleToSection[handle] = section;
                }
            }

            return handleToSection;
        }

        /// <summary>
        /// Replaces the {unit} placeholder in Fullformat, or in "{0} {unit}" when none is set. For
        /// example, unit "m" gives "{0} m", and an empty unit gives "{0}" after Trim.
        /// </summary>
        private static string GetFormatString(ValueDescription prop)
        {
            var unit = prop.Unit;

            var format = string.IsNullOrEmpty(prop.Fullformat) ? "{0} {unit}" : prop.Fullformat;
            var formatWithUnit = format.Replace("{unit}", unit);
            return formatWithUnit.Trim();
        }

        /// <summary>
        /// Maps the three section kinds to their gewerk prefix; any other section type throws.
        /// </summary>
        private static string GetGewerk(Section section)
        {
            if (section is PotableWaterSection)
            {
                return "Trinkwasser";
            }
            if (section is WasteWaterSection)
            {
                return "Abwasser";
            }
            if (section is HeatingSection)
            {
                return "Heizung";
            }

            throw new Exception(Resources.UnknownSectiontype);
        }

        private LabelingVariable[] GetLabelingVariablesFromTypeInternal(Type component)
        {
            return GetLabelingVariablesFromTypWithDynamicProps(component, _dynamicProperties.Values);
        }

        /// <summary>
        /// Returns the variables common to all given types: an empty input gives an empty array and
        /// one type gives its list unchanged. Otherwise each variable of the first type is kept
        /// when a compatible variable exists in every other type's list. Only the static default
        /// dynamic properties are used here.
        /// </summary>
        public static LabelingVariable[] GetLabelingVariablesFromTypes(IEnumerable<Type> components)
        {
            var enumerated = components as Type[] ?? components.ToArray();
            if (!enumerated.Any())
            {
                return Array.Empty<LabelingVariable>();
            }

            var props = new List<LabelingVariable>();
            var labelingVariables = enumerated.Select(GetLabelingVariablesFromType).ToArray();
            if (labelingVariables.Length == 1)
            {
                return labelingVariables.Single();
            }

            var variablesOfComponent = labelingVariables.First();
            foreach (var variable in variablesOfComponent)
            {
                var otherLabelingVariables = labelingVariables.Skip(1).ToArray();
                if (IsVariableContainedInAllComponentsVariables(variable, otherLabelingVariables))
                {
                    props.Add(variable);
                }
            }

            return props.ToArray();
        }

        private static bool IsVariableContainedInAllComponentsVariables(LabelingVariable variable,
            LabelingVariable[][] restVariables)
        {
            foreach (var variables in restVariables)
            {
                if (!IsVariableContainedInComponentVariables(variable, variables))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool IsVariableContainedInComponentVariables(LabelingVariable variable,
            LabelingVariable[] componentVariables)
        {
            foreach (var componentVariable in componentVariables)
            {
                if (SindVariablenKompatibel(variable, componentVariable))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Two variables count as the same only when their property name, format string and
        /// description all match.
        /// </summary>
        private static bool SindVariablenKompatibel(LabelingVariable var1, LabelingVariable var2)
        {
            if (var1.PropertyName != var2.PropertyName)
            {
                return false;
            }
            if (var1.FormatString != var2.FormatString)
            {
                return false;
            }
            if (var1.Description != var2.Description)
            {
                return false;
            }
            return true;
        }

        public static LabelingVariable[] GetLabelingVariablesFromType(Type component)
        {
            return GetLabelingVariablesFromTypWithDynamicProps(component, DynamicBeschriftungsProperties);
        }

        private static LabelingVariable[] GetLabelingVariablesFromTypWithDynamicProps(Type component,
            IEnumerable<DynamicBeschriftungsProperty> dynamicProperties)
        {
            // Only properties carrying a ValueDescription with Public visibility are offered, and
            // their format string comes from GetFormatString. Dynamic properties whose predicate
            // accepts the given argument are appended after them.
            var props = component.GetProperties().Select(p => new
                {
                    p, atr = p.GetCustomAttribute(typeof(ValueDescription)) as ValueDescription
                })
                .Where(f => f.atr != null && f.atr.Visibility == ValueVisibility.Public)
                .Select(f => new LabelingVariable(f.p.Name, f.atr!.LocalizedDescription, GetFormatString(f.atr!)))
                .ToList();

            foreach (var dynamicProperty in dynamicProperties)
            {
                if (dynamicProperty.IsPropertySupportedByComponent(component))
                {
                    props.Add(new LabelingVariable(dynamicProperty.PropertyName, dynamicProperty.Description,
                        dynamicProperty.Format));
                }
            }

            return props.ToArray();
        }

        /// <summary>
        /// Linear scan; returns null when no section contains the component's handle.
        /// </summary>
        private Section? GetSection4Component(Component component)
        {
            var handle = component.BauteilHandle;
            return _calculationResult.Sections.FirstOrDefault(s => s.CadHandles.Contains(handle));
        }

        private Type? GetType(string id)
        {
            var componentByHandle = TryGetComponentByHandle(id);
            if (componentByHandle == null)
            {
                return null;
            }

            return componentByHandle.GetType();
        }

        /// <summary>
        /// For each section, picks the pipe segment where the running length, in CadHandles order,
        /// first reaches half of the section's total pipe length. For example, lengths 2, 3 and 5
        /// give half = 5; the running sum is 2 (&lt; 5), then 5 (not &lt; 5), so index 1, the
        /// 3-length segment, is chosen. Sections without pipe segments are skipped.
        /// </summary>
        private void InitSectionLabelPipes()
        {
            _sectionLabelPipes = new HashSet<string>();
            foreach (var section in _calculationResult.Sections)
            {
                var pipeSegments = section.CadHandles
                    .ConvertToComponents(ComponentsDictionary).OfType<PipeSegment>().ToArray();

                if (!pipeSegments.Any())
                {
                    continue;
                }

                double halbeSectionsLänge = pipeSegments.Sum(p => p.Länge) / 2;
                int index = 0;
                double idealeLänge = pipeSegments[0].Länge;
                while (idealeLänge < halbeSectionsLänge)
                {
                    index++;
                    idealeLänge += pipeSegments[index].Länge;
                }

                var pipe = pipeSegments[index];
                _sectionLabelPipes.Add(pipe.BauteilHandle.Value);
            }
        }

        /// <summary>
        /// Maps each section to a neighbouring section along each flowpath, walking first forward
        /// and then in reverse. Because an existing key is never overwritten, the first mapping
        /// found wins. A walk stops at a section whose Medium differs from its predecessor's and
        /// which lies on at most one flowpath. For the first section preSection is null, so the
        /// medium test counts as a change.
        /// </summary>
        private void InitPreviousSections()
        {
            _preSections = new Dictionary<Section, Section>();
            foreach (var flowpath in _calculationResult.Flowpaths)
            {
                var sections =
                    flowpath.SectionIds.ConvertToSectionsOfType<Section>(SectionsDictionary).ToArray();

                Section? preSection = null;
                foreach (var section in sections)
                {
                    if (preSection != null)
                    {
                        // Goes through the PreSections property, which already sees the field
                        // assigned above and so does not start a second initialization.
                        if (!PreSections.ContainsKey(section))
                        {
                            PreSections.Add(section, preSection);
                        }
                    }

                    if (section.Medium != preSection?.Medium &&
                        _calculationResult.Flowpaths.Count(f => f.SectionIds.Contains(section.Id)) <= 1)
                    {
                        break;
                    }

                    preSection = section;
                }

                preSection = null;
                foreach (var section in sections.Reverse())
                {
                    if (preSection != null)
                    {
                        if (!PreSections.ContainsKey(section))
                        {
                            PreSections.Add(section, preSection);
                        }
                    }

                    if (section.Medium != preSection?.Medium &&
                        _calculationResult.Flowpaths.Count(f => f.SectionIds.Contains(section.Id)) <= 1)
                    {
                        break;
                    }

                    preSection = section;
                }
            }
        }

        /// <summary>
        /// Plain substring test on the type id.
        /// </summary>
        private bool IstTeilstreckenBeschriftungsTypId(string beschriftungsTypId)
        {
            return beschriftungsTypId.Contains(".Teilstrecken.");
        }

        /// <summary>
        /// Null or empty handles and handles missing from the component dictionary give null.
        /// </summary>
        private Component? TryGetComponentByHandle(string? handle)
        {
            if (string.IsNullOrEmpty(handle))
            {
                return null;
            }

            if (ComponentsDictionary.TryGetValue(new CadHandle(handle!), out var component))
            {
                return component;
            }

            return null;
        }

        #endregion


        #region Nested Type: DynamicBeschriftungsProperty

        /// <summary>
        /// Describes a label property that is read through a delegate instead of a CLR property. It
        /// has a name, a value type for formatting, a getter, and a predicate that decides which
        /// components support it. Description defaults to the property name when none is given.
        /// </summary>
        public class DynamicBeschriftungsProperty
        {
            #region Constructors/Destructor

            public DynamicBeschriftungsProperty(string propertyName, Type propertyType,
                Func<object, object> propertyGetter, Func<object, bool>? isPropertySupportedByComponent = null,
                string? description = null, string format = "")
            {
                PropertyName = propertyName;
                PropertyType = propertyType;
                PropertyGetter = propertyGetter;
                IsPropertySupportedByComponent = isPropertySupportedByComponent ?? PropertyIsSupported;
                Description = description ?? propertyName;
                Format = format;
            }

            #endregion


            #region Properties

            public string Description { get; }
            public string Format { get; }
            public Func<object, bool> IsPropertySupportedByComponent { get; }
            /// <summary>
            /// PropertyGetter is the only member that can be replaced after construction.
            /// </summary>
            public Func<object, object> PropertyGetter { get; set; }
            public string PropertyName { get; }
            public Type PropertyType { get; }

            #endregion


            #region Methods

            /// <summary>
            /// Default predicate used when none is given; it accepts every component.
            /// </summary>
            private bool PropertyIsSupported(object component)
            {
                return true;
            }

            #endregion
        }

        #endregion
    }
}
