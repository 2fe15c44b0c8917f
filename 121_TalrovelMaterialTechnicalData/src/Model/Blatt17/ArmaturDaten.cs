using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.VDI3805.Blatt17;

namespace Talrovel.Material.TechnicalData.Model.Blatt17
{
    /// <summary>
    /// Armatur daten
    /// </summary>
    public class ArmaturDaten : ProduktDaten
    {
        /// <summary>
        /// Nenn weite
        /// </summary>
        public int Nennweite { get; set; }

        /// <summary>
        /// Anschluss 1
        /// </summary>
        public AnschlussDaten Anschluss1 { get; set; }

        /// <summary>
        /// Anschluss 2
        /// </summary>
        public AnschlussDaten Anschluss2 { get; set; }

        /// <summary>
        /// Kennlinien Punkte
        /// </summary>
        public List<KennlinienPunkt> KennlinienPunkte { get; set; }
    }

    /// <summary>
    /// Valve system grouped by category; several categories reuse FestwiderstandDaten, and only the
    /// category list tells them apart.
    /// </summary>
    public class ArmaturenDaten : SystemDaten
    {
        /// <summary>
        /// Absperr armaturen
        /// </summary>
        public ArmaturList<FestwiderstandDaten> AbsperrArmaturen { get; set; }

        /// <summary>
        /// Entnahme armaturen
        /// </summary>
        public ArmaturList<EntnahmeArmaturDaten> EntnahmeArmaturen { get; set; }

        /// <summary>
        /// Apparate
        /// </summary>
        public ArmaturList<FestwiderstandDaten> Apparate { get; set; }

        /// <summary>
        /// Rückfluss verhinderer
        /// </summary>
        public ArmaturList<RückflussVerhindererDaten> RückflussVerhinderer { get; set; }

        /// <summary>
        /// Rohr trenner
        /// </summary>
        public ArmaturList<RückflussVerhindererDaten> RohrTrenner { get; set; }

        /// <summary>
        /// Zähl einrichtungen
        /// </summary>
        public ArmaturList<ZählEinrichtungDaten> ZählEinrichtungen { get; set; }

        /// <summary>
        /// Mess einrichtungen
        /// </summary>
        public ArmaturList<MessEinrichtungDaten> MessEinrichtungen { get; set; }

        /// <summary>
        /// Druck minderer
        /// </summary>
        public ArmaturList<DruckMindererDaten> DruckMinderer { get; set; }

        /// <summary>
        /// Sicherheits ventile
        /// </summary>
        public ArmaturList<FestwiderstandDaten> SicherheitsVentile { get; set; }

        /// <summary>
        /// Drossel armaturen
        /// </summary>
        public ArmaturList<FestwiderstandDaten> DrosselArmaturen { get; set; }

        /// <summary>
        /// Drossel armaturen mit Antrieb
        /// </summary>
        public ArmaturList<DrosselArmaturMitAntriebDaten> DrosselArmaturenMitAntrieb { get; set; }

        /// <summary>
        /// Ringleitungs Armatur Erweiterung
        /// </summary>
        public List<RingleitungsArmaturDaten> RingleitungsArmaturErweiterungen { get; set; }

        /// <summary>
        /// Auslegungs Bereich Armatur Erweiterung
        /// </summary>
        public List<AuslegungsBereichArmaturDaten> AuslegungsBereichArmaturErweiterungen { get; set; }

        /// <summary>
        /// Sicherheits Trennstation Erweiterung
        /// </summary>
        public List<SicherheitsTrennstationDaten> SicherheitsTrennstationErweiterungen { get; set; }

        /// <summary>
        /// Gibt alle Armaturen zurück, die eine optionale Kennlinie haben.
        /// Dabei wird eine entstehende Ebene von Collections aufgelöst.
        /// </summary>
        public ArmaturDaten[] GetAlleArmaturenMitOptionalerKennlinie()
        {
            // Joins all eleven categories into one array; if any category is still null, Concat
            // throws an ArgumentNullException.
            return AbsperrArmaturen.AsEnumerable<ArmaturDaten>()
                .Concat(EntnahmeArmaturen)
                .Concat(Apparate)
                .Concat(RückflussVerhinderer)
                .Concat(RohrTrenner)
                .Concat(ZählEinrichtungen)
                .Concat(MessEinrichtungen)
                .Concat(DruckMinderer)
                .Concat(SicherheitsVentile)
                .Concat(DrosselArmaturen)
                .Concat(DrosselArmaturenMitAntrieb)
                .ToArray();
        }
    }

    /// <summary>
    /// List of valves that also carries the application area and valve type shared by all its
    /// entries.
    /// </summary>
    public class ArmaturList<TArmaturDaten> : List<TArmaturDaten>
        where TArmaturDaten : ArmaturDaten
    {
        /// <summary>
        /// Einsatz bereich
        /// </summary>
        public EinsatzBereich EinsatzBereich { get; set; }
        
        /// <summary>
        /// Armaturen type
        /// </summary>
        public ArmaturenType ArmaturenType { get; set; }
    }

