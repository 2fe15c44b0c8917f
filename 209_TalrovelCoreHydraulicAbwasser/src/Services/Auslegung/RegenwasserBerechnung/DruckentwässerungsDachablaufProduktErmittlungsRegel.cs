/*
 * Picks a roof drain product for each roof drainage object found on a pressure drainage section.
 * The public method gathers these objects from the sections and passes each one to the private
 * method. That method either loads a product fixed by a Datanorm link, or chooses from the
 * object's product family by comparing drain capacity with the object's target rainwater flow. The
 * chosen product is written back with SetProdukt, and a short rule text records how it was chosen.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RegenwasserBerechnung
{
    public class DruckentwässerungsDachablaufProduktErmittlungsRegel
    {
        private readonly IProductData _productData;

        public DruckentwässerungsDachablaufProduktErmittlungsRegel(IProductData productData)
        {
            _productData = productData;
        }

        public void DimensioniereDachabläufe(IEnumerable<Teilstrecke> teilstrecken)
        {
            var druckentwasserungsTeilstrecken = teilstrecken.OfType<DruckentwässerungsTeilstrecke>();

            var dachEntwässerungsObjekte = new List<DachEntwässerungsObjekt>();
            foreach (var druckentwässerungsTeilstrecke in druckentwasserungsTeilstrecken)
            {
                // All objects are collected across every section before any sizing starts, so an
                // object listed in more than one section is sized once per occurrence.
                dachEntwässerungsObjekte.AddRange(druckentwässerungsTeilstrecke.Bauteile.OfType<DachEntwässerungsObjekt>());
            }

            foreach (var dachEntwässerungsObjekt in dachEntwässerungsObjekte)
            {
                DimensioniereDachablauf(dachEntwässerungsObjekt);
            }
        }

        private void DimensioniereDachablauf(DachEntwässerungsObjekt dachEntwässerungsObjekt)
        {
            // This is cleared first so that an object which returns early, because it has no
            // target flow or no product family, keeps no rule text from an earlier run.
            dachEntwässerungsObjekt.AngewandteAuslegungsRegeln = string.Empty;
            if (dachEntwässerungsObjekt.RegenwasserSollAbfluss == null)
                return;

            var regenwasserAbfluss = dachEntwässerungsObjekt.RegenwasserSollAbfluss.Value;

            IDachablauf dachablauf;

            // A fixed Datanorm link takes precedence over the capacity choice, and the flow plays
            // no part. If the link finds no product, the rule text stays empty and the object's
            // product is left unchanged.
            if (dachEntwässerungsObjekt.Merkmale.FestgelegterDatanormLink != null)
            {
                dachablauf = dachEntwässerungsObjekt.GetProdukt<IDachablauf>(
                    _productData.TechnischeDatenRepository,
                    dachEntwässerungsObjekt.Merkmale.FestgelegterDatanormLink);

                if (dachablauf != null)
                {
                    dachEntwässerungsObjekt.AngewandteAuslegungsRegeln = @"Festgesetztes Produkt";
                }
            }
            else
            {
                var auswahlDatenObjektFamilie = dachEntwässerungsObjekt.TryGetProduktfolge(_productData.ProduktfolgeProvider); 
                if (auswahlDatenObjektFamilie == null) 
                    return; 
                var dachabläufe = dachEntwässerungsObjekt.GetProdukte<IDachablauf>(_productData.TechnischeDatenRepository, auswahlDatenObjektFamilie)
                                                         .ToArray(); 
                // Capacity is the Y value of the last pair in the drain's performance curve.
                // Example: with capacities 4, 7 and 12 and a flow of 6, the drain with 7 is chosen
                // ("Nach Ablaufleistung"). A flow of 15 matches none, so the choice falls back to
                // 12 ("Größtes verfügbares Produkt").
                var aufsteigendeSortierung = dachabläufe.OrderBy(d => d.AblaufLeistung.WertePaare.Last().Y).ToArray(); 
                dachablauf = aufsteigendeSortierung.FirstOrDefault(d => d.AblaufLeistung.WertePaare.Last().Y >= regenwasserAbfluss); 

                if (dachablauf == null)
                {
                    dachablauf = aufsteigendeSortierung.Last();
                    dachEntwässerungsObjekt.AngewandteAuslegungsRegeln = @"Größtes verfügbares Produkt";
                }
                else
                {
                    dachEntwässerungsObjekt.AngewandteAuslegungsRegeln = @"Nach Ablaufleistung";
                }
            }

            if(dachablauf != null)
                dachEntwässerungsObjekt.SetProdukt(dachablauf);
        }
    }
}
