/*
 * Declares the next version of the same persisted record. It repeats every property of
 * DataBlockHeizKörperMerkmale_4_0 with the same names, types and order, and adds
 * FestgelegterDatanormLinkThermostatKopf and FestgelegteProduktfolgeIdThermostatKopf at the end.
 * As in the 4_0 class, values are kept by the DataBlock base, and each getter and setter calls
 * GetValue or SetValue keyed by the property's nameof text. The constructor passes all 37 names
 * with matching types to AddPropertyDefinition in declaration order. The two classes share no
 * code, so a change to a common property has to be made in both to keep them in step.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The numbers 5 and 0 match the _5_0 suffix. The name argument is the same HeizKörperMerkmale
    /// text the 4_0 class uses, so only the numbers distinguish the two definitions.
    /// </summary>
    [DataBlockDefinition(5, 0, "HeizKörperMerkmale")]
    public class DataBlockHeizKörperMerkmale_5_0 : DataBlock
    {
        /// <summary>
        /// Same as ZetaWert in the 4_0 class: a nullable double under the key ZetaWert.
        /// </summary>
        public double? ZetaWert
        {
            get { return GetValue<double?>(nameof(ZetaWert)); }
            set { SetValue(nameof(ZetaWert), value); }
        }
        public double? KvWert
        {
            get { return GetValue<double?>(nameof(KvWert)); }
            set { SetValue(nameof(KvWert), value); }
        }

        /// <summary>
        /// The bool properties here have no null state, unlike the double? ones. Their getter and
        /// the typeof(bool) in the constructor must stay the same type.
        /// </summary>
        public bool IsAutomatischPositioniert
        {
            get { return GetValue<bool>(nameof(IsAutomatischPositioniert)); }
            set { SetValue(nameof(IsAutomatischPositioniert), value); }
        }

        public double? HeizkörperLänge
        {
            get { return GetValue<double?>(nameof(HeizkörperLänge)); }
            set { SetValue(nameof(HeizkörperLänge), value); }
        }
        public double? HeizkörperTiefe
        {
            get { return GetValue<double?>(nameof(HeizkörperTiefe)); }
            set { SetValue(nameof(HeizkörperTiefe), value); }
        }
        public double? HeizkörperHöhe
        {
            get { return GetValue<double?>(nameof(HeizkörperHöhe)); }
            set { SetValue(nameof(HeizkörperHöhe), value); }
        }

        public string HeizflächenDokumentId
        {
            get { return GetValue<string>(nameof(HeizflächenDokumentId)); }
            set { SetValue(nameof(HeizflächenDokumentId), value); }
        }

        public string HeizflächenDokumentName
        {
            get { return GetValue<string>(nameof(HeizflächenDokumentName)); }
            set { SetValue(nameof(HeizflächenDokumentName), value); }
        }

        public string HeizflächenNummer
        {
            get { return GetValue<string>(nameof(HeizflächenNummer)); }
            set { SetValue(nameof(HeizflächenNummer), value); }
        }

        public string Raumbezeichnung
        {
            get { return GetValue<string>(nameof(Raumbezeichnung)); }
            set { SetValue(nameof(Raumbezeichnung), value); }
        }

        public string Wohneinheit
        {
            get { return GetValue<string>(nameof(Wohneinheit)); }
            set { SetValue(nameof(Wohneinheit), value); }
        }

        public string Etage
        {
            get { return GetValue<string>(nameof(Etage)); }
            set { SetValue(nameof(Etage), value); }
        }

        public string RaumNummer
        {
            get { return GetValue<string>(nameof(RaumNummer)); }
            set { SetValue(nameof(RaumNummer), value); }
        }

        /// <summary>
        /// Still the only int property; this version adds no new numeric entries.
        /// </summary>
        public int HeizflächenIndex
        {
            get { return GetValue<int>(nameof(HeizflächenIndex)); }
            set { SetValue(nameof(HeizflächenIndex), value); }
        }

        public string HeizflächenBeschreibung
        {
            get { return GetValue<string>(nameof(HeizflächenBeschreibung)); }
            set { SetValue(nameof(HeizflächenBeschreibung), value); }
        }

        public string HeizflächenTyp
        {
            get { return GetValue<string>(nameof(HeizflächenTyp)); }
            set { SetValue(nameof(HeizflächenTyp), value); }
        }

        public string HeizflächenHersteller
        {
            get { return GetValue<string>(nameof(HeizflächenHersteller)); }
            set { SetValue(nameof(HeizflächenHersteller), value); }
        }

        public string HeizflächenArtikelNummer
        {
            get { return GetValue<string>(nameof(HeizflächenArtikelNummer)); }
            set { SetValue(nameof(HeizflächenArtikelNummer), value); }
        }


        // Spalte KurzText1
        public string KurzText1
        {
            // The Spalte-marked properties start here, in the same order as in the 4_0 class.
            get { return GetValue<string>(nameof(KurzText1)); }
            set { SetValue(nameof(KurzText1), value); }
        }

        // Spalte KurzText2
        public string KurzText2
        {
            get { return GetValue<string>(nameof(KurzText2)); }
            set { SetValue(nameof(KurzText2), value); }
        }

        // Spalte FestgelegteVorlaufTemperatur
        public double? FestgelegteVorlaufTemperatur
        {
            get { return GetValue<double?>(nameof(FestgelegteVorlaufTemperatur)); }
            set { SetValue(nameof(FestgelegteVorlaufTemperatur), value); }
        }

        // Spalte FestgelegteRücklaufTemperatur
        public double? FestgelegteRücklaufTemperatur
        {
            get { return GetValue<double?>(nameof(FestgelegteRücklaufTemperatur)); }
            set { SetValue(nameof(FestgelegteRücklaufTemperatur), value); }
        }

        // Spalte Leistung
        public double? Leistung
        {
            get { return GetValue<double?>(nameof(Leistung)); }
            set { SetValue(nameof(Leistung), value); }
        }

        // Spalte FestgelegterInhalt
        public double? FestgelegterInhalt
        {
            get { return GetValue<double?>(nameof(FestgelegterInhalt)); }
            set { SetValue(nameof(FestgelegterInhalt), value); }
        }

        // Spalte VorlaufTemperaturIstExternerWert
        public bool VorlaufTemperaturIstExternerWert
        {
            // These flags sit under their own keys, separate from the values named in them.
            // Nothing in this class sets one when the other changes.
            get { return GetValue<bool>(nameof(VorlaufTemperaturIstExternerWert)); }
            set { SetValue(nameof(VorlaufTemperaturIstExternerWert), value); }
        }

        // Spalte RücklaufTemperaturIstExternerWert
        public bool RücklaufTemperaturIstExternerWert
        {
            get { return GetValue<bool>(nameof(RücklaufTemperaturIstExternerWert)); }
            set { SetValue(nameof(RücklaufTemperaturIstExternerWert), value); }
        }

        // Spalte LeistungIstExternerWert
        public bool LeistungIstExternerWert
        {
            get { return GetValue<bool>(nameof(LeistungIstExternerWert)); }
            set { SetValue(nameof(LeistungIstExternerWert), value); }
        }

        // Spalte InhaltIstExternerWert
        public bool InhaltIstExternerWert
        {
            get { return GetValue<bool>(nameof(InhaltIstExternerWert)); }
            set { SetValue(nameof(InhaltIstExternerWert), value); }
        }

        // Spalte FestgelegterDatanormLink
        public string FestgelegterDatanormLink
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLink)); }
            set { SetValue(nameof(FestgelegterDatanormLink), value); }
        }

        // Spalte FestgelegteProduktfolgeId
        public string FestgelegteProduktfolgeId
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeId)); }
            set { SetValue(nameof(FestgelegteProduktfolgeId), value); }
        }

        // Spalte FestgelegteBauteilId
        public string FestgelegteBauteilId
        {
            get { return GetValue<string>(nameof(FestgelegteBauteilId)); }
            set { SetValue(nameof(FestgelegteBauteilId), value); }
        }

        // Spalte IsVentilEinsatzZuordnungOk
        public bool IsVentilEinsatzZuordnungOk
        {
            // The same non-nullable flag as in the 4_0 class, stored next to the VentilEinsatz
            // link and id strings.
            get { return GetValue<bool>(nameof(IsVentilEinsatzZuordnungOk)); }
            set { SetValue(nameof(IsVentilEinsatzZuordnungOk), value); }
        }

        // Spalte FestgelegterDatanormLinkVentilEinsatz
        public string FestgelegterDatanormLinkVentilEinsatz
        {
            get { return GetValue<string>(nameof(FestgelegterDatanormLinkVentilEinsatz)); }
            set { SetValue(nameof(FestgelegterDatanormLinkVentilEinsatz), value); }
        }

        // Spalte FestgelegteProduktfolgeIdVentilEinsatz
        public string FestgelegteProduktfolgeIdVentilEinsatz
        {
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeIdVentilEinsatz)); }
            set { SetValue(nameof(FestgelegteProduktfolgeIdVentilEinsatz), value); }
        }

        // Spalte RegelDifferenz
        public double? RegelDifferenz
        {
            // Last property that both versions share; every property after it exists only in 5_0.
            get { return GetValue<double?>(nameof(RegelDifferenz)); }
            set { SetValue(nameof(RegelDifferenz), value); }
        }

        // Spalte FestgelegterDatanormLinkThermostatKopf
        public string FestgelegterDatanormLinkThermostatKopf
        {
            // New in 5_0: a ThermostatKopf link string, following the same Festgelegter...Link
            // naming as the plain and VentilEinsatz links above it.
            get { return GetValue<string>(nameof(FestgelegterDatanormLinkThermostatKopf)); }
            set { SetValue(nameof(FestgelegterDatanormLinkThermostatKopf), value); }
        }

        // Spalte FestgelegteProduktfolgeIdThermostatKopf
        public string FestgelegteProduktfolgeIdThermostatKopf
        {
            // Second and last addition of 5_0. It is paired by name with the link above but stored
            // under its own string key, so setting one leaves the other unchanged.
            get { return GetValue<string>(nameof(FestgelegteProduktfolgeIdThermostatKopf)); }
            set { SetValue(nameof(FestgelegteProduktfolgeIdThermostatKopf), value); }
        }


        /// <summary>
        ///     Konstruktor
        /// </summary>
        public DataBlockHeizKörperMerkmale_5_0()
        {
            // The first 35 calls repeat the 4_0 constructor call for call, with the same names,
            // types and order.
            AddPropertyDefinition(nameof(ZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(KvWert), typeof(double?));
            AddPropertyDefinition(nameof(IsAutomatischPositioniert), typeof(bool));
            AddPropertyDefinition(nameof(HeizkörperLänge), typeof(double?));
            AddPropertyDefinition(nameof(HeizkörperTiefe), typeof(double?));
            AddPropertyDefinition(nameof(HeizkörperHöhe), typeof(double?));
            AddPropertyDefinition(nameof(HeizflächenDokumentId), typeof(string));
            AddPropertyDefinition(nameof(HeizflächenDokumentName), typeof(string));
            AddPropertyDefinition(nameof(HeizflächenNummer), typeof(string));
            AddPropertyDefinition(nameof(Raumbezeichnung), typeof(string));
            AddPropertyDefinition(nameof(Wohneinheit), typeof(string));
            AddPropertyDefinition(nameof(Etage), typeof(string));
            AddPropertyDefinition(nameof(RaumNummer), typeof(string));
            // HeizflächenIndex stays int, matching GetValue<int> in its getter.
            AddPropertyDefinition(nameof(HeizflächenIndex), typeof(int));
            AddPropertyDefinition(nameof(HeizflächenBeschreibung), typeof(string));
            AddPropertyDefinition(nameof(HeizflächenTyp), typeof(string));
            AddPropertyDefinition(nameof(HeizflächenHersteller), typeof(string));
            AddPropertyDefinition(nameof(HeizflächenArtikelNummer), typeof(string));
            AddPropertyDefinition(nameof(KurzText1), typeof(string));
            AddPropertyDefinition(nameof(KurzText2), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteVorlaufTemperatur), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegteRücklaufTemperatur), typeof(double?));
            AddPropertyDefinition(nameof(Leistung), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterInhalt), typeof(double?));
            // The four ...IstExternerWert flags are again registered as bool, directly after the
            // values they are named after.
            AddPropertyDefinition(nameof(VorlaufTemperaturIstExternerWert), typeof(bool));
            AddPropertyDefinition(nameof(RücklaufTemperaturIstExternerWert), typeof(bool));
            AddPropertyDefinition(nameof(LeistungIstExternerWert), typeof(bool));
            AddPropertyDefinition(nameof(InhaltIstExternerWert), typeof(bool));
            AddPropertyDefinition(nameof(FestgelegterDatanormLink), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeId), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteBauteilId), typeof(string));
            AddPropertyDefinition(nameof(IsVentilEinsatzZuordnungOk), typeof(bool));
            AddPropertyDefinition(nameof(FestgelegterDatanormLinkVentilEinsatz), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeIdVentilEinsatz), typeof(string));
            // RegelDifferenz closes the part of the list shared with the 4_0 class.
            AddPropertyDefinition(nameof(RegelDifferenz), typeof(double?));
            // The two ThermostatKopf strings added in this version are registered last, after
            // every entry carried over from 4_0, bringing the total to 37.
            AddPropertyDefinition(nameof(FestgelegterDatanormLinkThermostatKopf), typeof(string));
            // Like every other key here, this name matches the nameof text in its getter and
            // setter. nameof keeps them equal as long as all three refer to the same property.
            AddPropertyDefinition(nameof(FestgelegteProduktfolgeIdThermostatKopf), typeof(string));
        }
    }
}
