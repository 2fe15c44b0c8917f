/*
 * Marks whether the medium enters or leaves at one connection of a 710.23 loss record, and shows a
 * matching flow-direction picture. The parent 710.23 record is looked up on each access. The
 * connection link is built on first read and seeded from the parent's "von" connection link, and
 * that read also creates the parent's link if it did not exist yet. The picture follows the
 * entry/exit code at the moment Image is read.
 */
using System;
using System.ComponentModel;

using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.Windows.Media;
using System.Reflection;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /*
     * Satzart und Satzartname	710.24 Stromrichtungsbezogene Formstück-Anschlussdaten
Vorgängersatzart	710.23 Abmessungsbezogene Formstück-Anschlussdaten
Übergeordnete Satzart/-arten	-
Nachfolgesatzart(en)	-
Welle erforderlich?	Nein
Löschkennung möglich?	Nein
     */
     
    [VdiRecordAttribute(29, "710.24", "Stromrichtungsbezogene Formstück-Anschlussdaten (710.24)", "710.23", false, false)]
    public class StromrichtungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Nothing to set up; the connection link is made lazily in its getter.
        /// </summary>
        protected override void InitializeProperties()
        {
        }

        #region Properties

        [Browsable(false)]
        public AbmessungsbezogeneFormstückAnschlussdaten ParentRecord
        {
            get
            {
                return GetParentRecord<AbmessungsbezogeneFormstückAnschlussdaten>();
            }
        }

        /// <summary>
        /// 1 bis 2147483647
        /// "Satzart 970.01 muss existieren, obwohl sie in Satzart 710.23 noch keinen Anschluss referenzieren muss,
        /// daher Eintrag: Nummer des gewünschten Anschlusses aus Satzart 710.23.IndexAnschlussVon oder 710.23.IndexAnschlussNach;"
        /// (daraus kann Anschlussnummer und Anschlussform ermittelt werden)
        /// </summary>
        [Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        [Category("Satzdaten")]
        [VdiDisplayName(3, "Index Satzart 970.01 eines beteiligten Anschlusses")]
        public RecordLink IndexAnschluss
        {
            // The first read creates a link owned by this record, with attribute number 1 and
            // display target This, pointing at the same record as the parent's IndexAnschlussVon.
            // With no parent it starts empty. After that the cached link is returned, so later
            // changes to the parent's link are not followed.
            get
            {
                if (_temporaryIndex970 == null)
                {
                    _temporaryIndex970 = new RecordLink(this);
                    _temporaryIndex970.AttributeNumber = 1;
                    _temporaryIndex970.ShowTarget = RecordLink.Target.This;
                    _temporaryIndex970.Record = ParentRecord?.IndexAnschlussVon?.Record;
                }
                return _temporaryIndex970;
            }
            set
            {
            }
        }

        /// <summary>
        /// "E" = Eintritt; "A" = Austritt
        /// "E" = Richtung des Anschlusseintritts; "A" = Richtung des Anschlussaustritts
        /// </summary>
        [Category("Satzdaten")]
        [Description("'E' = Eintritt; 'A' = Austritt")]
        [VdiDisplayName(4, "Kennung, ob Medium-Eintritt oder -Austritt")]
        public string Kennung
        {
            // Expected to be "E" or "A". The value goes unchanged into the picture's resource
            // name, so it decides which picture is loaded.
            get;
            set;
        }

        #endregion

        #region Image

        public override ImageSource Image
        {
            // The resource name is built from Kennung: "E" gives
            // Talrovel.VDI3805.Blatt29.Images.abb13.E.png, and a null Kennung interpolates as empty
            // text, giving abb13..png. GetExecutingAssembly is the assembly that holds this class,
            // so the picture is looked up there.
            get
            {
                return GetImage($"Talrovel.VDI3805.Blatt29.Images.abb13.{Kennung}.png", Assembly.GetExecutingAssembly(), 1);
            }
        }

        #endregion

        private RecordLink CreateAttribute1Link()
        {
            RecordLink index970 = new RecordLink(this);
            index970.ShowTarget = RecordLink.Target.This;
            index970.AttributeNumber = 1;
            return index970;
        }
    }
}
