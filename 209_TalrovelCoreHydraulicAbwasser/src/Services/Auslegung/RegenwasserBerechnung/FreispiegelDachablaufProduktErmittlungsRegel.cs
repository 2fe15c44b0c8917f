/*
 * Assigns a roof drain product to each DachEntwässerungsObjekt on sections that have a pipe and
 * are not pressure drainage sections, using that pipe's nominal size as the target.
 * DimensioniereDachabläufe walks the sections and passes each drain to DimensioniereDachablauf
 * along with the section's nominal size. That method either resolves a fixed Datanorm link or
 * picks from the object's product sequence through the repositories in _productData. It also
 * writes a short German label into AngewandteAuslegungsRegeln naming the rule that decided.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dachabläufe;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RegenwasserBerechnung
{
    /// <summary>
    /// Regelwerk zur Ermittlung und Zuweisung von Produkten für Freispiegel-Dachabläufe.
    /// </summary>
    public class FreispiegelDachablaufProduktErmittlungsRegel
    {
        private readonly IProductData _productData;
        private readonly IMessageCollection _messageCollection;

        public FreispiegelDachablaufProduktErmittlungsRegel(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Dachabläufe werden nach dem Teilstreckenprimip dimensioniert.
        /// </summary>
        public void DimensioniereDachabläufe(IEnumerable<Teilstrecke> teilstrecken)
        {

            var dachrinnenTeilstrecken = teilstrecken.Where(ts => ts.Rohr != null && !(ts is DruckentwässerungsTeilstrecke));
            foreach (var dachrinnenTeilstrecke in dachrinnenTeilstrecken)
            {
                // Every drain in a section is sized against that same section's pipe nominal size.
                var dachabläufe = dachrinnenTeilstrecke.Bauteile.OfType<DachEntwässerungsObjekt>();
                foreach (var dachentwässerungsObjekt in dachabläufe)
                {
                    DimensioniereDachablauf(dachentwässerungsObjekt, dachrinnenTeilstrecke.Rohr.Nennweite);
                }
            }
        }

        private void DimensioniereDachablauf(DachEntwässerungsObjekt dachEntwässerungsObjekt, int teilstreckenNennweite)
        {
            // The label is reset first, so it only reflects this run and stays empty when no rule
            // applies.
            dachEntwässerungsObjekt.AngewandteAuslegungsRegeln = string.Empty;
            IDachablauf gewähltesDachablaufProdukt;
            if (dachEntwässerungsObjekt.Merkmale.FestgelegterDatanormLink != null)
            {
                //GewählterDatanormLink ausprobieren
                gewähltesDachablaufProdukt = dachEntwässerungsObjekt.GetProdukt<IDachablauf>(_productData.TechnischeDatenRepository, dachEntwässerungsObjekt.Merkmale.FestgelegterDatanormLink);
                // If the fixed link resolves to no product, the label stays empty and null still
                // reaches SetProdukt at the end.
                if (gewähltesDachablaufProdukt != null) dachEntwässerungsObjekt.AngewandteAuslegungsRegeln = "Festgesetztes Produkt";
            }
            else
            {
                var produktFolge = dachEntwässerungsObjekt.TryGetProduktfolge(_productData.ProduktfolgeProvider);
                // Without a product sequence the method stops here, so the label stays empty and
                // SetProdukt is not called.
                if (produktFolge == null) return;
                // The list is materialized once because it is read twice: here for the smallest
                // fit and later for the largest fallback.
                var verfügbareDachabläufe = dachEntwässerungsObjekt.GetProdukte<IDachablauf>(_productData.TechnischeDatenRepository, produktFolge).ToArray();
                gewähltesDachablaufProdukt = verfügbareDachabläufe
                    .OrderBy(d => d.GetNennweite())
                    .ToArray()
                    .FirstOrDefault(d => d.GetNennweite() >= teilstreckenNennweite);

                if (gewähltesDachablaufProdukt == null)
                {
                    // This takes the last product after sorting by nominal size, i.e. the largest.
                    // Last() throws if the range returned no
                    // products, so this branch needs at least one drain.
                    gewähltesDachablaufProdukt = verfügbareDachabläufe.OrderBy(d => d.GetNennweite()).Last();
                    dachEntwässerungsObjekt.AngewandteAuslegungsRegeln = "Größtes verfügbares Produkt";
                }
                else
                {
                    dachEntwässerungsObjekt.AngewandteAuslegungsRegeln = "Nach Teilstreckennennweite";
                }
            }
            if (gewähltesDachablaufProdukt != null)
            {
                var dh = gewähltesDachablaufProdukt.GetNennweite();
            }
            // The product chosen by whichever branch ran is applied here, including a null from
            // the fixed-link branch.
            dachEntwässerungsObjekt.SetProdukt(gewähltesDachablaufProdukt);
        }
    }
}
