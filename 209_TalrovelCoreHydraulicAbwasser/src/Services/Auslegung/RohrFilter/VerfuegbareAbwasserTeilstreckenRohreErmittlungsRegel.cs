/*
 * Chooses permissible pipes for wastewater sections by running general and wastewater-specific
 * filters through the inherited determination logic. The constructor merges both filter kinds into
 * one priority-sorted array, which also serves as the base class's standard filter set. Each
 * public entry point first stores the single-connection tapering flag from its args in a field.
 * The overridden hooks for diameter increase, decrease and message level read that field during
 * the base class's run. The field thus holds the last call's value, so calls on one instance must
 * not overlap.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Products;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Adapter;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Druckentwässerung;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter
{
    public class VerfügbareAbwasserTeilstreckenRohreErmittlungsRegel : VerfügbareTeilstreckenRohreErmittlungsRegel, IAbwasserVerfügbareTeilstreckenRohreErmittlungsRegel
    {
        /// <summary>
        /// Fixed after construction and sorted by ascending Priority.
        /// </summary>
        private readonly TeilstreckenRohrFilter[] _alleVerfügbarenRohrFilter;
        /// <summary>
        /// Written at the start of each entry point, read only by the overridden hooks.
        /// </summary>
        private bool _rohrverjüngungInEinzelanschluss;

        public VerfügbareAbwasserTeilstreckenRohreErmittlungsRegel(IMessageCollection messageCollection,
                                                          TeilstreckenRohrFilter[] allgemeineRohrFilter,
                                                          IAbwasserTeilstreckenRohrFilter[] abwasserRohrFilter,
                                                          IProductData productData) : base(messageCollection, productData)
        {
            // The adapter lets wastewater filters share one array with the general ones; OrderBy
            // is stable, so on equal priority general filters stay ahead of wastewater ones.
            _alleVerfügbarenRohrFilter = allgemeineRohrFilter.Concat(abwasserRohrFilter.Select(f => new AbwasserRohrFilterAufRohrFilterAdapter(f)))
                                                              .ToArray()
                                                              .OrderBy(c => c.Priority)
                                                              .ToArray();
        }

        protected override IEnumerable<TeilstreckenRohrFilter> StandardRohrFilter => _alleVerfügbarenRohrFilter;


        public override Dictionary<Teilstrecke, IRohr> ErmittleRohreNachFließgeschwindigkeit(IRohrfolgeErmittler rohrfolgeErmittler,
                                                                                             IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten,
                                                                                             IFluid fluid,
                                                                                             Medium? fließwegMedium,
                                                                                             IRohrFilterArgs args)
        {
            // The cast throws InvalidCastException unless the caller passes wastewater args.
            _rohrverjüngungInEinzelanschluss = ((IAbwasserRohrFilterArgs) args).RohrverjüngungInEinzelanschluss;

            // An array is reused as is; any other sequence is materialised once so it is not
            // enumerated repeatedly.
            var teilstreckeKettenArray = teilstreckenKetten as IEnumerable<Teilstrecke>[] ?? teilstreckenKetten.ToArray();
            ErmittleVerfügbareRohre(rohrfolgeErmittler, teilstreckeKettenArray, _alleVerfügbarenRohrFilter, fluid, fließwegMedium, args, false);

            // Single throws InvalidOperationException unless every section ends with exactly one
            // pipe.
            return BereitsErmittelteVerfügbareRohre.ToDictionary(tupel => tupel.Key, tupel => tupel.Value.Single()); // Ignore whether simulating or not. It's not simulation.
        }

        public IDictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(ITeilstreckenKette[] teilstreckenKetten,
                                                                         AbwasserDimensioningOptions dimensionierungsOptionen,
                                                                         RohrOptions rohrOptions,
                                                                         Medium? fließwegMedium,
                                                                         IAbwasserRohrFilterArgs args)
        {
            _rohrverjüngungInEinzelanschluss = args.RohrverjüngungInEinzelanschluss;
            // Only the section sequence of each chain is passed on, and no fluid is given.
            return ErmittleVerfügbareRohre(rohrOptions.RohrfolgeErmittler, teilstreckenKetten.Select(tk => tk.Teilstrecken), null, fließwegMedium, args);
        }

        /// <summary>
        /// A rain retention space in the preceding section always permits a larger diameter.
        /// Otherwise both sections must be pressure-drainage sections, or the increase is refused.
        /// For two such sections the decision is delegated together with the tapering flag.
        /// </summary>
        protected override bool IstNennweitenVergrößerungErlaubt(Teilstrecke vorhergehendeTeilstrecke, Teilstrecke aktuelleTeilstrecke)
        {
            if (vorhergehendeTeilstrecke != null && vorhergehendeTeilstrecke.Bauteile.OfType<Regenrückhalteraum>().Any())
                // Ausnahme für RRR, die von unten in den Strang angeschlossen werden. Hier sind Verjüngungen zugelassen.
                return true;

            if (!(vorhergehendeTeilstrecke is DruckentwässerungsTeilstrecke vorherigeEinzelanschlussTeilstrecke)) return false;
            if (!(aktuelleTeilstrecke is DruckentwässerungsTeilstrecke aktuelleEinzelanschlussTeilstrecke)) return false;
            return aktuelleEinzelanschlussTeilstrecke.IstNennweitenVergrößerungErlaubt(vorherigeEinzelanschlussTeilstrecke, _rohrverjüngungInEinzelanschluss);
        }

        /// <summary>
        /// The inverse default of the increase check: a smaller diameter is allowed unless both
        /// sections are pressure-drainage sections, whose own rule then decides.
        /// </summary>
        protected override bool IstNennweitenVerkleinerungErlaubt(Teilstrecke vorhergehendeTeilstrecke, Teilstrecke aktuelleTeilstrecke)
        {
            if (!(vorhergehendeTeilstrecke is DruckentwässerungsTeilstrecke vorherigeEinzelanschlussTeilstrecke)) return true;
            if (!(aktuelleTeilstrecke is DruckentwässerungsTeilstrecke aktuelleEinzelanschlussTeilstrecke)) return true;

            return aktuelleEinzelanschlussTeilstrecke.IstNennweitenVerkleinerungErlaubt(vorherigeEinzelanschlussTeilstrecke);
        }

        /// <summary>
        /// With tapering allowed, an increase on a pressure-drainage section is an Error for a
        /// single-connection line and only Information for other types; all other cases use the
        /// base level.
        /// </summary>
        protected override MessageLevel GetMessageLevelFürNennweitenVergrößerungsMessage(Teilstrecke teilstrecke)
        {
            if (_rohrverjüngungInEinzelanschluss && teilstrecke is DruckentwässerungsTeilstrecke)
            {
                return teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Einzelanschlussleitung ? MessageLevel.Error : MessageLevel.Information;
            }

            return base.GetMessageLevelFürNennweitenVergrößerungsMessage(teilstrecke);
        }
    }
}
