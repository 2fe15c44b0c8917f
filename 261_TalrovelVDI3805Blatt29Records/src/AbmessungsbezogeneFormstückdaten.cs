using System;
using System.Windows.Media;
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// Die Tabelle 12 aller bekannten Formstücke aus der VDI3805 ist gerade im Editor als Daten in der Enumeration "Blatt29.Enumerations.Fittingtypes" implementiert. Es gibt noch mehr Typen!
    /// </summary>
    [VdiRecord(29, "710.02", "Abmessungsbezogene Formstückdaten (710.02)", "700", false, false)]
    public class AbmessungsbezogeneFormstückdaten : Vdi3805RecordIndexed
    {
        #region Parent Records


        #endregion


        [System.ComponentModel.Browsable(false)]
        public Produktelemetdaten ParentRecord { get; }


        /// <summary>
        /// Rohr-Bennenung "14220 ff")
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(3, "Bennenung", false)]
        [System.ComponentModel.Description("z.B. 'Bogen', 'Reduzierung', 'T-Stück'")]
        public string Bennenung { get; set; }


        /// <summary>
        /// In "10 ^ 5 Pa"
        /// </summary>
        [VdiDisplayName(4, "Nenndruck")]
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("z.B. '16'")]
        public string Nenndruck { get; set; }

        /// <summary>
        /// In "10 ^ 5 Pa"
        /// </summary>
        [VdiDisplayName(5, "max. zul. Überdruck")]
        [System.ComponentModel.Description(">0, auf den Normaldruck zu addieren")]
        [System.ComponentModel.Category("Satzdaten")]
        public double? MaxÜberdruck { get; set; }

        /// <summary>
        /// In "10 ^ 5 Pa"
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description(">0 bis 1013,25, vom Normaldruck abzuziehen")]
        [VdiDisplayName(6, "max. zul. Unterdruck")]
        public double? MaxUnterdruck { get; set; }

        /// <summary>
        /// In "10 ^ 5 Pa"
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description(">0, auf den Normaldruck zu addieren")]
        [VdiDisplayName(7, "max. zul. Dauer-Betriebsdruck")]
        public double? MaxBetriebsdruck { get; set; }

        /// <summary>
        /// In Kelvin angegeben
        /// </summary>
        [VdiDisplayName(8, "min. zul. Dauer-Betriebstemperatur")]
        [System.ComponentModel.Category("Satzdaten")]
        public double? MinBetriebstemperatur { get; set; }

        /// <summary>
        /// In Kelvin angegeben
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(9, "max. zul. Dauer-Betriebstemperatur")]
        public double? MaxBetriebstemperatur { get; set; }


        /// <summary>
        /// In Kilogramm [kg]
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(10, "Formstück-Gewicht")]
        public double? Gewicht { get; set; }


        /// <summary>
        /// 1= einschalig; 2= mehrschalig (koaxial); 3= mehrschalig (neben-/übereinander)
        /// </summary>
        [VdiDisplayName(11, "Aufbau des Formstücks")]
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("1= einschalig; 2= mehrschalig (koaxial); 3= mehrschalig (neben-/übereinander)")]
        public double? AufbauDesFormstücks { get; set; }

        /// <summary>
        /// In meter angegeben
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(12, "Außenbreite des Formstücks")]
        public double? AußenbreiteDesFormstücks { get; set; }

        /// <summary>
        /// In meter angegeben
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(13, "Außenlänge des Formstücks")]
        public double? AußenlängeDesFormstücks { get; set; }

        /// <summary>
        /// In meter angegeben
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(14, "Außenhöhe des Formstücks")]
        public double? AußenhöheDesFormstücks { get; set; }

        /// <summary>
        /// leer: nicht kürzbar; =0: beliebig kürzbar; >0: minimale abtrennbare Länge
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("leer: nicht kürzbar; =0: beliebig kürzbar; >0: minimale abtrennbare Länge")]
        [VdiDisplayName(15, "Längenstufung")]
        public double? Längenstufung { get; set; }

        /// <summary>
        /// in Metern
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(16, "Restlänge", false)]
        [System.ComponentModel.Description("diese Länge muss mindestens bleiben")]
        public double? Restlänge { get; set; }

        /// <summary>
        /// Leer wenn nicht zutreffend - s.Anmerkung
        /// </summary>
        [System.ComponentModel.Description("Siehe Tabelle 8 (VDI 3805 - Blatt 29)")]
        [System.ComponentModel.Category("Satzdaten")]
        [VdiDisplayName(17, "Typ", false)]
        public double? Typ { get; set; }

        /// <summary>
        /// Siehe Anmerkung
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("0 < Winkel < 180; Leer wenn nicht zutreffend - s.Anmerkung")]
        [VdiDisplayName(18, "Winkel")]
        public double? Winkel { get; set; }

        /// <summary>
        /// 0 = nein; 1 = ja; In Bezug auf DIN EN 12056 Teil 2
        /// </summary>
        [VdiDisplayName(19, "Formstück mit Innenradius", false)]
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("0 = nein; 1 = ja; In Bezug auf DIN EN 12056 Teil 2")]
        public double? FormstückMitInnenradius { get; set; }

        public override string ToString()
        {
            return !string.IsNullOrWhiteSpace(Bennenung) ? Bennenung : Typ.HasValue ? Typ.ToString() : "AbmessungsbezogenerFormstückdaten";
        }

        #region Index

        public override ImageSource Image { get; }

        #endregion
    }
}
