/*
 * Circulation profile whose draw-offs share one volume flow. Setting ZirkulationsVolumenstrom
 * writes that flow into every current entry. The PWH-C spread starts at 5 K, and the default PWH
 * temperature equals the general warm-water default.
 */
using System.Xml.Serialization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.KTS.Contracts.Options.Bedarfsermittlung
{
    public class ZirkulationsProfil : Bedarfsprofil
    {
        private static readonly TemperaturDifferenz DefaultSpreizungPwhC = TemperaturDifferenz.FromKelvin(5);
        public static readonly Temperatur DefaultPwhTemperatur = BerechnungsOptionen.DefaultWarmwasserTemperatur;

        private Volumenstrom? _zirkulationsVolumenstrom;

        public TemperaturDifferenz? PwhCSpreizung { get; set; } = DefaultSpreizungPwhC;

        public ZirkulationsProfil() :base()
        {
        }

        [XmlIgnore]
        public override string TechnischeKurzBeschreibung => "Zirkulationsprofil";

        public Volumenstrom? ZirkulationsVolumenstrom
        {
            get { return _zirkulationsVolumenstrom; }
            set
            {
                // Clearing the flow resets only the field, so the entries keep the flow they
                // already had.
                if (value == null)
                {
                    _zirkulationsVolumenstrom = null;
                    return;
                }
                // Only a changed value is pushed out, so entries added later do not get it until a
                // different value is set.
                if (value != _zirkulationsVolumenstrom)
                {
                    _zirkulationsVolumenstrom = value;
                    foreach (var entnahme in Entnahmen)
                    {
                        entnahme.Volumenstrom = _zirkulationsVolumenstrom.Value;
                    }
                }
            }
        }
    }
}
