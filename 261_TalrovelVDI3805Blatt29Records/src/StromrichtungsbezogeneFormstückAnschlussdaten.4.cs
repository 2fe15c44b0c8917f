/*
 * Records a connection that takes part in its parent path record and marks it as the medium's
 * inlet ('E') or outlet ('A'). The parent is an AbmessungsbezogeneFormstückAnschlussdaten, record
 * type 710.23. The connection index is a RecordLink handled through GetLink/SetLink with its own
 * GUID key, and the marker is a string stored with GetValue/SetValue.
 */
using Talrovel.VDI3805.Attributes;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Records.RecordLinks;
using System.ComponentModel;
using System.Windows.Media;

namespace Talrovel.VDI3805.Blatt29.Records
{
    /// <summary>
    /// The parent 710.23 is the record type declared on AbmessungsbezogeneFormstückAnschlussdaten,
    /// so it agrees with the cast in ParentRecord.
    /// </summary>
    [VdiRecord(29, "710.24", "Stromrichtungsbezogene Formstück-Anschlussdaten (710.24)", parent: "710.23", isArray: false, isVersioned: false)]
    public class StromrichtungsbezogeneFormstückAnschlussdaten : Vdi3805RecordIndexed
    {
        /// <summary>
        /// Initialisiert die Eigenschaften des Satzes von innen.
        /// </summary>
        protected override void InitializeProperties()
        {
            base.InitializeProperties();
        }

        /// <summary>
        /// Returns null when there is no parent and throws InvalidCastException when the parent is
        /// another record type.
        /// </summary>
        [Browsable(false)]
        public AbmessungsbezogeneFormstückAnschlussdaten ParentRecord
        {
            get
            {
                return (AbmessungsbezogeneFormstückAnschlussdaten)Parent;
            }
        }

        [VdiDisplayName(3, "Index Satzart 970.01 eines beteiligten Anschlusses", false)]
        [Category("Satzdaten")]
        [Description("1 bis 2147483647 (daraus kann Anschlussnummer und Anschlussform ermittelt werden)")]
        public RecordLink IndexAnschluss
        {
            get
            {
                return GetIndexAnschlussLink();
            }
            set
            {
                SetIndexAnschlussLink(value);
            }
        }

        /// <summary>
        /// In this class the setter stores the string as given. Only the description names 'E' and
        /// 'A'.
        /// </summary>
        [VdiDisplayName(4, "Kennung, ob Medium-Eintritt oder -Austritt", false)]
        [Category("Satzdaten")]
        [Description("'E' = Eintritt; 'A' = Austritt")]
        public string Kennung
        {
            get
            {
                return GetValue<string>("ca7e8c17-60ea-4ecd-8db1-f7d62ab00944");
            }
            set
            {
                SetValue("ca7e8c17-60ea-4ecd-8db1-f7d62ab00944", value);
            }
        }

        public override ImageSource Image
        {
            get
            {
                return ImageHelper.FromResource("StromrichtungsbezogeneFormstückAnschlussdaten.png");
            }
        }

        /// <summary>
        /// Like the links in the parent record, this link targets AbmessungsbezogeneFormstückdaten,
        /// and get and set share one key.
        /// </summary>
        private RecordLink GetIndexAnschlussLink()
        {
            return GetLink("30317f40-8664-481b-8e80-234d9678f1d0", typeof(AbmessungsbezogeneFormstückdaten), 0, 2147483647);
        }

        private void SetIndexAnschlussLink(RecordLink value)
        {
            SetLink("30317f40-8664-481b-8e80-234d9678f1d0", value, typeof(AbmessungsbezogeneFormstückdaten), 0, 2147483647);
        }
    }
}
