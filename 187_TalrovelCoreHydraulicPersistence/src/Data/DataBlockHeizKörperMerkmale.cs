/*
 * Declares one persisted record type whose values are kept by the DataBlock base rather than in
 * backing fields. Each property getter calls GetValue with the property's own name and type, and
 * each setter calls SetValue with that name. The constructor passes all 35 names to
 * AddPropertyDefinition in declaration order, each with the same type its accessor uses. A
 * constructor runs before any accessor can be called on the instance, so every name a getter or
 * setter uses has already been passed to AddPropertyDefinition.
 */
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.Hydraulic.Persistence.Data
{
    /// <summary>
    /// The attribute carries 4 and 0 with the name HeizKörperMerkmale, matching the _4_0 suffix of
    /// the class. The class in DataBlockHeizKörperMerkmale_5.cs uses the same name with 5 and 0, so
    /// the text argument alone does not tell the two definitions apart.
    /// </summary>
    [DataBlockDefinition(4, 0, "HeizKörperMerkmale")]
    public class DataBlockHeizKörperMerkmale_4_0 : DataBlock
    {
        /// <summary>
        /// Nullable double, so the block can hold no number for this entry. The bool and int
        /// properties further down have no such empty state at the type level.
        /// </summary>
        public double? ZetaWert
        {
            // The key comes from nameof, so it is the exact identifier text ZetaWert. A hand
            // rename that leaves an old nameof behind fails to compile, so the key cannot drift
            // from the property name without notice.
            get { return GetValue<double?>(nameof(ZetaWert)); }
            // The setter passes value straight through, null included, and does no range or
            // plausibility check of its own.
            set { SetValue(nameof(ZetaWert), value); }
        }
        public double? KvWert
        {
            get { return GetValue<double?>(nameof(KvWert)); }
            set { SetValue(nameof(KvWert), value); }
        }

        /// <summary>
        /// Non-nullable bool: the getter asks for GetValue&lt;bool&gt;, matching the typeof(bool)
        /// given to AddPropertyDefinition in the constructor. Changing it to bool? means changing
        /// both places.
        /// </summary>
        public bool IsAutomatischPositioniert
        {
            get { return GetValue<bool>(nameof(IsAutomatischPositioniert)); }
            set { SetValue(nameof(IsAutomatischPositioniert), value); }
        }

        /// <summary>
        /// The key text contains ö and ä exactly as written in the identifier, because nameof
        /// copies the name unchanged.
        /// </summary>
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

        /// <summary>
        /// Identifiers such as this one are held as string rather than as a numeric or Guid type,
        /// so their content is whatever text the caller sets.
        /// </summary>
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
        /// The only int-typed value in this block. Its getter requests GetValue&lt;int&gt;,
        /// matching typeof(int) in the constructor.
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
            // Leistung is paired by name with LeistungIstExternerWert below. The block stores the
            // two under separate keys, and nothing in this class links their values.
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
            // Each ...IstExternerWert flag is a plain bool under its own key, independent of the
            // nullable double it is named after. Setting one does not touch the other.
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
            // Stored as a free string. This setter does no format check on the link text.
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
            // Non-nullable bool flag kept beside the VentilEinsatz link and id strings that
            // follow. Its value is set independently of theirs.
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
            // Last property of this version. The 5_0 block declares this same property and then
            // adds two ThermostatKopf strings after it.
            get { return GetValue<double?>(nameof(RegelDifferenz)); }
            set { SetValue(nameof(RegelDifferenz), value); }
        }


        /// <summary>
        ///     Konstruktor
        /// </summary>
        public DataBlockHeizKörperMerkmale_4_0()
        {
            // Registration order follows declaration order. Each call pairs a nameof key with the
            // same type its accessor passes to GetValue, so a type change has to be made in both
            // places.
            AddPropertyDefinition(nameof(ZetaWert), typeof(double?));
            AddPropertyDefinition(nameof(KvWert), typeof(double?));
            // typeof(bool) rather than typeof(bool?), here and for every other bool property,
            // matching their non-nullable accessors.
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
            // typeof(int) for HeizflächenIndex, the single int entry in this list.
            AddPropertyDefinition(nameof(HeizflächenIndex), typeof(int));
            AddPropertyDefinition(nameof(HeizflächenBeschreibung), typeof(string));
            AddPropertyDefinition(nameof(HeizflächenTyp), typeof(string));
            AddPropertyDefinition(nameof(HeizflächenHersteller), typeof(string));
            AddPropertyDefinition(nameof(HeizflächenArtikelNummer), typeof(string));
            // From KurzText1 onward come the properties marked with Spalte comments, still
            // registered in their declaration order.
            AddPropertyDefinition(nameof(KurzText1), typeof(string));
            AddPropertyDefinition(nameof(KurzText2), typeof(string));
            AddPropertyDefinition(nameof(FestgelegteVorlaufTemperatur), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegteRücklaufTemperatur), typeof(double?));
            AddPropertyDefinition(nameof(Leistung), typeof(double?));
            AddPropertyDefinition(nameof(FestgelegterInhalt), typeof(double?));
            // The four ...IstExternerWert flags are registered one after another, directly after
            // the four values they are named after.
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
            // Final call, 35 in all. A property added to the class without a matching call here
            // would use a key that the constructor never passed to AddPropertyDefinition.
            AddPropertyDefinition(nameof(RegelDifferenz), typeof(double?));
        }
    }
}
