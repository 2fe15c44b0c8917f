/*
 * Holds the per-connection loss data of a fitting record (710.23) that sits under a
 * dimension-related fitting record (710.02). The parent is looked up on each access. The three
 * link properties reach through the parent to the grandparent record for a starting target the
 * first time they are read, then keep that link in a cached field. Pipe losses, cross-section,
 * Zeta value and resistance code are plain auto-properties. The picture shown for the record is
 * taken from the parent.
 */
using System;
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /*
    Satzart und Satzartname	710.23 Abmessungsbezogene Formstück-Anschlussdaten
    Vorgängersatzart	710.02 Abmessungsbezogene Formstückdaten
    Übergeordnete Satzart/-arten	-
    Nachfolgesatzart(en)	-
    Welle erforderlich?	Nein
    Löschkennung möglich?	Nein
    */
    [VdiRecordAttribute(29, "710.23", "Abmessungsbezogene Formstück-Anschlussdaten (710.23)", "710.02", false, false)]
    public class AbmessungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Nothing is set up here; every link property is created lazily by its own getter instead.
        /// </summary>
        protected override void InitializeProperties()
        {
        }

        #region Properties

        /// <summary>
        /// Not stored: each read calls GetParentRecord anew, and Browsable(false) keeps it out of
        /// the property grid.
        /// </summary>
        [Browsable(false)]
        public AbmessungsbezogeneFormstückdaten ParentRecord
        {
            get
            {
                return GetParentRecord<AbmessungsbezogeneFormstückdaten>();
            }
        }

        /// <summary>
        /// 1 bis 2147483647; 
        /// Identisch mit dem in Satzart 720 ausgewählten Index der Satzart 970
        /// </summary>
        [VdiDisplayName(3, "Index Satzart 970 aller beteiligten Anschlüsse")]
        [Category("Satzdaten")]
        [Description("1 bis 2147483647; Identisch mit dem in Satzart 720 ausgewählten Index der Satzart 970")]
        public RecordLink Index970
        {
            // The link is built only on the first read, and its target is copied from the
            // grandparent's Index970 link. If the parent or the grandparent is missing, the ?.
            // chain yields null and the link starts with no target. Later reads return the cached
            // link without looking at the parent chain again.
            get
            {
                if (_temporaryIndex970 == null)
                {
                    _temporaryIndex970 = CreateAttribute1Link();
                    _temporaryIndex970.Record = ParentRecord?.ParentRecord?.Index970;
                }
                return _temporaryIndex970;
            }
            set
            {
            }
        }

        /// <summary>
        /// 1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)
        /// </summary>
        [VdiDisplayName(4, "Index Satzart 970.01 des Anschlusses (von)")]
        [Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        [Category("Satzdaten")]
        public RecordLink IndexAnschlussVon
        {
            // Made by CreateAttribute1Link, so it has the same settings as Index970 (attribute number 1), and it is
            // seeded once from a link of the grandparent record. With no parent or grandparent its
            // target stays null.
            get
            {
                if (_temporaryIndexAnschlussVon == null)
                {
                    _temporaryIndexAnschlussVon = CreateAttribute1Link();
                    _temporaryIndexAnschlussVon.Record = ParentRecord?.ParentRecord?.IndexVon.Record;
                }
                return _temporaryIndexAnschlussVon;
            }
            set
            {
            }
        }

        /// <summary>
        /// Ist unter Punkt 1.4.3 (Rohrverlust) beschrieben
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(5, "Rohrverlust an Anschluss (von) bei Schweißverbindungen")]
        public double? RohrverlustAnschlussVon
        {
            get;
            set;
        }

        /// <summary>
        /// 1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)
        /// "= 710.01:Index": im Falle fehlender Anschlüsse am Formstück (z.B. Formstück-Abgangsdaten auf Rohr) wird hier der Index des Austrittsendes angegeben
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(6, "Index Satzart 970.01 des Anschlusses (nach)")]
        [Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public RecordLink IndexAnschlussNach
        {
            // Unlike the two links above, this one is built by CreateAttribute2Link, so it carries attribute number
            // 2. The first read seeds it from the grandparent record, and the cached link is
            // returned from then on.
            get
            {
                if (_temporaryIndexAnschlussNach == null)
                {
                    _temporaryIndexAnschlussNach = CreateAttribute2Link();
                    _temporaryIndexAnschlussNach.Record = ParentRecord?.ParentRecord?.IndexNach.Record;
                }
                return _temporaryIndexAnschlussNach;
            }
            set
            {
            }
        }

        /// <summary>
        /// Ist unter Punkt 1.4.3 (Rohrverlust) beschrieben
        /// </summary>
        [Category("Satzdaten")]
        [VdiDisplayName(7, "Rohrverlust an Anschluss (nach) bei Schweißverbindungen")]
        public double? RohrverlustAnschlussNach
        {
            get;
            set;
        }

        /// <summary>
        /// in Quadratmetern
        /// "Darf nicht 0 sein! Bei rechteckigen Rohren = Rohrbreite x Rohrhöhe. Bei virtuellen Anschlüssen z.B. für exakte
        /// Volumenbilanzierungen gleich dem Rohrquerschnitt eines Rohres, das im Volumen dem inneren Volumen eines sich kegelförmig erweiternden
        /// oder verschließenden Rohres entspricht."
        /// zur Berechnung der Strömungsgeschwindigkeit w aus einem anliegenden Volumenstrom
        /// </summary>
        [VdiDisplayName(8, "Effektiver mediumführender Querschnitt")]
        [Category("Satzdaten")]
        [Description("zur Berechnung der Strömungsgeschwindigkeit w aus einem anliegenden Volumenstrom")]
        public double? Querschnitt
        {
            // Given in square metres and meant never to be zero, because the flow speed is the
            // volume flow divided by this value. For example, 0.01 m³/s through 0.005 m² gives w =
            // 2 m/s.
            get;
            set;
        }

        /// <summary>
        /// zur Beschreibung des Druckverlusts dp nach der Formel dp = Zeta * w² * roh/2
        /// </summary>
        [VdiRequiredValue]
        [VdiDisplayName(9, "Gemittelter Verlustbeiwert (Zeta) des Formstücks vom Anschlussweg zwischen Lfd. Nr. 4 und Lfd. Nr. 6")]
        [Category("Satzdaten")]
        [Description("Zeta-Wert zur Beschreibung des Druckverlusts dp nach der Formel dp = Zeta * w² * roh/2")]
        public double? ZetaWert
        {
            // Feeds dp = Zeta · w² · ρ/2. With Zeta 0.5, w = 2 m/s and ρ = 1000 kg/m³, dp = 0.5 ·
            // 4 · 1000 / 2 = 1000 Pa. It is marked as required, yet the nullable type lets it hold
            // no value until it is filled.
            get;
            set;
        }
        
        /// <summary>
        /// zur Kennzeichnung des Strömungsverhaltens;
        /// Kurzzeichen bestehen aus maximal 3 Symbolen und einem weiteren für eine Nummerierung der gleich beschriebenen Einzelwiderstände im Anschlussweg,
        /// die in der Summe den Anschlusswiderstand ergeben; das letztere Symbol darf weggelassen werden, wenn es sich um den einzigen oder letzten
        /// Einzelwiderstand im Anschlussweg handelt. Die Symbole müssen in der Tabelle 2 als zulässiger RVbnk gelistet sein; in der Tabelle sind die Bedeutungen
        /// der Symbole beschrieben.
        /// </summary>
        [VdiRequiredValue]
        [Description("Werte siehe VDI 3805 - Blatt 29 - Tabelle 2")]
        [VdiDisplayName(10, "Kurzzeichen Einzelwiderstand")]
        [Category("Satzdaten")]
        public string Kurzzeichen
        {
            // Up to three symbols plus an optional numbering symbol, which may be left off for the
            // only or last single resistance in the path. The text is stored exactly as given.
            get;
            set;
        }
        #endregion

        #region Image

        public override ImageSource Image
        {
            // The record has no picture of its own: it shows the parent record's image, or null
            // when there is no parent.
            get
            {
                return ParentRecord?.Image;
            }
        }

        #endregion

        /// <summary>
        /// Factory for the Index970 and IndexAnschlussVon links: the owner is this record, the
        /// display target is This, and the attribute number is 1.
        /// </summary>
        private RecordLink CreateAttribute1Link()
        {
            RecordLink index970 = new RecordLink(this);
            index970.ShowTarget = RecordLink.Target.This;
            index970.AttributeNumber = 1;
            return index970;
        }

        /// <summary>
        /// Same as CreateAttribute1Link except that the attribute number is 2; only IndexAnschlussNach uses it.
        /// </summary>
        private RecordLink CreateAttribute2Link()
        {
            RecordLink index970 = new RecordLink(this);
            index970.ShowTarget = RecordLink.Target.This;
            index970.AttributeNumber = 2;
            return index970;
        }
    }
}
