/*
 * Holds one product-element record as plain settable properties on top of Bauteildaten, with no
 * logic of its own. Each property carries a Category that groups it, an optional Description that
 * lists its permitted codes, and a VdiDisplayNameAttribute whose leading numbers run 4 through 12
 * in declaration order. Nullable integers let a code stay unset.
 */
namespace Talrovel.VDI3805.Blatt29.Records {
    [Talrovel.VDI3805.Attributes.VdiRecordAttribute(29, "700", "Produktelementdaten (700)", "110", true, false)]
    public class Produktelemetdaten : Talrovel.VDI3805.Blatt01.Bauteildaten {
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(4, "Produktname", false)]
        [System.ComponentModel.Category("Satzdaten")]
        public string Produktname {
            get;
            set;
        }
        /// <summary>
        /// The value stays null until it is assigned, so an unset identifier can be told apart from
        /// any code. The Description lists 1 and 2 as the permitted values.
        /// </summary>
        [System.ComponentModel.Description("1 = Rohr; 2 = Formstück")]
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(5, "Produktkennung", false)]
        [System.ComponentModel.Category("Satzdaten")]
        public System.Nullable<int> Produktkennung {
            get;
            set;
        }
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(6, "Querschnitsform", false)]
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("1 = rund; 2 = oval; 3 = rechteckig; 4 = Sonderform")]
        public System.Nullable<int> Querschnittsform {
            get;
            set;
        }
        /// <summary>
        /// This property and Nenndrucksystem hold short text codes such as DN or PN, not numeric
        /// codes.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("\'DN\' bzw. \'NPS\'")]
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(7, "Nennweitensystem", false)]
        public string Nennweitensystem {
            get;
            set;
        }
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(8, "Nenndrucksystem", false)]
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("\'ISO PN\' nach ISO, \'Class\' nach ANSI, \'PN\' nach DIN")]
        public string Nenndrucksystem {
            get;
            set;
        }
        /// <summary>
        /// The two suitability flags share one three-valued code, where 2 marks the question as not
        /// relevant instead of yes or no.
        /// </summary>
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(9, "Für offene Systeme geeignet", false)]
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("0 = nein; 1 = ja; 2 = nicht relevant")]
        public System.Nullable<int> FürOffeneSystemeGeeignet {
            get;
            set;
        }
        [System.ComponentModel.Category("Satzdaten")]
        [System.ComponentModel.Description("0 = nein; 1 = ja; 2 = nicht relevant")]
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(10, "Für geschlossene Systeme geeignet", false)]
        public System.Nullable<int> FürGeschlosseneSystemeGeeignet {
            get;
            set;
        }
        /// <summary>
        /// Code 3 covers both dry and wet use, so a product suited to both carries one value
        /// instead of two flags.
        /// </summary>
        [System.ComponentModel.Category("Satzdaten")]
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(11, "Trocken/Nass-Systeme", false)]
        [System.ComponentModel.Description("1 = trocken; 2 = nass; 3 = trocken und nass; 4 = nicht relevant")]
        public System.Nullable<int> TrockenNassSysteme {
            get;
            set;
        }
        [Talrovel.VDI3805.Attributes.VdiDisplayNameAttribute(12, "Beschreibung", false)]
        [System.ComponentModel.Category("Satzdaten")]
        public string Beschreibung {
            get;
            set;
        }
        /// <summary>
        /// Returns null for every instance, so string conversion yields no text for this record.
        /// </summary>
        public override string ToString() {
            return null;
        }
        /// <summary>
        /// No image is supplied for this record type, and the getter always returns null.
        /// </summary>
        public override System.Windows.Media.ImageSource Image {
            get {
                return null;
            }
        }
    }
}
