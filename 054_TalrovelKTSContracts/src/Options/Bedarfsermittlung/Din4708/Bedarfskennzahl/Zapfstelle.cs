/*
 * Describes one kind of tap point by count, type code and remark; choosing the type code also sets
 * its per-unit demand.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Din4708.Bedarfskennzahl
{
    public class Zapfstelle
    {
        private KurzZeichenTyp _kurzZeichen;

        public Zapfstelle()
        {
            ZapfstellenZahl = 1.0;
            KurzZeichen = KurzZeichenTyp.NB1;
            LfdZapfstellenNr = 1;
        }

        /// <summary>
        /// The parameterless constructor leaves BemerkungZapfstelle null, while this one defaults
        /// it to an empty string.
        /// </summary>
        public Zapfstelle(double zapfstellenZahl, KurzZeichenTyp kurzZeichen, string bemerkungZapfstelle = "")
            : this()
        {
            ZapfstellenZahl = zapfstellenZahl;
            KurzZeichen = kurzZeichen;
            BemerkungZapfstelle = bemerkungZapfstelle;
        }

        public string BemerkungZapfstelle { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public double GesamtZapfstellenBedarf { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public double GesamtZapfstellenBedarfProBelegung { get; set; }

        public KurzZeichenTyp KurzZeichen
        {
            get => _kurzZeichen;
            set
            {
                _kurzZeichen = value;
                // The demand is the enum's underlying integer. Since ZapfstellenBedarf is not
                // persisted, XML loading restores it through this setter. A direct write to
                // ZapfstellenBedarf lasts only until KurzZeichen is set again.
                ZapfstellenBedarf = (int) _kurzZeichen;
            }
        }

        [XmlIgnore]
        [IgnoreDataMember]
        public int LfdZapfstellenNr { get; set; }

        [XmlIgnore]
        [IgnoreDataMember]
        public int ZapfstellenBedarf { get; set; }

        public double ZapfstellenZahl { get; set; }
    }
}
