/*
 * Builds one combined, priority-ordered filter list and uses the base class's lookup to find the
 * available pipes for chains of heating sections. General filters and heating filters, the latter
 * wrapped in HeizungsRohrFilterAufRohrFilterAdapter, are joined once in the constructor and sorted
 * by Priority. That one list serves both as the standard filters and as the filters for the
 * velocity-based lookup. Nominal-size increases are allowed when either the base rule or the
 * section itself allows them.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter.Adapter;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.RohrFilter
{
    /// <summary>
    /// Ermittelt die für die Auslegung verfügbaren Rohre einer Teilstrecke.
    /// Im Heizungsfall werden hier zusätzlich die Heizungsrohrfilter verwendet.
    /// </summary>
    public class VerfügbareHeizungsTeilstreckenRohreErmittlungsRegel : VerfügbareTeilstreckenRohreErmittlungsRegel, IHeizungVerfügbareTeilstreckenRohreErmittlungsRegel
    {
        private readonly TeilstreckenRohrFilter[] _alleVerfügbarenRohrFilter;

        public VerfügbareHeizungsTeilstreckenRohreErmittlungsRegel(IMessageCollection messageCollection, TeilstreckenRohrFilter[] allgemeineRohrFilter, IHeizungsTeilstreckenRohrFilter[] heizungsRohrFilter, IProductData productData) : base(messageCollection, productData)
        {
            var gemeinsameRohrFilter = allgemeineRohrFilter
                                        .Concat(heizungsRohrFilter.Select(f => new HeizungsRohrFilterAufRohrFilterAdapter(f)))
                                        .ToArray();
            // OrderBy sorts in ascending order and is stable, so filters with equal Priority keep
            // their joined order, with general filters ahead of heating ones.
            _alleVerfügbarenRohrFilter = gemeinsameRohrFilter.OrderBy(c => c.Priority).ToArray();
        }

        protected override IEnumerable<TeilstreckenRohrFilter> StandardRohrFilter => _alleVerfügbarenRohrFilter;

        public override Dictionary<Teilstrecke, IRohr> ErmittleRohreNachFließgeschwindigkeit(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // Materialising the chains once keeps the base lookup from enumerating them again; an
            // input that is already an array is used as it is.
            var teilstreckenKettenArray = teilstreckenKetten as IEnumerable<Teilstrecke>[] ?? teilstreckenKetten.ToArray();
            base.ErmittleVerfügbareRohre(rohrfolgeErmittler, teilstreckenKettenArray, _alleVerfügbarenRohrFilter, fluid, fließwegMedium, args, false);

            // Single requires exactly one pipe per section in the base's results and throws when a
            // section is left with none or with several.
            return BereitsErmittelteVerfügbareRohre.ToDictionary(tupel => tupel.Key, tupel => tupel.Value.Single());
        }

        public IDictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(IEnumerable<ITeilstreckenKette> teilstreckenKetten, RohrOptions rohrOptions, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // Only the sections of each chain are passed on, and the projection stays lazy.
            var teilstreckenKettenArray = teilstreckenKetten.Select(tk => tk.Teilstrecken);
            return base.ErmittleVerfügbareRohre(rohrOptions.RohrfolgeErmittler, teilstreckenKettenArray, fluid, fließwegMedium, args);
        }

        protected override bool IstNennweitenVergrößerungErlaubt(Teilstrecke vorhergehendeTeilstrecke, Teilstrecke aktuelleTeilstrecke)
        {
            // The section's own check runs only when the base rule refuses, so either one allowing
            // the increase is enough.
            var nennweitenvergrößerungErlaubt = base.IstNennweitenVergrößerungErlaubt(vorhergehendeTeilstrecke, aktuelleTeilstrecke);
            if (!nennweitenvergrößerungErlaubt)
            {
                nennweitenvergrößerungErlaubt =
                    vorhergehendeTeilstrecke.IstNennweitenVergrößerungErlaubt(aktuelleTeilstrecke);
            }

            return nennweitenvergrößerungErlaubt;
        }
    }
}
