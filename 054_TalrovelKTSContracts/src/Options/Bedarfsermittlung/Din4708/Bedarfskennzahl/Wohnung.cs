/*
 * Describes a group of identical flats by room count, number of flats, occupancy, remark and tap
 * points. The members marked XmlIgnore and IgnoreDataMember hold working values that are not
 * persisted.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
    public class Wohnung
    {
        /// <summary>
        /// The array reference is readonly, but any caller can still overwrite its thirteen values.
        /// </summary>
        public static readonly double[] BelegungsZahlen = {2.0, 2.0, 2.0, 2.3, 2.7, 3.1, 3.5, 3.9, 4.3, 4.6, 5.0, 5.4, 5.6};

        public Wohnung()
        {
            Zapfstellen = new ObservableCollection<Zapfstelle>();
            RaumZahl = RaumZahl.EinZimmer;
            WohnungsZahl = 1;
            BelegungsZahl = 2.0;
            MindestBelegungsZahl = 2.0;
            BemerkungWohnung = "";
        }

        /// <summary>
        /// Chains to the parameterless constructor so Zapfstellen exists before the given tap
        /// points are added, as the same references. MindestBelegungsZahl stays 2.0, and a null
        /// zapfStellen throws.
        /// </summary>
        public Wohnung(RaumZahl raumZahl, int wohnungsZahl, double belegungsZahl, IEnumerable<Zapfstelle> zapfStellen, string bemerkungWohnung = "")
            : this()
        {
            RaumZahl = raumZahl;
            WohnungsZahl = wohnungsZahl;
            BelegungsZahl = belegungsZahl;
            BemerkungWohnung = bemerkungWohnung;
            foreach (var zapfstelle in zapfStellen)
                Zapfstellen.Add(zapfstelle);
        }

        public double BelegungsZahl { get; set; }

        public string BemerkungWohnung { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public int LfdWohnungsNr { get; set; }

        /// <summary>
        /// XML loading runs the parameterless constructor, so after a load this is 2.0 and the
        /// other ignored values are 0 until set again.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public double MindestBelegungsZahl { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public double ProduktWohungsZahlUndBelegungsZahl { get; set; }

        public RaumZahl RaumZahl { get; set; }

        public int WohnungsZahl { get; set; }

        public ObservableCollection<Zapfstelle> Zapfstellen { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public double ZapfstellenBedarf { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public double ZapfstellenBedarfProBelegung { get; set; }
    }
}
