/*
 * Plain data classes for the manufacturer extensions of VDI 3805 sheet 17.
 * Blatt17ErweiterungsDaten holds one list per kind of extension, and each entry is keyed by the
 * ArtikelNummer it inherits from TechnischeDatenErweiterung. The repository reads one such object
 * per XML file, choosing this type because the root element carries its class name. It then hands
 * all files of one manufacturer to the sheet 17 merge service. No serialization attributes are
 * set, so the class and property names are the element names XmlSerializer matches, and renaming
 * one changes the file format.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.VDIErweiterungen.Model.Blatt17
{
    /// <summary>
    /// Erweiterungsdaten der Produkte von VDI 3805 Blatt17.
    /// </summary>
    public class Blatt17ErweiterungsDaten : BlattErweiterungsDaten
    {
        /// <summary>
        /// Each list starts empty, so code reading a freshly constructed object can enumerate it
        /// without a null check.
        /// </summary>
        public List<AuslegungsBereich> AuslegungsBereiche { get; set; } = new List<AuslegungsBereich>();

        public List<EntnahmeArmaturErweiterung> EntnahmeArmaturErweiterungen { get; set; } = new List<EntnahmeArmaturErweiterung>();

        public List<RingleitungsArmaturErweiterung> RingleitungsArmaturErweiterungen { get; set; } = new List<RingleitungsArmaturErweiterung>();

        public List<SicherheitsTrennstationErweiterung> SicherheitsTrennstationErweiterungen { get; set; } = new List<SicherheitsTrennstationErweiterung>();

        public List<DruckverlustKennlinienErweiterung> DruckverlustKennlinienErweiterungen { get; set; } = new List<DruckverlustKennlinienErweiterung>();

        public List<DrosselarmaturMitAntriebErweiterung> DrosselarmaturMitAntriebErweiterungen { get; set; } = new List<DrosselarmaturMitAntriebErweiterung>();

        public List<AuslegungsBereichArmaturMitAntrieb> AuslegungsBereichArmaturMitAntriebErweiterungen { get; set; } = new List<AuslegungsBereichArmaturMitAntrieb>();
    }

    /// <summary>
    /// Auslegungsbereich einer automatischen Drosselarmatur (Temperaturen in °C, Kv-Werte in m³/h).
    /// Function ist, wenn gesetzt, der Rumpf einer Methode, die die Kennlinie zu einer Einstellung erzeugt.
    /// </summary>
    public class AuslegungsBereich : TechnischeDatenErweiterung
    {
        public double TemperaturMinInGradC { get; set; }

        public double TemperaturMaxInGradC { get; set; }

        /// <summary>
        /// Nullable, unlike the temperature bounds, so either Kv limit can be absent as null
        /// instead of reading as 0.
        /// </summary>
        public double? KvWertMinInM3ProH { get; set; }

        public double? KvWertMaxInM3ProH { get; set; }

        /// <summary>
        /// MinAdjustment, MaxAdjustment and DefaultAdjustment are plain doubles that stay 0 when
        /// not set.
        /// </summary>
        public double MinAdjustment { get; set; }

        public double MaxAdjustment { get; set; }

        public double DefaultAdjustment { get; set; }

        public string Function { get; set; }
    }

    /// <summary>
    /// Einstellbereich der Temperatur einer Drosselarmatur mit Antrieb.
    /// </summary>
    public class DrosselarmaturMitAntriebErweiterung : TechnischeDatenErweiterung
    {
        public Temperatur AdjustmentMin { get; set; }

        public Temperatur AdjustmentMax { get; set; }

        public Temperatur AdjustmentDefault { get; set; }
    }

    /// <summary>
    /// Druckverlustkennlinie einer Armatur als Punkte aus Volumenstrom und Differenzdruck.
    /// </summary>
    public class DruckverlustKennlinienErweiterung : TechnischeDatenErweiterung
    {
        /// <summary>
        /// Points are kept in list order; nothing here sorts them by flow.
        /// </summary>
        public List<KennlinienPunkt> KennlinienPunkte { get; set; } = new List<KennlinienPunkt>();
    }

    public class KennlinienPunkt
    {
        public Volumenstrom Volumenstrom { get; set; }

        public DruckVerlust DifferenzDruck { get; set; }
    }

    /// <summary>
    /// Entnahmearmatur; Installation, Housing und Electrical tragen den Namen des Enum-Werts eines
    /// Tresors (Wandtresor), ArticleNumberTap die Artikelnummer der zugehörigen Armatur.
    /// </summary>
    public class EntnahmeArmaturErweiterung : TechnischeDatenErweiterung
    {
        public DruckVerlust? MaximalerDifferenzDruckPwcPwh { get; set; }

        public Volumenstrom? DurchflussMengenBegrenzung { get; set; }

        /// <summary>
        /// Unlike the lists of the sheet class, this one has no initializer, so it is null until
        /// set.
        /// </summary>
        public List<string> AvailableRegelungsIds { get; set; }

        public Volumen? MaximalesSpülvolumenPwc { get; set; }

        public Volumen? MaximalesSpülvolumenPwh { get; set; }

        public string ArticleNumberTap { get; set; }

        /// <summary>
        /// Installation, Housing and Electrical are held as plain strings, not as enum values.
        /// </summary>
        public string Installation { get; set; }

        public string Housing { get; set; }

        public string Electrical { get; set; }
    }

    public class RingleitungsArmaturErweiterung : TechnischeDatenErweiterung
    {
        public bool IsInlinerCompatible { get; set; }
    }

    public class SicherheitsTrennstationErweiterung : TechnischeDatenErweiterung
    {
        /// <summary>
        /// One capacity per number of inlets; both are non-nullable, so an unset one holds the
        /// type's default value.
        /// </summary>
        public Volumenstrom MaximalerFörderstromEinZulauf { get; set; }

        public Volumenstrom MaximalerFörderstromZweiZuläufe { get; set; }
    }
}
