/*
 * Abstract base for throttle-valve adapters. At construction it collects the type-specific A
 * records found beneath the valve's base data, so subclasses can read them through TypDatenA.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public abstract class DrosselArmaturAdapter : ArmaturAdapter
    {
        protected DrosselArmaturAdapter(DatanormLink datanormLink, VentilGrunddaten bauteildaten,
            Blatt17ErweiterungsDaten blatt17ErweiterungsDaten) : base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
        {
            // OfType is deferred, so SubRecords is filtered again each time TypDatenA is
            // enumerated, and records of other types are skipped.
            TypDatenA = bauteildaten.SubRecords.OfType<TypspezifischeDatenA>();
        }

        public IEnumerable<TypspezifischeDatenA> TypDatenA { get; set; }
    }
}
