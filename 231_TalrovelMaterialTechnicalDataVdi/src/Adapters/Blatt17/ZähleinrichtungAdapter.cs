/*
 * Computes pressure drop for water-meter devices from Blatt 17 data. A characteristic curve from
 * the base adapter takes precedence when present. Otherwise a Kv value is derived from the meter's
 * nominal flow Qn and the pressure difference at Qn, both read from the first F record that has
 * Qn. When that difference is missing or zero, the stored Kvs is used instead.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class ZähleinrichtungAdapter : ArmaturAdapter, IMessZähleinrichtung
    {
        public TypspezifischeDatenF TypDatenF { get; }

        public ZähleinrichtungAdapter(DatanormLink datanormLink, VentilGrunddaten bauteildaten, Blatt17ErweiterungsDaten blatt17ErweiterungsDaten) : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
            // Only F records that carry a nominal size Qn are considered, and the first such
            // record wins. TypDatenF stays null when there is none.
            TypDatenF = bauteildaten.SubRecords.OfType<TypspezifischeDatenF>().FirstOrDefault(tdf => tdf.NenngrößeWasserzählerQn.HasValue);

        }

        public Volumenstrom? NennVolumenstrom
        {
            get
            {
                // Falls back to 1 m³/h when no Qn is available, so this property never returns
                // null.
                return TypDatenF?.NenngrößeWasserzählerQn.HasValue ?? false ? Volumenstrom.FromM3ProH(TypDatenF.NenngrößeWasserzählerQn.Value) : Volumenstrom.FromM3ProH(1);

            }
        }

        public DruckVerlust? NennDruckverlust
        {
            get
            {
                // Falls back to zero, which makes BerechneDruckverlust skip deriving a Kv value.
                return TypDatenF?.DifferenzdruckBeiQn.HasValue ?? false ? DruckVerlust.FromBar(TypDatenF.DifferenzdruckBeiQn.Value) : DruckVerlust.Zero;

            }
        }

        public override DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            if (DruckverlustKennlinie != null)
            {
                return base.BerechneDruckverlust(auslegungsVolumenstrom, regelDifferenz);
            }

            // Worked example: Qn 2.5 m³/h and 0.25 bar at Qn give √0.25 = 0.5, so kvs = 2.5 / 0.5
            // = 5. The derived value replaces any stored Kvs.
            KvWert? kvs = KvsWert;
            if (NennVolumenstrom != null)
            {
                if (NennDruckverlust != null && NennDruckverlust.Value.InBar > 0)
                {
                    kvs = new KvWert(NennVolumenstrom.Value.InM3ProH / Math.Sqrt(NennDruckverlust.Value.InBar));
                }
            }
            // Reached only when there is no positive pressure difference at Qn and no stored Kvs.
            if (kvs == null)
            {
                throw new MissingDataException(Beschreibung, "Daten für die Druckverlustberechnung unvollständig.");
            }
            return HydraulicCalculator.BerechneDruckverlust(kvs.Value, auslegungsVolumenstrom);
        }
    }
}
