/*
 * Reads group display names and sort orders from one translated info file in the given folder. The
 * file is loaded and deserialized on the first access to ProdukfolgenGruppenInfos and then cached,
 * so later changes to the file are not seen. Both lookups scan the cached array by group id.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen.Persistence;
using Talrovel.Translation.Generic;

namespace Talrovel.Material.ProductSeries.Repositories
{
    public class XmlProduktfolgenGruppenInfoRepository : IProduktfolgenGruppenInfoRepository
    {
        readonly string _path;
        readonly CultureInfo _cultureInfo;
        IEnumerable<ProdukfolgenGruppenInfo> _produkfolgenGruppenInfos;
        readonly string _filename = "productseriesinfos.grinfo";

       
        public XmlProduktfolgenGruppenInfoRepository(string path, CultureInfo cultureInfo = null)
        {
            _path = path;
            // The culture is fixed at construction; when none is passed, the UI culture current at
            // that moment is used for translation.
            _cultureInfo = cultureInfo ?? CultureInfo.CurrentUICulture;
        }

        public IEnumerable<ProdukfolgenGruppenInfo> ProdukfolgenGruppenInfos
        {
            get { return _produkfolgenGruppenInfos ?? (_produkfolgenGruppenInfos = Load()); }
        }

        /// <summary>
        /// Each call rereads the file; only the property caches the result. Texts are translated
        /// from the translations subfolder before the XML is deserialized as an array.
        /// </summary>
        internal ProdukfolgenGruppenInfo[] Load()
        {
            string translationPath = Path.Combine(_path, "translations");
            TaggedTextTranslator taggedTextTranslator 
                = new TaggedTextTranslator(translationPath, false, _cultureInfo, null);
            
            string fullFileName = Path.Combine(_path, _filename);

            using (Stream inStream =taggedTextTranslator.LoadAndTranslate(fullFileName, Encoding.Unicode))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ProdukfolgenGruppenInfo[]));
                return (ProdukfolgenGruppenInfo[]) xmlSerializer.Deserialize(inStream);
            }
        }

        public string TryGetDisplayname(string produktFolgenGruppenId)
        {
            ProdukfolgenGruppenInfo produktfolgenGruppenInfo = ProdukfolgenGruppenInfos
                .SingleOrDefault(p => p.ProduktfolgenGruppenId == produktFolgenGruppenId);
            return produktfolgenGruppenInfo?.Displayname;
        }

        public int? TryGetOrder(string produktFolgenGruppenId)
        {
            ProdukfolgenGruppenInfo produktfolgenGruppenInfo = ProdukfolgenGruppenInfos
                .SingleOrDefault(p => p.ProduktfolgenGruppenId == produktFolgenGruppenId);
            return produktfolgenGruppenInfo?.Order;
        }
    }
}
