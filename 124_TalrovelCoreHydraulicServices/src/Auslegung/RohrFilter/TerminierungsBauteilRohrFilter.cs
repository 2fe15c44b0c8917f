/*
 * Restricts a Teilstrecke to the single pipe whose Nennweite equals the connection size of its
 * terminating component, with subclasses supplying that size from product data. If there is no
 * such component, or no size is known, the input array is returned unchanged. If no pipe matches
 * exactly, the filter returns nothing. Instead it records the nearest larger pipe, or the last
 * one, as a reason and carries it in a RohrFilterException.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter
{
    public abstract class TerminierungsBauteilRohrFilter : TeilstreckenRohrFilter
    {
        private const string ConstId = nameof(TerminierungsBauteilRohrFilter);
        protected readonly IProductData ProductData;

        public string Id { get; } = ConstId;

        public override int Priority { get; } = 5;

        protected TerminierungsBauteilRohrFilter(IProductData productData) : base(ConstId)
        {
            ProductData = productData;
        }

        protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // SingleOrDefault throws if the Teilstrecke holds more than one ITerminierungsBauteil.
            var terminierungsBauteil = teilstrecke.Bauteile.OfType<ITerminierungsBauteil>().SingleOrDefault();

            if (terminierungsBauteil != null)
            {
                int? bauteilNennweite = TryGetNennweiteVonProdukt(terminierungsBauteil);
                if (bauteilNennweite == null)
                    return verfügbareRohre;

                var potentiellesRohr = verfügbareRohre.FirstOrDefault(r => r.Nennweite == bauteilNennweite);
                if (potentiellesRohr == null)
                {
                    // This fallback pipe is reported only through the reason and the exception; it
                    // is never returned as a filter result.
                    var besseresRohr = WähleAmBestenPassendesRohrMitNennweiteGrößerGleich(verfügbareRohre, bauteilNennweite.Value, args);

                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Hydraulic.GetGrundKeinRohrInAnschlussNennweite(bauteilNennweite.ToString(), besseresRohr.Nennweite.ToString()));

                    throw new RohrFilterException(teilstrecke, besseresRohr, DitaTextFactory.KeinRohrVerfuegbarInAnschlussnennweite(bauteilNennweite.ToString(), besseresRohr.Nennweite.ToString()));
                }

                // A reason is recorded only when the choice removed alternatives; a single
                // available pipe that matches is returned without one.
                if (verfügbareRohre.Length > 1)
                {
                    string technischerGrund = bauteilNennweite.HasValue ? bauteilNennweite.ToString() : "?";
                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Hydraulic.GetGrundAnschlussNennweite(technischerGrund));
                }

                return new[] { potentiellesRohr };
            }

            return verfügbareRohre;
        }

        /// <summary>
        /// Return null when the product gives no usable Nennweite; the filter then leaves the pipe
        /// list untouched.
        /// </summary>
        protected abstract int? TryGetNennweiteVonProdukt(ITerminierungsBauteil bauteil);
    }
}
