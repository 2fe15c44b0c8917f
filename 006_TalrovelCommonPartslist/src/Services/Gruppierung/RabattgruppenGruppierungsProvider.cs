/*
 * Groups rows by manufacturer and, below that, by discount group; after the base class appends the
 * article level, each row has three levels and is numbered like 1.2.3.
 */
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Properties;

namespace Talrovel.Common.Partslist.Services.Gruppierung
{
    /// <summary>
    /// Gliedert die Stückliste nach Hersteller und darunter nach Rabattgruppe (DiscountGroup des
    /// GroupableStück); Stücke ohne Rabattgruppe kommen mit dem Sortierschlüssel "zzzz" zuletzt.
    /// </summary>
    public class RabattgruppenGruppierungsProvider : GruppierungsProvider
    {
        private readonly GetUnknownManufacturerNameHandler _getUnknownManufacturerNameHandler;

        public RabattgruppenGruppierungsProvider(GetUnknownManufacturerNameHandler getUnknownManufacturerNameHandler)
        {
            _getUnknownManufacturerNameHandler = getUnknownManufacturerNameHandler;

            Beschreibung = Resources.RabattgruppenGruppierungsProvider_Beschreibung;
            DisplayName = Resources.RabattgruppenGruppierungsProvider_Rabattgruppe;
            IsEnabled = true;
            Priority = 10;
        }

        protected override void GruppiereStück(IGroupAble stück, GetManufacturerData getManufacturerData)
        {
            // Rows that are not a GroupableStück get null here and land in the no-discount-group
            // level.
            var groupableStück = stück as GroupableStück;
            // The id is the sort key. The base class compares ids ordinally, so "zzzz" comes after
            // keys that begin with a digit or with a letter before z. The display name tests
            // DiscountGroup, not the order key: a row with DiscountGroup "B" but no
            // DiscountGroupOrder shows "B" under the id "zzzz".
            stück.GliederungsEbenen = new[]
            {
                CreateHerstellerEbene(stück, getManufacturerData, _getUnknownManufacturerNameHandler),
                new GliederungsEbene(groupableStück?.DiscountGroupOrder ?? "zzzz")
                {
                    DisplayName = string.IsNullOrEmpty(groupableStück?.DiscountGroup)
                        ? Resources.RabattgruppenGruppierungsProvider_Ohne_Rabattgruppe
                        : groupableStück.DiscountGroup
                }
            };
        }

        protected override string TryGetNameVonAnzuzeigendeEbene(int indexVonGruppierungsEbene)
        {
            switch (indexVonGruppierungsEbene)
            {
                // Level 0 reuses the manufacturer label.
                case 0: return Resources.HerstellerGruppierungsProvider_Hersteller;
                case 1: return Resources.RabattgruppenGruppierungsProvider_Rabattgruppe;
                default: return null;
            }
        }
    }
}
