/*
 * Narrows the allowed pipes for a short section that ends at a tap, so the section is never larger
 * than the tap's connection size. FiltereZulässigeRohre decides whether the section counts as a
 * tap section at all, and ErmittleZumVerbraucherPassendeRohre reads the connection size from the
 * tap's product data and cuts the pipe list down to it. When the list shrinks, the reason is added
 * to the section's AuslegungsGründe. At least one pipe always remains.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.RohrFilter
{
    using Trinkwasser = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Trinkwasser;

    class VerbraucherBauteilRohrFilter : TeilstreckenRohrFilter, ITrinkwasserTeilstreckenRohrFilter
    {
        #region static

        /// <summary>
        /// Sections of 0.5 m or longer are left unchanged by this filter. The value also appears in
        /// the reason text.
        /// </summary>
        public static readonly Länge MaxTeilstreckenLänge = Länge.FromMeter(0.5);

        #endregion

        #region field

        private readonly IProductData _productData;

        public const string Id = "VerbraucherBauteilRohrFilter";

        #endregion

        #region property

        /// <summary>
        /// Gives this filter its place when the pipe filters are sorted in ascending order of
        /// Priority.
        /// </summary>
        public override int Priority => 15;

        #endregion

        #region constructor

        public VerbraucherBauteilRohrFilter(IProductData productData) : base(Id)
        {
            _productData = productData;
        }

        #endregion

        #region method

        protected override IRohr[] FiltereZulässigeRohre(IRohr[] verfügbareRohre, Teilstrecke teilstrecke,
            IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // SingleOrDefault throws if a section holds more than one IVerbraucher. The cast with
            // as yields null for a tap without a product, and such a section is then treated as
            // having no tap.
            var verbraucher = teilstrecke.Bauteile.OfType<IVerbraucher>().SingleOrDefault() as IBauteilMitProdukt;

            // The pipe list passes through unchanged for long sections, for sections without a
            // tap, and for termination parts and the listed flush valves.
            var keineVerbraucherTeilstrecke = teilstrecke.Länge >= MaxTeilstreckenLänge ||
                                              verbraucher == null
                                              || verbraucher is TerminierungsBauteil
                                              // Beim Hygienespülventil soll es keine Beeinflussung geben
                                              || verbraucher is Hygienespülung
                                              // Beim Entnahme-Spülventil C soll es keine Beheinflussung geben
                                              || verbraucher is EntnahmeSpülventilC
                                              // Beim Entnahme-Spülventil  DN 15/20 Doppelanschluss soll es keine Beeinflussung geben 
                                              || verbraucher is EntnahmeSpülventilMitDoppelAnschluss;

            return keineVerbraucherTeilstrecke ? verfügbareRohre : ErmittleZumVerbraucherPassendeRohre(verbraucher, verfügbareRohre, teilstrecke);
        }

        /// <summary>
        /// Gets the tap's connection size in one of two ways: from a Tresor's own product, or from
        /// the first product link of the tap's product sequence. It then keeps the leading pipes up
        /// to that size.
        /// </summary>
        internal virtual IRohr[] ErmittleZumVerbraucherPassendeRohre(IBauteilMitProdukt verbraucher, IRohr[] verfügbareRohre, Teilstrecke teilstrecke)
        {
            int verbraucherNennweite;

            if (verbraucher is Tresor tresor)
            {
                // A Tresor without a product gives no connection size, so all available pipes stay
                // allowed.
                if (tresor.Produkt == null)
                {
                    return verfügbareRohre; // Tresor ohne Produkt: keine Einschränkung
                }
                verbraucherNennweite = tresor.Produkt.Nennweite;
            }
            else
            {
                var produktfolge = verbraucher.TryGetProduktfolge(_productData.ProduktfolgeProvider);
                if (produktfolge == null)
                {
                    return verfügbareRohre; // Verbraucher ohne Produktfolge: keine Einschränkung
                }
                var produktLinks = produktfolge.Produkte.ToArray();
                // First throws if the product sequence holds no product links.
                var link = produktLinks.First();
                verbraucherNennweite = verbraucher.GetProdukt<IEntnahmeArmatur>(_productData.TechnischeDatenRepository, link).Nennweite;
            }

            // TakeWhile stops at the first pipe that is larger than the connection size, so only
            // the leading run counts. For example, with pipes 12, 15, 20 and 25 and a connection
            // size of 15, the result is 12 and 15.
            var ergebnisRohre = verfügbareRohre.TakeWhile(r => r.Nennweite <= verbraucherNennweite).ToArray();

            // es muss mindestens ein Rohr als gültig betrachtet werden
            // wird kein Rohr gefunden soll nur das erste Rohr weiter gelten
            if (!ergebnisRohre.Any())
            {
                // If even the first pipe is too large (for example connection 10 with pipes from
                // 12), the first pipe is kept and no reason is added. First throws on an empty
                // input list.
                return new[] { verfügbareRohre.First() };
            }

            // A reason is only recorded when pipes were actually removed.
            if (ergebnisRohre.Length < verfügbareRohre.Length)
            {
                if (ergebnisRohre.Length == 1)
                {
                    // With pipes 12, 15 and 20 and a connection size of 12, only pipe 12 remains,
                    // and this reduction text is used.
                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(
                        Trinkwasser.GetGrundAnschlussnennweiteEntnahmestelleReduzierungAuf1Rohr(verbraucherNennweite.ToString()));
                }
                else
                {
                    // In the 12 and 15 example above, two pipes remain. The text then names the
                    // connection size and the 0.5 m length limit.
                    teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(
                        Trinkwasser.GetGrundAnschlussnennweiteEntnahmestelle(verbraucherNennweite.ToString(), MaxTeilstreckenLänge.GetGlobalDisplayStringInM()));
                }
            }

            return ergebnisRohre;
        }

        #endregion
    }
}
