/*
 * Read-only view of a product built from sheet 1 records: two main groups, four variants A to D
 * with two variant types each, element data, accessory elements and a comment. GetBlattNummer
 * returns the sheet number.
 */
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805
{
    public interface IProduct
    {
        ProduktHauptgruppeI ProduktHauptgruppeI { get; }

        ProduktHauptgruppeII ProduktHauptgruppeII { get; }

        Produktvariante ZubehörHauptgruppeII { get; }

        Produktvariante ProduktVarianteA { get; }

        Variantenart VariantenArtA1 { get; }

        Variantenart VariantenArtA2 { get; }

        Produktvariante ProduktVarianteB { get; }

        Variantenart VariantenArtB1 { get; }

        Variantenart VariantenArtB2 { get; }

        Produktvariante ProduktVarianteC { get; }

        Variantenart VariantenArtC1 { get; }

        Variantenart VariantenArtC2 { get; }

        Produktvariante ProduktVarianteD { get; }

        Variantenart VariantenArtD1 { get; }

        Variantenart VariantenArtD2 { get; }

        Bauteildaten Produktelementdaten { get; }

        /// <summary>
        /// An array, so a product can hold several accessory elements.
        /// </summary>
        ZubehörProduktelement[] ZubehörProduktelement { get; }

        string Kommentar { get; }

        int GetBlattNummer();
    }
}