    /// <summary>
    /// Sheet-level container for the valve systems of this data set.
    /// </summary>
    public class Blatt17Daten : BlattDaten
    {
        /// <summary>
        /// Armaturen-Systeme
        /// </summary>
        public ArmaturenDaten[] ArmaturenDaten { get; set; }

        /// <summary>
        /// Throws if ArmaturenDaten is null; names come back in array order.
        /// </summary>
        public override IReadOnlyList<string> Bezeichnungen => ArmaturenDaten.Select(s => s.Bezeichnung).ToList();
    }

    /// <summary>
    /// DrosselArmatur mitAntrieb daten
    /// </summary>
    public class DrosselArmaturMitAntriebDaten : ArmaturDaten
    {
        /// <summary>
        /// Kv Wert Min
        /// </summary>
        public KvWert KvWertMin { get; set; }

        /// <summary>
        /// Kv Wert Max
        /// </summary>
        public KvWert KvWertMax { get; set; }

        
        /// <summary>
        /// Delta p Max
        /// </summary>
        public DruckVerlust? DruckVerlustMax { get; set; }

        /// <summary>
        /// Adjustment Min
        /// </summary>
        public Temperatur AdjustmentMin { get; set; }

        /// <summary>
        /// Adjustment Max
        /// </summary>
        public Temperatur AdjustmentMax { get; set; }

        /// <summary>
        /// Adjustment Default
        /// </summary>
        public Temperatur AdjustmentDefault { get; set; }
    }

    /// <summary>
    /// Pressure reducer with a flow value and a range of outlet pressures.
    /// </summary>
    public class DruckMindererDaten : ArmaturDaten
    { 
        /// <summary>
        /// Eigenschaften
        /// </summary>
        public Volumenstrom Durchfluss { get; set; }

        /// <summary>
        /// Eigenschaften
        /// </summary>
        public Druck MinimalerAusgangsDruck { get; set; }

        /// <summary>
        /// Eigenschaften
        /// </summary>
        public Druck MaximalerAusgangsDruck { get; set; }
    }

    /// <summary>
    /// Entnahme armatur daten
    /// </summary>
    public class EntnahmeArmaturDaten : ArmaturDaten
    {
        /// <summary>
        /// V.drossel
        /// </summary>
        public Volumenstrom? Vr { get; set; }

        /// <summary>
        /// P.min fl
        /// </summary>
        public Druck pMinFl { get; set; }

        /// <summary>
        /// V.drossel PWH
        /// </summary>
        public Volumenstrom? VrPwh { get; set; }

        /// <summary>
        /// Edelstahl Entnahmearmatur: obere Durchflussrege
        /// </summary>
        public Volumenstrom? ObererDurchfluss { get; set; }

        /// <summary>
        /// Edelstahl Entnahme Armaturen:
        /// Max. Differenz Druck zwischen PWC u. PWH, bei welcher das Nominal-Volumen nicht überschreitet 
        /// </summary>
        public DruckVerlust? MaximalerDifferenzDruckPwcPwh { get; set; }

        /// <summary>
        /// Durchflussmengenbegrenzung
        /// </summary>
        public Volumenstrom? DurchflussMengenBegrenzung { get; set; }

        /// <summary>
        /// Maximaler Volumendurchflusswert
        /// </summary>
        public Volumenstrom? MaximalerVolumendurchflusswert { get; set; }

        /// <summary>
        /// Maximales Spülvolumen PWC
        /// </summary>
        public Volumen? MaximalesSpülvolumenPwc { get; set; }

        /// <summary>
        /// Maximales Spülvolumen PWH
        /// </summary>
        public Volumen? MaximalesSpülvolumenPwh { get; set; }

        /// <summary>
        /// These extra strings have no initializer and may be null.
        /// </summary>
        public string[] AvailableRegelungsIds { get; set; }
        
        public string Installation { get; set; }
        
        public string Housing { get; set; }
        
        public string Electrical { get; set; }

        public string ArticleNumberTap { get; set; }
    }

    /// <summary>
    /// Festwiderstand daten
    /// </summary>
    public class FestwiderstandDaten : ArmaturDaten
    {
        /// <summary>K.v.s Wert
        /// </summary>
        public KvWert KvsWert { get; set; }
    }

    /// <summary>
    /// Kennlinien punkt
    /// </summary>
    public class KennlinienPunkt
    {
        /// <summary>
        /// Volumen strom
        /// </summary>
        public Volumenstrom Volumenstrom { get; set; }

        /// <summary>
        /// Differenz druck
        /// </summary>
        public DruckVerlust DruckDifferenz { get; set; }
    }

    /// <summary>
    /// Mess einrichtung daten
    /// </summary>
    public class MessEinrichtungDaten : FestwiderstandDaten
    {
        /// <summary>
        /// Nenn Volumenstrom
        /// </summary>
        public Volumenstrom? NennVolumenstrom { get; set; }

        /// <summary>
        /// Nenn Druckverlust
        /// </summary>
        public DruckVerlust? NennDruckVerlust { get; set; }
    }
}
