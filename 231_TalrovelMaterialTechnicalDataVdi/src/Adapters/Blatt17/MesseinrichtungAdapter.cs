/*
 * Adapts a meter record to IMessZähleinrichtung. It computes the pressure loss from the catalogue
 * Kvs value or, without one, from a Kv value derived from the type G record's maximum flow and
 * maximum pressure difference.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.VDIErweiterungen.Model.Blatt17;
using Talrovel.VDI3805.Blatt17.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class MesseinrichtungAdapter : ArmaturAdapter, IMessZähleinrichtung
    {
        public MesseinrichtungAdapter(DatanormLink datanormLink, VentilGrunddaten bauteildaten, Blatt17ErweiterungsDaten blatt17ErweiterungsDaten) : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
            // Without a type G record, TypDatenG stays null; if there are several, SingleOrDefault
            // throws.
            TypDatenG = Bauteildaten.SubRecords.OfType<TypspezifischeDatenG>().SingleOrDefault();
        }

        public TypspezifischeDatenG TypDatenG { get; }

        public Volumenstrom? NennVolumenstrom
        {
            // The result is never null. Without a catalogue maximum flow it falls back to 1 m³/h,
            // so the Kv derivation effectively needs only the pressure difference.
            get => new Volumenstrom?((TypDatenG?.MaximalerDurchfluss).HasValue ? Volumenstrom.FromM3ProH(TypDatenG.MaximalerDurchfluss.Value) : Volumenstrom.FromM3ProH(1.0));
        }

        public DruckVerlust? NennDruckverlust
        {
            // Without a catalogue maximum pressure difference, this returns null.
            get => (TypDatenG?.MaximalerDifferenzdruck).HasValue ? DruckVerlust.FromHPa(TypDatenG.MaximalerDifferenzdruck.Value) : (DruckVerlust?)null;
        }

        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom,
                                                        double? regelDifferenz = null)
        {
            // The catalogue Kvs value wins. Only when it is missing must the nominal values exist;
            // otherwise MissingDataException is raised.
            var kvsWert = KvsWert;
            if (kvsWert == null)
            {
                if (NennVolumenstrom == null || NennDruckverlust == null)
                    throw new MissingDataException(Beschreibung,
                        "Daten für die Druckverlustberechnung unvollständig.");
            }
            kvsWert = KvsWert;
            // Kv is the nominal flow in m³/h divided by the square root of the pressure difference
            // in bar. For example, 2.5 m³/h at 250 hPa (0.25 bar) gives 2.5 / 0.5 = 5, and the
            // design flow's loss follows from that Kv.
            var wert = kvsWert == null ? new KvWert(NennVolumenstrom.Value.InM3ProH / Math.Sqrt(NennDruckverlust.Value.InBar)) : kvsWert.Value;
            return HydraulicCalculator.BerechneDruckverlust(wert, auslegungsVolumenstrom);
        }
    }
}
