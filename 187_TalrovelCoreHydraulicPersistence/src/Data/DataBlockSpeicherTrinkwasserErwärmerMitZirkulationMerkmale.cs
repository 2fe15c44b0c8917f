/*
 * Holds four successive layouts of one stored record for a storage water heater with circulation.
 * Each layout is a DataBlock subclass tagged by DataBlockDefinition with the same name string and
 * a first number of 1, 2, 3 or 4. Every property is a thin wrapper that reads through GetValue and
 * writes through SetValue, keyed by its own name via nameof, so the classes declare no backing
 * fields of their own. Each constructor registers one definition per property with the matching
 * type. Each later layout repeats all earlier properties before adding its own, growing from 9 to
 * 16, 17 and then 21 entries.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// Datenstruktur für die Speicherung der Merkmale eines Speichertrinkwassererwärmers mit Zirkulation
    /// </summary>
    [DataBlockDefinition(1, 0, "SpeicherTrinkwasserErwärmerMitZirkulationMerkmale")]
    public class DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_1_0 : DataBlock
    {
        /// <summary>
        /// Der festgelegte Eingangs-Zeta-Wert
        /// </summary>
        public double? FestgelegterEingangsZetaWert
        {
            // The key comes from nameof, so it always equals the property name. Renaming the
            // property therefore also changes the key that both this getter and the setter use.
            get { return GetValue<double?>(nameof(FestgelegterEingangsZetaWert)); }
            // Because the property is double?, the setter can hand null to SetValue as well as a
            // number. It uses the same nameof key as the getter.
            set { SetValue(nameof(FestgelegterEingangsZetaWert), value); }
        }

        /// <summary>
        /// Der festgelegte Ausgangs-Zeta-Wert
        /// </summary>
        public double? FestgelegterAusgangsZetaWert
        {
            // Keyed separately from the inlet value, so the inlet and outlet zeta values occupy
            // two distinct entries.
            get { return GetValue<double?>(nameof(FestgelegterAusgangsZetaWert)); }
            set { SetValue(nameof(FestgelegterAusgangsZetaWert), value); }
        }

        /// <summary>
        /// Die festgelegte PWH-Temperatur
        /// </summary>
        public double? FestgelegtePwhTemperatur
        {
            // Nullable like the other measured values in this block, so an absent temperature can
            // be passed as null rather than as some placeholder number.
            get { return GetValue<double?>(nameof(FestgelegtePwhTemperatur)); }
            set { SetValue(nameof(FestgelegtePwhTemperatur), value); }
        }

        /// <summary>
        /// Die zu überwindende Leistung in [W]
        /// </summary>
        public double? FestgelegteLeistung
        {
            // The unit named in the summary is not enforced here: the setter passes any double? to
            // SetValue without conversion or range check.
            get { return GetValue<double?>(nameof(FestgelegteLeistung)); }
            set { SetValue(nameof(FestgelegteLeistung), value); }
        }

        /// <summary>
        /// Der Datanorm-Link des festgelegten Gerätes
        /// </summary>
        public string FestgelegterDatanormLink
        {
            // String-typed and registered with typeof(string) in the constructor. Nothing here
            // checks its format or length before it reaches SetValue.
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Produkt Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteBauteilId
        {
            // The stored key is the identifier FestgelegteBauteilId as written, not the wording of
            // the summary, since nameof copies the property name.
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Die festgelegte Temperaturspreizung
        /// </summary>
        public double FestgelegteTemperaturSpreizung
        {
            // Unlike the numeric properties above, this is a plain double read with
            // GetValue<double>. Callers always receive a number and cannot store null through this
            // property.
            get { return GetValue<double>(nameof(FestgelegteTemperaturSpreizung)); }
            set { SetValue(nameof(FestgelegteTemperaturSpreizung), value); }
        }

        /// <summary>
        /// Das Speichervolumen in Kubikmeter
        /// </summary>
        public double SpeicherVolumen
        {
            // Also a non-nullable double. Together with the temperature spread, it is one of the
            // two properties in this layout that cannot be set to null.
            get { return GetValue<double>(nameof(SpeicherVolumen)); }
            set { SetValue(nameof(SpeicherVolumen), value); }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_1_0()
        {
            // Registers each of the nine properties under the same nameof key its accessors use
            // and with the same type they pass to GetValue, in declaration order. Every key used
            // by an accessor in this class has a matching line here.
            AddPropertyDefinition(nameof(FestgelegterEingangsZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterAusgangsZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegtePwhTemperatur), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegteLeistung), typeof(double?));
            // The three string entries share typeof(string) and differ only by key. nameof
            // guarantees that the name exists as a member, but not that it is the intended one, so
            // a wrong name here still compiles.
            AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
            // Registered as typeof(double), not double?, to match the non-nullable accessor. The
            // type here and the type argument of GetValue<double> are kept identical.
            AddPropertyDefinition(nameof(FestgelegteTemperaturSpreizung), typeof(double));
            AddPropertyDefinition(nameof(SpeicherVolumen), typeof(double));
        }
    }

    /// <summary>
    /// Datenstruktur für die Speicherung der Merkmale eines Speichertrinkwassererwärmers mit Zirkulation
    /// </summary>
    [DataBlockDefinition(2, 0, "SpeicherTrinkwasserErwärmerMitZirkulationMerkmale")]
    public class DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0 : DataBlock
    {
        /// <summary>
        /// Der festgelegte Eingangs-Zeta-Wert
        /// </summary>
        public double? FestgelegterEingangsZetaWert
        {
            // The first nine properties of this layout use the same keys and types as the 1.0
            // layout, declared in the same order.
            get { return GetValue<double?>(nameof(FestgelegterEingangsZetaWert)); }
            set { SetValue(nameof(FestgelegterEingangsZetaWert), value); }
        }

        /// <summary>
        /// Der festgelegte Ausgangs-Zeta-Wert
        /// </summary>
        public double? FestgelegterAusgangsZetaWert
        {
            get { return GetValue<double?>(nameof(FestgelegterAusgangsZetaWert)); }
            set { SetValue(nameof(FestgelegterAusgangsZetaWert), value); }
        }

        /// <summary>
        /// Die festgelegte PWH-Temperatur
        /// </summary>
        public double? FestgelegtePwhTemperatur
        {
            // Same key as in 1.0, spelled exactly FestgelegtePwhTemperatur with a lower-case wh,
            // because nameof reproduces the identifier's casing.
            get { return GetValue<double?>(nameof(FestgelegtePwhTemperatur)); }
            set { SetValue(nameof(FestgelegtePwhTemperatur), value); }
        }

        /// <summary>
        /// Die zu überwindende Leistung in [W]
        /// </summary>
        public double? FestgelegteLeistung
        {
            get { return GetValue<double?>(nameof(FestgelegteLeistung)); }
            set { SetValue(nameof(FestgelegteLeistung), value); }
        }

        /// <summary>
        /// Der Datanorm-Link des festgelegten Gerätes
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Produkt Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Die festgelegte Temperaturspreizung
        /// </summary>
        public double FestgelegteTemperaturSpreizung
        {
            get { return GetValue<double>(nameof(FestgelegteTemperaturSpreizung)); }
            set { SetValue(nameof(FestgelegteTemperaturSpreizung), value); }
        }

        /// <summary>
        /// Das Speichervolumen in Kubikmeter
        /// </summary>
        public double SpeicherVolumen
        {
            get { return GetValue<double>(nameof(SpeicherVolumen)); }
            set { SetValue(nameof(SpeicherVolumen), value); }
        }

        /// <summary>
        /// Die Vorlauftemperatur [°C]
        /// </summary>
        public double? VL_TEMP
        {
            // New in this layout. The key is the literal name VL_TEMP, underscores and capitals
            // included, since nameof copies the identifier as written.
            get { return GetValue<double?>(nameof(VL_TEMP)); }
            set { SetValue(nameof(VL_TEMP), value); }
        }

        /// <summary>
        /// Die Rücklauftemperatur [°C]
        /// </summary>
        public double? RL_TEMP
        {
            // Paired with VL_TEMP. Both are nullable and have separate keys, so either one can be
            // null while the other holds a number.
            get { return GetValue<double?>(nameof(RL_TEMP)); }
            set { SetValue(nameof(RL_TEMP), value); }
        }

        /// <summary>
        /// Handelt es sich um eine Vorrangschaltung
        /// </summary>
        public bool? IsVorrangschaltung
        {
            // A bool? flag with three possible values: true, false or null. Here null is a value
            // distinct from false, not a default for it.
            get { return GetValue<bool?>(nameof(IsVorrangschaltung)); }
            set { SetValue(nameof(IsVorrangschaltung), value); }
        }

        /// <summary>
        /// Der festgelegte KV-Wert
        /// </summary>
        public double? FestgelegterKvWert
        {
            // Nullable like the zeta values. The block can hold a kv value and the zeta values
            // side by side, and nothing here ties one to the others.
            get { return GetValue<double?>(nameof(FestgelegterKvWert)); }
            set { SetValue(nameof(FestgelegterKvWert), value); }
        }

        /// <summary>
        /// Der festgelegte Zeta-Wert
        /// </summary>
        public double? FestgelegterZetaWert
        {
            // A single zeta value stored in addition to the inlet and outlet zeta values of the
            // first layout, under its own key.
            get { return GetValue<double?>(nameof(FestgelegterZetaWert)); }
            set { SetValue(nameof(FestgelegterZetaWert), value); }
        }

        /// <summary>
        /// Das festgelegte Maximum des Temeraturreglers
        /// </summary>
        public double FestgelegtesMaximumTemperaturregler
        {
            // A plain double, so unlike the flow and return temperatures added alongside it, this
            // property cannot be set to null.
            get { return GetValue<double>(nameof(FestgelegtesMaximumTemperaturregler)); }
            set { SetValue(nameof(FestgelegtesMaximumTemperaturregler), value); }
        }

        /// <summary>
        /// Die festgelegeit Temperatursicherheitsbegrenzung
        /// </summary>
        public double FestgelegteSicherheitsTemperaturBegrenzung
        {
            // Also non-nullable. Nothing in this class compares it with the controller maximum, so
            // any required ordering between the two values lies outside this class.
            get { return GetValue<double>(nameof(FestgelegteSicherheitsTemperaturBegrenzung)); }
            set { SetValue(nameof(FestgelegteSicherheitsTemperaturBegrenzung), value); }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0()
        {
            // Starts with the same nine registrations as the 1.0 constructor, in the same order,
            // followed by seven new ones: 9 + 7 gives 16 in total.
            AddPropertyDefinition(nameof(FestgelegterEingangsZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterAusgangsZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegtePwhTemperatur), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegteLeistung), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteTemperaturSpreizung), typeof(double));
            AddPropertyDefinition(nameof(SpeicherVolumen), typeof(double));
            // The new entries follow the declaration order of the new properties. VL_TEMP and
            // RL_TEMP are registered as double?, matching their accessors.
            AddPropertyDefinition(nameof(VL_TEMP), typeof(double?));
            AddPropertyDefinition(nameof(RL_TEMP), typeof(double?));
            // Registered as typeof(bool?), the only boolean entry in this layout, matching the
            // GetValue<bool?> call in its getter.
            AddPropertyDefinition(nameof(IsVorrangschaltung), typeof(bool?));
            AddPropertyDefinition(nameof(FestgelegterKvWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterZetaWert), typeof(double?));
            // The last two entries use typeof(double), consistent with their non-nullable
            // accessors.
            AddPropertyDefinition(nameof(FestgelegtesMaximumTemperaturregler), typeof(double));
            AddPropertyDefinition(nameof(FestgelegteSicherheitsTemperaturBegrenzung), typeof(double));
        }
    }

    /// <summary>
    /// Datenstruktur für die Speicherung der Merkmale eines Speichertrinkwassererwärmers mit Zirkulation
    /// </summary>
    [DataBlockDefinition(3, 0, "SpeicherTrinkwasserErwärmerMitZirkulationMerkmale")]
    public class DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_3_0 : DataBlock
    {
        /// <summary>
        /// Der festgelegte Eingangs-Zeta-Wert
        /// </summary>
        public double? FestgelegterEingangsZetaWert
        {
            // This layout repeats every 2.0 property with unchanged keys and types and adds one
            // string property, FestgelegteFluidId.
            get { return GetValue<double?>(nameof(FestgelegterEingangsZetaWert)); }
            set { SetValue(nameof(FestgelegterEingangsZetaWert), value); }
        }

        /// <summary>
        /// Der festgelegte Ausgangs-Zeta-Wert
        /// </summary>
        public double? FestgelegterAusgangsZetaWert
        {
            get { return GetValue<double?>(nameof(FestgelegterAusgangsZetaWert)); }
            set { SetValue(nameof(FestgelegterAusgangsZetaWert), value); }
        }

        /// <summary>
        /// Die festgelegte PWH-Temperatur
        /// </summary>
        public double? FestgelegtePwhTemperatur
        {
            get { return GetValue<double?>(nameof(FestgelegtePwhTemperatur)); }
            set { SetValue(nameof(FestgelegtePwhTemperatur), value); }
        }

        /// <summary>
        /// Die zu überwindende Leistung in [W]
        /// </summary>
        public double? FestgelegteLeistung
        {
            get { return GetValue<double?>(nameof(FestgelegteLeistung)); }
            set { SetValue(nameof(FestgelegteLeistung), value); }
        }

        /// <summary>
        /// Der Datanorm-Link des festgelegten Gerätes
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Produkt Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Die festgelegte Temperaturspreizung
        /// </summary>
        public double FestgelegteTemperaturSpreizung
        {
            get { return GetValue<double>(nameof(FestgelegteTemperaturSpreizung)); }
            set { SetValue(nameof(FestgelegteTemperaturSpreizung), value); }
        }

        /// <summary>
        /// Das Speichervolumen in Kubikmeter
        /// </summary>
        public double SpeicherVolumen
        {
            get { return GetValue<double>(nameof(SpeicherVolumen)); }
            set { SetValue(nameof(SpeicherVolumen), value); }
        }

        /// <summary>
        /// Die Vorlauftemperatur [°C]
        /// </summary>
        public double? VL_TEMP
        {
            get { return GetValue<double?>(nameof(VL_TEMP)); }
            set { SetValue(nameof(VL_TEMP), value); }
        }

        /// <summary>
        /// Die Rücklauftemperatur [°C]
        /// </summary>
        public double? RL_TEMP
        {
            get { return GetValue<double?>(nameof(RL_TEMP)); }
            set { SetValue(nameof(RL_TEMP), value); }
        }

        /// <summary>
        /// Handelt es sich um eine Vorrangschaltung
        /// </summary>
        public bool? IsVorrangschaltung
        {
            get { return GetValue<bool?>(nameof(IsVorrangschaltung)); }
            set { SetValue(nameof(IsVorrangschaltung), value); }
        }

        /// <summary>
        /// Der festgelegte KV-Wert
        /// </summary>
        public double? FestgelegterKvWert
        {
            get { return GetValue<double?>(nameof(FestgelegterKvWert)); }
            set { SetValue(nameof(FestgelegterKvWert), value); }
        }

        /// <summary>
        /// Die festgelegte Fluid-Id
        /// </summary>
        public string FestgelegteFluidId
        {
            // Added in this layout. It is declared between the kv value and the single zeta value
            // rather than at the end, and the constructor registers it at that same position.
            get { return GetValue<string>(nameof(FestgelegteFluidId)); }
            set { SetValue(nameof(FestgelegteFluidId), value); }
        }
        /// <summary>
        /// Der festgelegte Zeta-Wert
        /// </summary>
        public double? FestgelegterZetaWert
        {
            get { return GetValue<double?>(nameof(FestgelegterZetaWert)); }
            set { SetValue(nameof(FestgelegterZetaWert), value); }
        }

        /// <summary>
        /// Das festgelegte Maximum des Temeraturreglers
        /// </summary>
        public double FestgelegtesMaximumTemperaturregler
        {
            get { return GetValue<double>(nameof(FestgelegtesMaximumTemperaturregler)); }
            set { SetValue(nameof(FestgelegtesMaximumTemperaturregler), value); }
        }

        /// <summary>
        /// Die festgelegeit Temperatursicherheitsbegrenzung
        /// </summary>
        public double FestgelegteSicherheitsTemperaturBegrenzung
        {
            get { return GetValue<double>(nameof(FestgelegteSicherheitsTemperaturBegrenzung)); }
            set { SetValue(nameof(FestgelegteSicherheitsTemperaturBegrenzung), value); }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_3_0()
        {
            // Seventeen registrations: the sixteen of the 2.0 constructor plus FestgelegteFluidId.
            AddPropertyDefinition(nameof(FestgelegterEingangsZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterAusgangsZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegtePwhTemperatur), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegteLeistung), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteTemperaturSpreizung), typeof(double));
            AddPropertyDefinition(nameof(SpeicherVolumen), typeof(double));
            AddPropertyDefinition(nameof(VL_TEMP), typeof(double?));
            AddPropertyDefinition(nameof(RL_TEMP), typeof(double?));
            AddPropertyDefinition(nameof(IsVorrangschaltung), typeof(bool?));
            AddPropertyDefinition(nameof(FestgelegterKvWert), typeof(double?));
            // Inserted mid-list, so the entries after it move one place compared with 2.0 while
            // their keys stay the same. For example, FestgelegterZetaWert moves from 14th place in
            // 2.0 to 15th here.
            AddPropertyDefinition(nameof(FestgelegteFluidId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegterZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegtesMaximumTemperaturregler), typeof(double));
            AddPropertyDefinition(nameof(FestgelegteSicherheitsTemperaturBegrenzung), typeof(double));
        }
    }

    /// <summary>
    /// Datenstruktur für die Speicherung der Merkmale eines Speichertrinkwassererwärmers mit Zirkulation
    /// </summary>
    [DataBlockDefinition(4, 0, "SpeicherTrinkwasserErwärmerMitZirkulationMerkmale")]
    public class DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0 : DataBlock
    {
        /// <summary>
        /// Der festgelegte Eingangs-Zeta-Wert
        /// </summary>
        public double? FestgelegterEingangsZetaWert
        {
            // All 17 properties of the 3.0 layout reappear here with unchanged keys and types.
            // Only the four IstExternerWert flags at the end are new.
            get { return GetValue<double?>(nameof(FestgelegterEingangsZetaWert)); }
            set { SetValue(nameof(FestgelegterEingangsZetaWert), value); }
        }

        /// <summary>
        /// Der festgelegte Ausgangs-Zeta-Wert
        /// </summary>
        public double? FestgelegterAusgangsZetaWert
        {
            get { return GetValue<double?>(nameof(FestgelegterAusgangsZetaWert)); }
            set { SetValue(nameof(FestgelegterAusgangsZetaWert), value); }
        }

        /// <summary>
        /// Die festgelegte PWH-Temperatur
        /// </summary>
        public double? FestgelegtePwhTemperatur
        {
            get { return GetValue<double?>(nameof(FestgelegtePwhTemperatur)); }
            set { SetValue(nameof(FestgelegtePwhTemperatur), value); }
        }

        /// <summary>
        /// Die zu überwindende Leistung in [W]
        /// </summary>
        public double? FestgelegteLeistung
        {
            get { return GetValue<double?>(nameof(FestgelegteLeistung)); }
            set { SetValue(nameof(FestgelegteLeistung), value); }
        }

        /// <summary>
        /// Der Datanorm-Link des festgelegten Gerätes
        /// </summary>
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        /// <summary>
        /// Die Produktfolge Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        /// <summary>
        /// Die Produkt Id des aktuellen Bauteils
        /// </summary>
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        /// <summary>
        /// Die festgelegte Temperaturspreizung
        /// </summary>
        public double FestgelegteTemperaturSpreizung
        {
            get { return GetValue<double>(nameof(FestgelegteTemperaturSpreizung)); }
            set { SetValue(nameof(FestgelegteTemperaturSpreizung), value); }
        }

        /// <summary>
        /// Das Speichervolumen in Kubikmeter
        /// </summary>
        public double SpeicherVolumen
        {
            get { return GetValue<double>(nameof(SpeicherVolumen)); }
            set { SetValue(nameof(SpeicherVolumen), value); }
        }

        /// <summary>
        /// Die Vorlauftemperatur [°C]
        /// </summary>
        public double? VL_TEMP
        {
            get { return GetValue<double?>(nameof(VL_TEMP)); }
            set { SetValue(nameof(VL_TEMP), value); }
        }

        /// <summary>
        /// Die Rücklauftemperatur [°C]
        /// </summary>
        public double? RL_TEMP
        {
            get { return GetValue<double?>(nameof(RL_TEMP)); }
            set { SetValue(nameof(RL_TEMP), value); }
        }

        /// <summary>
        /// Handelt es sich um eine Vorrangschaltung
        /// </summary>
        public bool? IsVorrangschaltung
        {
            get { return GetValue<bool?>(nameof(IsVorrangschaltung)); }
            set { SetValue(nameof(IsVorrangschaltung), value); }
        }

        /// <summary>
        /// Der festgelegte KV-Wert
        /// </summary>
        public double? FestgelegterKvWert
        {
            get { return GetValue<double?>(nameof(FestgelegterKvWert)); }
            set { SetValue(nameof(FestgelegterKvWert), value); }
        }

        /// <summary>
        /// Die festgelegte Fluid-Id
        /// </summary>
        public string FestgelegteFluidId
        {
            // Same key and type as introduced in 3.0.
            get { return GetValue<string>(nameof(FestgelegteFluidId)); }
            set { SetValue(nameof(FestgelegteFluidId), value); }
        }

        /// <summary>
        /// Der festgelegte Zeta-Wert
        /// </summary>
        public double? FestgelegterZetaWert
        {
            // Unchanged from 3.0. The type argument double? here matches typeof(double?) in the
            // constructor registration.
            get { return GetValue<double?>(nameof(FestgelegterZetaWert)); }
            set { SetValue(nameof(FestgelegterZetaWert), value); }
        }

        /// <summary>
        /// Das festgelegte Maximum des Temeraturreglers
        /// </summary>
        public double FestgelegtesMaximumTemperaturregler
        {
            get { return GetValue<double>(nameof(FestgelegtesMaximumTemperaturregler)); }
            set { SetValue(nameof(FestgelegtesMaximumTemperaturregler), value); }
        }

        /// <summary>
        /// Die festgelegeit Temperatursicherheitsbegrenzung
        /// </summary>
        public double FestgelegteSicherheitsTemperaturBegrenzung
        {
            get { return GetValue<double>(nameof(FestgelegteSicherheitsTemperaturBegrenzung)); }
            set { SetValue(nameof(FestgelegteSicherheitsTemperaturBegrenzung), value); }
        }

        /// <summary>
        /// Geeft an, ob die Vorlauftemperatur bereits ein externer Wert ist
        /// </summary>
        public bool VorlaufTemperaturIstExternerWert
        {
            // A plain bool, so unlike IsVorrangschaltung it has only two states and cannot be
            // stored as null.
            get { return GetValue<bool>(nameof(VorlaufTemperaturIstExternerWert)); }
            set { SetValue(nameof(VorlaufTemperaturIstExternerWert), value); }
        }

        /// <summary>
        /// Geeft an, ob die Rücklauftemperatur bereits ein externer Wert ist
        /// </summary>
        public bool RücklaufTemperaturIstExternerWert
        {
            // There is one flag per value. This one concerns the return temperature and has its
            // own key, separate from the flow temperature flag, so the two can differ.
            get { return GetValue<bool>(nameof(RücklaufTemperaturIstExternerWert)); }
            set { SetValue(nameof(RücklaufTemperaturIstExternerWert), value); }
        }

        /// <summary>
        /// Geeft an, ob die Leistung bereits ein externer Wert ist
        /// </summary>
        public bool LeistungIstExternerWert
        {
            // Nothing in this class couples the flag to FestgelegteLeistung. Each setter passes
            // only its own key to SetValue, so writing the flag does not touch the power value.
            get { return GetValue<bool>(nameof(LeistungIstExternerWert)); }
            set { SetValue(nameof(LeistungIstExternerWert), value); }
        }

        /// <summary>
        /// Geeft an, ob das Volumen bereits der externer Wert ist
        /// </summary>
        public bool InhaltIstExternerWert
        {
            // Concerns the volume, as its summary states. Its link to SpeicherVolumen lies in
            // meaning only; no code here reads or writes the volume alongside it.
            get { return GetValue<bool>(nameof(InhaltIstExternerWert)); }
            set { SetValue(nameof(InhaltIstExternerWert), value); }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0()
        {
            // Twenty-one registrations: 9 from 1.0, 7 added in 2.0, 1 in 3.0 and the 4 flags here.
            // The first 17 match the 3.0 constructor line for line.
            AddPropertyDefinition(nameof(FestgelegterEingangsZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterAusgangsZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegtePwhTemperatur), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegteLeistung), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteTemperaturSpreizung), typeof(double));
            AddPropertyDefinition(nameof(SpeicherVolumen), typeof(double));
            AddPropertyDefinition(nameof(VL_TEMP), typeof(double?));
            AddPropertyDefinition(nameof(RL_TEMP), typeof(double?));
            AddPropertyDefinition(nameof(IsVorrangschaltung), typeof(bool?));
            AddPropertyDefinition(nameof(FestgelegterKvWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegteFluidId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegterZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegtesMaximumTemperaturregler), typeof(double));
            AddPropertyDefinition(nameof(FestgelegteSicherheitsTemperaturBegrenzung), typeof(double));
            // The four flags are registered as typeof(bool), matching their non-nullable accessors
            // and unlike the bool? used for IsVorrangschaltung.
            AddPropertyDefinition(nameof(VorlaufTemperaturIstExternerWert), typeof(bool));
            AddPropertyDefinition(nameof(RücklaufTemperaturIstExternerWert), typeof(bool));
            AddPropertyDefinition(nameof(LeistungIstExternerWert), typeof(bool));
            // Last registration. A property added to this layout needs both its accessor pair and
            // a line here with the same nameof key and type, as every existing property has.
            AddPropertyDefinition(nameof(InhaltIstExternerWert), typeof(bool));
        }

    }    
}
