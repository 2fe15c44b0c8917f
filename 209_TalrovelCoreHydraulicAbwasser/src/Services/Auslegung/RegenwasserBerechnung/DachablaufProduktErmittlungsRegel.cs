/*
 * Picks a roof drain product for each roof drainage object on every section that has a pipe, and
 * hands it to the object through SetProdukt. A fixed Datanorm link takes precedence. Otherwise the
 * candidates of the object's product sequence are ranked by minimum connection diameter, and the
 * smallest whose nominal width reaches the section's is chosen, falling back to the largest. When
 * the chosen width differs from the section width, a warning goes into the injected message
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Products;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;


namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RegenwasserBerechnung
{
    public class DachablaufProduktErmittlungsRegel
    {
        private readonly IProductData _productData;
        private readonly IMessageCollection _messageCollection;


        public DachablaufProduktErmittlungsRegel(IProductData productData, IMessageCollection messageCollection)
        {
            _productData = productData;
            _messageCollection = messageCollection;
        }

        /// <summary>
        /// Sections without a pipe are skipped, because the pipe's nominal width is the target
        /// every drain is matched against.
        /// </summary>
        public void DimensioniereDachabläufe(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken.Where(ts => ts.Rohr != null))
            {
                foreach (var dachAblauf in teilstrecke.Bauteile.OfType<DachEntwässerungsObjekt>())
                {
                    var teilstreckenNennweite = teilstrecke.Rohr.Nennweite;

                    IDachablauf produkt;
                    // A fixed link bypasses the ranking, but its product is still compared with
                    // the section width below.
                    if (dachAblauf.Merkmale.FestgelegterDatanormLink != null)
                    {
                        produkt = dachAblauf.GetProdukt<IDachablauf>(_productData.TechnischeDatenRepository,
                            dachAblauf.Merkmale.FestgelegterDatanormLink);
                    }
                    else
                    {
                        var produktfolge = dachAblauf.TryGetProduktfolge(_productData.ProduktfolgeProvider);
                        if (produktfolge == null)
                        {
                            // Without a product sequence the object is skipped, and SetProdukt is
                            // not called for it.
                            continue;
                        }

                        var set = dachAblauf
                            .GetProdukte<IDachablauf>(_productData.TechnischeDatenRepository, produktfolge).ToArray();
                        // Example: candidates DN70, DN100 and DN125 with a DN90 section give
                        // DN100. A DN150 section finds none at least as wide, so the fallback
                        // takes DN125, which then triggers the warning below. An empty set leaves
                        // produkt null.
                        produkt =
                            set
                                .OrderBy(d => d.Anschluss.MinimalerVerbindungsdurchmesserInMillimeter)
                                .ToArray()
                                .FirstOrDefault(d => GetNennweite(d.Anschluss) >= teilstreckenNennweite)
                            ?? set.OrderBy(d => d.Anschluss.MinimalerVerbindungsdurchmesserInMillimeter).LastOrDefault();
                    }

                    if (produkt != null)
                    {
                        var produktNennweite = GetNennweite(produkt.Anschluss);
                        // Any inequality warns, including a wider product picked because no exact
                        // width existed, such as DN100 for a DN90 section.
                        if (produktNennweite != teilstreckenNennweite)
                        {
                            _messageCollection.Add(new InvalidBauteilException(dachAblauf,
                                DitaTextFactory.AW_KeinDachablaufInTeilstreckenNennweite(teilstreckenNennweite.ToString(),
                                    produktNennweite.ToString())), MessageLevel.Warning);
                        }
                    }

                    // Reached with produkt null when the candidate set was empty, so SetProdukt
                    // can receive null.
                    dachAblauf.SetProdukt(produkt);
                }
            }
        }

        /// <summary>
        /// Prefers the number in the DN string. It falls back to the minimum connection diameter
        /// cast to int when the string is missing or cannot be parsed.
        /// </summary>
        private static int GetNennweite(IGeometrieAnschlussDaten anschluss)
        {
            var nennWeite = TryGetNennweiteFromDnString(anschluss.DnString);
            return nennWeite ?? (int)anschluss.MinimalerVerbindungsdurchmesserInMillimeter;
        }

        private static int? TryGetNennweiteFromDnString(string dnString)
        {
            if (string.IsNullOrEmpty(dnString))
            {
                return null;
            }

            try
            {
                // "DN100" becomes "100" and parses to 100. Text such as "DN100/110" throws, and
                // the catch turns that into null.
                return Convert.ToInt32(dnString.Replace("DN", string.Empty));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
