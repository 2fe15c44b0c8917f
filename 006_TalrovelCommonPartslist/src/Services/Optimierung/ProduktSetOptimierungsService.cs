/*
 * Replaces pieces of a parts list by a single product-set piece wherever they make up a complete
 * set. Execute applies the configured sets one after another to the same list. For each set,
 * pieces whose link matches a set part are grouped by document, construction section and condition
 * text. Within each group, complete sets are taken greedily and each one is swapped for one new
 * piece.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Model;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.ProductSet;

namespace Talrovel.Common.Partslist.Services.Optimierung
{
    public class ProduktSetOptimierungsService
    {
        private readonly IEnumerable<ProductSet> _produktSets;
        
        public ProduktSetOptimierungsService(IEnumerable<ProductSet> produktSets, ProgressHandler progresshandler)
        {
            _produktSets = produktSets;
        }

        public void Execute(Stückliste stückliste)
        {
            // Order matters, because each set works on the list as the previous sets left it.
            foreach (var produktSet in _produktSets)
            {
                ErsetzeProduktSet(stückliste, produktSet);
            }
        }

        internal void ErsetzeProduktSet(Stückliste stückliste, ProductSet produktSet)
        {
            //Suche alle Stücke, von denen es mindestens ein Bestandteil des Produkkt-Sets gibt, 
            //sortiert nach DocumentName, Bauabschnitt, Group-Text, (unterschiedliche Produkt-Sets)

            var stueckeMitBestandteilVonProduktSet = stückliste.Where(st =>
                produktSet.ProductSetParts.Any(b => b.ArticleLink.ToDatanormLink().Equals(st.DatanormLink)));

            // GroupBy reads the whole source before it returns the first group, so replacements
            // made inside the loop below do not disturb the enumeration of the list.
            var gruppenVonProduktSetBestandteilen =
                stueckeMitBestandteilVonProduktSet.GroupBy(st => TryCreateGroupkey(st, produktSet));

            // Pieces whose conditions could not be evaluated have a null key and are never
            // replaced.
            foreach (var gruppe in gruppenVonProduktSetBestandteilen.Where(gr => gr.Key != null))
            {
                ErsetzeProduktSetInGruppe(stückliste, produktSet, gruppe);
            }
        }

        private string TryCreateGroupkey(Stück stück, ProductSet produktSet)
        {
            var productSetConditionGroupString = produktSet.CreateConditionsGroupText(stück);

            if (productSetConditionGroupString == null)
            {
                return null;
            }

            // Document "A", section 3 and condition text "Field=X" give
            // "DocumentName=A;BauabschnittId =3;Field=X". An empty condition text still yields a
            // key, and the pieces are then grouped by document and section only.
            var groupKey = string.Join(";", new[]
            {
                $"DocumentName={stück.DocumentName}",
                $"BauabschnittId ={stück.BauabschnittId}",
                productSetConditionGroupString
            });

            return groupKey;
        }

        private void ErsetzeProduktSetInGruppe(Stückliste stückliste, ProductSet produktSet, IGrouping<string, Stück> gruppe)
        {
            //Erstelle Kopie der stueckeMitBestandteilVonProduktSet, um alle Set-Bestandteile zu entfernen die zu vollstaendigen Sets zusammengefasst werden
            bool istSetVollstaendig = true;
            // Pieces taken from this copy are removed from it, so each piece can end up in only
            // one set.
            var gruppenBestandteile = gruppe.ToList();

            // Rounds repeat until a part is missing. With parts A and B and group A, A, B, the
            // first round forms one set; the second finds A but no B and stops, and the remaining
            // A stays unchanged.
            do
            {
                var vollstaendigesProduktSet = new List<Stück>();

                // Each part takes the first matching piece still in the copy, so a part listed
                // twice needs two pieces.
                foreach (var productSetPart in produktSet.ProductSetParts)
                {
                    //Suche ein Stueck, welches dem Produktsetbestandteil entspricht
                    var setBestandteil =
                        gruppenBestandteile.FirstOrDefault(bt =>
                            productSetPart.ArticleLink.ToDatanormLink().Equals(bt.DatanormLink));

                    if (setBestandteil != null)
                    {
                        //stueck wurde gefunden. Imsetzbestandteil-Liste aufnehmen und aus gruppenBestandteilen entfernen,                        
                        vollstaendigesProduktSet.Add(setBestandteil);
                        gruppenBestandteile.Remove(setBestandteil);
                    }
                    else
                    {
                        //Stueck wurde nicht gefunden, Set ist nicht vollstaendig
                        istSetVollstaendig = false;
                        break;
                    }
                }

                if (istSetVollstaendig)
                {
                    // The group key is passed on as groupId and decides whether Medium and the TS
                    // properties are copied.
                    ErsetzeStückeDurchProduktSet(stückliste, produktSet, vollstaendigesProduktSet.ToArray(), gruppe.Key);
                }
            } while (istSetVollstaendig);
        }

        private void ErsetzeStückeDurchProduktSet(Stückliste stückliste, ProductSet produktSet, Stück[] setBestandteile,
            string groupId)
        {
            //prüfe, wie viele Dokumente im Set enthalten sind (bis jetzt immer eines)
            var setBestandteileNachDocument = setBestandteile
                .GroupBy(p => p.DocumentName)
                .ToArray();

            // The first piece supplies Gewerk, section, Medium and the TS properties for the new
            // piece.
            var attributeDesBestehendenStueckes = setBestandteile.First();

            // Document name and display name are kept only when all pieces come from one document
            // and are null otherwise. A set without an article link gets DatanormLink.Empty, the
            // quantity is one piece, and the CAD handles of all pieces are merged without
            // duplicates.
            var productSetStueck = new Stück
            {
                DocumentName = setBestandteileNachDocument.Length == 1 ? setBestandteileNachDocument.First().Key : null,
                DocumentDisplayName =
                    setBestandteileNachDocument.Length == 1
                        ? setBestandteileNachDocument.First().FirstOrDefault()?.DocumentDisplayName
                        : null,
                DatanormLink = produktSet.ArticleLink?.ToDatanormLink() ?? DatanormLink.Empty,
                ArtikelBezeichnung = produktSet.Name,
                Menge = 1,
                MengenEinheit = "Stück",
                CadHandles = setBestandteile.SelectMany(b => b.CadHandles).Distinct().ToList(),
                Medium = !string.IsNullOrEmpty(groupId) ? attributeDesBestehendenStueckes.Medium : null,
                Gewerk = attributeDesBestehendenStueckes.Gewerk,
                BauabschnittId = attributeDesBestehendenStueckes.BauabschnittId
            };

            if (!string.IsNullOrEmpty(groupId))
            {
                var tsId = attributeDesBestehendenStueckes.TryGetProperty("TS.Id");
                var tsNr = attributeDesBestehendenStueckes.TryGetProperty("TS.Nr");

                // TS.Id and TS.Nr are copied only as a pair; if either one is missing, neither is
                // set.
                if (tsId != null && tsNr != null)
                {
                    productSetStueck.SetProperty("TS.Id", tsId);
                    productSetStueck.SetProperty("TS.Nr", tsNr);
                }
            }


            // Replace receives all consumed pieces together with the one set piece that stands in
            // for them.
            stückliste.Replace(setBestandteile, productSetStueck);
        }
    }
}
