/*
 * Pairs a component's data with the product texts and price that LanguageProductInfo looks up from
 * the component's DatanormLink and importance flag. The lookup runs in the constructor, or on the
 * first read of any text or price property when lazyInit is true. The result is then kept in
 * _productInfo.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.KTS.Material.ArticleInfo;
using Talrovel.Material.ComponentData.Contracts;

namespace Talrovel.KTS.Material
{
    public class ComponentWithTexts<T>
    {
        public ComponentWithTexts(T componentData, LanguageProductInfo languageProductInfo, DatanormLink datanormLink,
            bool isImportantInfo, bool lazyInit)
        {
            _languageProductInfo = languageProductInfo;
            _datanormLink = datanormLink;
            _isImportantInfo = isImportantInfo;
            ComponentData = componentData;
            if (!lazyInit)
            {
                _productInfo = _languageProductInfo.GetProductInfo(_datanormLink, _isImportantInfo);
            }
        }

        public T ComponentData { get; }

        private readonly LanguageProductInfo _languageProductInfo;

        private readonly DatanormLink _datanormLink;

        private readonly bool _isImportantInfo;

        private ProductInfo _productInfo;

        private ProductInfo ProductInfo
        {
            get
            {
                // A null result is not cached, so each later access queries the repository again.
                if (_productInfo == null)
                {
                    _productInfo = _languageProductInfo.GetProductInfo(_datanormLink, _isImportantInfo);
                }

                return _productInfo;
            }
        }

        public string LongText => ProductInfo?.LongText;
        /// <summary>
        /// With no product info, Price reads 0 while the text properties read null.
        /// </summary>
        public decimal Price => ProductInfo?.Price ?? 0m;
        public string ShortText1 => ProductInfo?.ShortText1;
        public string ShortText2 => ProductInfo?.ShortText2;
    }
}
