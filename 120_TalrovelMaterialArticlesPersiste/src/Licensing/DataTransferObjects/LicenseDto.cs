/*
 * Carries one license row as the eight CSV flags, in the same order as the header columns, and
 * converts between that flat form and License, where the active flag has no counterpart.
 */
using Talrovel.Material.Articles.Licensing;

namespace Talrovel.Material.Articles.Persistence.Licensing.DataTransferObjects
{
    internal class LicenseDto
    {
        public bool A1_Aktiv { get; }
        public bool A2_ArtikelBilder { get; }
        public bool K1_Dokumente { get; }
        public bool K2_Zubehöre { get; }
        public bool K3_Ersatzteile { get; }
        public bool K4_Nachfolgeartikel { get; }
        public bool K5_Normen_und_Zertifikate { get; }
        public bool T1_TechnischeDaten { get; }

        /// <summary>
        /// Parameter order matches the CSV columns after HerstellerId, since ConvertToRow passes
        /// them positionally.
        /// </summary>
        public LicenseDto(
            bool A1_Aktiv,
            bool A2_ArtikelBilder,
            bool K1_Dokumente,
            bool K2_Zubehöre,
            bool K3_Ersatzteile,
            bool K4_Nachfolgeartikel,
            bool K5_Normen_und_Zertifikate,
            bool T1_TechnischeDaten)
        {
            this.A1_Aktiv = A1_Aktiv;
            this.A2_ArtikelBilder = A2_ArtikelBilder;
            this.K1_Dokumente = K1_Dokumente;
            this.K2_Zubehöre = K2_Zubehöre;
            this.K3_Ersatzteile = K3_Ersatzteile;
            this.K4_Nachfolgeartikel = K4_Nachfolgeartikel;
            this.K5_Normen_und_Zertifikate = K5_Normen_und_Zertifikate;
            this.T1_TechnischeDaten = T1_TechnischeDaten;
        }

        public License? TryConvertToLicense()
        {
            // An inactive row gives no license at all, whatever its other seven flags say.
            if (this.A1_Aktiv == false) return null;

            // Each remaining flag maps to one visibility setting, e.g. K2_Zubehöre becomes
            // accessoriesVisible.
            return new License(
                productImagesVisible: A2_ArtikelBilder,
                documentLinksVisible: K1_Dokumente,
                accessoriesVisible: K2_Zubehöre,
                sparePartsVisible: K3_Ersatzteile,
                successorsVisible: K4_Nachfolgeartikel,
                standardsCertification: K5_Normen_und_Zertifikate,
                technicalDataVisible: T1_TechnischeDaten
            );
        }

        /// <summary>
        /// Always marks the row active, since only active rows turn into licenses;
        /// Create(l).TryConvertToLicense() therefore returns a license with the same seven flags.
        /// </summary>
        public static LicenseDto Create(License license)
        {
            return new LicenseDto(
                A1_Aktiv: true,
                A2_ArtikelBilder: license.ProductImagesVisible,
                K1_Dokumente: license.DocumentLinksVisible,
                K2_Zubehöre: license.AccessoriesVisible,
                K3_Ersatzteile: license.SparePartsVisible,
                K4_Nachfolgeartikel: license.SuccessorsVisible,
                K5_Normen_und_Zertifikate: license.StandardsCertification,
                T1_TechnischeDaten: license.TechnicalDataVisible
            );
        }
    }
}
