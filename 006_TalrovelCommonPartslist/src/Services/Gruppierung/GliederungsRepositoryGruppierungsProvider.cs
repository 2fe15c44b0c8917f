/*
 * Assigns each parts-list piece a path of outline levels taken from a product-group repository.
 * GruppiereStückliste first indexes the repository's group items by manufacturer and article id
 * and then hands over to the base class. GruppiereStück uses that index to walk the matched group
 * up its parent chain, then pads the path to a fixed depth. Level captions are built once from the
 * deepest group chain in the repository. The item index and the lazily built group, depth and
 * caption caches are all kept in fields of the instance.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Extensions;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Properties;
using Talrovel.Common.Partslist.Services.Gruppierung.Model;

namespace Talrovel.Common.Partslist.Services.Gruppierung
{
    public class GliederungsRepositoryGruppierungsProvider : GruppierungsProvider
    {
        private readonly IGliederungsRepository _gliederungsRepository;

        private Dictionary<string, ProductGroup> _productGroups;
        /// <summary>
        /// Maps a DatanormLink to its group item. GruppiereStückliste rebuilds it on every call and
        /// GruppiereStück reads it, so a piece can only be grouped after that call.
        /// </summary>
        private Dictionary<DatanormLink, ProductGroupItem> _productGroupItems;
        private string[] _ebenenNamen;
        private int? _anzahlAnzuzeigendeEbenen;

        public int AnzahlAnzuzeigendeEbenen
        {
            get
            {
                // The count comes from the base class's level list once and is then cached, so
                // later changes to that list are not seen here.
                if (!_anzahlAnzuzeigendeEbenen.HasValue)
                {
                    _anzahlAnzuzeigendeEbenen = GetAnzuzeigendeGruppierungsEbenen().Count();
                }

                return _anzahlAnzuzeigendeEbenen.Value;
            }
        }

        public Dictionary<string, ProductGroup> ProductGroups
        {
            get
            {
                return _productGroups ??
                       (_productGroups =
                           _gliederungsRepository.ProductGroups.ToDictionary(productGroup => productGroup.Id));
            }
        }

        public GliederungsRepositoryGruppierungsProvider(IGliederungsRepository gliederungsRepository)
        {
            _gliederungsRepository = gliederungsRepository;

            Beschreibung = Resources.GliederungsRepositoryGruppierungsProvider_Gruppiert_Stückliste_Gliederungs_Repository;
            DisplayName = _gliederungsRepository.Displayname;

            IsEnabled = true;
            Priority = 20;
        }

        public override IEnumerable<TGroupAble> GruppiereStückliste<TGroupAble>(IEnumerable<TGroupAble> stückliste, GetManufacturerData getManufacturerData)
        {
            // If two group items share a manufacturer and article id, ToDictionary throws before
            // any grouping starts.
            _productGroupItems =
               _gliederungsRepository.ProductGroupItems.ToDictionary(
                   productGroupItem =>
                       new DatanormLink(productGroupItem.HerstellerId, productGroupItem.ArtikelId));

            return base.GruppiereStückliste(stückliste, getManufacturerData);
        }

        protected override void GruppiereStück(IGroupAble stück, GetManufacturerData getManufacturerData)
        {
            List<GliederungsEbene> ebenen = new List<GliederungsEbene>();

            // A piece whose link has no group item gets no real levels, and its path is made up
            // entirely of the padding levels below.
            var productGroupItem = _productGroupItems.ContainsKey(stück.Stück.DatanormLink) ? _productGroupItems[stück.Stück.DatanormLink] : null;

            if (productGroupItem != null)
            {
                var productGroup = productGroupItem.ProductGroup;
                BildeEbenen(ebenen, productGroup);
                // BildeEbenen adds the given group first and its ancestors after it, so reversing
                // puts the root first: a chain root R with child C becomes [R, C].
                ebenen.Reverse();
            }

            // Einfügen der Ebenen, welche in der Gruppierung noch nicht enthalten und als letzte anzuzeigen sind                        
            for (int i = ebenen.Count; i < AnzahlAnzuzeigendeEbenen; i++)
            {
                // Every padding level uses the key "ZZZ" and the caption for other items. If the
                // real path is already as deep as AnzahlAnzuzeigendeEbenen or deeper, nothing is
                // added and the longer path is kept.
                ebenen.Add(new GliederungsEbene("ZZZ"){DisplayName = Resources.GliederungsRepositoryGruppierungsProvider_Sonstige});
            }

            stück.GliederungsEbenen = ebenen.ToArray();
        }

        protected override string TryGetNameVonAnzuzeigendeEbene(int indexVonGruppierungsEbene)
        {
            if (_ebenenNamen == null)
            {
                // Bilden der EbenenNamen, anhand der Gruppierungsebene in productGroups mit den meisten Ebenen
                int gruppierungstiefe = 0;

                foreach (var productGroup in ProductGroups.Values)
                {
                    var ebenen = new List<GliederungsEbene>();
                    BildeEbenen(ebenen, productGroup);
                    gruppierungstiefe = System.Math.Max(ebenen.Count, gruppierungstiefe);
                }

                // The array length is the longest parent chain over all product groups; with
                // chains of length 1, 3 and 2 the captions become "Ebene 1" to "Ebene 3".
                _ebenenNamen = new string[gruppierungstiefe];

                for (int i = 0; i < gruppierungstiefe; i++)
                {
                    _ebenenNamen[i] = $"Ebene {i + 1}";
                }
            }

            // An index past the deepest chain gets null instead of a caption.
            if (indexVonGruppierungsEbene >= _ebenenNamen.Length)
            {
                return null;
            }

            return _ebenenNamen[indexVonGruppierungsEbene];
        }

        private void BildeEbenen(List<GliederungsEbene> ebenen, ProductGroup productGroup)
        {
            if (productGroup == null)
            {
                return;
            }
            
            // The key is SortId padded with zeros to ten digits, so 42 becomes "0000000042" and
            // comparing keys as text keeps the numeric order for non-negative ids.
            ebenen.Add(new GliederungsEbene(productGroup.SortId.ToString("D10"))
            {
                DisplayName = productGroup.Kurztext,
                Langtext = productGroup.Langtext
            });

            // Recursion stops at a group without a parent, so the list runs from the given group
            // up to its root.
            BildeEbenen(ebenen, productGroup.ParentGroup);
        }
    }
}
