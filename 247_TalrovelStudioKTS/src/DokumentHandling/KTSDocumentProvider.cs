/*
 * Registers the .kts document type with its icon, import filter and export filter, and upgrades
 * loaded documents to the current data layout. After the base load, LoadDocument puts a
 * FilteredProductData view into the document's container, then runs the version steps in order.
 * Each step changes the data and raises FileVersion by one, so a version 2 file passes through all
 * four steps and ends at 6. Files at any version outside 2 to 5 are not changed here.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Graphics;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Produktfolgen.Converter.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Filter;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Services.Licensing;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Windows.Media;
using System.Xml.Serialization;

namespace Talrovel.Studio.KTS.DokumentHandling
{
    public class KtsDocumentProvider : DocumentTypeProvider
    {
        public KtsDocumentProvider()
            : base(typeof(KtsDocument).Name, "KTS System", ".kts", typeof(KtsDocument))
        {
            LazyLoadedImage = new LazyLoadedImage(this, "Images/KTS_16.png");
            ImportFilters.Add(new KtsImportFilter());
            ExportFilters.Add(new KtsExportFilter());
        }

        /// <summary>
        /// Returns the same fixed image for every file; fileName is not read.
        /// </summary>
        public override ImageSource TryGetPreviewImage(string fileName)
        {
            return new LazyLoadedImage(this, "Images/KTS_128_black.png").Image;
        }

        public override void LoadDocument(DocumentBase document, string fileName)
        {
            base.LoadDocument(document, fileName);
            
            var unfilteredProductData = document.UnityContainer.Resolve<IUnfilteredProductData>();
            var licenseService = document.UnityContainer.Resolve<ILicenseService>();
            // Registers a filtered view over the unfiltered product data in this document's
            // container, with the fixed group "Heizung". The GetDerivat value is read from the
            // license service through the lambda rather than captured once.
            document.UnityContainer.RegisterInstance<IProductData>(new FilteredProductData(
                unfilteredProductData,
                () => licenseService.InstallationInfo.GetDerivat(),
                "Heizung",
                // The KTS reads product lines by group and technical data only; no symbol of it has an active
                // product line.
                () => null));

            // A direct cast, so a document that is not a KtsDocument throws InvalidCastException
            // here.
            var ktsDocument = (KtsDocument) document;

            // These are separate ifs, not else-ifs, so each step's new FileVersion triggers the
            // next one; reordering them would skip upgrades.
            if (ktsDocument.Data.FileVersion == 2)
                ConvertFromVersion2ToVersion3(document, ktsDocument);

            if (ktsDocument.Data.FileVersion == 3) 
                ConvertFromVersion3ToVersion4(ktsDocument);

            if (ktsDocument.Data.FileVersion == 4) 
                ConvertFromVersion4ToVersion5(ktsDocument);

            if (ktsDocument.Data.FileVersion == 5)
                ConvertFromVersion5ToVersion6(ktsDocument);
        }

        private void ConvertFromVersion2ToVersion3(DocumentBase document, KtsDocument ktsDocument)
        {
            var produktfolgenIdConverterService = document.UnityContainer.Resolve<IProduktfolgenIds4To5ConverterService>();
            string conversionMessage;
            // RohrFolgeId is replaced by whatever TryGetNewId returns for it under "KT"; the
            // conversion message is not used.
            ktsDocument.Data.BerechnungsOptionen.PrimärkreisOptionen.RohrFolgeId =
                produktfolgenIdConverterService.TryGetNewId("KT", false, ktsDocument.Data.BerechnungsOptionen.PrimärkreisOptionen.RohrFolgeId, out conversionMessage);

            ktsDocument.Data.FileVersion = 3;
        }

        private void ConvertFromVersion3ToVersion4(KtsDocument ktsDocument)
        {
            // Every file upgraded past version 3 gets ErstesDurchrechnenNachBedarfsprofilÄnderung
            // switched on.
            ktsDocument.Data.BerechnungsOptionen.ErstesDurchrechnenNachBedarfsprofilÄnderung = true;
            ktsDocument.Data.FileVersion = 4;
        }

        private void ConvertFromVersion4ToVersion5(KtsDocument ktsDocument)
        {
            // Lookup from old RohrFolgeId strings to their replacement numbers for the new "kts_"
            // form.
            var dict = new Dictionary<string, string>
            {
                {"73",  "29"},
                {"74",  "30"},
                {"75",  "31"},
                {"76",  "32"},
                {"77",  "33"},
                {"78",  "34"},
                {"79",  "35"},
                {"80",  "36"},
                {"81",  "37"},
                {"82",  "38"},
                {"83",  "39"},
                {"84",  "40"},
                {"85",  "41"},
                {"86",  "42"},
                {"87",  "43"},
                {"88",  "44"},
                {"89",  "45"},
                {"90",  "46"},
                {"91",  "47"},
                {"92",  "48"},
                {"93",  "49"},
                {"94",  "50"},
                {"95",  "51"},
                {"96",  "52"},
                {"97",  "53"},
                {"98",  "54"},
                {"99",  "55"},
                {"100", "56"},
                {"101", "57"},
                {"109", "65"},
                {"110", "66"},
                {"111", "67"},
                {"112", "68"},
                {"113", "69"},
                {"114", "70"},
                {"115", "71"},
                {"116", "72"},
            };
            // A listed ID gets the "kts_" prefix, for example "73" becomes "kts_29"; any ID not in
            // the table becomes an empty string.
            ktsDocument.Data.BerechnungsOptionen.PrimärkreisOptionen.RohrFolgeId =
                dict.ContainsKey(ktsDocument.Data.BerechnungsOptionen.PrimärkreisOptionen.RohrFolgeId)
                    ? "kts_" + dict[ktsDocument.Data.BerechnungsOptionen.PrimärkreisOptionen.RohrFolgeId]
                    : "";
            ktsDocument.Data.FileVersion = 5;
        }

        private void ConvertFromVersion5ToVersion6(KtsDocument ktsDocument)
        {
            var rohrFolgeId = ktsDocument.Data.BerechnungsOptionen.PrimärkreisOptionen.RohrFolgeId;
            // Drops the first four characters, which removes the "kts_" prefix from the previous
            // step: "kts_29" becomes "29". Null and strings shorter than four, such as "", stay as
            // they are.
            ktsDocument.Data.BerechnungsOptionen.PrimärkreisOptionen.RohrFolgeId =
                rohrFolgeId != null && rohrFolgeId.Length >= 4 ? rohrFolgeId.Substring(4) : rohrFolgeId;
            ktsDocument.Data.FileVersion = 6;
        }
    }
}
