/*
 * Turns a parts-list row view model into the GroupableStück model used for reports. It copies
 * texts, quantities, costs, sort keys and group names across and converts the product image and
 * the manufacturer logo.
 */
using System.Drawing;
using Talrovel.Common.Partslist.Model;
using IronSoftware.Drawing;

namespace Talrovel.Core.Partslist.UI.ViewModels
{
    public static class StückViewModelExtensions
    {
        public static GroupableStück CreateStückReportModel(this StückViewModel stückViewModel)
        {
            // Reading ProduktBild and HerstellerLogo here runs their lazy creators on the view
            // model. Each non-null image is passed where GetAnyBitmap expects a System.Drawing
            // Bitmap and is rebuilt as an AnyBitmap.
            return new GroupableStück(
               stückViewModel.Stück,
               stückViewModel.Hersteller,
               stückViewModel.Langtext,
               stückViewModel.DimensionsText,
               stückViewModel.Kurztext1,
               stückViewModel.Kurztext2,
               stückViewModel.HerstellerInfos,
               stückViewModel.AnzahlGesamt,
               stückViewModel.MengeneinheitDisplayName,
               stückViewModel.MaterialKosten,
               stückViewModel.GesamtMaterialKosten,
               stückViewModel.HerstellerPriorität,
               stückViewModel.HauptWarengruppenOrder,
               stückViewModel.WarengruppenOrder,
               stückViewModel.HauptWarengruppenBezeichnung,
               stückViewModel.WarengruppenBezeichnung,
               stückViewModel.LangtextOrder,
               stückViewModel.ArtikelOrder,
               stückViewModel.ProduktBild != null ? GetAnyBitmap(stückViewModel.ProduktBild) : null,
               stückViewModel.HerstellerLogo != null ? GetAnyBitmap(stückViewModel.HerstellerLogo) : null,
               stückViewModel.DiscountGroup);
        }

        private static AnyBitmap GetAnyBitmap(Bitmap bitmap)
        {
            if (bitmap == null)
            {
                return null;
            }

            return AnyBitmap.FromBitmap(bitmap);
        }
    }
}
