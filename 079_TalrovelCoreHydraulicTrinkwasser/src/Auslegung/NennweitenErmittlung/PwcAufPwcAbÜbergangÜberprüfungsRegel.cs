/*
 * Limits the available pipes at flushing stations. For each flushing flow path it tries to reduce
 * the pipes of the last withdrawal section, using the pipe and medium of the first collecting
 * section. If any path was reduced, it rechecks the steady narrowing of diameters along all
 * withdrawal sections, with filter arguments built from the options. It returns whether anything
 * was changed.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung
{
    internal class PwcAufPwcAbÜbergangÜberprüfungsRegel : TrinkwasserVerfügbareRohreKorrekturRegel
    {
        private readonly IVerfügbareTeilstreckenRohreErmittlungsRegel _verfügbareTeilstreckenRohreErmittlungsRegel;

        public PwcAufPwcAbÜbergangÜberprüfungsRegel(IAuslegungsLoggerFactory auslegungsLoggerFactory, IVerfügbareTeilstreckenRohreErmittlungsRegel verfügbareTeilstreckenRohreErmittlungsRegel) : base(auslegungsLoggerFactory)
        {
            _verfügbareTeilstreckenRohreErmittlungsRegel = verfügbareTeilstreckenRohreErmittlungsRegel;
        }

        public virtual bool KorrigiereNennweitenVergrößerungen(IEnumerable<ISpülAnlagenFließweg> spülAnlagenFließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IImmutableOptions immutableOptions)
        {
            bool korrigiert = false;
            // The flow paths are materialized because they are read again for the narrowing check.
            var spülAnlagenFließwegeArray = spülAnlagenFließwege as ISpülAnlagenFließweg[] ?? spülAnlagenFließwege.ToArray();
            foreach (ISpülAnlagenFließweg spülAnlagenFließweg in spülAnlagenFließwegeArray)
            {
                // Last and First throw when a flow path has no withdrawal or no collecting
                // sections.
                if (TryReduziereVerfügbareRohre(spülAnlagenFließweg.EntnahmeTeilstrecken.Last(), spülAnlagenFließweg.SammelTeilstrecken.First().Rohr, spülAnlagenFließweg.SammelTeilstrecken.First().Medium, verfügbareTeilstreckenRohre, true))
                {
                    korrigiert = true;
                }
            }

            // The narrowing check runs once, after all flow paths are processed, and only if at
            // least one reduction happened.
            if (korrigiert)
            {
                // The options must be TrinkwasserOptionen, or the cast throws an
                // InvalidCastException.
                _verfügbareTeilstreckenRohreErmittlungsRegel.ÜberpüfeAufSteteNennweitenVerjüngung(verfügbareTeilstreckenRohre, spülAnlagenFließwegeArray.Select(zk => zk.EntnahmeTeilstrecken), new TrinkwasserRohrFilterArgs((TrinkwasserOptionen)immutableOptions));
            }

            return korrigiert;
        }
    }
}
